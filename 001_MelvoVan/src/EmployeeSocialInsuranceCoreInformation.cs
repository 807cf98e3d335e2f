/*
 * Wraps one ILgDataObject and exposes its social-insurance fields as typed getters, each of which
 * looks up a fixed string key on that object whenever it is called. Scalar values are returned
 * directly. ExactFloat values are delivered through a ref parameter that the data object fills. A
 * few getters do more: some "Gesamt" getters add two fields together, and GetOutRVAbzug picks its
 * key from the year of "AbrechDate". No state is cached, so every call reflects what the wrapped
 * object holds at that moment. Disposing the wrapper leaves the wrapped object untouched.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeSocialInsuranceCoreInformation : IDisposable
{
	/// <summary>
	/// Only the reference is stored; nothing is read here. Every getter queries the data object
	/// again on each call. A value read later can therefore differ from one read earlier if the
	/// data object changed in between.
	/// </summary>
	public EmployeeSocialInsuranceCoreInformation(ILgDataObject data)
	{
		// No null check is made here. If data is null, construction still succeeds, but the first
		// getter called will throw NullReferenceException when it dereferences _data.
		_data = data;
	}

	/// <summary>
	/// MarshalAs(UnmanagedType.U1) only changes how the bool is marshalled to unmanaged callers, as
	/// a single byte. Managed callers get an ordinary bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] public bool GetPVZuschlag() { return _data.Get_bool("PVZuschlag"); }
	[return: MarshalAs(UnmanagedType.U1)] public bool GetKVZuschlagAb7_05() { return _data.Get_bool("KVZuschlagAb7_05"); }
	/// <summary>
	/// This is the pattern for every single-field ExactFloat getter below. The caller supplies the
	/// destination, the data object writes into it under the named key, and the method returns
	/// nothing.
	/// </summary>
	public void GetOutSVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVBrutto"); }
	public void GetOutSVBruttoInklSVFrei(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVBruttoInklSVFrei"); }
	public void GetOutSVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVBruttoEZ"); }
	public void GetOutSVBruttoEZInklSVFrei(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVBruttoEZInklSVFrei"); }
	public void GetOutKVPVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVPVBrutto"); }
	public void GetOutKVPVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVPVBruttoEZ"); }
	public void GetOutKVPVBruttoGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVPVBruttoGesamt"); }
	public void GetSumKVPVBruttoGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVPVBruttoGesamt"); }
	public void GetOutRVAVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAVBrutto"); }
	public void GetOutRVAVBruttoGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAVBruttoGesamt"); }
	public void GetOutRVAVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAVBruttoEZ"); }
	public void GetSumRVAVBruttoGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVAVBruttoGesamt"); }
	public void GetOutUmlageBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageBrutto"); }
	public void GetOutUmlageBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageBruttoEZ"); }
	/// <summary>
	/// The Stoerfall getters, here and for the AN and AG amounts further down, read their own
	/// separately stored keys. No getter in this class derives them from the ordinary amounts.
	/// </summary>
	public void GetOutStoerfallKVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallKVBrutto"); }
	public void GetOutStoerfallRVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallRVBrutto"); }
	public void GetOutStoerfallAVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallAVBrutto"); }
	public void GetOutStoerfallPVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallPVBrutto"); }
	public void GetOutKVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVAN"); }
	public void GetOutKVANEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVANEZ"); }
	public void GetOutStoerfallKVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallKVAN"); }
	/// <summary>
	/// OutKVANGesamt is read as a stored field rather than added up from OutKVAN and OutKVANEZ. The
	/// AN totals for PV, RV, AV and SV below work the same way.
	/// </summary>
	public void GetOutKVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVANGesamt"); }
	public void GetSumKVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVAN"); }
	public void GetSumKVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVANGesamt"); }
	public void GetOutPVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVAN"); }
	public void GetOutPVANEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVANEZ"); }
	public void GetOutStoerfallPVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallPVAN"); }
	public void GetOutPVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVANGesamt"); }
	public void GetSumPVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVAN"); }
	public void GetSumPVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVANGesamt"); }
	public void GetOutRVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAN"); }
	public void GetOutRVANEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVANEZ"); }
	public void GetOutStoerfallRVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallRVAN"); }
	/// <summary>
	/// The three Aufstockung getters and the Aufstockung gross amount each read a distinct key.
	/// This class does not relate them to one another.
	/// </summary>
	public void GetOutRVBruttoAusAufstockung(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVBruttoAusAufstockung"); }
	public void GetOutRVAusAufstockung(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAusAufstockung"); }
	public void GetOutRVAusAufstockungOhne(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAusAufstockungOhne"); }
	public void GetOutRVAusAufstockungEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAusAufstockungEZ"); }
	public void GetOutRVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVANGesamt"); }
	public void GetSumRVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVAN"); }
	public void GetSumRVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVANGesamt"); }
	public void GetOutAVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVAN"); }
	public void GetOutAVANEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVANEZ"); }
	public void GetOutStoerfallAVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallAVAN"); }
	public void GetOutAVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVANGesamt"); }
	public void GetSumAVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVAN"); }
	public void GetSumAVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVANGesamt"); }
	public void GetOutSVAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVAN"); }
	public void GetOutSVANEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVANEZ"); }
	/// <summary>
	/// Both the SV AN total and its running sum are stored fields. No arithmetic is done here.
	/// </summary>
	public void GetOutSVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVANGesamt"); }
	public void GetSumSVANGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumSVANGesamt"); }
	public void GetOutKVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVAG"); }
	public void GetOutKVAGEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVAGEZ"); }
	public void GetOutStoerfall(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfall"); }
	public void GetOutStoerfallKVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallKVAG"); }
	public void GetOutRVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAG"); }
	public void GetOutRVAGEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAGEZ"); }
	public void GetOutStoerfallRVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallRVAG"); }
	public void GetOutAVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVAG"); }
	public void GetOutAVAGEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVAGEZ"); }
	public void GetOutStoerfallAVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallAVAG"); }
	public void GetOutPVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVAG"); }
	public void GetOutPVAGEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVAGEZ"); }
	public void GetOutStoerfallPVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutStoerfallPVAG"); }
	public void GetSumKVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVAG"); }
	public void GetSumRVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVAG"); }
	public void GetSumAVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVAG"); }
	public void GetSumPVAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVAG"); }
	/// <summary>
	/// The total is computed, not stored. OutKVAGEZ is read into t2 first, then OutKVAG into t1,
	/// and d is reassigned to t1 + t2. For example, OutKVAG 300 plus OutKVAGEZ 50 gives d = 350.
	/// Unlike the single-field getters, d is replaced by the operator result rather than filled by
	/// the data object. The nested finally blocks dispose t1 and then t2 even if the second read or
	/// the addition throws.
	/// </summary>
	public void GetOutKVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "OutKVAGEZ"); try { _data.Get_ExactFloat(ref t1, "OutKVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// Unlike the KV, AV and PV employer totals beside it, this one reads the stored key
	/// "OutRVAGGesamt" directly and does no addition.
	/// </summary>
	public void GetOutRVAGGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAGGesamt"); }
	/// <summary>
	/// Same two-read sum as the KV total: OutAVAGEZ goes into t2, OutAVAG into t1, and d becomes
	/// their sum.
	/// </summary>
	public void GetOutAVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "OutAVAGEZ"); try { _data.Get_ExactFloat(ref t1, "OutAVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// Same two-read sum: OutPVAGEZ plus OutPVAG, with both temporaries disposed in finally blocks.
	/// </summary>
	public void GetOutPVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "OutPVAGEZ"); try { _data.Get_ExactFloat(ref t1, "OutPVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// The running-sum total adds "SumKVAGEZ" to "SumKVAG". No getter in this class exposes
	/// SumKVAGEZ on its own, so this total is the only way to reach that value.
	/// </summary>
	public void GetSumKVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "SumKVAGEZ"); try { _data.Get_ExactFloat(ref t1, "SumKVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// Read directly from the stored key "SumRVAGGesamt", in the same way as the RV employer total
	/// above.
	/// </summary>
	public void GetSumRVAGGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVAGGesamt"); }
	/// <summary>
	/// SumAVAGEZ plus SumAVAG, built the same way as the other computed sums.
	/// </summary>
	public void GetSumAVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "SumAVAGEZ"); try { _data.Get_ExactFloat(ref t1, "SumAVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// SumPVAGEZ plus SumPVAG, built the same way as the other computed sums.
	/// </summary>
	public void GetSumPVAGGesamt(ref ExactFloat d) { ExactFloat t1 = new ExactFloat(), t2 = new ExactFloat(); _data.Get_ExactFloat(ref t2, "SumPVAGEZ"); try { _data.Get_ExactFloat(ref t1, "SumPVAG"); try { d = t1 + t2; } finally { t1.Dispose(); } } finally { t2.Dispose(); } }
	/// <summary>
	/// The day counts are read as ExactFloat, not as integers, so fractional values can pass
	/// through. NichtSVTage is the exception and is returned as a short.
	/// </summary>
	public void GetOutKVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVTage"); }
	public void GetOutKVTageEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVTageEZ"); }
	public void GetSumKVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVTage"); }
	public void GetOutRVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVTage"); }
	public void GetOutRVTageEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVTageEZ"); }
	public void GetSumRVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVTage"); }
	public void GetOutPVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVTage"); }
	public void GetOutPVTageEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVTageEZ"); }
	public void GetSumPVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVTage"); }
	public void GetOutAVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVTage"); }
	public void GetOutAVTageEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVTageEZ"); }
	public void GetSumAVTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVTage"); }
	public void GetOutUmlageTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageTage"); }
	public void GetSumUmlageTage(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumUmlageTage"); }
	/// <summary>
	/// The Minijob day counts are kept under their own keys, apart from the general KV, RV and
	/// Umlage day counts.
	/// </summary>
	public void GetOutKVTageMinijob(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVTageMinijob"); }
	public void GetOutRVTageMinijob(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVTageMinijob"); }
	public void GetOutUmlageTageMinijob(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageTageMinijob"); }
	/// <summary>
	/// The value from Get_int is returned as a short. The same holds for the other short-returning
	/// getters that call Get_int below.
	/// </summary>
	public short GetNichtSVTage() { return _data.Get_int("NichtSVTage"); }
	public void GetOutKVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVZuschuss"); }
	public void GetOutRVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVZuschuss"); }
	public void GetOutPVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVZuschuss"); }
	public void GetOutKVAbzug(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVAbzug"); }
	/// <summary>
	/// The key depends on the settlement year. If "AbrechDate" falls in any year before 2008,
	/// "OutRVAbzugOld" is read; from 2008 on, "OutRVAbzug" is read. Each call reads AbrechDate
	/// again, so a caller cannot tell which key was used. SumRVAbzug has no such year switch.
	/// </summary>
	public void GetOutRVAbzug(ref ExactFloat d) { DateTime dt; dt = _data.Get_datetime("AbrechDate"); String _s; if (dt.Year < 2008) _s = "OutRVAbzugOld"; else _s = "OutRVAbzug"; _data.Get_ExactFloat(ref d, _s); }
	public void GetOutPVAbzug(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVAbzug"); }
	public void GetSumKVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVZuschuss"); }
	public void GetSumRVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVZuschuss"); }
	public void GetSumPVZuschuss(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVZuschuss"); }
	public void GetSumKVAbzug(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVAbzug"); }
	public void GetSumPVAbzug(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVAbzug"); }
	public void GetSumRVAbzug(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVAbzug"); }
	/// <summary>
	/// The U1 and U2 levy amounts, their EZ parts and their running sums are all separate stored
	/// keys. Nothing in this class combines them.
	/// </summary>
	public void GetOutUmlageU1(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageU1"); }
	public void GetOutUmlageU2(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageU2"); }
	public void GetOutUmlageU1EZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageU1EZ"); }
	public void GetOutUmlageU2EZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageU2EZ"); }
	public void GetSumUmlageU1(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumUmlageU1"); }
	public void GetSumUmlageU2(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumUmlageU2"); }
	public void GetSumUmlageU1EZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumUmlageU1EZ"); }
	public void GetSumUmlageU2EZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumUmlageU2EZ"); }
	public void GetOutKVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVBrutto"); }
	public void GetOutRVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVBrutto"); }
	public void GetOutAVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVBrutto"); }
	public void GetOutPVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVBrutto"); }
	public void GetOutKVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVBruttoEZ"); }
	public void GetOutRVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVBruttoEZ"); }
	public void GetOutAVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVBruttoEZ"); }
	public void GetOutPVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVBruttoEZ"); }
	/// <summary>
	/// Unlike the computed employer totals, this sum goes through the class's own getters,
	/// GetOutKVBruttoEZ and then GetOutKVBrutto. A change to either getter's key therefore carries
	/// into the total as well. For example, a gross of 2000 plus an EZ gross of 500 gives d = 2500.
	/// </summary>
	public void GetOutKVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetOutKVBruttoEZ(ref _t2); try { GetOutKVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// Same pattern for RV: the EZ gross is read into _t2, the regular gross into _t1, and d is
	/// assigned their sum.
	/// </summary>
	public void GetOutRVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetOutRVBruttoEZ(ref _t2); try { GetOutRVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// Same pattern for AV, with both temporaries disposed in finally blocks after the addition.
	/// </summary>
	public void GetOutAVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetOutAVBruttoEZ(ref _t2); try { GetOutAVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// Same pattern for PV: the sum of the regular and EZ gross amounts.
	/// </summary>
	public void GetOutPVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetOutPVBruttoEZ(ref _t2); try { GetOutPVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	public void GetSumKVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVBrutto"); }
	public void GetSumRVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVBrutto"); }
	public void GetSumAVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVBrutto"); }
	public void GetSumPVBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVBrutto"); }
	public void GetSumKVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVBruttoEZ"); }
	public void GetSumRVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVBruttoEZ"); }
	public void GetSumAVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAVBruttoEZ"); }
	public void GetSumPVBruttoEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumPVBruttoEZ"); }
	/// <summary>
	/// The running-sum counterpart of the gross totals. It reads SumKVBruttoEZ and SumKVBrutto
	/// through the getters above and assigns their sum to d.
	/// </summary>
	public void GetSumKVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetSumKVBruttoEZ(ref _t2); try { GetSumKVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// SumRVBruttoEZ plus SumRVBrutto, using the same disposal pattern.
	/// </summary>
	public void GetSumRVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetSumRVBruttoEZ(ref _t2); try { GetSumRVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// SumAVBruttoEZ plus SumAVBrutto, using the same disposal pattern.
	/// </summary>
	public void GetSumAVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetSumAVBruttoEZ(ref _t2); try { GetSumAVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// SumPVBruttoEZ plus SumPVBrutto, using the same disposal pattern.
	/// </summary>
	public void GetSumPVBruttoGesamt(ref ExactFloat d) { ExactFloat _t1 = new ExactFloat(), _t2 = new ExactFloat(); GetSumPVBruttoEZ(ref _t2); try { GetSumPVBrutto(ref _t1); try { d = _t1 + _t2; } finally { _t1.Dispose(); } } finally { _t2.Dispose(); } }
	/// <summary>
	/// The stored int8 is cast straight to AagErstattungArt with no range check. A stored value
	/// that matches no named member still comes back as an enum value.
	/// </summary>
	public AagErstattungArt GetAagErstattungArt() { return (AagErstattungArt)_data.Get_int8("AagErstattungArt"); }
	/// <summary>
	/// This reads "OutLFZErstattung", the same key as GetOutLFZErstattung on the next line, so both
	/// methods return the same value.
	/// </summary>
	public void GetOutAagErstattung(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutLFZErstattung"); }
	public void GetOutLFZErstattung(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutLFZErstattung"); }
	public void GetOutKVPVBruttoKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVPVBruttoKurz"); }
	public void GetSumKVPVBruttoKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumKVPVBruttoKurz"); }
	public void GetOutRVBruttoKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVBruttoKurz"); }
	public void GetSumRVBruttoKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumRVBruttoKurz"); }
	/// <summary>
	/// These three employer getters are named "Kurz" but read keys ending in "Kug". The gross
	/// getters just above, by contrast, use keys ending in "Kurz".
	/// </summary>
	public void GetOutKVAGKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVAGKug"); }
	public void GetOutRVAGKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAGKug"); }
	public void GetOutPVAGKurz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVAGKug"); }
	/// <summary>
	/// The Altersteilzeit employer amount, the fictitious amount and the assessment base each have
	/// a regular and an EZ key. The assessment base also has running sums, and all of these are
	/// read as stored values.
	/// </summary>
	public void GetOutRVAGAltersteilzeit(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAGAltersteilzeit"); }
	public void GetOutRVAGAltersteilzeitEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVAGAltersteilzeitEZ"); }
	public void GetOutAltersteilzeitFiktiv(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAltersteilzeitFiktiv"); }
	public void GetOutAltersteilzeitFiktivEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAltersteilzeitFiktivEZ"); }
	public void GetOutAltersteilzeitBemessGrund(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAltersteilzeitBemessGrund"); }
	public void GetSumAltersteilzeitBemessGrund(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAltersteilzeitBemessGrund"); }
	public void GetOutAltersteilzeitBemessGrundEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAltersteilzeitBemessGrundEZ"); }
	public void GetSumAltersteilzeitBemessGrundEZ(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumAltersteilzeitBemessGrundEZ"); }
	/// <summary>
	/// The EZMaerz gross amounts are stored apart from the ordinary EZ gross amounts. The Gesamt
	/// getters above never include them.
	/// </summary>
	public void GetOutKVBruttoEZMaerz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutKVBruttoEZMaerz"); }
	public void GetOutRVBruttoEZMaerz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutRVBruttoEZMaerz"); }
	public void GetOutAVBruttoEZMaerz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutAVBruttoEZMaerz"); }
	public void GetOutPVBruttoEZMaerz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPVBruttoEZMaerz"); }
	public void GetOutUmlageBruttoEZMaerz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutUmlageBruttoEZMaerz"); }
	/// <summary>
	/// A single stored value, read the same way as the other single-field getters.
	/// </summary>
	public void GetOutSfnZuschlagSvPflichtBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSfnZuschlagSvPflichtBrutto"); }
	/// <summary>
	/// The voluntary contribution shares are stored as separate AG and AN fields for KV, RV and PV.
	/// This class adds none of them together.
	/// </summary>
	public void GetFreiwilligKVAnteilAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligKVAnteilAG"); }
	public void GetFreiwilligKVAnteilAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligKVAnteilAN"); }
	public void GetFreiwilligRVAnteilAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligRVAnteilAG"); }
	public void GetFreiwilligRVAnteilAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligRVAnteilAN"); }
	public void GetFreiwilligPVAnteilAG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligPVAnteilAG"); }
	public void GetFreiwilligPVAnteilAN(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "FreiwilligPVAnteilAN"); }
	public void GetOutFlexiWertPflichtAbgang(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutFlexiWertPflichtAbgang"); }
	/// <summary>
	/// The value from Get_long is cast to FlexiStatus without validation. An unlisted stored number
	/// still yields an enum value.
	/// </summary>
	public FlexiStatus GetFlexiStatus() { return (FlexiStatus)_data.Get_long("FlexiStatus"); }
	/// <summary>
	/// The Flexi key getters use the typed enum readers of the data object. Each branch has eight
	/// keys: one per insurance branch for both Eigenkreis and Fremdkreis.
	/// </summary>
	public KVKeyEnum GetFlexiEigenkreisInternalKeyHealthInsurance() { return _data.Get_KVKeyEnum("FlexiEigenkreisInternalKeyHealthInsurance"); }
	public RVKeyEnum GetFlexiEigenkreisInternalKeyPensionInsurance() { return _data.Get_RVKeyEnum("FlexiEigenkreisInternalKeyPensionInsurance"); }
	public AVKeyEnum GetFlexiEigenkreisInternalKeyUnemploymentInsurance() { return _data.Get_AVKeyEnum("FlexiEigenkreisInternalKeyUnemploymentInsurance"); }
	public PVKeyEnum GetFlexiEigenkreisInternalKeyCareInsurance() { return _data.Get_PVKeyEnum("FlexiEigenkreisInternalKeyCareInsurance"); }
	public KVKeyEnum GetFlexiFremdkreisInternalKeyHealthInsurance() { return _data.Get_KVKeyEnum("FlexiFremdkreisInternalKeyHealthInsurance"); }
	public RVKeyEnum GetFlexiFremdkreisInternalKeyPensionInsurance() { return _data.Get_RVKeyEnum("FlexiFremdkreisInternalKeyPensionInsurance"); }
	public AVKeyEnum GetFlexiFremdkreisInternalKeyUnemploymentInsurance() { return _data.Get_AVKeyEnum("FlexiFremdkreisInternalKeyUnemploymentInsurance"); }
	public PVKeyEnum GetFlexiFremdkreisInternalKeyCareInsurance() { return _data.Get_PVKeyEnum("FlexiFremdkreisInternalKeyCareInsurance"); }
	/// <summary>
	/// Returned as read from the data object, with no mapping in this class.
	/// </summary>
	public int GetPersonGroup() { return _data.Get_int("PersonGroup"); }
	public SocialInsuranceCategoryEnum GetSocialInsuranceCategory() { return _data.Get_SocialInsuranceCategoryEnum("SocialInsuranceCategory"); }
	public SocialInsuranceNoType GetSocialInsuranceNo() { return _data.Get_SocialInsuranceNoType("SocialInsuranceNo"); }
	public int GetOccupationKey_A() { return _data.Get_int("OccupationKey_A"); }
	public int GetOccupationKey_B() { return _data.Get_int("OccupationKey_B"); }
	/// <summary>
	/// Each branch has two stored contribution group values: a numeric key returned as a short, and
	/// an internal key returned as an enum. They live under different keys, and this class does not
	/// check that they agree.
	/// </summary>
	public short GetContributionGroupKeyHealthInsurance() { return _data.Get_int("ContributionGroupKeyHealthInsurance"); }
	public KVKeyEnum GetContributionGroupInternalKeyHealthInsurance() { return _data.Get_KVKeyEnum("ContributionGroupInternalKeyHealthInsurance"); }
	public short GetContributionGroupKeyUnemploymentInsurance() { return _data.Get_int("ContributionGroupKeyUnemploymentInsurance"); }
	public AVKeyEnum GetContributionGroupInternalKeyUnemploymentInsurance() { return _data.Get_AVKeyEnum("ContributionGroupInternalKeyUnemploymentInsurance"); }
	public short GetContributionGroupKeyCareInsurance() { return _data.Get_int("ContributionGroupKeyCareInsurance"); }
	public PVKeyEnum GetContributionGroupInternalKeyCareInsurance() { return _data.Get_PVKeyEnum("ContributionGroupInternalKeyCareInsurance"); }
	public short GetContributionGroupKeyPensionInsurance() { return _data.Get_int("ContributionGroupKeyPensionInsurance"); }
	public RVKeyEnum GetContributionGroupInternalKeyPensionInsurance() { return _data.Get_RVKeyEnum("ContributionGroupInternalKeyPensionInsurance"); }
	/// <summary>
	/// The monthly SV employer amount and its running sum are plain stored reads.
	/// </summary>
	public void GetOutSVAGMonatlich(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutSVAGMonatlich"); }
	public void GetSumSVAGMonatlich(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "SumSVAGMonatlich"); }
	/// <summary>
	/// DarfMaerzKlausel and WillMaerzKlausel are two independent stored flags. This class never
	/// combines them, so a caller has to check both if both matter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] public bool GetDarfMaerzKlausel() { return _data.Get_bool("DarfMaerzKlausel"); }
	[return: MarshalAs(UnmanagedType.U1)] public bool GetWillMaerzKlausel() { return _data.Get_bool("WillMaerzKlausel"); }
	/// <summary>
	/// The value read with Get_long is returned as an int. KVNr, RVNr, AVNr and PVNr are read the
	/// same way.
	/// </summary>
	public int GetKVNr() { return _data.Get_long("KVNr"); }
	public int GetRVNr() { return _data.Get_long("RVNr"); }
	public int GetAVNr() { return _data.Get_long("AVNr"); }
	public int GetPVNr() { return _data.Get_long("PVNr"); }
	/// <summary>
	/// The stored int8 is returned as a short with no mapping.
	/// </summary>
	public short GetRentenArt() { return _data.Get_int8("RentenArt"); }
	/// <summary>
	/// U1 and U2 are stored as separate flags, and the associated Kasse number is read as its own
	/// value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] public bool GetU1() { return _data.Get_bool("U1"); }
	[return: MarshalAs(UnmanagedType.U1)] public bool GetU2() { return _data.Get_bool("U2"); }
	public int GetU1U2Kasse() { return _data.Get_long("U1U2Kasse"); }
	/// <summary>
	/// The method names drop the "Betrag" found in the stored keys ("IsBetragBBGKV" and so on). The
	/// value comes back as a short, not a bool, so callers compare it themselves.
	/// </summary>
	public short GetIsBBGKV() { return _data.Get_int("IsBetragBBGKV"); }
	public short GetIsBBGRV() { return _data.Get_int("IsBetragBBGRV"); }
	public short GetIsBBGAV() { return _data.Get_int("IsBetragBBGAV"); }
	public short GetIsBBGPV() { return _data.Get_int("IsBetragBBGPV"); }
	/// <summary>
	/// The amounts read here ("BetragBBGKV" and the rest) pair with the IsBBG indicators above, but
	/// this class does not consult the indicator before reading.
	/// </summary>
	public void GetBBGKV(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BetragBBGKV"); }
	public void GetBBGRV(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BetragBBGRV"); }
	public void GetBBGAV(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BetragBBGAV"); }
	public void GetBBGPV(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BetragBBGPV"); }
	/// <summary>
	/// Returned as an int read with Get_long, with no interpretation here.
	/// </summary>
	public int GetKPRAV_checked() { return _data.Get_long("KPRAV_checked"); }
	public void GetKVPraemie(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "KVPraemie"); }
	public void GetPVPraemie(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "PVPraemie"); }
	/// <summary>
	/// The key read is "VKMitgliedsNr", which differs from the method name. The string comes from
	/// Get_StringPtr, and it is returned exactly as that call produces it.
	/// </summary>
	public String GetVersorgungsKasseMitgliedsNr() { return _data.Get_StringPtr("VKMitgliedsNr"); }
	/// <summary>
	/// The Praktikant gross amount and its RV and AV employer amounts are plain stored reads.
	/// </summary>
	public void GetOutPraktikantSvBrutto(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPraktikantSvBrutto"); }
	public void GetOutPraktikantRvAg(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPraktikantRvAg"); }
	public void GetOutPraktikantAvAg(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "OutPraktikantAvAg"); }
	public short GetMeldeArt() { return _data.Get_int("MeldeArt"); }

    /// <summary>
    /// The virtual hook is empty and releases nothing, including _data. A derived class can
    /// override it to free resources of its own.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { }
    /// <summary>
    /// The standard dispose pattern: Dispose(true) runs first, then finalization is suppressed.
    /// That matters only if a derived class adds a finalizer.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
	/// <summary>
	/// Assigned once, by the constructor, and only read afterwards. Every getter in the class
	/// depends on it.
	/// </summary>
	private ILgDataObject _data;
}
