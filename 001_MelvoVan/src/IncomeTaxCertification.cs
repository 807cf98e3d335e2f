/*
 * Presents one income tax certificate held in a data object as a provider item. Its unique ID
 * carries the data object's number together with the certificate provider's name, and its fields
 * are reached through the nested BaseInformation object.
 */
using System;

public class IncomeTaxCertification : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public IncomeTaxCertification(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        // A new ID object is built on each call, so repeated calls give distinct objects carrying
        // the same number.
        LgIncomeTaxCertificationUniqueIDImpl uid = new LgIncomeTaxCertificationUniqueIDImpl();
        uid.SetID(_data.GetUniqueID());
        return uid;
    }

    public IncomeTaxCertificationBaseInformation GetBaseInformation()
    {
        return _data.Get_IncomeTaxCertificationBaseInformationPtr("BaseInformation");
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
