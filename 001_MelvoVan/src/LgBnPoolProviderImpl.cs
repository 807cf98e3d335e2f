/*
 * Cursor-style provider over the BNachwPool table. EnumerateBnPool opens a native recordset,
 * HasMoreData tests it, Current wraps the row under the cursor as a BnPool, and Next advances.
 * Every item from Current is handed the same recordset pointer through its container. Free closes
 * the recordset, and both a new enumeration and Dispose call it first.
 */
using System;
using System.Runtime.InteropServices;

internal partial class LgBnPoolProviderImpl : LgBnPoolProvider, IDisposable
{
    /// <summary>
    /// Database handle supplied by the caller; it is never closed here, only set to null on
    /// Dispose.
    /// </summary>
    private unsafe CLxDatabase* _database;
    /// <summary>
    /// Null whenever no enumeration is open; Free checks this so it does not close twice.
    /// </summary>
    private unsafe CLxRecordset* _recordSet;

    public unsafe LgBnPoolProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    private unsafe void Destroy()
    {
        Free();
        _database = null;
    }

    private unsafe void Free()
    {
        if (_recordSet != null)
        {
            NativeRecordset.Close(_recordSet);
            _recordSet = null;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        return _recordSet != null && NativeRecordset.IsOpen(_recordSet) != 0;
    }

    public virtual void EnumerateBnPool(DateTime date, BnPoolTypeEnum type)
    {
        // Passing 0 as lID turns the fund filter off, because the query's "? = 0 OR" branch is
        // then true.
        EnumerateBnPool(date, type, 0);
    }

    /// <summary>
    /// Opens the pool rows of the month of date with the record type; a non-zero lID keeps only
    /// the rows of that fund (RefKrankenkasse).
    /// </summary>
    public virtual unsafe void EnumerateBnPool(DateTime date, BnPoolTypeEnum type, int lID)
    {
        Free();
        // Both sides go through strftime('%Y-%m'), so any day of the same year and month matches
        // dateAbrech. lID is bound twice, once for the zero test and once for the comparison.
        _recordSet = CLxRecordset.Open(_database, "SELECT * FROM BNachwPool WHERE strftime('%Y-%m', dateAbrech) = strftime('%Y-%m', ?) AND iSatzArt = ? AND (? = 0 OR lRefKrankenkasse = ?) ORDER BY lBNachwPoolNr", date, type, lID, lID);
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
        // Returns null rather than throwing when nothing was enumerated. It does not test for end
        // of data, so callers check HasMoreData first.
        if (_recordSet != null)
        {
            LgBnPoolContainer lgBnPoolContainer = new LgBnPoolContainer();
            lgBnPoolContainer.SetRecordset(_recordSet);
            return new BnPool(lgBnPoolContainer);
        }
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        // Returns true after moving even if that move reaches the end, so loops must check
        // HasMoreData again before calling Current.
        if (_recordSet != null && NativeRecordset.IsEof(_recordSet) == 0)
        {
            NativeRecordset.MoveNext(_recordSet);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        // Unlike Next, this also checks IsOpen, so a recordset that did not open reads as empty.
        if (_recordSet != null && NativeRecordset.IsOpen(_recordSet) != 0)
            return NativeRecordset.IsEof(_recordSet) == 0;
        return false;
    }

    /// <summary>
    /// Lower-case entry point from the provider interface; it runs the full Dispose, including
    /// SuppressFinalize.
    /// </summary>
    public virtual void dispose()
    {
        Dispose();
    }

    /// <summary>
    /// Both lookups return null for any ID, so this provider can only enumerate.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        return null;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // When disposing is false, nothing is closed.
        if (disposing)
        {
            Free();
            _database = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
