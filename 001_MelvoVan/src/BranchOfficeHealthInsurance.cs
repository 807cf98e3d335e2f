/*
 * Presents one contribution account that a branch office holds at a health insurance fund as a
 * provider item, wrapping a data object. GetUniqueID returns a new
 * LgBranchOfficeHealthInsuranceUniqueIDImpl carrying the object's integer ID, and
 * GetHealthInsuranceInformation asks the same object for its "HealthInsuranceInformation" view.
 * Dispose clears _data, so reads must come first.
 */
using System;

/// <summary>
/// BranchOfficeHealhInsurance interface
/// </summary>
public class BranchOfficeHealthInsurance : ILgAbstractDPItem, IDisposable
{
    #region creation

    // constructor
    public BranchOfficeHealthInsurance(ILgDataObject data)
    {
        _data = data;
    }

    // destructor
    ~BranchOfficeHealthInsurance()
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
        LgBranchOfficeHealthInsuranceUniqueIDImpl uniqueID = new LgBranchOfficeHealthInsuranceUniqueIDImpl();
        // A fresh ID object is made on each call, so two calls return equal IDs in separate
        // instances.
        uniqueID.SetID(_data.GetUniqueID());
        return uniqueID;
    }

    // retrieve healthinsuranceinformation
    public BranchOfficeHealthInsuranceInformation GetHealthInsuranceInformation()
    {
        return _data.Get_BranchOfficeHealthInsuranceInformationPtr("HealthInsuranceInformation");
    }
    #endregion

    #region member

    ILgDataObject _data;

    #endregion
}
