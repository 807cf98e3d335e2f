/*
 * Fetches two nested objects from one ILgDataObject by fixed keys; each call asks the data object
 * again rather than holding the results.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeTaxInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeTaxInformation(ILgDataObject data)
    {
        this._data = data;
    }
    /// <summary>
    /// Dispose of this wrapper does not dispose the object returned here.
    /// </summary>
    public EmployeeTaxCoreInformation GetTaxCoreInformation()
    {
        return _data.Get_EmployeeTaxCoreInformationPtr("TaxCoreInformation");
    }
    public EmployeeTaxMoreInformation GetTaxMoreInformation()
    {
        return _data.Get_EmployeeTaxMoreInformationPtr("TaxMoreInformation");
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
