/*
 * Reads an employee's pay items from LG_ABRECH through the native database. GetRelated closes any
 * previous result, runs the base column list plus a filter on employee and billing date, and
 * returns the first row as a PayItem. Next and HasMoreData step through the rest, and Current
 * wraps the row under the cursor. Without a date argument, GetRelated uses a fixed late cutoff.
 */
using System;

internal class LgPayItemUniqueIDImpl : ILgDPUniqueID
{
  private int _id;

  public LgPayItemUniqueIDImpl() => this._id = 0;

  public virtual int GetID() => this._id;

  public void SetID(int id) => this._id = id;

  /// <summary>
  /// Pay item IDs report "PayItem" as their provider name.
  /// </summary>
  public virtual string GetProviderName() => "PayItem";
}

internal partial class LgPayItemProviderImpl : LgPayItemProvider, IDisposable
{
  private unsafe CLxDatabase* _database;
  private unsafe CLxRecordset* _recordSet;

  public unsafe LgPayItemProviderImpl(CLxDatabase* database)
  {
    this._database = database;
    this._recordSet = null;
  }

  public virtual unsafe bool IsOpen()
  {
    return this._recordSet != null && NativeRecordset.IsOpen(this._recordSet) != 0;
  }

  /// <summary>
  /// Lookup by item ID is not supported here and always returns null.
  /// </summary>
  public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID) => null;

  public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
  {
    // A fixed late cutoff, so this overload filters on the employee alone for every billing date
    // up to that cutoff.
    DateTime maxDate = new DateTime(2199, 12, 31);
    return this.GetRelated(parentID, maxDate);
  }

  /// <summary>
  /// Opens the employee's pay items billed up to maxDate, sorted by key and, within a key, latest
  /// first.
  /// </summary>
  public virtual unsafe ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID, DateTime maxDate)
  {
    this.ReleaseResources();
    // The parent ID is an MPersNr, and the subquery turns it into the lMitarbeiter value compared
    // with lID_Mitarbeiter. The date test is inclusive, so items billed on maxDate itself are
    // kept.
    this._recordSet = CLxRecordset.Open(this._database,
      this.GetBaseQuery() + " WHERE a.lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?) AND a.dateAbrech <= ? ORDER BY a.lLohnKey, a.dateAbrech DESC",
      parentID.GetID(), maxDate);
    // An employee with no items, or an MPersNr with no MPers row, gives an empty result and
    // returns null.
    if (!this.HasMoreData())
      return null;
    return this.Current();
  }

  public virtual unsafe ILgAbstractDPItem Current()
  {
    LgPayItemContainer payItemContainer = new LgPayItemContainer();
    payItemContainer.SetRecordset(this._recordSet);
    return new PayItem(payItemContainer);
  }

  public virtual unsafe bool Next()
  {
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

  private string GetBaseQuery()
  {
    // The WHERE clause is appended right after the table alias a, so this text must end there with
    // no trailing clause.
    return "SELECT a.lLohnKey, a.ulBasis, a.uiArt, a.szName, a.LGdmpfBetrag, a.EZdmpfBetrag, a.GWVdmpfBetrag, a.StfdmpfBetrag, a.dmpfBetrag, a.bShowObenInLohnAbrec, a.bShowUntenInLohnAbre, a.bNettoLohn, a.iWaehrung, a.iKuerzung, a.dmpfVollGehalt, a.bIsBezug, a.dStdZahl, a.dmpfStdSatz, a.bProzZuschlag, a.prozZuschlag, a.bSV_Pflicht, a.bGehalt, a.bTax_0AN1AG, a.iSFNZuschlag, a.bBruttoZurechnung FROM LG_ABRECH a";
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
