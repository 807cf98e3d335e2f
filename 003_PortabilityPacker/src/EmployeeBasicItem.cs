using System;

/// <summary>
/// Holds the employee a report line is printed for: number, name, address and the dates of the
/// employment, copied once at Initialize.
/// </summary>
internal class EmployeeBasicItem {
    #region Attributes

    protected Employee _employee;
    protected bool _isInitialized;

    protected string _persNr;
    protected string _name;
    protected string _vorname;
    protected string _street;
    protected string _houseNumber;
    protected string _postalCode;
    protected string _city;
    protected DateTime _birthDate;
    protected DateTime _dateEntry;
    protected DateTime _dateExit;
    protected string _beruf;
    protected string _nationalitaet;
    protected short _bundesland;
    protected int _branchOfficeId;

    #endregion

    #region Constructors

    public EmployeeBasicItem()
    {
      _employee = null;
      _isInitialized = false;

      string value = "";
      _persNr        = value;
      _name          = value;
      _vorname       = value;
      _street        = value;
      _houseNumber   = value;
      _postalCode    = value;
      _city          = value;
      _beruf         = value;
      _nationalitaet = value;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Requires the stored employee from Initialize(Employee); with the field still null this
    /// throws.
    /// </summary>
    protected void Initialize()
    {
      EmployeeBaseInformation info = _employee.GetBaseInformation();
      _persNr        = info.GetPersNr();
      _name          = info.GetLastName();
      _vorname       = info.GetSurName();
      _street        = info.GetAddressInformation().GetStreet();
      _houseNumber   = info.GetAddressInformation().GetHouseNumber();
      _postalCode    = info.GetAddressInformation().GetPostalCode();
      _city          = info.GetAddressInformation().GetCity();
      _birthDate     = info.GetBirthDate();
      _dateEntry     = info.GetDateEntry();
      _dateExit      = info.GetDateExit();
      _beruf         = info.GetBezBeruf();
      _nationalitaet = info.GetNationalitaet();
      _bundesland    = info.GetBeschBundesland();
      _branchOfficeId = info.GetBranchOfficeId();

      _isInitialized = true;
    }

    public void Initialize(Employee employee)
    {
      _employee = employee;

      Initialize();
    }

    public string PersNr()
    {
      return _persNr;
    }

    public string Name()
    {
      return _name;
    }

    public string Vorname()
    {
      return _vorname;
    }

    /// <summary>
    /// Empty before initialization; afterwards always contains the separating space.
    /// </summary>
    public string StreetHousenumber()
    {
      if (_isInitialized)
      {
        return _street + " " + _houseNumber;
      }
      return "";
    }

    public string PostalCode()
    {
      return _postalCode;
    }

    public string City()
    {
      return _city;
    }

    public DateTime Geburtsdatum()
    {
      return _birthDate;
    }

    public DateTime Eintritt()
    {
      return _dateEntry;
    }

    public DateTime Austritt()
    {
      return _dateExit;
    }

    public string Beruf()
    {
      return _beruf;
    }

    public string Nationalitaet()
    {
      return _nationalitaet;
    }

    /// <summary>
    /// The federal state of the place of employment; it picks the state's rates.
    /// </summary>
    public short Bundesland()
    {
      return _bundesland;
    }

    public int BranchOfficeId()
    {
      return _branchOfficeId;
    }

    #endregion
}
