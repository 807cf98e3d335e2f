/*
 * Reads an employee's entry date, exit date and exit reason code from an ILgDataObject by field
 * key. The reason is read with Get_long and returned as int. GetUniqueID returns null.
 */
using System;

public class EmployeeEntryExit : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeEntryExit(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }

    public int GetAustrittsgrund()
    {
        // Returns the raw code; this class does not check or map its range.
        return _data.Get_long("Austrittsgrund");
    }

    public System.DateTime GetEntryDate()
    {
        return _data.Get_datetime("EntryDate");
    }

    public System.DateTime GetExitDate()
    {
        return _data.Get_datetime("ExitDate");
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
