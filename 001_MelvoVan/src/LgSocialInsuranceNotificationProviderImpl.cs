/*
 * Serves social insurance notifications from the LG_SVMELDUNG table as SocialInsuranceNotification
 * items through one native recordset shared by all calls. GetRelated and GetItemByID both return
 * null, so the recordset is opened only by EnumerateSocialInsuranceNotificationHistory. That
 * method returns nothing, so callers then check HasMoreData, read Current and advance with Next.
 * Each new enumeration closes the previous recordset, Dispose closes the last one, and the
 * database pointer is never closed here.
 */
using System;
using LG_ERP;

internal class LgSocialInsuranceNotificationUniqueIDImpl : ILgDPUniqueID
{
    /// <summary>
    /// Stays 0 until SetID is called.
    /// </summary>
    private int _id;

    public LgSocialInsuranceNotificationUniqueIDImpl()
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
        return "SocialInsuranceNotification";
    }
}

internal partial class LgSocialInsuranceNotificationProviderImpl : LgSocialInsuranceNotificationProvider, IDisposable
{
    private unsafe CLxDatabase* _database;
    /// <summary>
    /// Owned by this instance: opened by the enumeration method and closed only through
    /// ReleaseResources.
    /// </summary>
    private unsafe CLxRecordset* _recordSet;

    public unsafe LgSocialInsuranceNotificationProviderImpl(CLxDatabase* database)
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
        return null;
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        return null;
    }

    /// <summary>
    /// Each call wraps the shared recordset in a new container and item; before any enumeration,
    /// the container is given a null recordset.
    /// </summary>
    public virtual ILgAbstractDPItem Current()
    {
        unsafe
        {
            LgSocialInsuranceNotificationContainer container = new LgSocialInsuranceNotificationContainer();
            container.SetRecordset(_recordSet);
            SocialInsuranceNotification result = new SocialInsuranceNotification(container);
            return result;
        }
    }

    public virtual bool Next()
    {
        unsafe
        {
            // True only means the cursor moved, not that a row remains; check HasMoreData before
            // calling Current.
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

    /// <summary>
    /// Opens the employee's notifications billed up to abrechDate, oldest first.
    /// </summary>
    public virtual void EnumerateSocialInsuranceNotificationHistory(int mitarbeiterID, DateTime abrechDate)
    {
        unsafe
        {
            // Closes any earlier recordset first, so a second enumeration replaces the first
            // instead of running alongside it.
            ReleaseResources();
            // The <= comparison includes notifications billed on abrechDate itself, and rows with
            // the same dateAbrech are ordered by lMeldeNr.
            _recordSet = CLxRecordset.Open(_database,
                "SELECT * FROM LG_SVMELDUNG WHERE lMitarbeiter = ? AND dateAbrech <= ? ORDER BY dateAbrech, lMeldeNr",
                mitarbeiterID, abrechDate);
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
