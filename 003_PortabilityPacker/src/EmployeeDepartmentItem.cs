/// <summary>
/// Copies the long and short department name from an EmployeeDepartment once
/// Initialize(EmployeeDepartment) has run; both are empty strings before that. DepartmentName
/// returns the short name whenever it differs from "" and otherwise falls back to the long name,
/// while DepartmentNameLong returns the long name as stored. The parameterless Initialize re-reads
/// both names from the stored department and throws NullReferenceException if none has been set
/// yet.
/// </summary>
internal class EmployeeDepartmentItem {
    #region Attributes

    protected EmployeeDepartment _employeeDepartment;
    protected bool _isInitialized;
    protected string _departmentName;
    protected string _departmentNameShort;

    #endregion

    #region Constructors

    public EmployeeDepartmentItem()
    {
      _employeeDepartment = null;
      _isInitialized = false;

      string value = "";
      _departmentName      = value;
      _departmentNameShort = value;
    }

    #endregion

    #region Methods
    
    protected void Initialize()
    {
      _departmentName      = _employeeDepartment.GetDepartmentName();
      _departmentNameShort = _employeeDepartment.GetDepartmentNameShort();

      _isInitialized = true;
    }

    public void Initialize(EmployeeDepartment employeeDepartment)
    {
      _employeeDepartment = employeeDepartment;

      _departmentName      = employeeDepartment.GetDepartmentName();
      _departmentNameShort = _employeeDepartment.GetDepartmentNameShort();

      _isInitialized = true;
    }

    public string DepartmentName()
    {
        string ret;

        string empty = "";
        ret = empty;
        if (_departmentNameShort != empty)
        {
            ret = _departmentNameShort;
        }
        else if (_departmentName != "")
        {
            ret = _departmentName;
        }

        return ret;
    }

    public string DepartmentNameLong()
    {
      return _departmentName;
    }
    
    #endregion
}
