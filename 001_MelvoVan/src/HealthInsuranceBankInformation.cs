/*
 * Exposes one fund's bank record by reading four keyed fields from the data object on each call.
 * Nothing is cached, and Dispose releases nothing.
 */
using System;
using System.Runtime.InteropServices;

public class HealthInsuranceBankInformation : IDisposable
{
    private ILgDataObject _data;

    public HealthInsuranceBankInformation(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    /// <summary>
    /// Read through Get_int8, unlike the Get_long read for BLZ, and widened to int on return.
    /// </summary>
    public int GetAuszahlungsArt() { return _data.Get_int8("AuszahlungsArt"); }
    public int GetBLZ() { return _data.Get_long("BLZ"); }
    public string GetKontoNummer() { return _data.Get_StringPtr("KontoNummer"); }
    public string GetBankName() { return _data.Get_StringPtr("BankName"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
