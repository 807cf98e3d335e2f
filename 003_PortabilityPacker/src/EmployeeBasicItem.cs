/// <summary>
/// Holds the employee a report line is printed for.
/// </summary>
internal class EmployeeBasicItem {
    #region Attributes

    protected Employee _employee;
    protected bool _isInitialized;

    #endregion

    #region Constructors

    public EmployeeBasicItem()
    {
      _employee = null;
      _isInitialized = false;
    }

    #endregion

    #region Methods

    public void Initialize(Employee employee)
    {
      _employee = employee;

      _isInitialized = true;
    }

    #endregion
}
