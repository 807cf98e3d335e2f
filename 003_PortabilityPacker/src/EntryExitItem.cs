/*
 * Holds one employment period: an exit reason code plus entry and exit dates, each with a getter
 * and a setter. A new instance has reason 0 and both dates at zero ticks (DateTime.MinValue) until
 * the setters run.
 */
using System;

internal class EntryExitItem
{
  #region Attributes

  protected Int32  _grundAustritt;
  protected DateTime _dateEntry;
  protected DateTime _dateExit;

  #endregion

  #region Constructors

  public EntryExitItem()
  {
    _grundAustritt = 0;

    DateTime undefinedDate = new DateTime(0);

    _dateEntry  = undefinedDate;
    _dateExit   = undefinedDate;
  }

  #endregion

  #region Access_Methods

  public void SetAustrittGrund(int grundAustritt)
  {
    _grundAustritt = grundAustritt;
  }

  public int GetGrundAustritt()
  {
    return _grundAustritt;
  }

  public void SetEntryDate(DateTime dateEntry)
  {
    _dateEntry = dateEntry;
  }

  public DateTime GetEntryDate()
  {
    return _dateEntry;
  }

  public void SetExitDate(DateTime dateExit)
  {
    _dateExit = dateExit;
  }

  public DateTime GetExitDate()
  {
    return _dateExit;
  }

  #endregion
}
