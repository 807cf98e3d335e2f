/*
 * Read-only view over one notification record: each getter reads one key from the data object on
 * every call. The fields form two parallel sets with key suffixes 1 and 2 holding the same kinds
 * of entries, plus single fields that belong to the record as a whole. Dispose releases nothing.
 */
using System;
using System.Runtime.InteropServices;

public class SocialInsuranceNotificationBaseInformation : IDisposable
{
    private ILgDataObject _data;

    public SocialInsuranceNotificationBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    public string GetGrund1() { return _data.Get_StringPtr("Grund1"); }
    /// <summary>
    /// Unvollstaendig and Storno use Get_int, while the BetriebsNr and FehlerId numbers use
    /// Get_long; all of them come back as a C# int.
    /// </summary>
    public int GetUnvollstaendig() { return _data.Get_int("Unvollstaendig"); }
    public string GetBetriebsnr1() { return _data.Get_StringPtr("Betriebsnr1"); }
    public string GetPersGruppe1() { return _data.Get_StringPtr("PersGruppe1"); }
    /// <summary>
    /// Von, Bis, Brutto and the KV to Euro entries come back as strings, not dates or numbers, so
    /// any parsing is left to the caller.
    /// </summary>
    public string GetVon1() { return _data.Get_StringPtr("Von1"); }
    public string GetBis1() { return _data.Get_StringPtr("Bis1"); }
    public string GetBrutto1() { return _data.Get_StringPtr("Brutto1"); }
    /// <summary>
    /// KK_BetriebsNr is an int here, while Betriebsnr1 and Betriebsnr2 are strings, so comparing
    /// them means converting one side first.
    /// </summary>
    public int GetKK_BetriebsNr() { return _data.Get_long("KK_BetriebsNr"); }
    public string GetKV1() { return _data.Get_StringPtr("KV1"); }
    public string GetRV1() { return _data.Get_StringPtr("RV1"); }
    public string GetAV1() { return _data.Get_StringPtr("AV1"); }
    public string GetPV1() { return _data.Get_StringPtr("PV1"); }
    public int GetStorno() { return _data.Get_int("Storno"); }
    public int GetE_BetriebsNr() { return _data.Get_long("E_BetriebsNr"); }
    /// <summary>
    /// Erzeugung is the only field in this record read as a DateTime.
    /// </summary>
    public DateTime GetErzeugung() { return _data.Get_datetime("Erzeugung"); }
    public string GetDM1() { return _data.Get_StringPtr("DM1"); }
    public string GetEuro1() { return _data.Get_StringPtr("Euro1"); }
    /// <summary>
    /// The suffix-2 getters mirror the suffix-1 ones key for key; nothing here chooses between the
    /// two sets.
    /// </summary>
    public string GetGrund2() { return _data.Get_StringPtr("Grund2"); }
    public string GetBetriebsnr2() { return _data.Get_StringPtr("Betriebsnr2"); }
    public string GetPersGruppe2() { return _data.Get_StringPtr("PersGruppe2"); }
    public string GetVon2() { return _data.Get_StringPtr("Von2"); }
    public string GetBis2() { return _data.Get_StringPtr("Bis2"); }
    public string GetBrutto2() { return _data.Get_StringPtr("Brutto2"); }
    public string GetKV2() { return _data.Get_StringPtr("KV2"); }
    public string GetRV2() { return _data.Get_StringPtr("RV2"); }
    public string GetAV2() { return _data.Get_StringPtr("AV2"); }
    public string GetPV2() { return _data.Get_StringPtr("PV2"); }
    public string GetDM2() { return _data.Get_StringPtr("DM2"); }
    public string GetEuro2() { return _data.Get_StringPtr("Euro2"); }
    public int GetFehlerId() { return _data.Get_long("FehlerId"); }

    /// <summary>
    /// Releases nothing, and _data keeps its reference.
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
