/*
 * Reads four amounts from one ILgDataObject into caller-supplied ref ExactFloat arguments and one
 * whole number through Get_long, each by a fixed key.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeVacationInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeVacationInformation(ILgDataObject data)
    {
        this._data = data;
    }
    /// <summary>
    /// The key RestUrlaubAusVorjah is used verbatim; the data object must hold a value under
    /// exactly this string.
    /// </summary>
    public void GetRestUrlaubAusVorjah(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "RestUrlaubAusVorjah");
    }
    public void GetUrlaubsAnspruch(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "UrlaubsAnspruch");
    }
    public void GetSumUrlaubstage(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumUrlaubstage");
    }
    public void GetOutUrlaubstage(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "OutUrlaubstage");
    }
    public int GetRestKrank()
    {
        return _data.Get_long("RestKrank");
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
