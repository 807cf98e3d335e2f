/*
 * Wraps one wage-type row from an ILgDataObject. The unique ID is read on every call and wrapped
 * with the provider name WageTypePerMonth. The wage-type details come from the section keyed
 * BaseInformation.
 */
using System;

public class EmployeeWageType : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeWageType(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        // Unlike Employee, the ID is not cached. Each call reads it again and builds a new ID
        // object.
        LgEmployeeWageTypeUniqueIDImpl objectID = new LgEmployeeWageTypeUniqueIDImpl();
        objectID.SetID(_data.GetUniqueID());
        return objectID;
    }

    public EmployeeWageTypeInformation GetEmployeeWageTypeInformation()
    {
        return _data.Get_EmployeeWageTypeInformationPtr("BaseInformation");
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
