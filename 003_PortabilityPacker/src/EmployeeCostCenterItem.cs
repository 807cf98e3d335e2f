/*
 * Holds the long and short name of a cost center, copied from an EmployeeCostCenter, and turns
 * them into display strings. Initialize(EmployeeCostCenter) must run first; until then both names
 * are empty strings and both display methods return "". CostCenterName prefers the short name,
 * while CostCenterNameLongAndShort joins both names when both are present.
 */
using System;

internal class EmployeeCostCenterItem {
    #region Attributes

    protected EmployeeCostCenter _employeeCostCenter;
    protected bool _isInitialized;
    protected string _costcenterName;
    protected string _costcenterNameShort;

    #endregion

    #region Constructors

    public EmployeeCostCenterItem()
    {
      _employeeCostCenter = null;
      _isInitialized = false;

      string value = "";
      _costcenterName      = value;
      _costcenterNameShort = value;
    }

    #endregion

    #region Methods
    
    /// <summary>
    /// Re-reads both names from the stored _employeeCostCenter, so the public overload (or a
    /// derived class) must have set that field first; while it is still null this call throws
    /// NullReferenceException.
    /// </summary>
    protected void Initialize()
    {
      _costcenterName      = _employeeCostCenter.GetCostCenterName();
      _costcenterNameShort = _employeeCostCenter.GetCostCenterNameShort();

      _isInitialized = true;
    }

    public void Initialize(EmployeeCostCenter employeeCostCenter)
    {
      _employeeCostCenter = employeeCostCenter;

      _costcenterName      = employeeCostCenter.GetCostCenterName();
      _costcenterNameShort = _employeeCostCenter.GetCostCenterNameShort();

      _isInitialized = true;
    }

    public string CostCenterName()
    {
      string ret;

      string empty = "";
      ret = empty;
      string test = _costcenterNameShort;
      if (test != null && test != empty)
      {
          ret = _costcenterNameShort;
      }
      else
      {
          if (_costcenterName != null)
          {
              ret = _costcenterName;
          }
      }

      // Whichever name was chosen, a value equal to "<keine>" is returned as an empty string.
      if (ret.CompareTo("<keine>") == 0)
      {
          ret = "";
      }

      return ret;
    }

    public string CostCenterNameLongAndShort()
    {
        string ret;

        string longName;
        if (_costcenterName != null)
        {
            longName = _costcenterName;
        }
        else
        {
            longName = "";
        }
        ret = longName;

        string shortName;
         
        // The separator is added only when both names are non-empty: long "Sales" with short "S"
        // gives "Sales / S", an empty long name with "S" gives "S", and "Sales" with no short name
        // gives "Sales".
        if (longName != "")
        {
            shortName = _costcenterNameShort;
            if ((shortName != null) && (shortName != ""))
            {
                ret = longName + " / ";
            }
        }

        shortName = _costcenterNameShort;
        if ((shortName != null) && (shortName != ""))
        {
            ret = ret + _costcenterNameShort;
        }

        return ret;
    }

    #endregion
}
