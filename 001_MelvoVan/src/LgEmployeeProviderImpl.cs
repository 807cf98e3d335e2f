/*
 * Reads employee rows of the MPers table through a native database handle. Rows come back either
 * one at a time through a native recordset or as dictionaries of MA summaries. OpenByDate stores
 * its recordset in _recordSet, and Current, Next and HasMoreData then work on it. The list methods
 * open and close a recordset of their own and match the billing month on the first seven
 * characters of the date text. Dispose closes only _recordSet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LgObjectModel.LGDataContainer;

/// <summary>
/// ID holder returned by Employee.GetUniqueID. It reads 0 until SetID is called.
/// </summary>
internal class LgEmployeeUniqueIDImpl : ILgDPUniqueID
{
    private int _id;

    public LgEmployeeUniqueIDImpl()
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
        return "Employee";
    }
}

internal partial class LgEmployeeProviderImpl : LgEmployeeProvider, IDisposable
{
    /// <summary>
    /// The handle is given to the constructor. ReleaseResources closes only _recordSet, not this
    /// handle.
    /// </summary>
    protected unsafe CLxDatabase* _database;

    /// <summary>
    /// Holds the recordset of the last OpenByDate call. It is null before any open and again after
    /// ReleaseResources.
    /// </summary>
    protected unsafe CLxRecordset* _recordSet;

    public unsafe LgEmployeeProviderImpl(CLxDatabase* database)
    {
        this._database = database;
        this._recordSet = (CLxRecordset*)((void*)null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        // A recordset that was never opened (null) counts as closed and is not passed on.
        if (null == this._recordSet)
            return false;
        else
            return NativeRecordset.IsOpen(this._recordSet) != 0;
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    /// <summary>
    /// Each call builds a new container and Employee over the row _recordSet is on. Call it only
    /// after an open that found a row.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem Current()
    {
        LgEmployeeContainer container = new LgEmployeeContainer();
        container.SetRecordset(this._recordSet);
        return new Employee(container);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        // When IsEof reports non-zero, this returns false and MoveNext is not called. HasMoreData uses
        // the same IsEof test.
        if (NativeRecordset.IsEof(this._recordSet) != 0)
        {
            return false;
        }
        NativeRecordset.MoveNext(this._recordSet);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        // True while the recordset is not past its end. After OpenByDate's LIMIT 1 query this can
        // hold for at most one row.
        return NativeRecordset.IsEof(this._recordSet) == 0;
    }

    public virtual ILgAbstractDPItem GetPreviousByDate(int mitarbeiterID, DateTime dateAbrech, DateTime dateWritten)
    {
        // The version of the billing month that was written before dateWritten.
        return OpenByDate(mitarbeiterID, dateAbrech, dateWritten, "<");
    }

    public virtual Dictionary<int, MA> GetEmployeesList(ValueType dateAbrech)
    {
        return GetEmployeesList(dateAbrech, "");
    }

    /// <summary>
    /// Counts employees, not rows. The list is keyed by employee number, so several versions of one
    /// employee in the month count once.
    /// </summary>
    public virtual int GetNumEntries(ValueType dateAbrech)
    {
        Dictionary<int, MA> myList = GetEntriesList(dateAbrech);
        return myList.Count;
    }

    public virtual Dictionary<int, MA> GetEntriesList(ValueType dateAbrech)
    {
        return GetEintritteAustritteList(dateAbrech, true);
    }

    public virtual int GetNumExits(ValueType dateAbrech)
    {
        Dictionary<int, MA> myList = GetExitsList(dateAbrech);
        return myList.Count;
    }

    public virtual Dictionary<int, MA> GetExitsList(ValueType dateAbrech)
    {
        return GetEintritteAustritteList(dateAbrech, false);
    }

    public virtual ILgAbstractDPItem GetByDate(int mitarbeiterID, DateTime dateAbrech, DateTime dateWritten)
    {
        // The version of the billing month as written up to dateWritten, or null without one.
        return OpenByDate(mitarbeiterID, dateAbrech, dateWritten, "<=");
    }

    /// <summary>
    /// Both the billing month and the writing month are compared as the first seven characters of
    /// the date text. With "&lt;", only versions written in an earlier month than dateWritten
    /// qualify, so one written earlier in the same month is excluded. With "&lt;=", that month
    /// counts too. ORDER BY datWritten DESC LIMIT 1 keeps the newest match.
    /// </summary>
    private unsafe ILgAbstractDPItem OpenByDate(int mitarbeiterID, DateTime dateAbrech, DateTime dateWritten, string szCompare)
    {
        this._recordSet = CLxRecordset.Open(this._database,
            "SELECT * FROM MPers WHERE lMitarbeiter = ? AND substr(dateAbrech, 1, 7) = substr(?, 1, 7) "
            + "AND substr(datWritten, 1, 7) " + szCompare + " substr(?, 1, 7) ORDER BY datWritten DESC LIMIT 1",
            mitarbeiterID, dateAbrech, dateWritten);
        // Returns null when no version matches, instead of an Employee over an empty recordset.
        if (!HasMoreData())
        {
            return null;
        }
        return Current();
    }

    /// <summary>
    /// Every employee with a version in the billing month, keyed by employee; the last written
    /// version wins. szFilter adds conditions on the MPers row.
    /// </summary>
    private unsafe Dictionary<int, MA> GetEmployeesList(ValueType dateAbrech, string szFilter)
    {
        Dictionary<int, MA> myList = new Dictionary<int, MA>();
        // Uses a separate recordset, so listing does not move or replace _recordSet during a walk
        // with Next.
        LODBSlib.CLxRecordset rs = ((LODBSlib.CLxDatabase)this._database).OpenRecordset(
            "SELECT * FROM MPers WHERE substr(dateAbrech, 1, 7) = substr(?, 1, 7)" + szFilter
            + " ORDER BY lMitarbeiter, datWritten", dateAbrech);
        // Rows arrive sorted by employee and then datWritten. The keyed assignment below therefore
        // overwrites older versions, and the latest written version of each employee remains.
        for (; !rs.OffEnd(); rs.MoveNext())
        {
            MA ma = new MA();
            ma.MitarbeiterNr = Convert.ToInt32(rs.GetValue("lMitarbeiter"));
            ma.DateWritten = Convert.ToDateTime(rs.GetValue("datWritten"));
            ma.PersNr = Convert.ToString(rs.GetValue("szPersNr"));
            ma.Name = Convert.ToString(rs.GetValue("szLastName"));
            ma.Vorname = Convert.ToString(rs.GetValue("szSurName"));
            ma.DateAustritt = Convert.ToDateTime(rs.GetValue("datAustritt"));
            ma.SWMAVater = Convert.ToInt32(rs.GetValue("lID_SWMAFather"));
            ma.SWMASohn = Convert.ToInt32(rs.GetValue("lID_SWMASohn"));
            myList[ma.MitarbeiterNr] = ma;
        }
        // The recordset is local to this method, so it is closed here rather than in
        // ReleaseResources.
        rs.Close();
        return myList;
    }

    private Dictionary<int, MA> GetEintritteAustritteList(ValueType dateAbrech, bool bEintritte)
    {
        // An entry or exit counts in the billing month its date falls in.
        if (bEintritte)
        {
            // The filter compares with the row's own dateAbrech column. The base query already
            // limits that column to the requested month, so this keeps employees whose entry date
            // falls in that month.
            return GetEmployeesList(dateAbrech, " AND substr(datEintritt, 1, 7) = substr(dateAbrech, 1, 7)");
        }
        return GetEmployeesList(dateAbrech, " AND substr(datAustritt, 1, 7) = substr(dateAbrech, 1, 7)");
    }

    private unsafe void ReleaseResources()
    {
        // Setting the field to null after Close makes a second Dispose do nothing.
        if (this._recordSet != null)
        {
            NativeRecordset.Close(this._recordSet);
            this._recordSet = null;
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // When disposing is false, nothing is closed.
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
