/// <summary>
/// Holds a copy of one branch office's base data (names, BetriebsNr, Bundesland code, street, house
/// number, postal code, city), which Initialize(BranchOffice) reads once from the office's base
/// information. Before that call every getter returns an empty string or 0, and NameStandardized
/// returns an empty string. Afterwards the getters return the stored copies and do not ask the
/// office again, so later changes to the office show only after another Initialize call.
/// </summary>
class BranchOfficeBasicItem
{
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

    public BranchOfficeBasicItem()
	{
		_dpitemBranchOffice       = null;
        _isInitialized            = false;

        _name       = string.Empty;
        _name2      = string.Empty;
        _nameShort  = string.Empty;
        _betriebsnr = string.Empty;
        _bundesland = 0;
        _street     = string.Empty;      
        _houseno    = string.Empty;
        _postalcode = string.Empty;
        _city       = string.Empty;
        
    }
        
    /// <summary>
    /// Reads each field through GetBaseInformation() of the stored office, so _dpitemBranchOffice
    /// must already be set by the public overload.
    /// </summary>
    protected void Initialize()
    {
        _name       = _dpitemBranchOffice.GetBaseInformation().GetName();
        _name2      = _dpitemBranchOffice.GetBaseInformation().GetName2();
        _nameShort  = _dpitemBranchOffice.GetBaseInformation().GetKurzname();
        _betriebsnr = _dpitemBranchOffice.GetBaseInformation().GetBetriebsNr();
        _bundesland = _dpitemBranchOffice.GetBaseInformation().GetBundesland();
        _street     = _dpitemBranchOffice.GetBaseInformation().GetStreet();
        _houseno    = _dpitemBranchOffice.GetBaseInformation().GetHousenumber();
        _postalcode = _dpitemBranchOffice.GetBaseInformation().GetPostalCode();
        _city       = _dpitemBranchOffice.GetBaseInformation().GetCity();

        // The flag is set only after all fields are filled, because NameStandardized relies on it
        // to tell real data from the constructor defaults.
        _isInitialized=true;
    }

    /// <summary>
    /// Calling this again with another office replaces all stored values with that office's data.
    /// </summary>
    public void Initialize(BranchOffice dpitemBranchOffice)
    {
        _dpitemBranchOffice=dpitemBranchOffice;

        this.Initialize();
    }

    public string Name()
    {
        return _name;
    }

    public string Name2()
    {
        return _name2;
    }

    public string NameShort()
    {
        return _nameShort;
    }

    public string BetriebsNr()
    {
        return _betriebsnr;
    }

    public int Bundesland()
    {
        return _bundesland;
    }

    public string Street()
    {
        return _street;
    }

    public string HouseNo()
    {
        return _houseno;
    }

    public string PostalCode()
    {
        return _postalcode;
    }

    public string City()
    {
        return _city;
    }

    /// <summary>
    /// Prefers the short name; otherwise joins the name and name2 with a space. Example: short name
    /// empty, name "Muster GmbH", name2 "Nord" gives "Muster GmbH Nord"; with name2 also empty it
    /// gives "Muster GmbH".
    /// </summary>
    public string NameStandardized()
    {
        string ret = "";

        if(_isInitialized)
        {
            if(_nameShort != "")
                ret = _nameShort;
            else
            {
                ret = _name;

                if(_name2 != "")
                    ret += " " + _name2;
            }
        }

        return ret;
    }



};//End of class BranchOfficeBasicItem
