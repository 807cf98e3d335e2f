/// <summary>
/// Exposes one stored branch office record with its name, address and state.
/// </summary>
internal class LgBranchOfficeContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    /// <summary>
    /// The public address names are English, while the stored columns keep their own names.
    /// </summary>
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("ID_BStaette", "lID_BStaette");
        _fieldMap.mapToString.Add("Name", "szName");
        _fieldMap.mapToString.Add("Name2", "szName2");
        _fieldMap.mapToString.Add("Kurzname", "szNameKurz");
        _fieldMap.mapToString.Add("BetriebsNr", "szBetriebsNr");
        _fieldMap.mapToString.Add("Street", "szStrasse");
        _fieldMap.mapToString.Add("Housenumber", "szHausnummer");
        _fieldMap.mapToString.Add("PostalCode", "szPlz");
        _fieldMap.mapToString.Add("City", "szOrt");

        // The column has a long prefix but is read as int.
        _fieldMap.mapToInt.Add("ID_Bundesland", "lID_Bundesland");
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        // The ID_BStaette mapping above makes this the record key.
        return Get_long("ID_BStaette");
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with BranchOfficeBaseInformation Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override BranchOfficeBaseInformation Get_BranchOfficeBaseInformationPtr(string chapter)
    {
        // Only "BaseInformation" returns an object. Other names return null.
        switch (chapter)
        {
            case "BaseInformation":
                return new BranchOfficeBaseInformation(this);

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
} //LgBranchOfficeContainer
