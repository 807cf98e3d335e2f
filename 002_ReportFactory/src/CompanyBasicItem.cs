/*
 * Keeps a company's base, address and miscellaneous data for reports, copied once from a Company
 * object by Initialize(Company, DateTime) together with a reference date. IsEuro passes that
 * date's month and year and the two stored euro values to LgProModule.FirmaIstEuro, then stores
 * the result. Currency reads only that stored result and does not call IsEuro itself. IsEuro must
 * therefore run first for the currency to match the date; otherwise Currency gives the default
 * "EUR". Before initialization the getters return empty strings, 0 or false.
 */
using System;
using MelvoVan;

class CompanyBasicItem
{
    protected Company _dpitemCompany;
    protected DateTime _date;

    protected bool _isInitialized;

    protected bool _isEuro;
    protected string _currency;

    protected string _name;
    protected string _name2;
    protected string _street;
    protected string _numberHouse;
    protected string _codePostal;
    protected string _city;
    protected int _bundesland;
    protected int _euro1;
    protected int _euro2;
    protected short _abjahr;
    protected short _abmonat;
    protected bool _altersteilzeit;
    protected string _betriebsnr;

    public CompanyBasicItem()
	{
        _dpitemCompany=null;

        // A DateTime of zero ticks marks "no date set", and IsEuro compares against exactly this
        // value.
        _date = new DateTime(0);

        _isInitialized=false;
        // Starts as true, so Currency returns "EUR" until IsEuro has computed a value for a real
        // date.
        _isEuro = true;
        _currency = String.Empty;

        _name         = String.Empty;
        _name2        = String.Empty;
        _street       = String.Empty;
        _numberHouse  = String.Empty;
        _codePostal   = String.Empty;
        _city         = String.Empty;
        _bundesland   = 0;
        _euro1 = 0;
        _euro2 = 0;
        _abjahr = 0;
        _abmonat = 0;
        _altersteilzeit = false;
        _betriebsnr = String.Empty;
    }
        
    /// <summary>
    /// Needs _dpitemCompany to be set by the public overload. Address fields come from the address
    /// part of the base information, and the euro values and Altersteilzeit come from the
    /// miscellaneous information. _date and _isEuro are left unchanged.
    /// </summary>
    protected void Initialize()
    {
        _name = _dpitemCompany.GetBaseInformation().GetName();
        _name2 = _dpitemCompany.GetBaseInformation().GetName2();
        _street = _dpitemCompany.GetBaseInformation().GetAddressInformation().GetStreet();
        _numberHouse = _dpitemCompany.GetBaseInformation().GetAddressInformation().GetHouseNumber();
        _codePostal = _dpitemCompany.GetBaseInformation().GetAddressInformation().GetPostalCode();
        _city = _dpitemCompany.GetBaseInformation().GetAddressInformation().GetCity();
        _euro1 = _dpitemCompany.GetMiscellaneousInformation().GetEuro1();
        _euro2 = _dpitemCompany.GetMiscellaneousInformation().GetEuro2();
        _bundesland = _dpitemCompany.GetBaseInformation().GetBundesland();
        _abjahr = _dpitemCompany.GetBaseInformation().GetAbJahr();
        _abmonat = _dpitemCompany.GetBaseInformation().GetAbMonat();
        _altersteilzeit = _dpitemCompany.GetMiscellaneousInformation().GetAltersteilzeit();
        _betriebsnr = _dpitemCompany.GetBaseInformation().GetBetriebsnr();
    

        _isInitialized=true;
    }

    public void Initialize(Company dpitemCompany, DateTime date)
    {
        _dpitemCompany=dpitemCompany;
        _date=date;

        this.Initialize();
    }

    /// <summary>
    /// With the zero-tick date this skips the calculation and returns the last stored value, which
    /// is true if nothing has been computed yet. Otherwise it recomputes and overwrites _isEuro on
    /// each call.
    /// </summary>
    public bool IsEuro()
    {
        DateTime dt = new DateTime(0);

        if (_date != dt)
        {
            _isEuro = LgProModule.FirmaIstEuro(_date.Month, _date.Year, _euro1, _euro2);
        }

        return _isEuro;
    }

    /// <summary>
    /// Maps the stored flag to "EUR" when true and "DM" when false.
    /// </summary>
    public string Currency()
    {
        string ret;

        if (_isEuro)
        {
            ret = "EUR";
        }
        else
        {
            ret = "DM";
        }

        _currency = ret;

        return ret;
    }

    public string Name()
    {
        return _name;
    }

    public string Name2()
    {
        return _name2;
    }

    public string Street()
    {
        return _street;
    }

    public string HouseNumber()
    {
        return _numberHouse;
    }

    public string PostalCode()
    {
        return _codePostal;
    }

    public string City()
    {
        return _city;
    }

    public int Bundesland()
    {
        return _bundesland;
    }

    public short AbJahr()
    {
        return _abjahr;
    }

    public short AbMonat()
    {
        return _abmonat;
    }

    /// <summary>
    /// Example: street "Hauptstr." and house number "5" give "Hauptstr. 5". Before initialization
    /// the result is empty. After initialization with both parts empty the result is a single
    /// space.
    /// </summary>
    public string StreetHousenumber()
    {
        if(_isInitialized)
        {
            return _street + " " + _numberHouse;
        }
        else
        {
            return "";
        }
    }

    public bool Altersteilzeit()
    {
        return _altersteilzeit;
    }

    public string Betriebsnr()
    {
        return _betriebsnr;
    }



};//End of class CompanyBasicItem
