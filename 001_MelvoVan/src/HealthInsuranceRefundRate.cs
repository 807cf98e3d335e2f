/*
 * Wraps one refund rate data object as a provider item whose ID reports the
 * HealthInsuranceRefundRate provider.
 */
using System;

public class HealthInsuranceRefundRate : 
  ILgAbstractDPItem,
  IDisposable
{
  private ILgDataObject _data;

  public HealthInsuranceRefundRate(ILgDataObject data) => this._data = data;

  public virtual ILgDPUniqueID GetUniqueID()
  {
    // Each call builds a new ID object from the record's numeric ID.
    LgHealthInsuranceRefundRateUniqueIDImpl insuranceRefundRateUniqueIdImpl = new LgHealthInsuranceRefundRateUniqueIDImpl();
    insuranceRefundRateUniqueIdImpl.SetID(this._data.GetUniqueID());
    return insuranceRefundRateUniqueIdImpl;
  }

  public HealthInsuranceRefundRateInformation GetBaseInformation()
  {
    // The method name and the key differ: the information is stored under RefundRateInformation.
    return this._data.Get_HealthInsuranceRefundRateInformationPtr("RefundRateInformation");
  }

  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
