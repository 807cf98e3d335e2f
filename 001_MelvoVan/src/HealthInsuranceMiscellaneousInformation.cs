/*
 * Exposes values of one health insurance data object through typed getters, each reading a single
 * fixed key from the wrapped object. Dates and strings are returned directly, while ExactFloat
 * values are written into the caller's ref argument.
 */
using System;

public class HealthInsuranceMiscellaneousInformation
  : IDisposable
{
  /// <summary>
  /// Only the constructor assigns this field. Every getter reads through it on each call, with no
  /// caching.
  /// </summary>
  private ILgDataObject _data;

  public HealthInsuranceMiscellaneousInformation(ILgDataObject data)
  {
    this._data = data;
  }

  public DateTime GetFusionValidUntil()
  {
    return this._data.Get_datetime("FusionValidUntil");
  }

  public string GetFusionId()
  {
    return this._data.Get_StringPtr("FusionId");
  }

  public string GetFusionSuccessorId()
  {
    return this._data.Get_StringPtr("FusionSuccessorId");
  }

  /// <summary>
  /// ExactFloat getters fill the variable the caller passes in instead of returning a value.
  /// </summary>
  public void GetContributionRateG(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "ContributionRateG");
  }

  public void GetContributionRateH(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "ContributionRateH");
  }

  public void GetContributionRateF(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "ContributionRateF");
  }

  /// <summary>
  /// The four KV getters read keys without the BZ_ prefix of their method names. The PV getters
  /// below keep that prefix in their keys.
  /// </summary>
  public void GetBZ_KVOhneAnspruch(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "KVOhneAnspruch");
  }

  public void GetBZ_KVOhneAnspruch_Zusatz(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "KVOhneAnspruch_Zusatz");
  }

  public void GetBZ_KVMitAnspruch(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "KVMitAnspruch");
  }

  public void GetBZ_KVMitAnspruch_Zusatz(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "KVMitAnspruch_Zusatz");
  }

  public void GetBZ_PV(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "BZ_PV");
  }

  public void GetBZ_PVMitZuschlag(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "BZ_PVMitZuschlag");
  }

  /// <summary>
  /// Nothing is released here, and the wrapped data object is not disposed.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
