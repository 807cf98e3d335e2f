/*
 * Presents one BAV contract record, held in a data object, as a provider item. GetUniqueID wraps
 * the object's integer ID in a new LgBAVUniqueIDImpl, and GetBaseInformation asks the same object
 * for its "BaseInformation" view. Both read through _data, so they must be called before Dispose,
 * which clears that reference.
 */
using System;

// BAV interface
public class BAV : ILgAbstractDPItem, IDisposable
{
    #region creation

    // constructor
    public BAV(ILgDataObject data)
    {
        _data = data;
    }

    // destructor
    ~BAV()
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
        LgBAVUniqueIDImpl uniqueID = new LgBAVUniqueIDImpl();
        uniqueID.SetID(_data.GetUniqueID());
        return uniqueID;
    }

    // retrieve baseinformation
    public BAVBaseInformation GetBaseInformation()
    {
        return _data.Get_BAVBaseInformationPtr("BaseInformation");
    }

    #endregion

    #region member

    ILgDataObject _data;
    #endregion
}
