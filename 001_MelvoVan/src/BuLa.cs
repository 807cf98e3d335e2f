/*
 * Presents one BuLa record, held in a data object, as a provider item. GetUniqueID copies the
 * object's integer ID into a new LgBuLaUniqueIDImpl tagged with the provider name BuLa, and
 * GetBaseInformation asks the same object for its "BaseInformation" view. Dispose sets _data to
 * null, so calls belong before it.
 */
using System;

// BuLa interface
public class BuLa : ILgAbstractDPItem, IDisposable
{
    #region creation

    // constructor
    public BuLa(ILgDataObject data)
    {
        _data = data;
    }

    // destructor
    ~BuLa()
    {
        Dispose(false);
    }

    #endregion

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            // free managed resources
        }

        // free unmanaged resources
        // has no data to free
        _data = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    #region ILgAbstractDPItem Members

    // retrieve unique ID
    public virtual ILgDPUniqueID GetUniqueID()
    {
        LgBuLaUniqueIDImpl uniqueID = new LgBuLaUniqueIDImpl();
        uniqueID.SetID(_data.GetUniqueID());
        return uniqueID;
    }

    // retrieve baseinformation
    public BuLaBaseInformation GetBaseInformation()
    {
        return _data.Get_BuLaBaseInformationPtr("BaseInformation");
    }

    #endregion

    #region member

    ILgDataObject _data;

    #endregion
}
