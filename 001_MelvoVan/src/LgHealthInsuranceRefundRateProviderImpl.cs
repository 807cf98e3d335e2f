/*
 * Looks up refund rate rows in the KassenUml table by lID_KSatzUmlage and returns them as
 * HealthInsuranceRefundRate items. Each lookup closes the previous recordset before opening a new
 * one. Current wraps the row under the cursor, and Next with HasMoreData moves through any further
 * rows. Dispose, or its lowercase alias, closes the open recordset.
 */
using System;

internal class LgHealthInsuranceRefundRateUniqueIDImpl : ILgDPUniqueID
{
  private int _id;

  public LgHealthInsuranceRefundRateUniqueIDImpl() => this._id = 0;

  public virtual int GetID() => this._id;

  public void SetID(int id) => this._id = id;

  public virtual string GetProviderName() => "HealthInsuranceRefundRate";
}

internal partial class LgHealthInsuranceRefundRateProviderImpl : 
  LgHealthInsuranceRefundRateProvider,
  IDisposable
{
  private unsafe CLxDatabase* _database;
  private unsafe CLxRecordset* _recordSet;

  public unsafe LgHealthInsuranceRefundRateProviderImpl(CLxDatabase* database)
  {
    this._database = database;
    this._recordSet = null;
  }

  public virtual unsafe bool IsOpen()
  {
    return this._recordSet != null && NativeRecordset.IsOpen(this._recordSet) != 0;
  }

  public virtual ILgAbstractDPItem GetItemByID(
    ILgDPUniqueID itemID)
  {
    // Only the ID's number is used and its provider name is not checked, so an ID from another
    // provider is looked up as a refund rate number.
    return this.GetItemByID(itemID.GetID());
  }

  public virtual unsafe ILgAbstractDPItem GetItemByID(int lID)
  {
    this.ReleaseResources();
    this._recordSet = CLxRecordset.Open(this._database, "SELECT * FROM KassenUml WHERE lID_KSatzUmlage = ?", lID);
    // Returns null when no row matches. For example, an unknown ID gives an empty result, so IsEOF
    // is already set and HasMoreData is false.
    return this.HasMoreData() ? this.Current() : null;
  }

  public virtual ILgAbstractDPItem GetRelated(
    ILgDPUniqueID parentID)
  {
    return null;
  }

  public virtual unsafe ILgAbstractDPItem Current()
  {
    LgHealthInsuranceRefundRateContainer insuranceRefundRateContainer = new LgHealthInsuranceRefundRateContainer();
    insuranceRefundRateContainer.SetRecordset(this._recordSet);
    return new HealthInsuranceRefundRate(insuranceRefundRateContainer);
  }

  public virtual unsafe bool Next()
  {
    // Returns false only when the cursor is already at the end. A move onto the end still returns
    // true.
    if (NativeRecordset.IsEOF(this._recordSet) != 0)
      return false;
    NativeRecordset.MoveNext(this._recordSet);
    return true;
  }

  public virtual unsafe bool HasMoreData() => NativeRecordset.IsEOF(this._recordSet) == 0;

  private unsafe void ReleaseResources()
  {
    if (this._recordSet == null)
      return;
    NativeRecordset.Close(this._recordSet);
    this._recordSet = null;
  }

  /// <summary>
  /// Lowercase alias that runs the full Dispose, including SuppressFinalize.
  /// </summary>
  public virtual void dispose()
  {
    this.Dispose();
  }

  protected virtual void Dispose(bool disposing)
  {
    if (disposing)
      this.ReleaseResources();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
