/*
 * Opens the BAV contracts of one employee number and hands them out one at a time as BAV items.
 * The provider owns a single native recordset. GetByMPersNr closes any previous one, opens a new
 * query and returns the first row; a caller then steps with Next and checks HasMoreData before
 * calling Current. LgBAVUniqueIDImpl is the ID type that BAV.GetUniqueID fills.
 */
using System;

internal class LgBAVUniqueIDImpl : ILgDPUniqueID
{
    // member
    private int _id;

    // constructor
    public LgBAVUniqueIDImpl()
    {
        _id = 0;
    }

    // member functions   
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
        return "BAV";
    }
}

/// <summary>
/// Provider implementation for BAV
/// </summary>
internal class LgBAVProviderImpl : LgBAVProvider, IDisposable
{
    #region interface functions

    public unsafe LgBAVProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
        m_lMPersNr = 0;  
    }

    #region IDisposable Members

    ~LgBAVProviderImpl()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            unsafe 
            {
                // Only the disposing path closes the recordset; the finalizer path leaves it
                // untouched.
                if (_recordSet != null) NativeRecordset.Close(_recordSet);
                _recordSet = null; 
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #endregion

    #region ILgDataProviderEx Members

    // retrieve state
    public virtual bool IsOpen()
    {
        unsafe
        {
            if (_recordSet == null)
            {
                return false;
            }

            return NativeRecordset.IsOpen(_recordSet) != 0;
        }
    }

    // retrieve data by unique item ID
    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        // Lookup by ID and lookup by parent are not served by this provider and always return
        // null.
        return null;
    }

    // retrieve data for related provider
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    // retrieve information about actual data
    public virtual ILgAbstractDPItem Current()
    {
        unsafe
        {
            // Each call builds a new container and a new BAV over the recordset pointer the
            // provider currently holds; the provider still owns and closes that recordset.
            LgBAVContainer container = new LgBAVContainer();
            container.SetRecordset(_recordSet);
            return new BAV(container);
        }
    }

    // retrieve the contracts of an employee record
    public virtual ILgAbstractDPItem GetByMPersNr(int lMPersNr)
    {
        unsafe
        {
            // Closing first keeps at most one open recordset per provider.
            if (_recordSet != null) NativeRecordset.Close(_recordSet);
            _recordSet = CLxRecordset.Open(_database, "SELECT * FROM BAV WHERE lMPersNr = ?", lMPersNr);
        }
        m_lMPersNr = lMPersNr;

        // Without a contract there is no item.
        if (!HasMoreData())
            return null;

        return Current();
    }

    // fetch next record
    public virtual bool Next()
    {
        unsafe
        {
            // Next moves only while not at the end and reports whether it moved, not whether a row
            // is now available: with one row, the first Next returns true and HasMoreData then
            // returns false.
            if (_recordSet == null || NativeRecordset.IsEof(_recordSet) != 0)
                return false;

            NativeRecordset.MoveNext(_recordSet);
            return true;
        }
    }

    // has more data
    public virtual bool HasMoreData()
    {
        unsafe
        {
            return _recordSet != null && NativeRecordset.IsEof(_recordSet) == 0;
        }
    }

    #endregion

    #endregion

    #region member

    private unsafe CLxDatabase* _database;       // attached database
    private unsafe CLxRecordset* _recordSet;     // actual recordset
    private int m_lMPersNr; // remember the id

    #endregion
}
