/*
 * Reads the numbered correction flags XKorrFlag1 to XKorrFlag24 from an ILgDataObject. Each flag
 * is read anew on every call.
 */
using System;

public class EmployeeXKorrFlagInformation : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public EmployeeXKorrFlagInformation(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        return null;
    }

    public int GetXKorrFlag(int iNr)
    {
        // Only 1 to 24 build a field name; for example, 3 reads XKorrFlag3. Values such as 0 or 25
        // return 0 without reading anything.
        if (iNr >= 1 && iNr <= 24)
            return _data.Get_int("XKorrFlag" + iNr);
        return 0;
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
