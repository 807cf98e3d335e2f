/*
 * Builds a list of 25 XKorrItem objects, one for each index from 0 to 24. Each item holds the
 * XKorr flag that the provider's current employee reports for that index. A null provider is
 * ignored, which leaves any earlier list unchanged.
 */
using System.Collections;
using XMLEasyDoc_METHODS;

using LgStdObjectModel;

internal class XKorrItem
{
  protected int _flag;

  public XKorrItem()
  {
    _flag = 0;
  }

  /// <summary>
  /// iNr is ignored; only iFlag is stored.
  /// </summary>
  public void SetXKorrFlag(int iNr/*time*/, int iFlag)
  {
    _flag = iFlag;
  }

  public int GetXKorrFlag()
  {
    return _flag;
  }
}


internal class XKorrList
{
  protected LgEmployeeProvider _providerEmployee;

  protected ArrayList _listXKorr;

  public XKorrList()
  {
    _providerEmployee = null;
    _listXKorr = new ArrayList();
  }

  public void Initialize(LgEmployeeProvider providerEmployee)
  {
    if(providerEmployee != null)
    {
      _providerEmployee = providerEmployee;
      SetListXKorr();
    }
  }

  public ArrayList GetListXKorr()
  {
    return _listXKorr;
  }

  protected void SetListXKorr()
  {
    // Clearing first makes a repeated Initialize replace the list rather than append to it.
    _listXKorr.Clear();
    Employee employee = (Employee)_providerEmployee.Current();

    int index;
    XKorrItem xKorrItem;
    // The bound is inclusive, so there are 25 items.
    for(index = 0; index <= 24; index++)
    {
      xKorrItem = new XKorrItem();

      xKorrItem.SetXKorrFlag(index,
        employee.GetXKorrFlagInformation().GetXKorrFlag(index)
      );
    
      _listXKorr.Add(xKorrItem);
    }
  }

}
