/*
 * Takes a one-time snapshot of an employee's social insurance figures and hands them out through
 * accessors. Initialize(Employee) stores the employee, then reads values from its social insurance
 * core information into the fields below. Amounts go into ExactFloat instances that this object
 * creates and owns; flags, keys and codes are kept as plain values. Each ExactFloat accessor
 * returns a new instance constructed from the cached field, never the field itself. A few members
 * derive results from the cached keys: the padded occupation key, the voluntary-insurance checks,
 * the subsidy texts and a packed contribution-group value. Dispose releases the owned ExactFloat
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using LgStdObjectModel;

/// <summary>
/// Holds values fetched when Initialize runs and only calls getters on the employee, never setters.
/// The fields change only when Initialize runs again, which overwrites them in place.
/// </summary>
internal class SocialInsuranceItem : IDisposable
{
	/// <summary>
	/// Source object for the parameterless Initialize(). It is set by Initialize(Employee) and must
	/// be non-null before that overload runs, because every read goes through it.
	/// </summary>
	protected Employee _employee;

	/// <summary>
	/// Becomes true only as the last statement of Initialize(), after all reads have returned. An
	/// exception part way through leaves it unchanged.
	/// </summary>
	protected bool _isInitialized;

	/// <summary>
	/// Both flags are read first in Initialize() and returned unchanged by IsPVZuschlag and
	/// IsKVZuschlag200507.
	/// </summary>
	protected bool _isPVZuschlag;

	protected bool _isKVZuschlag200507;

	/// <summary>
	/// Gross amounts for the KV/PV pair come in four forms: the plain value, its EZ variant, the
	/// value of the Gesamt getter (stored as SumMonthly) and the GetSum value (SumAnnually). These
	/// instances are readonly and live as long as the object, so Initialize writes into them with
	/// op_Assign instead of replacing them.
	/// </summary>
	protected readonly ExactFloat _bruttoKVPV = new ExactFloat();

	protected readonly ExactFloat _bruttoKVPVEZ = new ExactFloat();

	/// <summary>
	/// Filled from GetOutKVPVBruttoGesamt, so "SumMonthly" here and in its accessor means the
	/// Gesamt figure.
	/// </summary>
	protected readonly ExactFloat _bruttoKVPVSumMonthly = new ExactFloat();

	protected readonly ExactFloat _bruttoKVPVSumAnnually = new ExactFloat();

	/// <summary>
	/// The RV/AV gross pair uses the same four-part layout as the KV/PV pair above, with SumMonthly
	/// again taken from the Gesamt getter.
	/// </summary>
	protected readonly ExactFloat _bruttoRVAV = new ExactFloat();

	protected readonly ExactFloat _bruttoRVAVEZ = new ExactFloat();

	protected readonly ExactFloat _bruttoRVAVSumMonthly = new ExactFloat();

	protected readonly ExactFloat _bruttoRVAVSumAnnually = new ExactFloat();

	/// <summary>
	/// Stoerfall gross amounts exist only for KV and RV. The employee-share groups below carry
	/// their own Stoerfall values for every branch.
	/// </summary>
	protected readonly ExactFloat _bruttoKVStoerfall = new ExactFloat();

	protected readonly ExactFloat _bruttoRVStoerfall = new ExactFloat();

	/// <summary>
	/// The employee-share (AN) groups for KV, PV, RV and AV share one layout: the base value, EZ,
	/// Stoerfall, SumMonthly from the Gesamt getter and SumAnnually from the GetSum getter.
	/// </summary>
	protected readonly ExactFloat _KVAN = new ExactFloat();

	protected readonly ExactFloat _KVANEZ = new ExactFloat();

	protected readonly ExactFloat _KVANStoerfall = new ExactFloat();

	protected readonly ExactFloat _KVANSumMonthly = new ExactFloat();

	protected readonly ExactFloat _KVANSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVAN = new ExactFloat();

	protected readonly ExactFloat _PVANEZ = new ExactFloat();

	protected readonly ExactFloat _PVANStoerfall = new ExactFloat();

	protected readonly ExactFloat _PVANSumMonthly = new ExactFloat();

	protected readonly ExactFloat _PVANSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVAN = new ExactFloat();

	protected readonly ExactFloat _RVANEZ = new ExactFloat();

	protected readonly ExactFloat _RVANStoerfall = new ExactFloat();

	/// <summary>
	/// The three Aufstockung values exist only in the RV group, between its Stoerfall value and its
	/// sums.
	/// </summary>
	protected readonly ExactFloat _RVAusAufstockung = new ExactFloat();

	protected readonly ExactFloat _RVAusAufstockungOhne = new ExactFloat();

	protected readonly ExactFloat _RVAusAufstockungEZ = new ExactFloat();

	protected readonly ExactFloat _RVANSumMonthly = new ExactFloat();

	protected readonly ExactFloat _RVANSumAnnually = new ExactFloat();

	protected readonly ExactFloat _AVAN = new ExactFloat();

	protected readonly ExactFloat _AVANEZ = new ExactFloat();

	protected readonly ExactFloat _AVANStoerfall = new ExactFloat();

	protected readonly ExactFloat _AVANSumMonthly = new ExactFloat();

	protected readonly ExactFloat _AVANSumAnnually = new ExactFloat();

	/// <summary>
	/// Employer-share (AG) values per branch. Unlike the AN groups, they have no EZ, Stoerfall or
	/// SumMonthly form.
	/// </summary>
	protected readonly ExactFloat _KVAG = new ExactFloat();

	protected readonly ExactFloat _RVAG = new ExactFloat();

	protected readonly ExactFloat _AVAG = new ExactFloat();

	protected readonly ExactFloat _PVAG = new ExactFloat();

	protected readonly ExactFloat _KVAGSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVAGSumAnnually = new ExactFloat();

	protected readonly ExactFloat _AVAGSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVAGSumAnnually = new ExactFloat();

	/// <summary>
	/// Gesamt AG values keep the Gesamt name here, unlike the AN groups, where the Gesamt getter
	/// feeds SumMonthly.
	/// </summary>
	protected readonly ExactFloat _KVAGGesamt = new ExactFloat();

	protected readonly ExactFloat _RVAGGesamt = new ExactFloat();

	protected readonly ExactFloat _AVAGGesamt = new ExactFloat();

	protected readonly ExactFloat _PVAGGesamt = new ExactFloat();

	protected readonly ExactFloat _KVAGGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVAGGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _AVAGGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVAGGesamtSumAnnually = new ExactFloat();

	/// <summary>
	/// Day counts are held as ExactFloat, like the amounts, so they use the same ref-accessor
	/// pattern. Each branch has a period value and an annual value.
	/// </summary>
	protected readonly ExactFloat _KVTage = new ExactFloat();

	protected readonly ExactFloat _KVTageSumAnually = new ExactFloat();

	protected readonly ExactFloat _RVTage = new ExactFloat();

	protected readonly ExactFloat _RVTageSumAnually = new ExactFloat();

	protected readonly ExactFloat _AVTage = new ExactFloat();

	protected readonly ExactFloat _AVTageSumAnually = new ExactFloat();

	protected readonly ExactFloat _PVTage = new ExactFloat();

	protected readonly ExactFloat _PVTageSumAnually = new ExactFloat();

	/// <summary>
	/// Zuschuss and Abzug values exist only for KV, RV and PV; there is no AV counterpart.
	/// </summary>
	protected readonly ExactFloat _KVZuschuss = new ExactFloat();

	protected readonly ExactFloat _RVZuschuss = new ExactFloat();

	protected readonly ExactFloat _PVZuschuss = new ExactFloat();

	protected readonly ExactFloat _KVAbzug = new ExactFloat();

	protected readonly ExactFloat _RVAbzug = new ExactFloat();

	protected readonly ExactFloat _PVAbzug = new ExactFloat();

	protected readonly ExactFloat _KVZuschussSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVZuschussSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVZuschussSumAnnually = new ExactFloat();

	/// <summary>
	/// The annual Abzug sums are declared in the order KV, PV, RV, unlike the Zuschuss sums.
	/// Accessors use them by name, so only the reverse order in Dispose mirrors this.
	/// </summary>
	protected readonly ExactFloat _KVAbzugSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVAbzugSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVAbzugSumAnnually = new ExactFloat();

	/// <summary>
	/// Umlage U1 and U2, each with an EZ variant and an annual sum of both.
	/// </summary>
	protected readonly ExactFloat _UmlageU1 = new ExactFloat();

	protected readonly ExactFloat _UmlageU2 = new ExactFloat();

	protected readonly ExactFloat _UmlageU1EZ = new ExactFloat();

	protected readonly ExactFloat _UmlageU2EZ = new ExactFloat();

	protected readonly ExactFloat _UmlageU1SumAnnually = new ExactFloat();

	protected readonly ExactFloat _UmlageU2SumAnnually = new ExactFloat();

	protected readonly ExactFloat _UmlageU1EZSumAnnually = new ExactFloat();

	protected readonly ExactFloat _UmlageU2EZSumAnnually = new ExactFloat();

	/// <summary>
	/// Gross amounts per branch in four layouts: plain, EZ, Gesamt, and annual sums of plain and of
	/// Gesamt. Each is read from its own getter, not derived from the KV/PV or RV/AV pairs above.
	/// </summary>
	protected readonly ExactFloat _KVBrutto = new ExactFloat();

	protected readonly ExactFloat _RVBrutto = new ExactFloat();

	protected readonly ExactFloat _AVBrutto = new ExactFloat();

	protected readonly ExactFloat _PVBrutto = new ExactFloat();

	protected readonly ExactFloat _KVBruttoEZ = new ExactFloat();

	protected readonly ExactFloat _RVBruttoEZ = new ExactFloat();

	protected readonly ExactFloat _AVBruttoEZ = new ExactFloat();

	protected readonly ExactFloat _PVBruttoEZ = new ExactFloat();

	protected readonly ExactFloat _KVBruttoGesamt = new ExactFloat();

	protected readonly ExactFloat _RVBruttoGesamt = new ExactFloat();

	protected readonly ExactFloat _AVBruttoGesamt = new ExactFloat();

	protected readonly ExactFloat _PVBruttoGesamt = new ExactFloat();

	protected readonly ExactFloat _KVBruttoSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVBruttoSumAnnually = new ExactFloat();

	protected readonly ExactFloat _AVBruttoSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVBruttoSumAnnually = new ExactFloat();

	protected readonly ExactFloat _KVBruttoGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _RVBruttoGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _AVBruttoGesamtSumAnnually = new ExactFloat();

	protected readonly ExactFloat _PVBruttoGesamtSumAnnually = new ExactFloat();

	/// <summary>
	/// Plain values are captured in Initialize() and returned without any allocation or disposal.
	/// </summary>
	protected int _persongroup;

	protected SocialInsuranceCategoryEnum _socialInsuranceCategory;

	/// <summary>
	/// Kept as the object the getter returned. The technical and standardized strings are requested
	/// from it on each call, not cached here.
	/// </summary>
	protected SocialInsuranceNoType _socialInsuranceNo;

	/// <summary>
	/// Two parts of the occupation key. OccupationKey() combines them as A*100+B and pads the
	/// result to five digits.
	/// </summary>
	protected int _occupationKeyA;

	protected int _occupationKeyB;

	/// <summary>
	/// Contribution group keys, stored as int after a cast in Initialize(). They drive
	/// IsFreiwilligKV/PV, the Zuschuss*Art texts and CalcSVKeyValue; only the pension key has a
	/// public accessor.
	/// </summary>
	protected int _contributionGroupInternalKeyCareInsurance;

	protected int _contributionGroupInternalKeyHealthInsurance;

	protected int _contributionGroupInternalKeyPensionInsurance;

	protected int _contributionGroupInternalKeyUnemploymentInsurance;

	/// <summary>
	/// SV totals. _SVAG is filled from the Monatlich getter, and its annual sum from the GetSum
	/// Monatlich getter.
	/// </summary>
	protected readonly ExactFloat _SVAG = new ExactFloat();

	protected readonly ExactFloat _SVAGSumAnnually = new ExactFloat();

	protected readonly ExactFloat _SVAN = new ExactFloat();

	protected readonly ExactFloat _SVANEZ = new ExactFloat();

	protected readonly ExactFloat _SVANGesamt = new ExactFloat();

	protected readonly ExactFloat _SVANGesamtSumAnnually = new ExactFloat();

	/// <summary>
	/// The Allow flag comes from GetDarfMaerzKlausel and the Request flag from GetWillMaerzKlausel.
	/// MaerzKlauselKennung needs both to be true.
	/// </summary>
	protected bool _maerzKlauselAllow;

	protected bool _maerzKlauselRequest;

	protected short _rentenart;

	/// <summary>
	/// The isBBG values are shorts, not bools, and are passed out unchanged, so callers see
	/// whatever code the core information reports.
	/// </summary>
	protected short _isBBGKV;

	protected short _isBBGRV;

	protected short _isBBGAV;

	protected short _isBBGPV;

	/// <summary>
	/// BBG amounts per branch, read after the matching isBBG codes.
	/// </summary>
	protected readonly ExactFloat _BBGKV = new ExactFloat();

	protected readonly ExactFloat _BBGRV = new ExactFloat();

	protected readonly ExactFloat _BBGAV = new ExactFloat();

	protected readonly ExactFloat _BBGPV = new ExactFloat();

	/// <summary>
	/// Passed through as an int, exactly as read.
	/// </summary>
	protected int _KPRAV_checked;

	/// <summary>
	/// Premium amounts for KV and PV, read near the end of Initialize().
	/// </summary>
	protected readonly ExactFloat _kvpraemie = new ExactFloat();

	protected readonly ExactFloat _pvpraemie = new ExactFloat();

	/// <summary>
	/// Short code read last in Initialize(), just before _isInitialized is set.
	/// </summary>
	protected short _meldeart;

	/// <summary>
	/// Reads every cached value from _employee's core information. It calls
	/// GetSocialInsurance().GetSocialInsuranceCoreInformation() again for each value instead of
	/// holding the result. It relies on _employee already being set, which only the public overload
	/// ensures.
	/// </summary>
	protected void Initialize()
	{
		// The two flags are plain bools, so they are assigned directly with no temporary to
		// dispose.
		_isPVZuschlag = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetPVZuschlag();
		_isKVZuschlag200507 = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetKVZuschlagAb7_05();
		// This is the pattern for each ExactFloat value. The getter fills a local that starts as
		// null, op_Assign writes that value into the readonly field, and the local is then
		// disposed on the success path or in the catch.
		ExactFloat val = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVPVBrutto(ref val);
		// The try covers only op_Assign. A throwing getter call sits outside it and leaves the
		// catch unused.
		try
		{
			_bruttoKVPV.op_Assign(val);
		}
		catch
		{
			((IDisposable)val).Dispose();
			// Disposing first and then rethrowing keeps the original exception. Initialize stops
			// there, so later fields keep their previous contents and _isInitialized is not set.
			throw;
		}
		((IDisposable)val).Dispose();
		// Same steps for the EZ variant; each temporary gets a fresh local so no instance is
		// disposed twice.
		ExactFloat val2 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVPVBruttoEZ(ref val2);
		try
		{
			_bruttoKVPVEZ.op_Assign(val2);
		}
		catch
		{
			((IDisposable)val2).Dispose();
			throw;
		}
		((IDisposable)val2).Dispose();
		ExactFloat val3 = null;
		// The Gesamt getter feeds the SumMonthly field. Keep this pairing if a getter is added or
		// renamed, because the accessor BruttoKVPVSumMonthly exposes this value.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutKVPVBruttoGesamt(ref val3);
		try
		{
			_bruttoKVPVSumMonthly.op_Assign(val3);
		}
		catch
		{
			((IDisposable)val3).Dispose();
			throw;
		}
		((IDisposable)val3).Dispose();
		// A GetSum getter always lands in a SumAnnually field in this method.
		ExactFloat val4 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVPVBruttoGesamt(ref val4);
		try
		{
			_bruttoKVPVSumAnnually.op_Assign(val4);
		}
		catch
		{
			((IDisposable)val4).Dispose();
			throw;
		}
		((IDisposable)val4).Dispose();
		// The RV/AV gross block repeats the KV/PV order: plain, EZ, Gesamt into SumMonthly, then
		// GetSum into SumAnnually.
		ExactFloat val5 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAVBrutto(ref val5);
		try
		{
			_bruttoRVAV.op_Assign(val5);
		}
		catch
		{
			((IDisposable)val5).Dispose();
			throw;
		}
		((IDisposable)val5).Dispose();
		ExactFloat val6 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAVBruttoEZ(ref val6);
		try
		{
			_bruttoRVAVEZ.op_Assign(val6);
		}
		catch
		{
			((IDisposable)val6).Dispose();
			throw;
		}
		((IDisposable)val6).Dispose();
		ExactFloat val7 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutRVAVBruttoGesamt(ref val7);
		try
		{
			_bruttoRVAVSumMonthly.op_Assign(val7);
		}
		catch
		{
			((IDisposable)val7).Dispose();
			throw;
		}
		((IDisposable)val7).Dispose();
		ExactFloat val8 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVAVBruttoGesamt(ref val8);
		try
		{
			_bruttoRVAVSumAnnually.op_Assign(val8);
		}
		catch
		{
			((IDisposable)val8).Dispose();
			throw;
		}
		((IDisposable)val8).Dispose();
		// The KV Stoerfall gross value is read here. Its RV counterpart is read later, just before
		// the RV AN values.
		ExactFloat val9 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallKVBrutto(ref val9);
		try
		{
			_bruttoKVStoerfall.op_Assign(val9);
		}
		catch
		{
			((IDisposable)val9).Dispose();
			throw;
		}
		((IDisposable)val9).Dispose();
		// The KV AN group takes five reads: base, EZ, Stoerfall, Gesamt into SumMonthly, and
		// GetSum into SumAnnually.
		ExactFloat val10 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVAN(ref val10);
		try
		{
			_KVAN.op_Assign(val10);
		}
		catch
		{
			((IDisposable)val10).Dispose();
			throw;
		}
		((IDisposable)val10).Dispose();
		ExactFloat val11 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVANEZ(ref val11);
		try
		{
			_KVANEZ.op_Assign(val11);
		}
		catch
		{
			((IDisposable)val11).Dispose();
			throw;
		}
		((IDisposable)val11).Dispose();
		ExactFloat val12 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallKVAN(ref val12);
		try
		{
			_KVANStoerfall.op_Assign(val12);
		}
		catch
		{
			((IDisposable)val12).Dispose();
			throw;
		}
		((IDisposable)val12).Dispose();
		ExactFloat val13 = null;
		// As with the gross pairs, the AN Gesamt getter fills the SumMonthly field.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutKVANGesamt(ref val13);
		try
		{
			_KVANSumMonthly.op_Assign(val13);
		}
		catch
		{
			((IDisposable)val13).Dispose();
			throw;
		}
		((IDisposable)val13).Dispose();
		ExactFloat val14 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVANGesamt(ref val14);
		try
		{
			_KVANSumAnnually.op_Assign(val14);
		}
		catch
		{
			((IDisposable)val14).Dispose();
			throw;
		}
		((IDisposable)val14).Dispose();
		// The PV AN group uses the same five reads in the same order as KV.
		ExactFloat val15 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVAN(ref val15);
		try
		{
			_PVAN.op_Assign(val15);
		}
		catch
		{
			((IDisposable)val15).Dispose();
			throw;
		}
		((IDisposable)val15).Dispose();
		ExactFloat val16 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVANEZ(ref val16);
		try
		{
			_PVANEZ.op_Assign(val16);
		}
		catch
		{
			((IDisposable)val16).Dispose();
			throw;
		}
		((IDisposable)val16).Dispose();
		ExactFloat val17 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallPVAN(ref val17);
		try
		{
			_PVANStoerfall.op_Assign(val17);
		}
		catch
		{
			((IDisposable)val17).Dispose();
			throw;
		}
		((IDisposable)val17).Dispose();
		ExactFloat val18 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutPVANGesamt(ref val18);
		try
		{
			_PVANSumMonthly.op_Assign(val18);
		}
		catch
		{
			((IDisposable)val18).Dispose();
			throw;
		}
		((IDisposable)val18).Dispose();
		ExactFloat val19 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVANGesamt(ref val19);
		try
		{
			_PVANSumAnnually.op_Assign(val19);
		}
		catch
		{
			((IDisposable)val19).Dispose();
			throw;
		}
		((IDisposable)val19).Dispose();
		ExactFloat val20 = null;
		// The RV Stoerfall gross value is read here, just before the RV AN group, not next to the
		// KV one.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallRVBrutto(ref val20);
		try
		{
			_bruttoRVStoerfall.op_Assign(val20);
		}
		catch
		{
			((IDisposable)val20).Dispose();
			throw;
		}
		((IDisposable)val20).Dispose();
		ExactFloat val21 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAN(ref val21);
		try
		{
			_RVAN.op_Assign(val21);
		}
		catch
		{
			((IDisposable)val21).Dispose();
			throw;
		}
		((IDisposable)val21).Dispose();
		ExactFloat val22 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVANEZ(ref val22);
		try
		{
			_RVANEZ.op_Assign(val22);
		}
		catch
		{
			((IDisposable)val22).Dispose();
			throw;
		}
		((IDisposable)val22).Dispose();
		ExactFloat val23 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallRVAN(ref val23);
		try
		{
			_RVANStoerfall.op_Assign(val23);
		}
		catch
		{
			((IDisposable)val23).Dispose();
			throw;
		}
		((IDisposable)val23).Dispose();
		ExactFloat val24 = null;
		// These three reads occur only for RV and fill the Aufstockung fields between RV Stoerfall
		// and the RV sums.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAusAufstockung(ref val24);
		try
		{
			_RVAusAufstockung.op_Assign(val24);
		}
		catch
		{
			((IDisposable)val24).Dispose();
			throw;
		}
		((IDisposable)val24).Dispose();
		ExactFloat val25 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAusAufstockungOhne(ref val25);
		try
		{
			_RVAusAufstockungOhne.op_Assign(val25);
		}
		catch
		{
			((IDisposable)val25).Dispose();
			throw;
		}
		((IDisposable)val25).Dispose();
		ExactFloat val26 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAusAufstockungEZ(ref val26);
		try
		{
			_RVAusAufstockungEZ.op_Assign(val26);
		}
		catch
		{
			((IDisposable)val26).Dispose();
			throw;
		}
		((IDisposable)val26).Dispose();
		ExactFloat val27 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutRVANGesamt(ref val27);
		try
		{
			_RVANSumMonthly.op_Assign(val27);
		}
		catch
		{
			((IDisposable)val27).Dispose();
			throw;
		}
		((IDisposable)val27).Dispose();
		ExactFloat val28 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVANGesamt(ref val28);
		try
		{
			_RVANSumAnnually.op_Assign(val28);
		}
		catch
		{
			((IDisposable)val28).Dispose();
			throw;
		}
		((IDisposable)val28).Dispose();
		ExactFloat val29 = null;
		// The AV AN group closes the AN blocks with the same five-read layout.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVAN(ref val29);
		try
		{
			_AVAN.op_Assign(val29);
		}
		catch
		{
			((IDisposable)val29).Dispose();
			throw;
		}
		((IDisposable)val29).Dispose();
		ExactFloat val30 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVANEZ(ref val30);
		try
		{
			_AVANEZ.op_Assign(val30);
		}
		catch
		{
			((IDisposable)val30).Dispose();
			throw;
		}
		((IDisposable)val30).Dispose();
		ExactFloat val31 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutStoerfallAVAN(ref val31);
		try
		{
			_AVANStoerfall.op_Assign(val31);
		}
		catch
		{
			((IDisposable)val31).Dispose();
			throw;
		}
		((IDisposable)val31).Dispose();
		ExactFloat val32 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutAVANGesamt(ref val32);
		try
		{
			_AVANSumMonthly.op_Assign(val32);
		}
		catch
		{
			((IDisposable)val32).Dispose();
			throw;
		}
		((IDisposable)val32).Dispose();
		ExactFloat val33 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVANGesamt(ref val33);
		try
		{
			_AVANSumAnnually.op_Assign(val33);
		}
		catch
		{
			((IDisposable)val33).Dispose();
			throw;
		}
		((IDisposable)val33).Dispose();
		ExactFloat val34 = null;
		// AG values are read in branch order KV, RV, AV, PV. Each goes to its own field, so this
		// order does not shape any result.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVAG(ref val34);
		try
		{
			_KVAG.op_Assign(val34);
		}
		catch
		{
			((IDisposable)val34).Dispose();
			throw;
		}
		((IDisposable)val34).Dispose();
		ExactFloat val35 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAG(ref val35);
		try
		{
			_RVAG.op_Assign(val35);
		}
		catch
		{
			((IDisposable)val35).Dispose();
			throw;
		}
		((IDisposable)val35).Dispose();
		ExactFloat val36 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVAG(ref val36);
		try
		{
			_AVAG.op_Assign(val36);
		}
		catch
		{
			((IDisposable)val36).Dispose();
			throw;
		}
		((IDisposable)val36).Dispose();
		ExactFloat val37 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVAG(ref val37);
		try
		{
			_PVAG.op_Assign(val37);
		}
		catch
		{
			((IDisposable)val37).Dispose();
			throw;
		}
		((IDisposable)val37).Dispose();
		ExactFloat val38 = null;
		// Annual AG sums come from the GetSum*AG getters.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVAG(ref val38);
		try
		{
			_KVAGSumAnnually.op_Assign(val38);
		}
		catch
		{
			((IDisposable)val38).Dispose();
			throw;
		}
		((IDisposable)val38).Dispose();
		ExactFloat val39 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVAG(ref val39);
		try
		{
			_RVAGSumAnnually.op_Assign(val39);
		}
		catch
		{
			((IDisposable)val39).Dispose();
			throw;
		}
		((IDisposable)val39).Dispose();
		ExactFloat val40 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVAG(ref val40);
		try
		{
			_AVAGSumAnnually.op_Assign(val40);
		}
		catch
		{
			((IDisposable)val40).Dispose();
			throw;
		}
		((IDisposable)val40).Dispose();
		ExactFloat val41 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVAG(ref val41);
		try
		{
			_PVAGSumAnnually.op_Assign(val41);
		}
		catch
		{
			((IDisposable)val41).Dispose();
			throw;
		}
		((IDisposable)val41).Dispose();
		ExactFloat val42 = null;
		// Here the Gesamt getter fills a field named Gesamt, unlike the AN groups and the KV/PV
		// and RV/AV gross pairs.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVAGGesamt(ref val42);
		try
		{
			_KVAGGesamt.op_Assign(val42);
		}
		catch
		{
			((IDisposable)val42).Dispose();
			throw;
		}
		((IDisposable)val42).Dispose();
		ExactFloat val43 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAGGesamt(ref val43);
		try
		{
			_RVAGGesamt.op_Assign(val43);
		}
		catch
		{
			((IDisposable)val43).Dispose();
			throw;
		}
		((IDisposable)val43).Dispose();
		ExactFloat val44 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVAGGesamt(ref val44);
		try
		{
			_AVAGGesamt.op_Assign(val44);
		}
		catch
		{
			((IDisposable)val44).Dispose();
			throw;
		}
		((IDisposable)val44).Dispose();
		ExactFloat val45 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVAGGesamt(ref val45);
		try
		{
			_PVAGGesamt.op_Assign(val45);
		}
		catch
		{
			((IDisposable)val45).Dispose();
			throw;
		}
		((IDisposable)val45).Dispose();
		ExactFloat val46 = null;
		// GetSum*AGGesamt values fill the GesamtSumAnnually fields.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVAGGesamt(ref val46);
		try
		{
			_KVAGGesamtSumAnnually.op_Assign(val46);
		}
		catch
		{
			((IDisposable)val46).Dispose();
			throw;
		}
		((IDisposable)val46).Dispose();
		ExactFloat val47 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVAGGesamt(ref val47);
		try
		{
			_RVAGGesamtSumAnnually.op_Assign(val47);
		}
		catch
		{
			((IDisposable)val47).Dispose();
			throw;
		}
		((IDisposable)val47).Dispose();
		ExactFloat val48 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVAGGesamt(ref val48);
		try
		{
			_AVAGGesamtSumAnnually.op_Assign(val48);
		}
		catch
		{
			((IDisposable)val48).Dispose();
			throw;
		}
		((IDisposable)val48).Dispose();
		ExactFloat val49 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVAGGesamt(ref val49);
		try
		{
			_PVAGGesamtSumAnnually.op_Assign(val49);
		}
		catch
		{
			((IDisposable)val49).Dispose();
			throw;
		}
		((IDisposable)val49).Dispose();
		ExactFloat val50 = null;
		// Day values are read in the order AV, KV, PV, RV, each followed by its annual sum.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVTage(ref val50);
		try
		{
			_AVTage.op_Assign(val50);
		}
		catch
		{
			((IDisposable)val50).Dispose();
			throw;
		}
		((IDisposable)val50).Dispose();
		ExactFloat val51 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVTage(ref val51);
		try
		{
			_AVTageSumAnually.op_Assign(val51);
		}
		catch
		{
			((IDisposable)val51).Dispose();
			throw;
		}
		((IDisposable)val51).Dispose();
		ExactFloat val52 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVTage(ref val52);
		try
		{
			_KVTage.op_Assign(val52);
		}
		catch
		{
			((IDisposable)val52).Dispose();
			throw;
		}
		((IDisposable)val52).Dispose();
		ExactFloat val53 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVTage(ref val53);
		try
		{
			_KVTageSumAnually.op_Assign(val53);
		}
		catch
		{
			((IDisposable)val53).Dispose();
			throw;
		}
		((IDisposable)val53).Dispose();
		ExactFloat val54 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVTage(ref val54);
		try
		{
			_PVTage.op_Assign(val54);
		}
		catch
		{
			((IDisposable)val54).Dispose();
			throw;
		}
		((IDisposable)val54).Dispose();
		ExactFloat val55 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVTage(ref val55);
		try
		{
			_PVTageSumAnually.op_Assign(val55);
		}
		catch
		{
			((IDisposable)val55).Dispose();
			throw;
		}
		((IDisposable)val55).Dispose();
		ExactFloat val56 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVTage(ref val56);
		try
		{
			_RVTage.op_Assign(val56);
		}
		catch
		{
			((IDisposable)val56).Dispose();
			throw;
		}
		((IDisposable)val56).Dispose();
		ExactFloat val57 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVTage(ref val57);
		try
		{
			_RVTageSumAnually.op_Assign(val57);
		}
		catch
		{
			((IDisposable)val57).Dispose();
			throw;
		}
		((IDisposable)val57).Dispose();
		ExactFloat val58 = null;
		// Zuschuss and Abzug are read as two triples in the order KV, RV, PV. No AV getter is
		// called.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVZuschuss(ref val58);
		try
		{
			_KVZuschuss.op_Assign(val58);
		}
		catch
		{
			((IDisposable)val58).Dispose();
			throw;
		}
		((IDisposable)val58).Dispose();
		ExactFloat val59 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVZuschuss(ref val59);
		try
		{
			_RVZuschuss.op_Assign(val59);
		}
		catch
		{
			((IDisposable)val59).Dispose();
			throw;
		}
		((IDisposable)val59).Dispose();
		ExactFloat val60 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVZuschuss(ref val60);
		try
		{
			_PVZuschuss.op_Assign(val60);
		}
		catch
		{
			((IDisposable)val60).Dispose();
			throw;
		}
		((IDisposable)val60).Dispose();
		ExactFloat val61 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVAbzug(ref val61);
		try
		{
			_KVAbzug.op_Assign(val61);
		}
		catch
		{
			((IDisposable)val61).Dispose();
			throw;
		}
		((IDisposable)val61).Dispose();
		ExactFloat val62 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVAbzug(ref val62);
		try
		{
			_RVAbzug.op_Assign(val62);
		}
		catch
		{
			((IDisposable)val62).Dispose();
			throw;
		}
		((IDisposable)val62).Dispose();
		ExactFloat val63 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVAbzug(ref val63);
		try
		{
			_PVAbzug.op_Assign(val63);
		}
		catch
		{
			((IDisposable)val63).Dispose();
			throw;
		}
		((IDisposable)val63).Dispose();
		ExactFloat val64 = null;
		// Annual Zuschuss sums follow, then the annual Abzug sums in the order KV, PV, RV.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVZuschuss(ref val64);
		try
		{
			_KVZuschussSumAnnually.op_Assign(val64);
		}
		catch
		{
			((IDisposable)val64).Dispose();
			throw;
		}
		((IDisposable)val64).Dispose();
		ExactFloat val65 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVZuschuss(ref val65);
		try
		{
			_RVZuschussSumAnnually.op_Assign(val65);
		}
		catch
		{
			((IDisposable)val65).Dispose();
			throw;
		}
		((IDisposable)val65).Dispose();
		ExactFloat val66 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVZuschuss(ref val66);
		try
		{
			_PVZuschussSumAnnually.op_Assign(val66);
		}
		catch
		{
			((IDisposable)val66).Dispose();
			throw;
		}
		((IDisposable)val66).Dispose();
		ExactFloat val67 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVAbzug(ref val67);
		try
		{
			_KVAbzugSumAnnually.op_Assign(val67);
		}
		catch
		{
			((IDisposable)val67).Dispose();
			throw;
		}
		((IDisposable)val67).Dispose();
		ExactFloat val68 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVAbzug(ref val68);
		try
		{
			_PVAbzugSumAnnually.op_Assign(val68);
		}
		catch
		{
			((IDisposable)val68).Dispose();
			throw;
		}
		((IDisposable)val68).Dispose();
		ExactFloat val69 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVAbzug(ref val69);
		try
		{
			_RVAbzugSumAnnually.op_Assign(val69);
		}
		catch
		{
			((IDisposable)val69).Dispose();
			throw;
		}
		((IDisposable)val69).Dispose();
		ExactFloat val70 = null;
		// Umlage values: U1 and U2, then their EZ forms, then the four annual sums in the same
		// order.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutUmlageU1(ref val70);
		try
		{
			_UmlageU1.op_Assign(val70);
		}
		catch
		{
			((IDisposable)val70).Dispose();
			throw;
		}
		((IDisposable)val70).Dispose();
		ExactFloat val71 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutUmlageU2(ref val71);
		try
		{
			_UmlageU2.op_Assign(val71);
		}
		catch
		{
			((IDisposable)val71).Dispose();
			throw;
		}
		((IDisposable)val71).Dispose();
		ExactFloat val72 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutUmlageU1EZ(ref val72);
		try
		{
			_UmlageU1EZ.op_Assign(val72);
		}
		catch
		{
			((IDisposable)val72).Dispose();
			throw;
		}
		((IDisposable)val72).Dispose();
		ExactFloat val73 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutUmlageU2EZ(ref val73);
		try
		{
			_UmlageU2EZ.op_Assign(val73);
		}
		catch
		{
			((IDisposable)val73).Dispose();
			throw;
		}
		((IDisposable)val73).Dispose();
		ExactFloat val74 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumUmlageU1(ref val74);
		try
		{
			_UmlageU1SumAnnually.op_Assign(val74);
		}
		catch
		{
			((IDisposable)val74).Dispose();
			throw;
		}
		((IDisposable)val74).Dispose();
		ExactFloat val75 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumUmlageU2(ref val75);
		try
		{
			_UmlageU2SumAnnually.op_Assign(val75);
		}
		catch
		{
			((IDisposable)val75).Dispose();
			throw;
		}
		((IDisposable)val75).Dispose();
		ExactFloat val76 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumUmlageU1EZ(ref val76);
		try
		{
			_UmlageU1EZSumAnnually.op_Assign(val76);
		}
		catch
		{
			((IDisposable)val76).Dispose();
			throw;
		}
		((IDisposable)val76).Dispose();
		ExactFloat val77 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumUmlageU2EZ(ref val77);
		try
		{
			_UmlageU2EZSumAnnually.op_Assign(val77);
		}
		catch
		{
			((IDisposable)val77).Dispose();
			throw;
		}
		((IDisposable)val77).Dispose();
		ExactFloat val78 = null;
		// Per-branch gross amounts in the order KV, RV, AV, PV, repeated for each of the five
		// layouts that follow.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVBrutto(ref val78);
		try
		{
			_KVBrutto.op_Assign(val78);
		}
		catch
		{
			((IDisposable)val78).Dispose();
			throw;
		}
		((IDisposable)val78).Dispose();
		ExactFloat val79 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVBrutto(ref val79);
		try
		{
			_RVBrutto.op_Assign(val79);
		}
		catch
		{
			((IDisposable)val79).Dispose();
			throw;
		}
		((IDisposable)val79).Dispose();
		ExactFloat val80 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVBrutto(ref val80);
		try
		{
			_AVBrutto.op_Assign(val80);
		}
		catch
		{
			((IDisposable)val80).Dispose();
			throw;
		}
		((IDisposable)val80).Dispose();
		ExactFloat val81 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVBrutto(ref val81);
		try
		{
			_PVBrutto.op_Assign(val81);
		}
		catch
		{
			((IDisposable)val81).Dispose();
			throw;
		}
		((IDisposable)val81).Dispose();
		ExactFloat val82 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutKVBruttoEZ(ref val82);
		try
		{
			_KVBruttoEZ.op_Assign(val82);
		}
		catch
		{
			((IDisposable)val82).Dispose();
			throw;
		}
		((IDisposable)val82).Dispose();
		ExactFloat val83 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutRVBruttoEZ(ref val83);
		try
		{
			_RVBruttoEZ.op_Assign(val83);
		}
		catch
		{
			((IDisposable)val83).Dispose();
			throw;
		}
		((IDisposable)val83).Dispose();
		ExactFloat val84 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutAVBruttoEZ(ref val84);
		try
		{
			_AVBruttoEZ.op_Assign(val84);
		}
		catch
		{
			((IDisposable)val84).Dispose();
			throw;
		}
		((IDisposable)val84).Dispose();
		ExactFloat val85 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutPVBruttoEZ(ref val85);
		try
		{
			_PVBruttoEZ.op_Assign(val85);
		}
		catch
		{
			((IDisposable)val85).Dispose();
			throw;
		}
		((IDisposable)val85).Dispose();
		ExactFloat val86 = null;
		// These Gesamt getters fill fields named Gesamt, as in the AG group.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutKVBruttoGesamt(ref val86);
		try
		{
			_KVBruttoGesamt.op_Assign(val86);
		}
		catch
		{
			((IDisposable)val86).Dispose();
			throw;
		}
		((IDisposable)val86).Dispose();
		ExactFloat val87 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutRVBruttoGesamt(ref val87);
		try
		{
			_RVBruttoGesamt.op_Assign(val87);
		}
		catch
		{
			((IDisposable)val87).Dispose();
			throw;
		}
		((IDisposable)val87).Dispose();
		ExactFloat val88 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutAVBruttoGesamt(ref val88);
		try
		{
			_AVBruttoGesamt.op_Assign(val88);
		}
		catch
		{
			((IDisposable)val88).Dispose();
			throw;
		}
		((IDisposable)val88).Dispose();
		ExactFloat val89 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetOutPVBruttoGesamt(ref val89);
		try
		{
			_PVBruttoGesamt.op_Assign(val89);
		}
		catch
		{
			((IDisposable)val89).Dispose();
			throw;
		}
		((IDisposable)val89).Dispose();
		ExactFloat val90 = null;
		// GetSum*Brutto fills BruttoSumAnnually, and GetSum*BruttoGesamt fills
		// BruttoGesamtSumAnnually below.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVBrutto(ref val90);
		try
		{
			_KVBruttoSumAnnually.op_Assign(val90);
		}
		catch
		{
			((IDisposable)val90).Dispose();
			throw;
		}
		((IDisposable)val90).Dispose();
		ExactFloat val91 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVBrutto(ref val91);
		try
		{
			_RVBruttoSumAnnually.op_Assign(val91);
		}
		catch
		{
			((IDisposable)val91).Dispose();
			throw;
		}
		((IDisposable)val91).Dispose();
		ExactFloat val92 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVBrutto(ref val92);
		try
		{
			_AVBruttoSumAnnually.op_Assign(val92);
		}
		catch
		{
			((IDisposable)val92).Dispose();
			throw;
		}
		((IDisposable)val92).Dispose();
		ExactFloat val93 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVBrutto(ref val93);
		try
		{
			_PVBruttoSumAnnually.op_Assign(val93);
		}
		catch
		{
			((IDisposable)val93).Dispose();
			throw;
		}
		((IDisposable)val93).Dispose();
		ExactFloat val94 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumKVBruttoGesamt(ref val94);
		try
		{
			_KVBruttoGesamtSumAnnually.op_Assign(val94);
		}
		catch
		{
			((IDisposable)val94).Dispose();
			throw;
		}
		((IDisposable)val94).Dispose();
		ExactFloat val95 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumRVBruttoGesamt(ref val95);
		try
		{
			_RVBruttoGesamtSumAnnually.op_Assign(val95);
		}
		catch
		{
			((IDisposable)val95).Dispose();
			throw;
		}
		((IDisposable)val95).Dispose();
		ExactFloat val96 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumAVBruttoGesamt(ref val96);
		try
		{
			_AVBruttoGesamtSumAnnually.op_Assign(val96);
		}
		catch
		{
			((IDisposable)val96).Dispose();
			throw;
		}
		((IDisposable)val96).Dispose();
		ExactFloat val97 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumPVBruttoGesamt(ref val97);
		try
		{
			_PVBruttoGesamtSumAnnually.op_Assign(val97);
		}
		catch
		{
			((IDisposable)val97).Dispose();
			throw;
		}
		((IDisposable)val97).Dispose();
		// Person group, category, number and occupation keys are plain assignments and need no
		// temporary.
		_persongroup = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetPersonGroup();
		_socialInsuranceCategory = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSocialInsuranceCategory();
		// Stored as the getter returns it. The two string forms are requested from it later, on
		// each accessor call.
		_socialInsuranceNo = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSocialInsuranceNo();
		_occupationKeyA = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOccupationKey_A();
		_occupationKeyB = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOccupationKey_B();
		// Each key is cast to int so it can be compared with the integer case labels and packed by
		// CalcSVKeyValue.
		_contributionGroupInternalKeyCareInsurance = (int)_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetContributionGroupInternalKeyCareInsurance();
		_contributionGroupInternalKeyHealthInsurance = (int)_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetContributionGroupInternalKeyHealthInsurance();
		_contributionGroupInternalKeyPensionInsurance = (int)_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetContributionGroupInternalKeyPensionInsurance();
		_contributionGroupInternalKeyUnemploymentInsurance = (int)_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetContributionGroupInternalKeyUnemploymentInsurance();
		ExactFloat val98 = null;
		// Filled from the Monatlich getter; the GetSum Monatlich getter then fills
		// _SVAGSumAnnually.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutSVAGMonatlich(ref val98);
		try
		{
			_SVAG.op_Assign(val98);
		}
		catch
		{
			((IDisposable)val98).Dispose();
			throw;
		}
		((IDisposable)val98).Dispose();
		ExactFloat val99 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumSVAGMonatlich(ref val99);
		try
		{
			_SVAGSumAnnually.op_Assign(val99);
		}
		catch
		{
			((IDisposable)val99).Dispose();
			throw;
		}
		((IDisposable)val99).Dispose();
		ExactFloat val100 = null;
		// SVAN group: base, EZ, Gesamt, and the annual sum of Gesamt.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutSVAN(ref val100);
		try
		{
			_SVAN.op_Assign(val100);
		}
		catch
		{
			((IDisposable)val100).Dispose();
			throw;
		}
		((IDisposable)val100).Dispose();
		ExactFloat val101 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutSVANEZ(ref val101);
		try
		{
			_SVANEZ.op_Assign(val101);
		}
		catch
		{
			((IDisposable)val101).Dispose();
			throw;
		}
		((IDisposable)val101).Dispose();
		ExactFloat val102 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetOutSVANGesamt(ref val102);
		try
		{
			_SVANGesamt.op_Assign(val102);
		}
		catch
		{
			((IDisposable)val102).Dispose();
			throw;
		}
		((IDisposable)val102).Dispose();
		ExactFloat val103 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetSumSVANGesamt(ref val103);
		try
		{
			_SVANGesamtSumAnnually.op_Assign(val103);
		}
		catch
		{
			((IDisposable)val103).Dispose();
			throw;
		}
		((IDisposable)val103).Dispose();
		// The Darf getter feeds the Allow flag and the Will getter feeds the Request flag.
		_maerzKlauselAllow = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetDarfMaerzKlausel();
		_maerzKlauselRequest = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetWillMaerzKlausel();
		_rentenart = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetRentenArt();
		// The isBBG shorts are read before the BBG amounts, each in the order KV, RV, AV, PV.
		_isBBGKV = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetIsBBGKV();
		_isBBGRV = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetIsBBGRV();
		_isBBGAV = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetIsBBGAV();
		_isBBGPV = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetIsBBGPV();
		ExactFloat val104 = null;
		// BBG amounts use the same temporary-and-dispose pattern as the other ExactFloat values.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetBBGKV(ref val104);
		try
		{
			_BBGKV.op_Assign(val104);
		}
		catch
		{
			((IDisposable)val104).Dispose();
			throw;
		}
		((IDisposable)val104).Dispose();
		ExactFloat val105 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetBBGRV(ref val105);
		try
		{
			_BBGRV.op_Assign(val105);
		}
		catch
		{
			((IDisposable)val105).Dispose();
			throw;
		}
		((IDisposable)val105).Dispose();
		ExactFloat val106 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetBBGAV(ref val106);
		try
		{
			_BBGAV.op_Assign(val106);
		}
		catch
		{
			((IDisposable)val106).Dispose();
			throw;
		}
		((IDisposable)val106).Dispose();
		ExactFloat val107 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetBBGPV(ref val107);
		try
		{
			_BBGPV.op_Assign(val107);
		}
		catch
		{
			((IDisposable)val107).Dispose();
			throw;
		}
		((IDisposable)val107).Dispose();
		// An int read between the BBG amounts and the premiums.
		_KPRAV_checked = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetKPRAV_checked();
		ExactFloat val108 = null;
		// Premiums for KV and PV are the last ExactFloat reads.
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetKVPraemie(ref val108);
		try
		{
			_kvpraemie.op_Assign(val108);
		}
		catch
		{
			((IDisposable)val108).Dispose();
			throw;
		}
		((IDisposable)val108).Dispose();
		ExactFloat val109 = null;
		_employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetPVPraemie(ref val109);
		try
		{
			_pvpraemie.op_Assign(val109);
		}
		catch
		{
			((IDisposable)val109).Dispose();
			throw;
		}
		((IDisposable)val109).Dispose();
		_meldeart = _employee.GetSocialInsurance().GetSocialInsuranceCoreInformation()
			.GetMeldeArt();
		// This is set only after every read above has returned without throwing.
		_isInitialized = true;
	}

	/// <summary>
	/// Entry point. Call it before any accessor. Calling it again with another employee overwrites
	/// every field in place. Before the first call, plain fields hold their defaults, and the
	/// ExactFloat accessors build on the instances created at construction.
	/// </summary>
	public void Initialize(Employee employee)
	{
		// This must be assigned before the call, because the parameterless Initialize() reads
		// everything through _employee.
		_employee = employee;
		Initialize();
	}

	/// <summary>
	/// Returns the flag captured at Initialize time; later changes on the employee are not seen
	/// until Initialize runs again.
	/// </summary>
	public bool IsPVZuschlag()
	{
		return _isPVZuschlag;
	}

	public bool IsKVZuschlag200507()
	{
		return _isKVZuschlag200507;
	}

	/// <summary>
	/// This is the pattern for each ExactFloat accessor. Whatever the ref argument held is
	/// replaced, not disposed. The caller gets a new instance constructed from the cached field and
	/// is responsible for disposing it.
	/// </summary>
	public void BruttoKVPV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoKVPV);
	}

	public void BruttoKVPVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoKVPVEZ);
	}

	/// <summary>
	/// Returns the value read from GetOutKVPVBruttoGesamt, despite the SumMonthly name.
	/// </summary>
	public void BruttoKVPVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoKVPVSumMonthly);
	}

	public void BruttoKVPVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoKVPVSumAnnually);
	}

	public void BruttoRVAV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoRVAV);
	}

	public void BruttoRVAVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoRVAVEZ);
	}

	public void BruttoRVAVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoRVAVSumMonthly);
	}

	public void BruttoRVAVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoRVAVSumAnnually);
	}

	/// <summary>
	/// The Stoerfall accessors for gross and AN values each return their own field; none derives
	/// one value from another.
	/// </summary>
	public void KVBruttoStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoKVStoerfall);
	}

	/// <summary>
	/// The short names KV, PV, RV and AV return the employee-share (AN) fields, not the gross or AG
	/// fields.
	/// </summary>
	public void KV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAN);
	}

	public void KVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVANEZ);
	}

	public void KVANStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVANStoerfall);
	}

	/// <summary>
	/// SumMonthly accessors of the AN groups return the Gesamt getter's value.
	/// </summary>
	public void KVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVANSumMonthly);
	}

	public void KVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVANSumAnnually);
	}

	public void PV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAN);
	}

	public void PVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVANEZ);
	}

	public void PVANStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVANStoerfall);
	}

	public void PVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVANSumMonthly);
	}

	public void PVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVANSumAnnually);
	}

	public void RVBruttoStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_bruttoRVStoerfall);
	}

	public void RV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAN);
	}

	public void RVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVANEZ);
	}

	public void RVANStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVANStoerfall);
	}

	/// <summary>
	/// The three Aufstockung accessors exist only for RV, matching the fields read in Initialize().
	/// </summary>
	public void RVAusAufstockung(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAusAufstockung);
	}

	public void RVAusAufstockungOhne(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAusAufstockungOhne);
	}

	public void RVAusAufstockungEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAusAufstockungEZ);
	}

	public void RVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVANSumMonthly);
	}

	public void RVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVANSumAnnually);
	}

	/// <summary>
	/// AG accessors return the per-branch employer values; their Gesamt and annual forms follow.
	/// </summary>
	public void KVAG(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAG);
	}

	public void RVAG(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAG);
	}

	public void AVAG(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVAG);
	}

	public void PVAG(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAG);
	}

	public void KVAGSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAGSumAnnually);
	}

	public void RVAGSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAGSumAnnually);
	}

	public void AVAGSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVAGSumAnnually);
	}

	public void PVAGSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAGSumAnnually);
	}

	/// <summary>
	/// Gesamt AG accessors return fields filled from the GetOut*AGGesamt getters.
	/// </summary>
	public void KVAGGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAGGesamt);
	}

	public void RVAGGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAGGesamt);
	}

	public void AVAGGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVAGGesamt);
	}

	public void PVAGGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAGGesamt);
	}

	public void KVAGGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAGGesamtSumAnnually);
	}

	public void RVAGGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAGGesamtSumAnnually);
	}

	public void AVAGGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVAGGesamtSumAnnually);
	}

	public void PVAGGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAGGesamtSumAnnually);
	}

	/// <summary>
	/// The AV accessors sit after the AG group but follow the same AN layout as KV, PV and RV.
	/// </summary>
	public void AV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVAN);
	}

	public void AVEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVANEZ);
	}

	public void AVANStoerfall(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVANStoerfall);
	}

	public void AVSumMonthly(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVANSumMonthly);
	}

	public void AVSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVANSumAnnually);
	}

	/// <summary>
	/// The Days accessors return ExactFloat day counts from the *Tage fields; the SumAnually forms
	/// follow.
	/// </summary>
	public void KVDays(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVTage);
	}

	public void RVDays(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVTage);
	}

	public void AVDays(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVTage);
	}

	public void PVDays(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVTage);
	}

	public void KVDaysSumAnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVTageSumAnually);
	}

	public void RVDaysSumAnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVTageSumAnually);
	}

	public void AVDaysSumAnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVTageSumAnually);
	}

	public void PVDaysSumAnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVTageSumAnually);
	}

	/// <summary>
	/// Zuschuss and Abzug accessors cover KV, RV and PV only.
	/// </summary>
	public void KVZuschuss(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVZuschuss);
	}

	public void RVZuschuss(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVZuschuss);
	}

	public void PVZuschuss(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVZuschuss);
	}

	public void KVAbzug(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAbzug);
	}

	public void RVAbzug(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAbzug);
	}

	public void PVAbzug(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAbzug);
	}

	public void KVZuschussSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVZuschussSumAnnually);
	}

	public void RVZuschussSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVZuschussSumAnnually);
	}

	public void PVZuschussSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVZuschussSumAnnually);
	}

	public void KVAbzugSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVAbzugSumAnnually);
	}

	public void PVAbzugSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVAbzugSumAnnually);
	}

	public void RVAbzugSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVAbzugSumAnnually);
	}

	/// <summary>
	/// Umlage accessors come as U1 and U2, with EZ and annual forms.
	/// </summary>
	public void UmlageU1(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU1);
	}

	public void UmlageU2(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU2);
	}

	public void UmlageU1EZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU1EZ);
	}

	public void UmlageU2EZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU2EZ);
	}

	public void UmlageU1SumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU1SumAnnually);
	}

	public void UmlageU2SumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU2SumAnnually);
	}

	public void UmlageU1EZSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU1EZSumAnnually);
	}

	public void UmlageU2EZSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_UmlageU2EZSumAnnually);
	}

	/// <summary>
	/// Per-branch gross accessors are independent of the BruttoKVPV and BruttoRVAV pairs above.
	/// </summary>
	public void KVBrutto(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVBrutto);
	}

	public void RVBrutto(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVBrutto);
	}

	public void AVBrutto(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVBrutto);
	}

	public void PVBrutto(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVBrutto);
	}

	public void KVBruttoEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVBruttoEZ);
	}

	public void RVBruttoEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVBruttoEZ);
	}

	public void AVBruttoEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVBruttoEZ);
	}

	public void PVBruttoEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVBruttoEZ);
	}

	public void KVBruttoGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVBruttoGesamt);
	}

	public void RVBruttoGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVBruttoGesamt);
	}

	public void AVBruttoGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVBruttoGesamt);
	}

	public void PVBruttoGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVBruttoGesamt);
	}

	/// <summary>
	/// Annual gross sums. The GesamtSumAnnually forms below return the sums of the Gesamt values.
	/// </summary>
	public void KVBruttoSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVBruttoSumAnnually);
	}

	public void RVBruttoSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVBruttoSumAnnually);
	}

	public void AVBruttoSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVBruttoSumAnnually);
	}

	public void PVBruttoSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVBruttoSumAnnually);
	}

	public void KVBruttoGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_KVBruttoGesamtSumAnnually);
	}

	public void RVBruttoGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_RVBruttoGesamtSumAnnually);
	}

	public void AVBruttoGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_AVBruttoGesamtSumAnnually);
	}

	public void PVBruttoGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_PVBruttoGesamtSumAnnually);
	}

	/// <summary>
	/// Plain-value accessors return the cached value directly, with nothing for the caller to
	/// dispose.
	/// </summary>
	public int PersonGroup()
	{
		return _persongroup;
	}

	public SocialInsuranceCategoryEnum SocialInsuranceCategory()
	{
		return _socialInsuranceCategory;
	}

	/// <summary>
	/// Delegates to the stored number object on every call, so no string is cached here.
	/// </summary>
	public string SocialInsuranceNoTechnical()
	{
		return _socialInsuranceNo.GetSocialInsuranceNoTechnical();
	}

	public string SocialInsuranceNoStandardized()
	{
		return _socialInsuranceNo.GetSocialInsuranceNoStandardized();
	}

	/// <summary>
	/// Combines the two parts as A*100+B and formats the result with at least five digits. The
	/// parts do not overlap only while B stays within 0..99.
	/// </summary>
	public string OccupationKey()
	{
		// For example, A=123 and B=45 give 12345, so "12345"; A=4 and B=7 give 407, so "00407".
		// A=1 and B=150 give 250, the same as A=2 and B=50.
		return (_occupationKeyA * 100 + _occupationKeyB).ToString("00000");
	}

	/// <summary>
	/// Only the pension key is exposed. The other three keys are used inside this class.
	/// </summary>
	public int ContributionGroupInternalKeyPensionInsurance()
	{
		return _contributionGroupInternalKeyPensionInsurance;
	}

	/// <summary>
	/// SV accessors follow the same new-instance pattern; SVAG returns the Monatlich value.
	/// </summary>
	public void SVAG(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVAG);
	}

	public void SVAGSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVAGSumAnnually);
	}

	public void SVAN(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVAN);
	}

	public void SVANEZ(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVANEZ);
	}

	public void SVANGesamt(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVANGesamt);
	}

	public void SVANGesamtSumAnnually(ref ExactFloat ex)
	{
		ex = new ExactFloat(_SVANGesamtSumAnnually);
	}

	/// <summary>
	/// Returns the raw Allow flag; MaerzKlauselKennung combines it with the Request flag.
	/// </summary>
	public bool MaerzKlauselAllow()
	{
		return _maerzKlauselAllow;
	}

	public bool MaerzKlauselRequest()
	{
		return _maerzKlauselRequest;
	}

	/// <summary>
	/// Yields a one-letter marker only when the clause is both allowed and requested.
	/// </summary>
	public string MaerzKlauselKennung()
	{
		if (_maerzKlauselAllow && _maerzKlauselRequest)
		{
			// Both flags are true, for example Allow=true and Request=true.
			return "V";
		}
		// Any other combination returns an empty string, including Allow=true with Request=false.
		return "";
	}

	public short RentenArt()
	{
		return _rentenart;
	}

	/// <summary>
	/// Returns the short code unchanged; callers must not treat it as a bool.
	/// </summary>
	public short isBBGKV()
	{
		return _isBBGKV;
	}

	public short isBBGRV()
	{
		return _isBBGRV;
	}

	public short isBBGAV()
	{
		return _isBBGAV;
	}

	public short isBBGPV()
	{
		return _isBBGPV;
	}

	/// <summary>
	/// BBG accessors return the amounts read after the isBBG codes.
	/// </summary>
	public void BBGKV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_BBGKV);
	}

	public void BBGRV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_BBGRV);
	}

	public void BBGAV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_BBGAV);
	}

	public void BBGPV(ref ExactFloat ex)
	{
		ex = new ExactFloat(_BBGPV);
	}

	public int KPRAV_checked()
	{
		return _KPRAV_checked;
	}

	/// <summary>
	/// Premium accessors follow the same pattern and give the caller a new instance.
	/// </summary>
	public void KVPraemie(ref ExactFloat ex)
	{
		ex = new ExactFloat(_kvpraemie);
	}

	public void PVPraemie(ref ExactFloat ex)
	{
		ex = new ExactFloat(_pvpraemie);
	}

	/// <summary>
	/// True only when the health insurance key is one of the ten listed values; every other key,
	/// including 0, returns false.
	/// </summary>
	public bool IsFreiwilligKV()
	{
		switch (_contributionGroupInternalKeyHealthInsurance)
		{
		case 7:
		case 8:
		case 13:
		case 17:
		case 18:
		case 19:
		case 40:
		case 41:
		case 42:
		case 43:
			// All listed keys fall through to this single return.
			return true;
		}
		return false;
	}

	/// <summary>
	/// This uses the care insurance key. Its list has eight values: 13 and 41, which IsFreiwilligKV
	/// accepts, are absent here.
	/// </summary>
	public bool IsFreiwilligPV()
	{
		switch (_contributionGroupInternalKeyCareInsurance)
		{
		case 7:
		case 8:
		case 17:
		case 18:
		case 19:
		case 40:
		case 42:
		case 43:
			return true;
		}
		return false;
	}

	/// <summary>
	/// Maps the health insurance key to a text. Keys 7 and 8 give the first text and keys 17 and 18
	/// the second. Other keys give an empty string, even those that IsFreiwilligKV accepts, such as
	/// 13, 19 and 40 to 43.
	/// </summary>
	public string ZuschussKVArt()
	{
		if (_contributionGroupInternalKeyHealthInsurance == 7 || _contributionGroupInternalKeyHealthInsurance == 8)
		{
			return "Zuschuss Hälfte aus Beitrag";
		}
		// This is checked only after 7 and 8, but the two pairs do not overlap, so the order of
		// the checks does not change the result.
		if (_contributionGroupInternalKeyHealthInsurance == 17 || _contributionGroupInternalKeyHealthInsurance == 18)
		{
			return "Zuschuss aus Entgelt";
		}
		// Reached for any key outside the four values above.
		return "";
	}

	/// <summary>
	/// Same mapping as ZuschussKVArt, but based on the care insurance key.
	/// </summary>
	public string ZuschussPVArt()
	{
		if (_contributionGroupInternalKeyCareInsurance == 7 || _contributionGroupInternalKeyCareInsurance == 8)
		{
			return "Zuschuss Hälfte aus Beitrag";
		}
		if (_contributionGroupInternalKeyCareInsurance == 17 || _contributionGroupInternalKeyCareInsurance == 18)
		{
			return "Zuschuss aus Entgelt";
		}
		return "";
	}

	public short MeldeArt()
	{
		return _meldeart;
	}

	/// <summary>
	/// Packs the four keys into one int, one byte each: unemployment in the top byte, then pension,
	/// health and care in the lowest. Each key must be within 0..255 to stay in its own byte.
	/// </summary>
	protected int CalcSVKeyValue()
	{
		// For example, keys 1, 2, 3 and 4 give ((1*256+2)*256+3)*256+4 = 16909060. An unemployment
		// key of 128 or more exceeds int.MaxValue. A pension key of 256 yields the same value as
		// an unemployment key one higher with pension 0.
		return (((_contributionGroupInternalKeyUnemploymentInsurance * 256 + _contributionGroupInternalKeyPensionInsurance) * 256 + _contributionGroupInternalKeyHealthInsurance) * 256 + _contributionGroupInternalKeyCareInsurance);
	}

	public void Clear()
	{
	}

	/// <summary>
	/// Disposes the owned ExactFloat fields in the reverse of their declaration order. _employee is
	/// not disposed, because it was handed in through Initialize.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// With disposing false, nothing is released; no finalizer in this class calls this path.
		if (disposing)
		{
			((IDisposable)_pvpraemie).Dispose();
			((IDisposable)_kvpraemie).Dispose();
			((IDisposable)_BBGPV).Dispose();
			((IDisposable)_BBGAV).Dispose();
			((IDisposable)_BBGRV).Dispose();
			((IDisposable)_BBGKV).Dispose();
			((IDisposable)_SVANGesamtSumAnnually).Dispose();
			((IDisposable)_SVANGesamt).Dispose();
			((IDisposable)_SVANEZ).Dispose();
			((IDisposable)_SVAN).Dispose();
			((IDisposable)_SVAGSumAnnually).Dispose();
			((IDisposable)_SVAG).Dispose();
			((IDisposable)_PVBruttoGesamtSumAnnually).Dispose();
			((IDisposable)_AVBruttoGesamtSumAnnually).Dispose();
			((IDisposable)_RVBruttoGesamtSumAnnually).Dispose();
			((IDisposable)_KVBruttoGesamtSumAnnually).Dispose();
			((IDisposable)_PVBruttoSumAnnually).Dispose();
			((IDisposable)_AVBruttoSumAnnually).Dispose();
			((IDisposable)_RVBruttoSumAnnually).Dispose();
			((IDisposable)_KVBruttoSumAnnually).Dispose();
			((IDisposable)_PVBruttoGesamt).Dispose();
			((IDisposable)_AVBruttoGesamt).Dispose();
			((IDisposable)_RVBruttoGesamt).Dispose();
			((IDisposable)_KVBruttoGesamt).Dispose();
			((IDisposable)_PVBruttoEZ).Dispose();
			((IDisposable)_AVBruttoEZ).Dispose();
			((IDisposable)_RVBruttoEZ).Dispose();
			((IDisposable)_KVBruttoEZ).Dispose();
			((IDisposable)_PVBrutto).Dispose();
			((IDisposable)_AVBrutto).Dispose();
			((IDisposable)_RVBrutto).Dispose();
			((IDisposable)_KVBrutto).Dispose();
			((IDisposable)_UmlageU2EZSumAnnually).Dispose();
			((IDisposable)_UmlageU1EZSumAnnually).Dispose();
			((IDisposable)_UmlageU2SumAnnually).Dispose();
			((IDisposable)_UmlageU1SumAnnually).Dispose();
			((IDisposable)_UmlageU2EZ).Dispose();
			((IDisposable)_UmlageU1EZ).Dispose();
			((IDisposable)_UmlageU2).Dispose();
			((IDisposable)_UmlageU1).Dispose();
			((IDisposable)_RVAbzugSumAnnually).Dispose();
			((IDisposable)_PVAbzugSumAnnually).Dispose();
			((IDisposable)_KVAbzugSumAnnually).Dispose();
			((IDisposable)_PVZuschussSumAnnually).Dispose();
			((IDisposable)_RVZuschussSumAnnually).Dispose();
			((IDisposable)_KVZuschussSumAnnually).Dispose();
			((IDisposable)_PVAbzug).Dispose();
			((IDisposable)_RVAbzug).Dispose();
			((IDisposable)_KVAbzug).Dispose();
			((IDisposable)_PVZuschuss).Dispose();
			((IDisposable)_RVZuschuss).Dispose();
			((IDisposable)_KVZuschuss).Dispose();
			((IDisposable)_PVTageSumAnually).Dispose();
			((IDisposable)_PVTage).Dispose();
			((IDisposable)_AVTageSumAnually).Dispose();
			((IDisposable)_AVTage).Dispose();
			((IDisposable)_RVTageSumAnually).Dispose();
			((IDisposable)_RVTage).Dispose();
			((IDisposable)_KVTageSumAnually).Dispose();
			((IDisposable)_KVTage).Dispose();
			((IDisposable)_PVAGGesamtSumAnnually).Dispose();
			((IDisposable)_AVAGGesamtSumAnnually).Dispose();
			((IDisposable)_RVAGGesamtSumAnnually).Dispose();
			((IDisposable)_KVAGGesamtSumAnnually).Dispose();
			((IDisposable)_PVAGGesamt).Dispose();
			((IDisposable)_AVAGGesamt).Dispose();
			((IDisposable)_RVAGGesamt).Dispose();
			((IDisposable)_KVAGGesamt).Dispose();
			((IDisposable)_PVAGSumAnnually).Dispose();
			((IDisposable)_AVAGSumAnnually).Dispose();
			((IDisposable)_RVAGSumAnnually).Dispose();
			((IDisposable)_KVAGSumAnnually).Dispose();
			((IDisposable)_PVAG).Dispose();
			((IDisposable)_AVAG).Dispose();
			((IDisposable)_RVAG).Dispose();
			((IDisposable)_KVAG).Dispose();
			((IDisposable)_AVANSumAnnually).Dispose();
			((IDisposable)_AVANSumMonthly).Dispose();
			((IDisposable)_AVANStoerfall).Dispose();
			((IDisposable)_AVANEZ).Dispose();
			((IDisposable)_AVAN).Dispose();
			((IDisposable)_RVANSumAnnually).Dispose();
			((IDisposable)_RVANSumMonthly).Dispose();
			((IDisposable)_RVAusAufstockungEZ).Dispose();
			((IDisposable)_RVAusAufstockungOhne).Dispose();
			((IDisposable)_RVAusAufstockung).Dispose();
			((IDisposable)_RVANStoerfall).Dispose();
			((IDisposable)_RVANEZ).Dispose();
			((IDisposable)_RVAN).Dispose();
			((IDisposable)_PVANSumAnnually).Dispose();
			((IDisposable)_PVANSumMonthly).Dispose();
			((IDisposable)_PVANStoerfall).Dispose();
			((IDisposable)_PVANEZ).Dispose();
			((IDisposable)_PVAN).Dispose();
			((IDisposable)_KVANSumAnnually).Dispose();
			((IDisposable)_KVANSumMonthly).Dispose();
			((IDisposable)_KVANStoerfall).Dispose();
			((IDisposable)_KVANEZ).Dispose();
			((IDisposable)_KVAN).Dispose();
			((IDisposable)_bruttoRVStoerfall).Dispose();
			((IDisposable)_bruttoKVStoerfall).Dispose();
			((IDisposable)_bruttoRVAVSumAnnually).Dispose();
			((IDisposable)_bruttoRVAVSumMonthly).Dispose();
			((IDisposable)_bruttoRVAVEZ).Dispose();
			((IDisposable)_bruttoRVAV).Dispose();
			((IDisposable)_bruttoKVPVSumAnnually).Dispose();
			((IDisposable)_bruttoKVPVSumMonthly).Dispose();
			((IDisposable)_bruttoKVPVEZ).Dispose();
			((IDisposable)_bruttoKVPV).Dispose();
		}
	}

	/// <summary>
	/// Public disposal: runs the managed cleanup, then tells the runtime that no finalization is
	/// needed.
	/// </summary>
	public void Dispose()
	{
		// Passing true makes the overload above dispose every field it lists.
		Dispose(disposing: true);
		// Called after cleanup so that a throwing field disposal leaves finalization unsuppressed.
		GC.SuppressFinalize(this);
	}
}
