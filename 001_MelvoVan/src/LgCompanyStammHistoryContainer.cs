using MelvoVan;

/// <summary>
/// Exposes one entry of the company history.
/// </summary>
internal class LgCompanyStammHistoryContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToDate.Add("DateHistory", "dateHistory");
        _fieldMap.mapToInt.Add("VorNachSchaetzung", "iVorNachSchaetzung");
        _fieldMap.mapToBool.Add("EnableEinfacheSchaetzung", "bEnableEinfacheSchaetzung");
        _fieldMap.mapToInt.Add("SchaetzVerfahren", "iSchaetzVerfahren");
    }

    /// <summary>
    /// Always returns 0.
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
    public override CompanyStammHistoryInformation Get_CompanyStammHistoryInformationPtr(string chapter)
    {
        // Ignores the chapter and returns a new wrapper for any name, including null, unlike most
        // other containers.
        return new CompanyStammHistoryInformation(this);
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
} //LgCompanyStammHistoryContainer
