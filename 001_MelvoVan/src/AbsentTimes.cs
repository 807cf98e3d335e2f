/*
 * Reads an employee's absence rows from a native database recordset and hands them out as items.
 * The provider holds one recordset at a time. GetRelated closes any earlier recordset, opens a new
 * query for the given parent ID and returns the first row as an AbsentTimes item. Callers then
 * step with Next and read with Current while HasMoreData is true. Each item wraps a container
 * built over the provider's recordset, and AbsentTimesBaseInformation reads single fields from a
 * data object by string key.
 */
using System;
using System.Runtime.InteropServices;
using LgObjectModel.LGDataContainer;

internal partial class LgAbsentTimesProviderImpl : LgAbsentTimesProvider, IDisposable
{
    /// <summary>
    /// Only the database pointer is kept. The record set starts null and stays null until
    /// GetRelated opens it, and IsOpen depends on that.
    /// </summary>
    public unsafe LgAbsentTimesProviderImpl(CLxDatabase* database)
    {
        this._database = database;
        this._recordSet = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        if (this._recordSet == null)
        {
            return false;
        }
        // The native call reports openness as an integer, so any nonzero value counts as open.
        return this._recordSet->IsRecordSetOpen() != 0;
    }

    /// <summary>
    /// Opens the absences of the employee that parentID names, earliest first.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        // Closing first keeps the old native recordset from being dropped unclosed when the
        // pointer is overwritten below.
        this.ReleaseProvider();
        // The single ? is bound to parentID.GetID(). The subquery matches that value against
        // lMPersNr in MPers to find the lMitarbeiter value used as the filter.
        this._recordSet = CLxRecordset.Open(this._database,
            "SELECT lID_Fehlzeit, lID_Fehlzeitart, datVon, datBis, szBezeichnung FROM LX_MIT_FEHLZEIT WHERE lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?) ORDER BY datVon",
            parentID.GetID());
        // With no rows the recordset stays open but the caller gets null, so Current is only
        // reached here when a row exists.
        if (!this.HasMoreData())
        {
            return null;
        }
        return this.Current();
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
        LgAbsentTimesContainer lgAbsentTimesContainer = new LgAbsentTimesContainer();
        lgAbsentTimesContainer.SetRecordset(this._recordSet);
        return new AbsentTimes(lgAbsentTimesContainer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        // Next returns true after any move, even one that lands on the end, so loops should test
        // HasMoreData before calling Current.
        if (this._recordSet == null || this._recordSet->atEof() != 0)
        {
            return false;
        }
        this._recordSet->moveNext();
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        return this._recordSet != null && this._recordSet->atEof() == 0;
    }

    private unsafe void ReleaseProvider()
    {
        if (this._recordSet != null)
        {
            NativeRecordset.Close(this._recordSet);
            // Clearing the pointer makes a second release or Dispose a no-op and lets IsOpen and
            // HasMoreData report false.
            this._recordSet = null;
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseProvider();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe CLxDatabase* _database;

    private unsafe CLxRecordset* _recordSet;
}

public class AbsentTimes : ILgAbstractDPItem, IDisposable
{
    public AbsentTimes(ILgDataObject data)
    {
        this._data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        LgAbsentTimesUniqueIDImpl lgAbsentTimesUniqueIDImpl = new LgAbsentTimesUniqueIDImpl();
        lgAbsentTimesUniqueIDImpl.SetID(this._data.GetUniqueID());
        return lgAbsentTimesUniqueIDImpl;
    }

    public AbsentTimesBaseInformation GetAbsentTimeInformation()
    {
        return this._data.Get_AbsentTimesBaseInformationPtr("BaseInformation");
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private ILgDataObject _data;
}

public class AbsentTimesBaseInformation : IDisposable
{
    public AbsentTimesBaseInformation(ILgDataObject data)
    {
        this._data = data;
    }

    public int GetAbsentTimeType()
    {
        return this._data.Get_long("ID_Fehlzeittyp");
    }

    public string GetAbsentTimeName()
    {
        return this._data.Get_StringPtr("Bezeichnung");
    }

    public DateTime GetFromDate()
    {
        return this._data.Get_datetime("Von");
    }

    public DateTime GetToDate()
    {
        return this._data.Get_datetime("Bis");
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private ILgDataObject _data;
}
