/// <summary>
/// Exposes a health insurer's base, address, miscellaneous and bank chapters.
/// </summary>
internal class LgHealthInsuranceContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("KasseNr", "lID_Krankenkasse");
        _fieldMap.mapToString.Add("Name", "szName");
        _fieldMap.mapToString.Add("Kurzname", "szKurzName");
        _fieldMap.mapToString.Add("Betriebsnummer", "szBetriebsNr");
        _fieldMap.mapToLong.Add("KasseArt", "iKassenArt");
        _fieldMap.mapToBool.Add("IstBundesknappschaft", "bIsBundesknappschaft");
        _fieldMap.mapToString.Add("FusionId", "szGlobalGuid");
        _fieldMap.mapToString.Add("FusionSuccessorId", "szNextKasseGuid");
        _fieldMap.mapToDate.Add("FusionValidUntil", "DatGueltigBis");
        _fieldMap.mapToString.Add("Street", "szStrasse");
        _fieldMap.mapToString.Add("HouseNumber", "szHausnummer");
        _fieldMap.mapToString.Add("PostalCode", "szPlz");
        _fieldMap.mapToString.Add("City", "szOrt");
        _fieldMap.mapToString.Add("ExtendedAddress", "szAnschriftZusatz");
        _fieldMap.mapToString.Add("ContactPerson", "szAnsprechPartner");
        _fieldMap.mapToString.Add("Telephone", "szTelefon");
        _fieldMap.mapToExactFloat.Add("ContributionRateG", "prozKVG");
        _fieldMap.mapToExactFloat.Add("ContributionRateH", "prozKVH");
        _fieldMap.mapToExactFloat.Add("ContributionRateF", "prozKVF");
        _fieldMap.mapToExactFloat.Add("KVOhneAnspruch", "dBZ_KVOhneAnspruch");
        _fieldMap.mapToExactFloat.Add("KVOhneAnspruch_Zusatz", "dBZ_KVOhneAnspruch_Zusatz");
        _fieldMap.mapToExactFloat.Add("KVMitAnspruch", "dBZ_KVMitAnspruch");
        _fieldMap.mapToExactFloat.Add("KVMitAnspruch_Zusatz", "dBZ_KVMitAnspruch_Zusatz");
        _fieldMap.mapToExactFloat.Add("BZ_PV", "dBZ_PV");
        _fieldMap.mapToExactFloat.Add("BZ_PVMitZuschlag", "dBZ_PVMitZuschlag");
        _fieldMap.mapToInt8.Add("AuszahlungsArt", "lID_Auszahlungsart");
        _fieldMap.mapToString.Add("BankName", "szBankName");
        _fieldMap.mapToString.Add("KontoNummer", "szKontoNummer");
        _fieldMap.mapToLong.Add("BLZ", "lBLZ");
    }

    /// <summary>
    /// Reads the chapter as a long and casts it straight to the enum. The cast does not check the
    /// value, so a number outside the enum passes through unchanged.
    /// </summary>
    public override HealthInsuranceTypeEnum Get_HealthInsuranceTypeEnum(string chapter)
    {
        return (HealthInsuranceTypeEnum)Get_long(chapter);
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    public override int GetUniqueID()
    {
        return 0;
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceBaseInformation Get_HealthInsuranceBaseInformationPtr(string chapter)
    {
        // Only "BaseInformation" returns an object. Other names return null.
        switch (chapter)
        {
            case "BaseInformation":
                return new HealthInsuranceBaseInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceAddressInformation Get_HealthInsuranceAddressInformationPtr(string chapter)
    {
        // Only "AddressInformation" returns an object.
        switch (chapter)
        {
            case "AddressInformation":
                return new HealthInsuranceAddressInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceMiscellaneousInformation Get_HealthInsuranceMiscellaneousInformationPtr(string chapter)
    {
        // Only "MiscellaneousInformation" returns an object.
        switch (chapter)
        {
            case "MiscellaneousInformation":
                return new HealthInsuranceMiscellaneousInformation(this);

            default:
                return null;
        }
    }
    
    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceBankInformation Get_HealthInsuranceBankInformationPtr(string chapter)
    {
        // Only "BankInformation" returns an object.
        switch (chapter)
        {
            case "BankInformation":
                return new HealthInsuranceBankInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Stores the pointer. The recordset must outlive every read made through this container.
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
} //LgHealthInsuranceContainer
