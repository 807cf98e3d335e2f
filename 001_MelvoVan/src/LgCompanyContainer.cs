using MelvoVan;

/// <summary>
/// Exposes the company master record, split into base, address and miscellaneous chapters that all
/// read from this one container.
/// </summary>
internal class LgCompanyContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToString.Add("Name", "szName");
        _fieldMap.mapToString.Add("Name2", "szName2");
        _fieldMap.mapToString.Add("Street", "szStrasse");
        _fieldMap.mapToString.Add("HouseNumber", "szHausnummer");
        _fieldMap.mapToString.Add("PostalCode", "szPlz");
        _fieldMap.mapToString.Add("City", "szOrt");
        // The base information reads Bundesland as a long, the address information as int.
        _fieldMap.mapToLong.Add("Bundesland", "lID_Bundesland");
        _fieldMap.mapToInt.Add("Bundesland", "lID_Bundesland");
        _fieldMap.mapToLong.Add("Euro1", "lEuro1");
        _fieldMap.mapToLong.Add("Euro2", "lEuro2");
        // The columns have a long prefix but are read as int.
        _fieldMap.mapToInt.Add("AbJahr", "lAbJahr");
        _fieldMap.mapToInt.Add("AbMonat", "lAbMonat");
        // The public name differs from the column name, which carries an extra "Ist".
        _fieldMap.mapToBool.Add("Testfirma", "bIstTestfirma");
        _fieldMap.mapToBool.Add("Altersteilzeit", "bAltersteilzeit");
        _fieldMap.mapToBool.Add("Kurzarbeit", "bKurzarbeit");
        _fieldMap.mapToString.Add("TaxNumber", "szSteuerNummer");
        _fieldMap.mapToString.Add("Betriebsnr", "szBetriebsnr");
    }

    /// <summary>
    /// The company record has no key here, so it always returns 0.
    /// </summary>
    public override int GetUniqueID()
    {
        return 0;
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with Company Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override CompanyBaseInformation Get_CompanyBaseInformationPtr(string chapter)
    {
        // Each getter accepts exactly one chapter name that matches its own type. Any other name
        // returns null.
        switch (chapter)
        {
            case "BaseInformation":
                return new CompanyBaseInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with Company Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override CompanyAddressInformation Get_CompanyAddressInformationPtr(string chapter)
    {
        // Only "AddressInformation" returns an object.
        switch (chapter)
        {
            case "AddressInformation":
                return new CompanyAddressInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with Company Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override CompanyMiscellaneousInformation Get_CompanyMiscellaneousInformationPtr(string chapter)
    {
        // Only "MiscellaneousInformation" returns an object.
        switch (chapter)
        {
            case "MiscellaneousInformation":
                return new CompanyMiscellaneousInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Keeps the recordset pointer only, without taking ownership.
    /// </summary>
    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        _mPersRec = mPersRec;
    }

    protected override FieldMap GetFieldMap()
    {
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _mPersRec;
    }

    private static bool _fieldMapIsInitialized = false;
} //LgCompanyContainer
