/// <summary>
/// Exposes one health insurance contribution account that belongs to a branch office.
/// </summary>
internal class LgBranchOfficeHealthInsuranceContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("ID_BeitragsKto", "lID_BeitragsKto");
        // The public name BStaettNr reads the owner column, which links the account to its branch
        // office.
        _fieldMap.mapToLong.Add("BStaettNr", "lID_Besitzer");
        _fieldMap.mapToLong.Add("KrankenkasseNr", "lID_Krankenkasse");
        _fieldMap.mapToString.Add("BeitragsKontoNr", "szBeitragsKontoNr");
        // The refund rates are read as int values.
        _fieldMap.mapToInt.Add("ESatzU1", "iESatzU1");
        _fieldMap.mapToInt.Add("ESatzU2", "iESatzU2");
        _fieldMap.mapToLong.Add("Auszahlungsart", "lID_Auszahlungsart");
        _fieldMap.mapToInt.Add("AbgabeZeitraum", "iAbgabeZeitraum");
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        // The ID_BeitragsKto mapping above makes this the record key.
        return Get_long("ID_BeitragsKto");
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with BranchOffice Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override BranchOfficeHealthInsuranceInformation Get_BranchOfficeHealthInsuranceInformationPtr(string chapter)
    {
        // Only "HealthInsuranceInformation" returns an object. The chapter name here differs from
        // the "BaseInformation" used by the other containers.
        switch (chapter)
        {
            case "HealthInsuranceInformation":
                return new BranchOfficeHealthInsuranceInformation(this);

            default:
                return null;
        }
    }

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
} //LgBranchOfficeHealthInsuranceContainer
