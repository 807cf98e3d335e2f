/*
 * Provider item for one contribution-rate row. GetUniqueID builds an ID tagged
 * "HealthInsuranceContributionRate" from the data object's integer ID; the provider's GetItemByID
 * puts that integer into its lID_KSatzBeitrag query. GetBaseInformation returns the nested rate
 * fields stored under "ContributionRateInformation".
 */
using System;
using System.Runtime.InteropServices;

public class HealthInsuranceContributionRate : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public HealthInsuranceContributionRate(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        // A new ID object is made on every call, so two calls give equal values but different
        // references.
        LgHealthInsuranceContributionRateUniqueIDImpl lgHealthInsuranceContributionRateUniqueIDImpl = new LgHealthInsuranceContributionRateUniqueIDImpl();
        lgHealthInsuranceContributionRateUniqueIDImpl.SetID(_data.GetUniqueID());
        return lgHealthInsuranceContributionRateUniqueIDImpl;
    }

    public HealthInsuranceContributionRateInformation GetBaseInformation() { return _data.Get_HealthInsuranceContributionRateInformationPtr("ContributionRateInformation"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
