/*
 * Reads values from one ILgDataObject by fixed keys: an int through Get_int, four amounts into
 * caller-supplied ref ExactFloat arguments, and two strings through Get_StringPtr.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeTaxMoreInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeTaxMoreInformation(ILgDataObject data)
    {
        this._data = data;
    }
    public SupplyingPayEnum GetSupplyingPay()
    {
        return default(SupplyingPayEnum);
    }
    /// <summary>
    /// Returns the stored int as is; no year range is checked here.
    /// </summary>
    public int GetSupplyingPay_SinceYear()
    {
        return _data.Get_int("SupplyingPay_SinceYear");
    }
    public void GetSupplyingPay_InMonthOfEntry(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SupplyingPay_InMonthOfEntry");
    }
    public void GetSupplyingPay_PayoffEntry(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SupplyingPay_PayoffEntry");
    }
    /// <summary>
    /// As in each ExactFloat getter of this class, the key is the method name without Get.
    /// </summary>
    public void GetDecreaseIncomeTax_Belgium(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "DecreaseIncomeTax_Belgium");
    }
    public void GetTaxFreeTransport(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "TaxFreeTransport");
    }
    public string GetAGS()
    {
        return _data.Get_StringPtr("AGS");
    }
    public string GeteTIN()
    {
        return _data.Get_StringPtr("eTIN");
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
