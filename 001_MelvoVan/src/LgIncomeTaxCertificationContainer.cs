/// <summary>
/// Exposes one stored income tax certificate record as named fields.
/// </summary>
internal class LgIncomeTaxCertificationContainer : LgFieldMapContainer
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    /// <summary>
    /// Builds the static field map from public field names to stored columns. The flags column
    /// keeps the same name on both sides.
    /// </summary>
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("LStBeschNr", "lNr");
        _fieldMap.mapToLong.Add("MitarbeiterNr", "lMitarbeiter");
        _fieldMap.mapToDate.Add("AbrechDate", "dateAbrech");
        _fieldMap.mapToDate.Add("VonDate", "dateVon");
        _fieldMap.mapToDate.Add("BisDate", "dateBis");
        _fieldMap.mapToDate.Add("WrittenDate", "dateWritten");
        _fieldMap.mapToInt.Add("dwFlags", "dwFlags");
        _fieldMap.mapToString.Add("eTin", "sz_eTin");
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        return Get_long("LStBeschNr");
    }


    /// <summary>
    /// Retrieves a pointer to a chapter with IncomeTaxCertification Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override IncomeTaxCertificationBaseInformation Get_IncomeTaxCertificationBaseInformationPtr(string chapter)
    {
        // Only "BaseInformation" returns an object. Every other name returns null.
        switch (chapter)
        {
            case "BaseInformation":
                return new IncomeTaxCertificationBaseInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Keeps the caller's recordset pointer, which must stay valid while fields are read.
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
} //LgIncomeTaxCertificationContainer
