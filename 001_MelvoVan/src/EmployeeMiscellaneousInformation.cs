/*
 * Exposes values of one ILgDataObject as typed getters. Each getter builds a key string, either a
 * fixed literal or one with a two-digit index, and passes it to the matching Get_ call:
 * Get_datetime, Get_ExactFloat, Get_StringPtr, Get_int or Get_bool. Amount getters return nothing
 * and hand their value back through a caller-supplied ref ExactFloat. No getter stores a result,
 * so two calls make two reads of the data object.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeMiscellaneousInformation : IDisposable
{
    /// <summary>
    /// The only state, set once by the constructor and read by every getter; a null passed in is
    /// not caught there and fails with NullReferenceException at the first getter call.
    /// </summary>
    ILgDataObject _data;
    public EmployeeMiscellaneousInformation(ILgDataObject data)
    {
        this._data = data;
    }
    /// <summary>
    /// The three date getters read fixed keys and return the DateTime as Get_datetime gives it,
    /// with no conversion done here.
    /// </summary>
    public DateTime GetDateAbrech()
    {
        return _data.Get_datetime("AbrechDate");
    }
    public DateTime GetDateWritten()
    {
        return _data.Get_datetime("WrittenDate");
    }
    public DateTime GetDateAnrechnung()
    {
        return _data.Get_datetime("AnrechnungsDate");
    }
    /// <summary>
    /// Like every amount getter in this class, this takes the target by ref so the result comes
    /// back in the caller's variable; here the key is the method name without Get, OutGesamtBrutto.
    /// </summary>
    public void GetOutGesamtBrutto(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutGesamtBrutto");
    }
    public void GetOutNettoVerdienst(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutNettoVerdienst");
    }
    /// <summary>
    /// Keys mostly come in Out/Sum pairs such as OutNettoVerdienst and SumNettoVerdienst; each
    /// getter reads only its own key and none adds or compares the two.
    /// </summary>
    public void GetSumNettoVerdienst(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumNettoVerdienst");
    }
    public void GetOutAuszahlung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutAuszahlung");
    }
    public void GetSumAuszahlung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumAuszahlung");
    }
    public void GetOutKorrekturen(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutKorrekturen");
    }
    public void GetSumKorrekturen(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKorrekturen");
    }
    public void GetOutVorschuss(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutVorschuss");
    }
    public void GetSumVorschuss(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumVorschuss");
    }
    public void GetOutVWLUeberw(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutVWLUeberw");
    }
    public void GetOutDV(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutDV");
    }
    public void GetOutBavSumUeberweisung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutBavSumUeberweisung");
    }
    public void GetOutKindergeld(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutKindergeld");
    }
    public void GetSumKindergeld(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKindergeld");
    }
    public void GetSumGesamtBrutto(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumGesamtBrutto");
    }
    /// <summary>
    /// SumStBruttoGesamt, SumLStGesamt, SumKiStBeideGesamt and SumSolZGesamt have no Out getter in
    /// this class.
    /// </summary>
    public void GetSumStBruttoGesamt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumStBruttoGesamt");
    }
    public void GetSumLStGesamt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumLStGesamt");
    }
    public void GetSumKiStBeideGesamt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKiStBeideGesamt");
    }
    public void GetSumSolZGesamt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumSolZGesamt");
    }
    public void GetSumVWLUeberw(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumVWLUeberw");
    }
    public void GetSumDV(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumDV");
    }
    public void GetSumBavSumUeberweisung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumBavSumUeberweisung");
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
    /// <summary>
    /// From here to GetSumSteuertage each Out getter is followed directly by its Sum getter.
    /// </summary>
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
    public void GetOutSteuertage(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutSteuertage");
    }
    public void GetSumSteuertage(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumSteuertage");
    }
    /// <summary>
    /// Both text getters return whatever Get_StringPtr gives for ZusTxtZ1 and ZusTxtZ2, with no
    /// null or empty handling here.
    /// </summary>
    public string GetZusTxtZ1()
    {
        return _data.Get_StringPtr("ZusTxtZ1");
    }
    public string GetZusTxtZ2()
    {
        return _data.Get_StringPtr("ZusTxtZ2");
    }
    /// <summary>
    /// idx is the month, padded to at least two digits. Idx 1 reads Korrigiert20zur_01, idx 12
    /// reads Korrigiert20zur_12 and idx 100 reads Korrigiert20zur_100. No range check is made here.
    /// </summary>
    public int GetKorrigiert20zur(int idx)
    {
        // ToString("00") pads but never truncates and keeps a minus sign, so idx -1 reads
        // Korrigiert20zur_-01; for idx 1 to 24 the key matches the one
        // EmployeeKorrFlagInformation.GetHasCorrected reads.
        string szName = "Korrigiert20zur_" + idx.ToString("00");
        return _data.Get_int(szName);
    }
    /// <summary>
    /// Uses the same numbering as GetKorrigiert20zur: idx 1 reads Korrigiert20vor_01.
    /// </summary>
    public int GetKorrigiert20vor(int idx)
    {
        // For idx 1 to 24 this reads the same key as EmployeeKorrFlagInformation.GetWasCorrected,
        // but an idx outside that range still reaches Get_int instead of giving 0.
        string szName = "Korrigiert20vor_" + idx.ToString("00");
        return _data.Get_int(szName);
    }
    /// <summary>
    /// As in the Korrigiert getters, idx is used without a shift: idx 3 reads BRUTTO03KORRAU and
    /// idx 0 reads BRUTTO00KORRAU.
    /// </summary>
    public void GetBruttoKorrAusVorjahr(ref ExactFloat d, int idx)
    {
        // The index sits between prefix and suffix rather than at the end: idx 12 gives
        // BRUTTO12KORRAU.
        string szName = "BRUTTO" + idx.ToString("00") + "KORRAU";
        _data.Get_ExactFloat(ref d, szName);
    }
    /// <summary>
    /// Same numbering with suffix KORRAN, so idx 3 reads BRUTTO03KORRAN.
    /// </summary>
    public void GetBruttoKorrAnFolgejahr(ref ExactFloat d, int idx)
    {
        string szName = "BRUTTO" + idx.ToString("00") + "KORRAN";
        _data.Get_ExactFloat(ref d, szName);
    }
    /// <summary>
    /// Takes no index and reads the single key BRUTTOKORRVORT.
    /// </summary>
    public void GetBruttoKorrVort(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "BRUTTOKORRVORT");
    }
    /// <summary>
    /// The U1 attribute marshals the bool as one byte across an interop boundary; managed callers
    /// see a normal bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetLStJahresAusgleich()
    {
        return _data.Get_bool("LStJahresAusgleich");
    }
    /// <summary>
    /// Subclasses can override this to free their own resources; the wrapped ILgDataObject is left
    /// to its owner.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
