/*
 * Reads a cost center's long and short names from an ILgDataObject by field key, on every call.
 * GetUniqueID returns null, so callers must cope with an item that has no ID.
 */
using System;

public class EmployeeCostCenter : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeCostCenter(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }

    public string GetCostCenterName()
    {
        // Returns whatever the data object holds for this key, with no caching or trimming.
        return _data.Get_StringPtr("CostCenterName");
    }

    public string GetCostCenterNameShort()
    {
        return _data.Get_StringPtr("CostCenterNameShort");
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
