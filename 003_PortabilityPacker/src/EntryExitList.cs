/*
 * Builds an ArrayList of EntryExitItem objects from an LgEmployeeEntryExitProvider. Initialize
 * stores a non-null provider and refills the list; a null provider is ignored and leaves the list
 * unchanged. GetList hands out the list object itself, not a copy.
 */
using System;
using System.Collections;

internal class EntryExitList
{
  #region Attributes

  protected LgEmployeeEntryExitProvider _providerEmployeeEntryExit;
   
  protected ArrayList _listEntryExit;

  #endregion

  #region Constructors

  public EntryExitList()
  {
    _providerEmployeeEntryExit = null;
    _listEntryExit = null;

    _listEntryExit     = new ArrayList();
  }
  #endregion

  #region Access_Methods

  public void Initialize(LgEmployeeEntryExitProvider providerEmployeeEntryExit)
  {
    if (providerEmployeeEntryExit != null)
    {
      _providerEmployeeEntryExit = providerEmployeeEntryExit;
      SetListEntryExit();
    }
  }

  public ArrayList GetList()
  {
    return _listEntryExit;
  }

  #endregion

  #region Internal_Methods

  protected void SetListEntryExit()
  {
    // Clearing first means a repeated Initialize replaces the earlier items rather than appending
    // to them.
    _listEntryExit.Clear();

    if (_providerEmployeeEntryExit.HasMoreData())
    {
      do
      {
        EntryExitItem entryExitItem = new EntryExitItem();

        // Current is cast to EmployeeEntryExit, so any other type throws InvalidCastException;
        // Next is called only after the item has been added.
        EmployeeEntryExit entryExit = (EmployeeEntryExit)_providerEmployeeEntryExit.Current();

        entryExitItem.SetAustrittGrund(entryExit.GetAustrittsgrund());

        DateTime entryDate = entryExit.GetEntryDate();
        entryExitItem.SetEntryDate(entryDate);

        DateTime exitDate = entryExit.GetExitDate();
        entryExitItem.SetExitDate(exitDate);

        _listEntryExit.Add(entryExitItem);

        _providerEmployeeEntryExit.Next();
      }
      while (_providerEmployeeEntryExit.HasMoreData());
    }
  }

  #endregion
}
