/*
 * Reads a cost unit's long and short names from an ILgDataObject by field key, on every call.
 * GetUniqueID returns null, so callers must cope with an item that has no ID.
 */
using System;

public class EmployeeCostUnit : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeCostUnit(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }

    public string GetCostUnitName()
    {
        // Returns the stored value unchanged, with no caching.
        return _data.Get_StringPtr("CostUnitName");
    }

    public string GetCostUnitNameShort()
    {
        return _data.Get_StringPtr("CostUnitNameShort");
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
