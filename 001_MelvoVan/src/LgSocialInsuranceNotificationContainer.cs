/// <summary>
/// Exposes one stored social insurance notification record. It holds two parallel entry groups,
/// with the suffixes 1 and 2.
/// </summary>
internal class LgSocialInsuranceNotificationContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    /// <summary>
    /// The two entry groups map to matching columns that differ only in their 1 or 2 suffix. Keep
    /// both groups in step when adding a field.
    /// </summary>
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("MeldeNr", "lMeldeNr");
        _fieldMap.mapToString.Add("Grund1", "szGrund1");
        // These flag style columns are read as int, not bool, so callers get a number back.
        _fieldMap.mapToInt.Add("Unvollstaendig", "fUnvollstaendig");
        _fieldMap.mapToString.Add("Betriebsnr1", "szBetriebsnr1");
        _fieldMap.mapToString.Add("PersGruppe1", "szPersGruppe1");
        // The period bounds and the amounts are stored as strings, not as dates or numbers.
        _fieldMap.mapToString.Add("Von1", "szVon1");
        _fieldMap.mapToString.Add("Bis1", "szBis1");
        _fieldMap.mapToString.Add("Brutto1", "szBrutto1");
        _fieldMap.mapToLong.Add("KK_BetriebsNr", "lKK_BetriebsNr");
        _fieldMap.mapToString.Add("KV1", "szKV1");
        _fieldMap.mapToString.Add("RV1", "szRV1");
        _fieldMap.mapToString.Add("AV1", "szAV1");
        _fieldMap.mapToString.Add("PV1", "szPV1");
        _fieldMap.mapToInt.Add("Storno", "bStorno");
        _fieldMap.mapToLong.Add("E_BetriebsNr", "lE_BetriebsNr");
        _fieldMap.mapToDate.Add("Erzeugung", "datErzeugung");
        _fieldMap.mapToString.Add("DM1", "szDM1");
        _fieldMap.mapToString.Add("Euro1", "szEuro1");
        _fieldMap.mapToString.Add("Grund2", "szGrund2");
        _fieldMap.mapToString.Add("Betriebsnr2", "szBetriebsnr2");
        _fieldMap.mapToString.Add("PersGruppe2", "szPersGruppe2");
        _fieldMap.mapToString.Add("Von2", "szVon2");
        _fieldMap.mapToString.Add("Bis2", "szBis2");
        _fieldMap.mapToString.Add("Brutto2", "szBrutto2");
        _fieldMap.mapToString.Add("KV2", "szKV2");
        _fieldMap.mapToString.Add("RV2", "szRV2");
        _fieldMap.mapToString.Add("AV2", "szAV2");
        _fieldMap.mapToString.Add("PV2", "szPV2");
        _fieldMap.mapToString.Add("DM2", "szDM2");
        _fieldMap.mapToString.Add("Euro2", "szEuro2");
        _fieldMap.mapToLong.Add("FehlerId", "lFehlerId");
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        return Get_long("MeldeNr");
    }


    /// <summary>
    /// Retrieves a pointer to a chapter with SocialInsuranceNotification Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override SocialInsuranceNotificationBaseInformation Get_SocialInsuranceNotificationBaseInformationPtr(string chapter)
    {
        // Only "BaseInformation" is recognised. Any other name returns null.
        switch (chapter)
        {
            case "BaseInformation":
                return new SocialInsuranceNotificationBaseInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Keeps the recordset pointer and does not copy the recordset.
    /// </summary>
    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        _mPersRec = mPersRec;
    }

    private static bool _fieldMapIsInitialized = false;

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
} //LgSocialInsuranceNotificationContainer
