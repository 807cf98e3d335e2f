/*
 * Reads one contribution-rate row by key. The rate and owner numbers, the start date and a flag
 * come back as return values, and the prozKV and BZ amounts are written into a caller's ExactFloat
 * by ref. Every call goes back to the data object; nothing is cached.
 */
using System;
using System.Runtime.InteropServices;

public class HealthInsuranceContributionRateInformation : IDisposable
{
    private ILgDataObject _data;

    public HealthInsuranceContributionRateInformation(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    /// <summary>
    /// Method names and keys differ: GetBeitragNr reads "ID_KSatzBeitrag" and GetBesitzerNr reads
    /// "ID_Besitzer".
    /// </summary>
    public int GetBeitragNr() { return _data.Get_long("ID_KSatzBeitrag"); }
    public int GetBesitzerNr() { return _data.Get_long("ID_Besitzer"); }
    public DateTime GetBeitragAb() { return _data.Get_datetime("BeitragAb"); }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetZeitraumAusBula() { return _data.Get_bool("ZeitraumAusBula"); }

    /// <summary>
    /// The three KV getters read keys with the "proz" prefix, so GetKVF fetches "prozKVF" and not
    /// "KVF".
    /// </summary>
    public void GetKVF(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "prozKVF"); }
    public void GetKVG(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "prozKVG"); }
    public void GetKVH(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "prozKVH"); }
    /// <summary>
    /// The BZ_ getters use their method suffix as the key unchanged. The _Zusatz variants are
    /// separate fields read on their own and are not derived from the base values.
    /// </summary>
    public void GetBZ_KVMitAnspruch(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_KVMitAnspruch"); }
    public void GetBZ_KVMitAnspruch_Zusatz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_KVMitAnspruch_Zusatz"); }
    public void GetBZ_KVOhneAnspruch(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_KVOhneAnspruch"); }
    public void GetBZ_KVOhneAnspruch_Zusatz(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_KVOhneAnspruch_Zusatz"); }
    public void GetBZ_PV(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_PV"); }
    public void GetBZ_PVMitZuschlag(ref ExactFloat d) { _data.Get_ExactFloat(ref d, "BZ_PVMitZuschlag"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
