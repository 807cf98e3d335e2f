/*
 * Reads a fund's master fields from its data object by fixed keys and returns numbers, strings,
 * the fund-type enum and two flags directly. GetAdressInformation goes one level deeper and
 * returns the nested address object stored under "AddressInformation".
 */
using System;
using System.Runtime.InteropServices;

public class HealthInsuranceBaseInformation : IDisposable
{
    private ILgDataObject _data;

    public HealthInsuranceBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    public int GetKasseNr() { return _data.Get_long("KasseNr"); }
    public string GetName() { return _data.Get_StringPtr("Name"); }
    public string GetKurzname() { return _data.Get_StringPtr("Kurzname"); }
    public string GetBetriebsnummer() { return _data.Get_StringPtr("Betriebsnummer"); }
    /// <summary>
    /// Unlike the SatzArt cast in BnPoolInformation, the type comes from a dedicated enum accessor
    /// on the data object.
    /// </summary>
    public HealthInsuranceTypeEnum GetKasseArt() { return _data.Get_HealthInsuranceTypeEnum("KasseArt"); }

    /// <summary>
    /// UnmanagedType.U1 marshals the bool as a single byte when it crosses interop.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsVersorgungskasse() { return _data.Get_bool("IstVersorgungskasse"); }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsBundesknappschaft() { return _data.Get_bool("IstBundesknappschaft"); }

    public HealthInsuranceAddressInformation GetAdressInformation() { return _data.Get_HealthInsuranceAddressInformationPtr("AddressInformation"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
