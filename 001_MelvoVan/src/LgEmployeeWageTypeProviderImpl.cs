/*
 * Serves single LG_ABRECH rows, looked up by lID_Abrech through a native recordset, and wraps them
 * as EmployeeWageType items. GetItemByID closes any earlier recordset before opening a new one.
 * Current, Next and HasMoreData then work on that new recordset. Unlike the employee provider,
 * Next and HasMoreData treat a null recordset as having no rows. LgEmployeeWageTypeUniqueIDImpl
 * carries the ID with the provider name WageTypePerMonth.
 */
using System;
using System.Runtime.InteropServices;

internal class LgEmployeeWageTypeUniqueIDImpl : ILgDPUniqueID
{
    private int _id;
    public LgEmployeeWageTypeUniqueIDImpl()
    {
        _id = 0;
    }

    public virtual int GetID()
    {
        return _id;
    }

    public void SetID(int id)
    {
        _id = id;
    }

    public virtual string GetProviderName()
    {
        // This name tells the IDs of this provider apart from the Employee IDs, which carry the
        // same kind of integer.
        return "WageTypePerMonth";
    }
}

internal partial class LgEmployeeWageTypeProviderImpl : LgEmployeeWageTypeProvider, IDisposable
{
    unsafe private CLxDatabase* _database;
    unsafe private CLxRecordset* _recordSet;

    public unsafe LgEmployeeWageTypeProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        // A null recordset counts as closed and is not passed on.
        return null != _recordSet ? (NativeRecordset.IsOpen(_recordSet) != 0) : false;
    }

    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        // The int ID is cast to uint, so a negative ID becomes a large positive one; for example,
        // -1 becomes 4294967295.
        return GetItemByID((uint)itemID.GetID());
    }

    public virtual unsafe ILgAbstractDPItem GetItemByID(uint lID)
    {
        // Closes the previous native recordset before _recordSet is overwritten, so that recordset
        // does not stay open unreferenced.
        ReleaseResources();
        // Widening the uint to long passes the value unchanged and never negative.
        _recordSet = CLxRecordset.Open(_database, "SELECT * FROM LG_ABRECH WHERE lID_Abrech = ?", (long)lID);
        if (!HasMoreData())
        {
            return null;
        }
        return Current();
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    /// <summary>
    /// Call this only after GetItemByID found a row. It builds a new container and item on each
    /// call.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem Current()
    {
        LgEmployeeWageTypeContainer container = new LgEmployeeWageTypeContainer();
        container.SetRecordset(_recordSet);
        return new EmployeeWageType(container);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        // When IsEof reports non-zero, this returns false and MoveNext is not called.
        if (_recordSet == null || NativeRecordset.IsEof(_recordSet) != 0)
        {
            return false;
        }
        NativeRecordset.MoveNext(_recordSet);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        // The null check lets callers ask before any lookup, or after Dispose, without reaching
        // the native call.
        return _recordSet != null && 0 == NativeRecordset.IsEof(_recordSet);
    }

    private unsafe void ReleaseResources()
    {
        if (_recordSet != null)
        {
            NativeRecordset.Close(_recordSet);
            _recordSet = null;
        }
    }

    /// <summary>
    /// When disposing is false, the recordset is left as it is.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
