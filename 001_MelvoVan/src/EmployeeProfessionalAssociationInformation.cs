/*
 * Reads three values from one ILgDataObject by fixed keys: a string through Get_StringPtr and two
 * enum values through Get_SpecialStatus and Get_Chamber, so the enum conversion happens in the
 * data object.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeProfessionalAssociationInformation : IDisposable
{
    ILgDataObject _data;
    public EmployeeProfessionalAssociationInformation(ILgDataObject data)
    {
        this._data = data;
    }
    public string GetRiskPayScale()
    {
        return _data.Get_StringPtr("RiskPayScale");
    }
    /// <summary>
    /// Method name and key differ: GetBesStatus reads SpecialStatus.
    /// </summary>
    public SpecialStatusEnum GetBesStatus()
    {
        return _data.Get_SpecialStatus("SpecialStatus");
    }
    public ChamberEnum GetKammerbeitrag()
    {
        return _data.Get_Chamber("Kammerbeitrag");
    }
    public void SetRiskPayScale(string newVal)
    {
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
