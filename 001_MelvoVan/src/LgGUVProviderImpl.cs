/*
 * Serves GUV rows from the native database one at a time. GetByMPersNr closes any previous result,
 * opens a query for one MPersNr and returns the first row as a GUV item. Next and HasMoreData then
 * walk the remaining rows, and Current wraps the row under the cursor. Dispose closes the
 * recordset.
 */
using System;

internal class LgGUVUniqueIDImpl : ILgDPUniqueID
{
  private int _id;

  public LgGUVUniqueIDImpl() => this._id = 0;

  public virtual int GetID() => this._id;

  public void SetID(int id) => this._id = id;

  /// <summary>
  /// Every ID from this class reports GUV as its provider name, whatever its number.
  /// </summary>
  public virtual string GetProviderName() => "GUV";
}

internal partial class LgGUVProviderImpl : LgGUVProvider, IDisposable
{
  private unsafe CLxDatabase* _database;
  private unsafe CLxRecordset* _recordSet;

  public unsafe LgGUVProviderImpl(CLxDatabase* database)
  {
    this._database = database;
    this._recordSet = null;
  }

  public virtual unsafe bool IsOpen()
  {
    // The null check comes first, so the native call never receives a recordset that was never
    // opened or was already released.
    return this._recordSet != null && NativeRecordset.IsOpen(this._recordSet) != 0;
  }

  /// <summary>
  /// Parent lookup is not supported and always returns null.
  /// </summary>
  public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID) => null;

  /// <summary>
  /// Opens the GUV rows of the employee record, one per contract, and returns the first, or null
  /// without one.
  /// </summary>
  public virtual unsafe ILgAbstractDPItem GetByMPersNr(int lMPersNr)
  {
    // Closes any earlier recordset, so repeated lookups do not leave native recordsets open.
    this.ReleaseResources();
    this._recordSet = CLxRecordset.Open(this._database, "SELECT * FROM GUV WHERE lMPersNr = ? ORDER BY lID_GUVVertrag", lMPersNr);
    return this.HasMoreData() ? this.Current() : null;
  }

  public virtual unsafe ILgAbstractDPItem Current()
  {
    LgGUVContainer lgGuvContainer = new LgGUVContainer();
    // The container receives the same pointer that the next lookup or Dispose closes.
    lgGuvContainer.SetRecordset(this._recordSet);
    return new GUV(lgGuvContainer);
  }

  public virtual unsafe bool Next()
  {
    // At the end of the data, Next returns false without moving. Otherwise it moves and returns
    // true, even when the move lands past the last row, so call HasMoreData after it.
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
  /// Resources are released only from Dispose(), where disposing is true.
  /// </summary>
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
