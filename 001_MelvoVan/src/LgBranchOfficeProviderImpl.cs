/*
 * Finds branch offices by ID and hands them out as BranchOffice items built over a native
 * recordset. GetBaseQuery joins each office with its address row, and GetItemByID appends a filter
 * on the office ID, closes any previous recordset and opens the new one. Current wraps the current
 * row; Next and HasMoreData step through any further rows.
 */
using System;


//	Provider-UniqueID
internal class LgBranchOfficeUniqueIDImpl : ILgDPUniqueID
{
    // member
    private int _id;

    // constructor
    public LgBranchOfficeUniqueIDImpl()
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
        return "BranchOffice";
    }
}

/// <summary>
/// Provider implementation for BranchOffice
/// </summary>
internal partial class LgBranchOfficeProviderImpl : LgBranchOfficeProvider, IDisposable
{
    #region interface functions

    public unsafe LgBranchOfficeProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    #region IDisposable Members

    ~LgBranchOfficeProviderImpl()
    {
        Dispose(false);
    }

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
        // Uses only the integer of the ID object; its provider name is not checked.
        return GetItemByID(itemID.GetID());
    }

    public virtual ILgAbstractDPItem GetItemByID(int lID)
    {
        unsafe
        {
            if (_recordSet != null) NativeRecordset.Close(_recordSet);
            // The base query ends with a space, so appending gives "...ON a.lID_BStaette =
            // b.lID_Besitzer WHERE a.lID_BStaette = ?"; without that space the join condition and
            // WHERE would run together.
            _recordSet = CLxRecordset.Open(_database, GetBaseQuery() + "WHERE a.lID_BStaette = ?", lID);
        }

        // Without a matching office there is no item.
        if (!HasMoreData())
            return null;

        return Current();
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
            // Each call makes a new container and item over the pointer held now; the provider
            // still owns that recordset.
            LgBranchOfficeContainer container = new LgBranchOfficeContainer();
            container.SetRecordset(_recordSet);
            return new BranchOffice(container);
        }
    }

    // fetch next record
    public virtual bool Next()
    {
        unsafe
        {
            // Once the last row is passed, Next returns false and leaves the cursor where it is; a
            // true result does not promise a row, so HasMoreData decides.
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

    #endregion

    #region helper functions

    /// <summary>
    /// Returns the base-query string, common for all queries.
    /// </summary>
    private string GetBaseQuery()
    {
        System.String queryStr;

        // This is an inner join: an office with no row in LX_BSTAETTE_ADRESSE whose lID_Besitzer
        // matches its ID is not returned, and an office with two address rows comes back twice.
        queryStr = "SELECT a.lID_BStaette, a.szName," +
                   " a.szName2, a.szNameKurz, a.szBetriebsNr, a.bUPflicht," +
                   " b.szStrasse, b.szHausnummer, b.szPlz, b.szOrt, b.lID_Bundesland" +
                   " FROM LX_BSTAETTE a" +
                   " INNER JOIN LX_BSTAETTE_ADRESSE b ON a.lID_BStaette = b.lID_Besitzer ";

        return queryStr;
    }

    #endregion

}
