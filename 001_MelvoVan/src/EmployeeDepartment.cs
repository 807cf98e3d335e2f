/*
 * Reads a department's long and short names from an ILgDataObject by field key, on every call.
 * GetUniqueID returns null, so callers must cope with an item that has no ID.
 */
using System;

public class EmployeeDepartment : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeDepartment(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }

    public string GetDepartmentName()
    {
        // Returns the stored value unchanged, with no caching.
        return _data.Get_StringPtr("DepartmentName");
    }

    public string GetDepartmentNameShort()
    {
        return _data.Get_StringPtr("DepartmentNameShort");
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
