/*
 * Presents one social insurance notification held in a data object as a provider item. GetUniqueID
 * tags the data object's ID with the notification provider's name, and GetBaseInformation returns
 * the nested BaseInformation object.
 */
using System;

public class SocialInsuranceNotification : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public SocialInsuranceNotification(ILgDataObject data)
    {
        _data = data;
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        // A new ID object is built on each call, so repeated calls give distinct objects carrying
        // the same number.
        LgSocialInsuranceNotificationUniqueIDImpl uid = new LgSocialInsuranceNotificationUniqueIDImpl();
        uid.SetID(_data.GetUniqueID());
        return uid;
    }

    public SocialInsuranceNotificationBaseInformation GetBaseInformation()
    {
        return _data.Get_SocialInsuranceNotificationBaseInformationPtr("BaseInformation");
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
