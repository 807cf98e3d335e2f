/*
 * Read-only view over one pool record: each getter passes a fixed key to the data object and
 * returns or fills the typed value, with no caching, so every call reads the data object again.
 * Dates, strings and references come back as return values, while the amount getters write into a
 * caller's ExactFloat passed by ref. The parameterless constructor leaves _data null, so any
 * getter on such an instance throws NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

public class BnPoolInformation : IDisposable
{
    /// <summary>
    /// Source of every value; set once by the data constructor and never replaced.
    /// </summary>
    private ILgDataObject _data;

    public BnPoolInformation(ILgDataObject data)
    {
        _data = data;
    }

    public BnPoolInformation()
    {
    }

    private void Destroy()
    {
    }

    public DateTime GetDateAbrech() { return _data.Get_datetime("DateAbrech"); }
    public DateTime GetDateHistory() { return _data.Get_datetime("DateHistory"); }
    /// <summary>
    /// Method names and keys differ here: GetZeitraumBegin reads "DateZeitraumBegin" and
    /// GetZeitraumEnd reads "DateZeitraumEnd".
    /// </summary>
    public DateTime GetZeitraumBegin() { return _data.Get_datetime("DateZeitraumBegin"); }
    public DateTime GetZeitraumEnd() { return _data.Get_datetime("DateZeitraumEnd"); }
    /// <summary>
    /// Read with Get_StringPtr, so it comes back as a string, unlike the numeric Ref getters below.
    /// </summary>
    public string GetBetriebsnummerKasse() { return _data.Get_StringPtr("BNrKrankenkasse"); }
    /// <summary>
    /// Get_long results are returned as a C# int, which is 32 bits wide.
    /// </summary>
    public int GetRefAgListe() { return _data.Get_long("RefAgListe"); }
    public int GetRefKrankenkasse() { return _data.Get_long("RefKrankenkasse"); }
    public int GetRefBNachwLog() { return _data.Get_long("RefBNachwLog"); }
    public int GetBetriebsstaette() { return _data.Get_long("Betriebsstaette"); }

    /// <summary>
    /// Each amount getter overwrites the caller's ExactFloat in place and returns nothing; because
    /// of ref, the caller must pass a variable that is already assigned.
    /// </summary>
    public void GetKv1000(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Kv1000"); }
    public void GetKv2000(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Kv2000"); }
    public void GetKv3000(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Kv3000"); }
    public void GetKv6000(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Kv6000"); }
    public void GetRv0100(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0100"); }
    public void GetRv0200(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0200"); }
    public void GetRv0300(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0300"); }
    public void GetRv0400(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0400"); }
    public void GetRv0500(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0500"); }
    public void GetRv0600(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Rv0600"); }
    public void GetAv0010(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Av0010"); }
    public void GetAv0020(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Av0020"); }
    public void GetPv0001(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Pv0001"); }
    public void GetKvFreiw(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "KvFreiw"); }
    public void GetPvFreiw(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "PvFreiw"); }
    public void GetAagErstattung(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "AagErstattung"); }
    public void GetPauschalSteuer(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "PauschalSteuer"); }
    public void GetU1(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "U1"); }
    public void GetU2(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "U2"); }
    public void GetGesamt(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Gesamt"); }
    public void GetZahlbetrag(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "Zahlbetrag"); }

    public string GetRechtskreis() { return _data.Get_StringPtr("Rechtskreis"); }
    /// <summary>
    /// The stored integer is cast straight to BnPoolTypeEnum with no range check, so a value
    /// outside the enum's defined members still comes back typed as that enum.
    /// </summary>
    public BnPoolTypeEnum GetSatzArt() { return (BnPoolTypeEnum)_data.Get_long("SatzArt"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
