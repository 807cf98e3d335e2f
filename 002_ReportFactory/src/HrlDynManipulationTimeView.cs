using System.Collections;
using LgHrlObjectModel;

internal class XKorrItem
{
    // implementation
    protected int _flag;
    public XKorrItem()
    {
        _flag = 0;
    }
    public void SetXKorrFlag(int iNr, int iFlag)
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
    // implementation
    protected LgEmployeeProvider _providerEmployee;
    protected ArrayList _listXKorr;
    public XKorrList()
    {
        _providerEmployee = null;
        _listXKorr = new ArrayList();
    }
    public void Initialize(LgEmployeeProvider providerEmployee)
    {
        // A null provider leaves the list and any earlier provider unchanged.
        if (providerEmployee != null)
        {
            _providerEmployee = providerEmployee;
            this.SetListXKorr();
        }
    }
    public ArrayList GetListXKorr()
    {
        return _listXKorr;
    }

    protected void SetListXKorr()
    {
        int i;
        XKorrItem xkorrItem;
        Employee employee;

        // Clearing first keeps a repeated Initialize from appending a second set of 25 items.
        _listXKorr.Clear();

        // The current object must be an Employee, otherwise the cast throws InvalidCastException.
        employee = (Employee)_providerEmployee.Current();

        // Indices 0 through 24 inclusive give exactly 25 items; list position i holds flag i.
        for (i = 0; i <= 24; i++)
        {
            xkorrItem = new XKorrItem();
            xkorrItem.SetXKorrFlag(i, employee.GetXKorrFlagInformation().GetXKorrFlag(i));
            _listXKorr.Add(xkorrItem);
        }
    }
} // class XKorrList
