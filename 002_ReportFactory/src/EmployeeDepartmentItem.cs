using System;

/// <summary>
/// Holds the department names read once from an EmployeeDepartment; the names stay empty until
/// Initialize is called.
/// </summary>
class EmployeeDepartmentItem
{
	protected EmployeeDepartment _employeeDepartment;
	protected bool _isInitialized;

	protected string _departmentName;
	protected string _departmentNameShort;


	public EmployeeDepartmentItem()
	{
		_employeeDepartment = null;
		_isInitialized = false;

		_departmentName = "";
		_departmentNameShort = "";
	}

	protected void Initialize()
	{
		_departmentName	= _employeeDepartment.GetDepartmentName();
		_departmentNameShort = _employeeDepartment.GetDepartmentNameShort();
		
		_isInitialized = true;
	}

	public void Initialize( EmployeeDepartment employeeDepartment )
	{
		_employeeDepartment = employeeDepartment;

		_departmentName	= employeeDepartment.GetDepartmentName();
		_departmentNameShort = _employeeDepartment.GetDepartmentNameShort();
		
		_isInitialized = true;
	}


	public String DepartmentName()
	{
		String strDepartmentName = "";
		strDepartmentName = "";
		// Unlike the cost centre version, there is no null check and no placeholder filter, so a
		// null short name is returned as null.
		if (_departmentNameShort != "")
		{
			strDepartmentName = _departmentNameShort;
		}
		else
		{
			if (_departmentName != "")
			{
				strDepartmentName = _departmentName;
			}
		}
		return strDepartmentName;
	}

	public String DepartmentNameLong()
	{
		// Returns the stored long name unchanged, including null.
		return _departmentName;
	}
}
