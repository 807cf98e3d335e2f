/*
 * Presents one branch office record, held in a data object, as a provider item. GetUniqueID copies
 * the object's integer ID into a new LgBranchOfficeUniqueIDImpl that reports the provider name
 * BranchOffice, and GetBaseInformation asks the same object for its "BaseInformation" view.
 * Dispose, on either path, sets _data to null, so every read has to come before it.
 */
using System;

/// <summary>
/// BranchOffice interface
/// </summary>
public class BranchOffice : ILgAbstractDPItem, IDisposable
{
    #region creation

    // constructor
    public BranchOffice(ILgDataObject data)
    {
        _data = data;
    }
    
    // destructor
    ~BranchOffice()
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
        LgBranchOfficeUniqueIDImpl uniqueID = new LgBranchOfficeUniqueIDImpl();
        uniqueID.SetID(_data.GetUniqueID());
        return uniqueID;
    }

    // retrieve baseinformation
    public BranchOfficeBaseInformation GetBaseInformation()
    {
        return _data.Get_BranchOfficeBaseInformationPtr("BaseInformation");
    }

    #endregion

    #region member

    ILgDataObject _data;

    #endregion
}
