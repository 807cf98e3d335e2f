using System;

/// <summary>
/// Holds the cost centre names read once from an EmployeeCostCenter; the names stay empty until
/// Initialize is called.
/// </summary>
class EmployeeCostCenterItem
{
	protected EmployeeCostCenter _employeeCostCenter;
	protected bool _isInitialized;

	protected string _costcenterName;
	protected string _costcenterNameShort;

	public EmployeeCostCenterItem()
	{
		_employeeCostCenter = null;
		_isInitialized = false;

		_costcenterName = "";
		_costcenterNameShort = "";
	}

	protected void Initialize()
	{
		_costcenterName	= _employeeCostCenter.GetCostCenterName();
		_costcenterNameShort = _employeeCostCenter.GetCostCenterNameShort();
		
		_isInitialized = true;
	}

	public void Initialize( EmployeeCostCenter employeeCostCenter )
	{
		_employeeCostCenter = employeeCostCenter;

		_costcenterName	= employeeCostCenter.GetCostCenterName();
		_costcenterNameShort = _employeeCostCenter.GetCostCenterNameShort();
		
		_isInitialized = true;
	}

	public String CostCenterName()
	{
		String strCostCenterName = "";
		strCostCenterName = "";
		// The short name wins when it is non-empty; otherwise the long name is used, and a null
		// long name gives an empty result.
		if (_costcenterNameShort != null && _costcenterNameShort != "")
		{
			strCostCenterName = _costcenterNameShort;
		}
		else
		{
			if (_costcenterName != null)
			{
				strCostCenterName = _costcenterName;
			}
		}

		// The "<keine>" placeholder is reported as an empty string, whichever form supplied it.
		if (strCostCenterName.CompareTo("<keine>") == 0)
		{
			strCostCenterName = "";
		}

		return strCostCenterName;
	}

	public String CostCenterNameLongAndShort()
	{
		String strCostCenterName = "";

		if(_costcenterName != null)
			strCostCenterName = _costcenterName;
		else
			strCostCenterName = "";

		// A null long name still gets the separator, so a null long name with short name "K1"
		// yields " / K1".
		if(_costcenterName != "")
			if(_costcenterNameShort != null && _costcenterNameShort != "")
				strCostCenterName += " / ";

		if(_costcenterNameShort != null && _costcenterNameShort != "")
			strCostCenterName += _costcenterNameShort;

		return strCostCenterName;
	}
}
