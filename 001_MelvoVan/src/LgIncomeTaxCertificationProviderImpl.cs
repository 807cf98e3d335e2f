/*
 * Serves income tax certificates from the LG_LSTBESCH table as IncomeTaxCertification items
 * through one native recordset. GetRelated opens that recordset for one employee and returns the
 * first item. Callers then step with Next, check HasMoreData and read Current, all on the same
 * recordset. A later GetRelated closes the previous recordset first, and Dispose closes the last
 * one. The database pointer is kept but never closed here.
 */
using System;

internal class LgIncomeTaxCertificationUniqueIDImpl : ILgDPUniqueID
{
    /// <summary>
    /// Stays 0 until SetID is called.
    /// </summary>
    private int _id;

    public LgIncomeTaxCertificationUniqueIDImpl()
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
        return "IncomeTaxCertification";
    }
}

internal partial class LgIncomeTaxCertificationProviderImpl : LgIncomeTaxCertificationProvider, IDisposable
{
    private unsafe CLxDatabase* _database;
    /// <summary>
    /// Owned by this instance: set by GetRelated and closed only through ReleaseResources.
    /// </summary>
    private unsafe CLxRecordset* _recordSet;

    public unsafe LgIncomeTaxCertificationProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    public virtual bool IsOpen()
    {
        unsafe
        {
            if (_recordSet == null)
                return false;
            return (RecordsetFunctions.OpenWithData(_recordSet) != 0);
        }
    }

    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        // Returns null for every ID.
        return null;
    }

    /// <summary>
    /// Opens the certificates of the employee that parentID names, oldest first.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        unsafe
        {
            ReleaseResources();
            // The ? takes parentID's number, which the subquery matches against MPers.lMPersNr to
            // find the employee; certificates with the same dateVon are ordered by lNr.
            _recordSet = CLxRecordset.Open(_database,
                "SELECT lNr, lMitarbeiter, dateAbrech, dateVon, dateBis, dateWritten, dwFlags, sz_eTin FROM LG_LSTBESCH WHERE lMitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?) ORDER BY dateVon, lNr",
                parentID.GetID());
            // An empty result returns null but leaves the recordset open until the next GetRelated
            // or Dispose.
            if (!HasMoreData())
                return null;
            return Current();
        }
    }

    public virtual ILgAbstractDPItem Current()
    {
        unsafe
        {
            LgIncomeTaxCertificationContainer container = new LgIncomeTaxCertificationContainer();
            container.SetRecordset(_recordSet);
            IncomeTaxCertification result = new IncomeTaxCertification(container);
            return result;
        }
    }

    public virtual bool Next()
    {
        unsafe
        {
            // True only means the cursor moved; it may now be past the last row, so check
            // HasMoreData before calling Current.
            if (_recordSet == null || RecordsetFunctions.Eof(_recordSet) != 0)
                return false;
            RecordsetFunctions.MoveNext(_recordSet);
            return true;
        }
    }

    public virtual bool HasMoreData()
    {
        unsafe
        {
            return (_recordSet != null && RecordsetFunctions.Eof(_recordSet) == 0);
        }
    }

    private void ReleaseResources()
    {
        unsafe
        {
            if (_recordSet != null)
            {
                NativeRecordset.Close(_recordSet);
                _recordSet = null;
            }
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
