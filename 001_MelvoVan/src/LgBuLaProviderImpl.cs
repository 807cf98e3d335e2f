using System;

/// <summary>
/// Pairs an int ID with the provider name "BuLa". The ID stays 0 until SetID is called.
/// </summary>
internal class LgBuLaUniqueIDImpl : ILgDPUniqueID
{
    // member
    private int _id;

    // constructor
    public LgBuLaUniqueIDImpl()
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
        return "BuLa";
    }
}

/// <summary>
/// Provider implementation for BuLa/
/// </summary>
internal class LgBuLaProviderImpl : LgBuLaProvider, IDisposable
{
    public unsafe LgBuLaProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    #region IDisposable Members

    ~LgBuLaProviderImpl()
    {
        Dispose(false);
    }

    /// <summary>
    /// The recordset is released only on explicit Dispose, and the finalizer path leaves it alone.
    /// Clearing the pointer after release keeps a second Dispose from releasing it again.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            unsafe 
            { 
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
            // Without a recordset the provider counts as closed, and the native check is skipped.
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
        // For this provider, lookup by ID and related items always return null.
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
            // Each call creates a new item over this provider's recordset pointer.
            LgBuLaContainer container = new LgBuLaContainer();
            container.SetRecordset(_recordSet);
            return new BuLa(container);
        }
    }

    // fetch next record
    public virtual bool Next()
    {
        unsafe
        {
            // At the end of data Next returns false without moving. HasMoreData is the same check
            // negated, so it is true exactly when Next would advance.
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

    /// <summary>
    /// Opens the rows of the state valid on dateAbrech, the latest first: the row in force comes
    /// first, the earlier ones follow.
    /// </summary>
    public virtual void EnumerateBuLaHistory(int lBundesland, DateTime dateAbrech)
    {
        unsafe
        {
            if (_recordSet != null) NativeRecordset.Close(_recordSet);
            _recordSet = CLxRecordset.Open(_database, "SELECT * FROM Bula WHERE iBuLaNr = ? AND dateAb <= ? ORDER BY dateAb DESC", lBundesland, dateAbrech);
        }
    }

    #endregion

    #region member

    private unsafe CLxDatabase* _database;
    private unsafe CLxRecordset* _recordSet;

    #endregion
}
