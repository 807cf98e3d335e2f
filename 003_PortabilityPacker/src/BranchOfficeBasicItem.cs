/// <summary>
/// Snapshot of branch office data; fields start as empty strings and 0 so getters never return null
/// before Initialize.
/// </summary>
internal class BranchOfficeBasicItem {
    protected BranchOffice _dpitemBranchOffice;
    protected bool _isInitialized;
    protected string _name;
    protected string _name2;
    protected string _nameShort;
    protected string _betriebsnr;
    protected int _bundesland;
    protected string _street;
    protected string _houseno;
    protected string _postalcode;
    protected string _city;
    public BranchOfficeBasicItem() {
        _dpitemBranchOffice = null;
        _isInitialized = false;
        _name = "";
        _name2 = "";
        _nameShort = "";
        _betriebsnr = "";
        _bundesland = 0;
        _street = "";
        _houseno = "";
        _postalcode = "";
        _city = "";
    }
    protected void Initialize() {
        _name = _dpitemBranchOffice.GetBaseInformation().GetName();
        _name2 = _dpitemBranchOffice.GetBaseInformation().GetName2();
        _nameShort = _dpitemBranchOffice.GetBaseInformation().GetKurzname();
        _betriebsnr = _dpitemBranchOffice.GetBaseInformation().GetBetriebsNr();
        _bundesland = _dpitemBranchOffice.GetBaseInformation().GetBundesland();
        _street = _dpitemBranchOffice.GetBaseInformation().GetStreet();
        _houseno = _dpitemBranchOffice.GetBaseInformation().GetHousenumber();
        _postalcode = _dpitemBranchOffice.GetBaseInformation().GetPostalCode();
        _city = _dpitemBranchOffice.GetBaseInformation().GetCity();
        _isInitialized = true;
    }
    public void Initialize(BranchOffice dpitemBranchOffice) {
        _dpitemBranchOffice = dpitemBranchOffice;
        Initialize();
    }
    public string Name() {
        return _name;
    }
    public string Name2() {
        return _name2;
    }
    public string NameShort() {
        return _nameShort;
    }
    public string BetriebsNr() {
        return _betriebsnr;
    }
    public int Bundesland() {
        return _bundesland;
    }
    public string Street() {
        return _street;
    }
    public string HouseNo() {
        return _houseno;
    }
    public string PostalCode() {
        return _postalcode;
    }
    public string City() {
        return _city;
    }
    /// <summary>
    /// Prefers the short name; without one it joins name and name2 with a space, e.g. "Muster GmbH"
    /// + "Nord" gives "Muster GmbH Nord". Returns empty until initialized.
    /// </summary>
    public string NameStandardized() {
        string str = "";
        if (_isInitialized) {
            if (_nameShort != "") {
                str = _nameShort;
            } else {
                str = _name;
                // Skips the separator when name2 is empty, so no trailing space is added.
                if (_name2 != "")
                    str = str + " " + _name2;
            }
        }
        return str;
    }
}
