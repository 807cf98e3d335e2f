/*
 * Exposes a fixed set of named values held by an ILgDataObject as typed getter methods, so callers
 * never spell the key strings themselves. Each getter forwards to the wrapped object with one
 * literal key. Depending on the value's kind, it either returns the value or writes it into a
 * caller-supplied ExactFloat through a ref parameter. The wrapper keeps no state beyond the
 * reference given to the constructor, so every call reads whatever the data object currently
 * holds, and calls may come in any order. Dispose lets instances sit in a using block, but it
 * releases nothing.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeTaxCoreInformation : IDisposable
{
	/// <summary>
	/// This is the only state. It is set once by the constructor, never reassigned, and shared by
	/// all getters. The literal key strings below must match the names the data object knows, so
	/// editing a key changes which value is read.
	/// </summary>
	private ILgDataObject _data;

	/// <summary>
	/// Stores the reference without a null check. With a null argument, construction succeeds, but
	/// the first getter call throws NullReferenceException when it dereferences _data. The data
	/// object is not copied, and this class never disposes it.
	/// </summary>
	public EmployeeTaxCoreInformation(ILgDataObject data)
	{
		_data = data;
	}

	/// <summary>
	/// Each ExactFloat getter hands the caller's variable by ref to Get_ExactFloat, which fills it.
	/// C# requires that variable to be definitely assigned before the call. These getters differ
	/// only in the key string.
	/// </summary>
	public void GetOutStBrutto(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStBrutto");
	}

	public void GetSumStBrutto(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumStBrutto");
	}

	public void GetOutStBruttoGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStBruttoGesamt");
	}

	public void GetOutStBruttoEZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStBruttoEZGesamt");
	}

	public TaxCategoryEnum GetTaxCategory()
	{
		return _data.Get_TaxCategoryEnum("TaxCategory");
	}

	/// <summary>
	/// The Get_int8 result is returned as int here. Other int8 keys further down are returned as
	/// short or turned into bool, so the same accessor feeds several return types.
	/// </summary>
	public int GetStKlasse()
	{
		return _data.Get_int8("StKlasse");
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross to unmanaged callers as a single byte instead of the
	/// default four-byte Win32 BOOL.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetScheinNur630()
	{
		return _data.Get_bool("ScheinNur630");
	}

	public void GetChildBenefits(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "ChildBenefits");
	}

	/// <summary>
	/// Enum-valued keys have dedicated accessors on the data object. No cast or range check happens
	/// here, so whatever enum value the data object returns passes straight through.
	/// </summary>
	public DenominationEnum GetDenomination()
	{
		return _data.Get_DenominationEnum("Denomination");
	}

	public DenominationEnum GetDenominationSpouse()
	{
		return _data.Get_DenominationEnum("DenominationSpouse");
	}

	public int GetLedigVerh()
	{
		return _data.Get_int8("LedigVerh");
	}

	public TaxTableEnum GetTaxTable()
	{
		return _data.Get_TaxTableEnum("TaxTable");
	}

	public void GetTaxFreeAmount_Monthly(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "TaxFreeAmount_Monthly");
	}

	public void GetTaxFreeAmount_Monthly_2(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "TaxFreeAmount_Monthly_2");
	}

	public void GetTaxFreeAmount_Annually(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "TaxFreeAmount_Annually");
	}

	public void GetTaxFreeAmount_Annually_2(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "TaxFreeAmount_Annually_2");
	}

	public int GetGrenzland()
	{
		return _data.Get_int8("Grenzland");
	}

	public void GetGrenzLStMind(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "GrenzLStMind");
	}

	public void GetGrenzPauLSt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "GrenzPauLSt");
	}

	public void GetOutLSt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLSt");
	}

	public void GetSumLSt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLSt");
	}

	public void GetOutLStGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStGesamt");
	}

	public void GetOutLStEZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStEZGesamt");
	}

	public void GetSumLStGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLStGesamt");
	}

	public void GetOutKiStBeide(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKiStBeide");
	}

	public void GetSumKiStBeide(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKiStBeide");
	}

	public void GetOutKiStBeideGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKiStBeideGesamt");
	}

	public void GetOutKiStBeideEZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKiStBeideEZGesamt");
	}

	public void GetSumKiStBeideGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKiStBeideGesamt");
	}

	public void GetOutSolZ(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSolZ");
	}

	public void GetSumSolZ(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumSolZ");
	}

	public void GetOutSolZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSolZGesamt");
	}

	public void GetOutSolZEZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSolZEZGesamt");
	}

	public void GetSumSolZGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumSolZGesamt");
	}

	public void GetOutStAbzuege(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStAbzuege");
	}

	public void GetOutStAbzuegeEZ(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStAbzuegeEZ");
	}

	public void GetOutStAbzuegeGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStAbzuegeGesamt");
	}

	public void GetSumStAbzuegeGesamt(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumStAbzuegeGesamt");
	}

	public void GetOutSteuerTage(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSteuerTage");
	}

	public void GetOutLStPauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStPauAN");
	}

	public void GetOutSolZPauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSolZPauAN");
	}

	public void GetOutKiStBeidePauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKiStBeidePauAN");
	}

	public void GetSumLStPauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLStPauAN");
	}

	public void GetSumSolZPauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumSolZPauAN");
	}

	public void GetSumKiStBeidePauAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKiStBeidePauAN");
	}

	public void GetOutLStPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStPauAG");
	}

	public void GetOutSolZPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutSolZPauAG");
	}

	public void GetOutKiStPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKiStPauAG");
	}

	public void GetSumLStPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLStPauAG");
	}

	public void GetSumSolZPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumSolZPauAG");
	}

	public void GetSumKiStPauAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKiStPauAG");
	}

	public void GetOutKammerbeitrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKammerbeitrag");
	}

	public void GetSumKammerbeitrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKammerbeitrag");
	}

	public void GetOutAbzugSteuerfrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutAbzugSteuerfrei");
	}

	public void GetOutBezugSteuerfrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutBezugSteuerfrei");
	}

	public void GetSumAbzugSteuerfrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumAbzugSteuerfrei");
	}

	public void GetSumBezugSteuerfrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumBezugSteuerfrei");
	}

	public void GetOutPauSummeBetrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutPauSummeBetrag");
	}

	public void GetSumPauSummeBetrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumPauSummeBetrag");
	}

	public void GetOutBKSSummeBetrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutBKSSummeBetrag");
	}

	public void GetSumBKSSummeBetrag(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumBKSSummeBetrag");
	}

	public void GetOutLStBKSAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStBKSAN");
	}

	public void GetSumLStBKSAN(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLStBKSAN");
	}

	public void GetOutLStBKSAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutLStBKSAG");
	}

	public void GetSumLStBKSAG(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumLStBKSAG");
	}

	public void GetOutVersorgung(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutVersorgung");
	}

	public void GetOutVersorgungEZM(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutVersorgungEZM");
	}

	public void GetSumVersorgung(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumVersorgung");
	}

	public void GetSumVersorgungEZM(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumVersorgungEZM");
	}

	public void GetOutStBruttoEZ3(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutStBruttoEZ3");
	}

	public void GetOutGuenstiger3Brutto(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutGuenstiger3Brutto");
	}

	public void GetSumStBruttoEZ3(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumStBruttoEZ3");
	}

	public void GetSumGuenstiger3Brutto(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumGuenstiger3Brutto");
	}

	public void GetOutPensionStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutPensionStFrei");
	}

	public void GetSumPensionStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumPensionStFrei");
	}

	public void GetOutVerpflegungStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutVerpflegungStFrei");
	}

	public void GetSumVerpflegungStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumVerpflegungStFrei");
	}

	public void GetOutDoppeltStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutDoppeltStFrei");
	}

	public void GetSumDoppeltStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumDoppeltStFrei");
	}

	public void GetOutAltersteilzeitAufstockung(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutAltersteilzeitAufstockung");
	}

	public void GetSumAltersteilzeitAufstockung(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumAltersteilzeitAufstockung");
	}

	public void GetOutFahrgeld(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutFahrgeld");
	}

	public void GetSumFahrgeld(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumFahrgeld");
	}

	public void GetOutFahrgeldStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutFahrgeldStFrei");
	}

	public void GetSumFahrgeldStFrei(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumFahrgeldStFrei");
	}

	public void GetOutKurzarbeit(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutKurzarbeit");
	}

	public void GetSumKurzarbeit(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumKurzarbeit");
	}

	public void GetOutZuMutterschaft(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "OutZuMutterschaft");
	}

	public void GetSumZuMutterschaft(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "SumZuMutterschaft");
	}

	public int GetNrFA()
	{
		// Read through Get_long and returned as int. GetAGS and GetVersorgungsbeginn use the same
		// accessor with their own keys.
		return _data.Get_long("NrFA");
	}

	public string GetNameFA()
	{
		// Get_StringPtr yields a managed string. Whether an absent key gives null or an empty
		// string is decided by the data object, not here.
		return _data.Get_StringPtr("NameFA");
	}

	public string GetGemeindeFA()
	{
		return _data.Get_StringPtr("GemeindeFA");
	}

	public DateTime GetStfrBeschDat()
	{
		// The DateTime is passed through as returned. No time-zone or Kind adjustment is applied
		// here.
		return _data.Get_datetime("StfrBeschDat");
	}

	public string GetNameStfrFinanzamt()
	{
		return _data.Get_StringPtr("NameStfrFinanzamt");
	}

	public string GetStfrSteuerNr()
	{
		return _data.Get_StringPtr("StfrSteuerNr");
	}

	public int GetAGS()
	{
		return _data.Get_long("AGS");
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetKiStKappung()
	{
		// Unlike GetScheinNur630, which reads a stored bool, this key is stored as int8 and turned
		// into bool by comparing with zero. A stored 0 gives false, while 1, 2 or -1 all give
		// true.
		return _data.Get_int8("KiStKappung") != 0;
	}

	public short GetPauKiSt()
	{
		// Returned as short rather than bool, so callers see the raw int8 value, such as 0, 1 or
		// 2, and must interpret it themselves.
		return _data.Get_int8("PauKiSt");
	}

	public short GetPauLSt()
	{
		return _data.Get_int8("PauLSt");
	}

	public short GetTax_0AN1AG()
	{
		// Uses Get_int rather than Get_int8 for this key, yet the method still returns short.
		return _data.Get_int("Tax_0AN1AG");
	}

	public short GetCalcMitVersorgungsbezug()
	{
		return _data.Get_int8("CalcMitVersorgungsbezug");
	}

	public int GetVersorgungsbeginn()
	{
		return _data.Get_long("Versorgungsbeginn");
	}

	public void GetMonVerBezug(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "MonVerBezug");
	}

	public void GetEZVerBezug(ref ExactFloat d)
	{
		_data.Get_ExactFloat(ref d, "EZVerBezug");
	}

	/// <summary>
	/// Override point for subclasses. The base body is empty because this class holds nothing to
	/// release. Since _data is neither disposed nor cleared, getters keep working after Dispose.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		// Passing true marks a call from user code rather than from a finalizer, the
		// dispose-pattern convention that subclass overrides rely on to decide what to release.
		Dispose(true);
		// Tells the garbage collector to skip any finalizer for this instance. This class declares
		// none, but a subclass may add one, and that finalizer should not run again after an
		// explicit Dispose.
		GC.SuppressFinalize(this);
	}
}
