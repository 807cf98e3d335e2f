using System;
using System.Runtime.InteropServices;

public class EmployeeKorrFlagInformation : ILgAbstractDPItem, IDisposable
{
    ILgDataObject _data;
    public EmployeeKorrFlagInformation(ILgDataObject data)
    {
        this._data = data;
    }
    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }
    /// <summary>
    /// Months outside 1 to 24 return 0, which looks the same as a stored 0. Inside that range
    /// month 1 reads Korrigiert20zur_01 and month 24 reads Korrigiert20zur_24.
    /// </summary>
    public int GetHasCorrected(int month)
    {
        if (month >= 1 && month <= 24)
        {
            string szName = string.Format("Korrigiert20zur_{0:00}", month);
            return _data.Get_int(szName);
        }
        return 0;
    }
    /// <summary>
    /// Uses the same range and numbering as GetHasCorrected, with the prefix Korrigiert20vor.
    /// </summary>
    public int GetWasCorrected(int month)
    {
        if (month >= 1 && month <= 24)
        {
            string szName = string.Format("Korrigiert20vor_{0:00}", month);
            return _data.Get_int(szName);
        }
        return 0;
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
