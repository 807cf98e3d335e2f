using System;

internal partial class CompanyBasicItem {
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
    /// <summary>
    /// A zero-tick date marks "no reporting date"; with it IsEuro keeps the default of true.
    /// </summary>
    public CompanyBasicItem() {
        _dpitemCompany = null;
        DateTime dateTime = new DateTime(0L);
        _date = dateTime;
        _isInitialized = false;
        _isEuro = true;
        _currency = "";
        _name = "";
        _name2 = "";
        _street = "";
        _numberHouse = "";
        _codePostal = "";
        _city = "";
        _bundesland = 0;
        _euro1 = 0;
        _euro2 = 0;
        _abjahr = (short) 0;
        _abmonat = (short) 0;
        _altersteilzeit = false;
        _betriebsnr = "";
    }
    protected void Initialize() {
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
        _isInitialized = true;
    }
    public void Initialize(Company dpitemCompany, DateTime date) {
        _dpitemCompany = dpitemCompany;
        _date = date;
        Initialize();
    }
    public bool IsEuro() {
        // Recomputes the euro flag from the reporting month and year plus _euro1/_euro2 only when
        // a real date was given.
        DateTime dateTime = new DateTime(0L);
        if (_date != dateTime)
            _isEuro = FirmaIstEuro(_date.Month, _date.Year, _euro1, _euro2);
        return _isEuro;
    }
    /// <summary>
    /// Reads the cached flag without recomputing it, so IsEuro must run first for a dated company;
    /// otherwise the result is EUR.
    /// </summary>
    public string Currency() {
        if (_isEuro)
            _currency = "EUR";
        else
            _currency = "DM";
        return _currency;
    }
    public string Name() {
        return _name;
    }
    public string Name2() {
        return _name2;
    }
    public string Street() {
        return _street;
    }
    public string HouseNumber() {
        return _numberHouse;
    }
    public string PostalCode() {
        return _codePostal;
    }
    public string City() {
        return _city;
    }
    public int Bundesland() {
        return _bundesland;
    }
    public short AbJahr() {
        return _abjahr;
    }
    public short AbMonat() {
        return _abmonat;
    }
    public string StreetHousenumber() {
        // Returns empty before Initialize; otherwise street and house number separated by one
        // space, even when one of them is empty.
        return !_isInitialized ? "" : _street + " " + _numberHouse;
    }
    public bool Altersteilzeit() {
        return _altersteilzeit;
    }
    public string Betriebsnr() {
        return _betriebsnr;
    }
}
