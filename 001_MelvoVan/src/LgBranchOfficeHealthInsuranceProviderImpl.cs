/*
 * Finds the contribution accounts of branch offices in BStaettenBeitrKto, either by account ID or
 * by office and fund numbers, and hands them out as BranchOfficeHealthInsurance items. The
 * provider owns one native recordset. Each lookup closes the previous one, opens a new query, and
 * returns Current for the first row or null when the query is empty. Next and HasMoreData step
 * through any further rows.
 */
using System;


//	Provider-UniqueID
internal class LgBranchOfficeHealthInsuranceUniqueIDImpl : ILgDPUniqueID
{
    // member
    private int _id;

    // constructor
    public LgBranchOfficeHealthInsuranceUniqueIDImpl()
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
        return "BranchOfficeHealthInsurance";
    }
}

/// <summary>
/// Provider implementation for BranchOfficeHealthInsurance
/// </summary>
internal partial class LgBranchOfficeHealthInsuranceProviderImpl : LgBranchOfficeHealthInsuranceProvider, IDisposable
{
    #region interface functions

    public unsafe LgBranchOfficeHealthInsuranceProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    #region IDisposable Members

    ~LgBranchOfficeHealthInsuranceProviderImpl()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            unsafe { 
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
        // The ID object's integer is used as the lID_BeitragsKto value; the provider name it
        // carries is not checked.
        return GetItemByID(itemID.GetID());
    }

    public virtual ILgAbstractDPItem GetItemByID(int lID)
    {
        unsafe
        {
            if (_recordSet != null) NativeRecordset.Close(_recordSet);
            _recordSet = CLxRecordset.Open(_database, "SELECT * FROM BStaettenBeitrKto WHERE lID_BeitragsKto = ?", lID);
        }

        // Without a matching contribution account there is no item.
        if (!HasMoreData())
            return null;

        return Current();
    }

    /// <summary>
    /// Opens the contribution account that a branch office holds at a fund and returns it, or null
    /// if the office has none there.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(int lBStaettNr, int lKasseNr)
    {
        unsafe
        {
            if (_recordSet != null) NativeRecordset.Close(_recordSet);
            // The office number is matched against lID_Besitzer and the fund number against
            // lID_Krankenkasse; both must match.
            _recordSet = CLxRecordset.Open(_database, "SELECT * FROM BStaettenBeitrKto WHERE lID_Besitzer = ? AND lID_Krankenkasse = ?", lBStaettNr, lKasseNr);
        }
        // Same result rule as GetItemByID: Current for the first row, null when nothing matches.
        return HasMoreData() ? Current() : null;
    }

    // retrieve data for related provider
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        // The parent-ID form returns null; only the two-integer overload above queries by parent.
        return null;
    }

    // retrieve information about actual data
    public virtual ILgAbstractDPItem Current()
    {
        unsafe
        {
            // A new container and item are built on each call over the recordset pointer held now;
            // this provider keeps ownership and closes that recordset on the next lookup or on an
            // explicit Dispose.
            LgBranchOfficeHealthInsuranceContainer container = new LgBranchOfficeHealthInsuranceContainer();
            container.SetRecordset(_recordSet);
            return new BranchOfficeHealthInsurance(container);
        }
    }     

    // fetch next record
    public virtual bool Next()
    {
        unsafe
        {
            // Returns false at the end without moving; after a move it returns true even when that
            // move reached the end, so check HasMoreData before calling Current.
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
            // False both when no recordset has been opened yet and when the end of data is
            // reached.
            return _recordSet != null && NativeRecordset.IsEof(_recordSet) == 0;
        }
    }

    #endregion

    #endregion

    #region member

    private unsafe CLxDatabase* _database;       // attached database
    private unsafe CLxRecordset* _recordSet;     // actual recordset

    #endregion


}
