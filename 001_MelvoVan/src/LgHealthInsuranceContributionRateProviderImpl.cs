/*
 * Cursor-style provider over LXG_KSATZ_BEITRAG. EnumerateHealthInsuranceContributionRates opens
 * one fund's rows and GetItemByID opens a single row by ID, and both store their result in the one
 * _recordSet field. Destroy closes the previous recordset before each open, so a lookup by ID ends
 * any enumeration running on the same instance.
 */
using System;
using System.Runtime.InteropServices;

internal partial class LgHealthInsuranceContributionRateProviderImpl : LgHealthInsuranceContributionRateProvider, IDisposable
{
    /// <summary>
    /// Database handle supplied by the caller; Destroy and Dispose never close or clear it.
    /// </summary>
    private unsafe CLxDatabase* _database;
    private unsafe CLxRecordset* _recordSet;

    public unsafe LgHealthInsuranceContributionRateProviderImpl(CLxDatabase* database)
    {
        _database = database;
        _recordSet = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsOpen()
    {
        return _recordSet != null && NativeRecordset.IsOpen(_recordSet) != 0;
    }

    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        // Unwraps the integer and ignores the provider name, so any ILgDPUniqueID carrying a
        // matching integer is accepted.
        return GetItemByID(itemID.GetID());
    }

    public virtual unsafe ILgAbstractDPItem GetItemByID(int lID)
    {
        Destroy();
        _recordSet = CLxRecordset.Open(_database, "SELECT * FROM LXG_KSATZ_BEITRAG WHERE lID_KSatzBeitrag = ?", lID);
        // Returns null when no row matches. Otherwise the recordset stays open on that row and
        // Current wraps it.
        if (!HasMoreData())
            return null;
        return Current();
    }

    /// <summary>
    /// Opens the rate periods of the fund in the order they start.
    /// </summary>
    public virtual unsafe void EnumerateHealthInsuranceContributionRates(int lKasseNr)
    {
        Destroy();
        // lKasseNr is matched against lID_Besitzer, and rows come back ordered by datGueltigAb.
        _recordSet = CLxRecordset.Open(_database, "SELECT * FROM LXG_KSATZ_BEITRAG WHERE lID_Besitzer = ? ORDER BY datGueltigAb", lKasseNr);
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
        // Always builds an item, even when no recordset is open, so callers check HasMoreData
        // first.
        LgHealthInsuranceContributionRateContainer lgHealthInsuranceContributionRateContainer = new LgHealthInsuranceContributionRateContainer();
        lgHealthInsuranceContributionRateContainer.SetRecordset(_recordSet);
        return new HealthInsuranceContributionRate(lgHealthInsuranceContributionRateContainer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Next()
    {
        // As in the BnPool provider, true means a move happened, not that a row is now available.
        if (_recordSet == null || NativeRecordset.IsEof(_recordSet) != 0)
            return false;
        NativeRecordset.MoveNext(_recordSet);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HasMoreData()
    {
        // Checks only the recordset pointer and end of data, not IsOpen as IsOpen itself does.
        return _recordSet != null && NativeRecordset.IsEof(_recordSet) == 0;
    }

    private unsafe void Destroy()
    {
        if (_recordSet != null)
        {
            NativeRecordset.Close(_recordSet);
            _recordSet = null;
        }
    }

    public virtual void dispose()
    {
        Dispose();
    }

    /// <summary>
    /// Only the recordset is closed; _database keeps its value.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Destroy();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
