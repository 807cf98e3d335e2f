/// <summary>
/// One levy period of a fund; all values come through the refund rate information object.
/// </summary>
internal class LgHealthInsuranceRefundRateContainer : LgFieldMapContainer
{
	/// <summary>
	/// Shared by all instances of this class and kept apart from the maps of the other containers;
	/// it is null until GetFieldMap first runs.
	/// </summary>
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _mRec;

    /// <summary>
    /// Fills the map once. The U1 groups each have four numbered entries and the U2 groups three,
    /// for instance prozLFZGErstatt1_U1 to prozLFZGErstatt4_U1 against prozLFZGErstatt1_U2 to
    /// prozLFZGErstatt3_U2.
    /// </summary>
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("ID_KSatzUmlage", "lID_KSatzUmlage");
        _fieldMap.mapToLong.Add("ID_Besitzer", "lID_Besitzer");
        _fieldMap.mapToDate.Add("UmlageAb", "datGueltigAb");
        _fieldMap.mapToDate.Add("ErstelltAm", "datErstelltAm");
        _fieldMap.mapToDate.Add("GeaendertAm", "datGeaendertAm");
        _fieldMap.mapToString.Add("UserErstellt", "szUserErstellt");
        _fieldMap.mapToString.Add("UserGeaendert", "szUserGeaendert");
        // These proz-prefixed names sit in mapToLong, unlike the proz names further down, which
        // sit in mapToExactFloat.
        _fieldMap.mapToLong.Add("prozLFZGErstatt1_U1", "prozLFZGErstatt1_U1");
        _fieldMap.mapToLong.Add("prozLFZGErstatt2_U1", "prozLFZGErstatt2_U1");
        _fieldMap.mapToLong.Add("prozLFZGErstatt3_U1", "prozLFZGErstatt3_U1");
        _fieldMap.mapToLong.Add("prozLFZGErstatt4_U1", "prozLFZGErstatt4_U1");
        _fieldMap.mapToLong.Add("prozLFZGErstatt1_U2", "prozLFZGErstatt1_U2");
        _fieldMap.mapToLong.Add("prozLFZGErstatt2_U2", "prozLFZGErstatt2_U2");
        _fieldMap.mapToLong.Add("prozLFZGErstatt3_U2", "prozLFZGErstatt3_U2");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG1_U1", "lLFZGErstattBisBBG1_U1");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG2_U1", "lLFZGErstattBisBBG2_U1");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG3_U1", "lLFZGErstattBisBBG3_U1");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG4_U1", "lLFZGErstattBisBBG4_U1");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG1_U2", "lLFZGErstattBisBBG1_U2");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG2_U2", "lLFZGErstattBisBBG2_U2");
        _fieldMap.mapToLong.Add("LFZGErstattBisBBG3_U2", "lLFZGErstattBisBBG3_U2");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG1_U1", "lLFZGErstattSVAG1_U1");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG2_U1", "lLFZGErstattSVAG2_U1");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG3_U1", "lLFZGErstattSVAG3_U1");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG4_U1", "lLFZGErstattSVAG4_U1");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG1_U2", "lLFZGErstattSVAG1_U2");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG2_U2", "lLFZGErstattSVAG2_U2");
        _fieldMap.mapToLong.Add("LFZGErstattSVAG3_U2", "lLFZGErstattSVAG3_U2");
        // The rates share the columns of the fund levies read by LgRawTablesFields.
        _fieldMap.mapToExactFloat.Add("prozU1ErstattSatz1", "prozU1Satz1");
        _fieldMap.mapToExactFloat.Add("prozU1ErstattSatz2", "prozU1Satz2");
        _fieldMap.mapToExactFloat.Add("prozU1ErstattSatz3", "prozU1Satz3");
        _fieldMap.mapToExactFloat.Add("prozU1ErstattSatz4", "prozU1Satz4");
        // Here the first and second names match, unlike the Satz entries just above, whose first
        // names add Erstatt before the number.
        _fieldMap.mapToExactFloat.Add("prozU1Erstattung1", "prozU1Erstattung1");
        _fieldMap.mapToExactFloat.Add("prozU1Erstattung2", "prozU1Erstattung2");
        _fieldMap.mapToExactFloat.Add("prozU1Erstattung3", "prozU1Erstattung3");
        _fieldMap.mapToExactFloat.Add("prozU1Erstattung4", "prozU1Erstattung4");
        _fieldMap.mapToExactFloat.Add("prozU2ErstattSatz1", "prozU2Satz1");
        _fieldMap.mapToExactFloat.Add("prozU2ErstattSatz2", "prozU2Satz2");
        _fieldMap.mapToExactFloat.Add("prozU2ErstattSatz3", "prozU2Satz3");
        _fieldMap.mapToExactFloat.Add("prozU2Erstattung1", "prozU2Erstattung1");
        _fieldMap.mapToExactFloat.Add("prozU2Erstattung2", "prozU2Erstattung2");
        _fieldMap.mapToExactFloat.Add("prozU2Erstattung3", "prozU2Erstattung3");
    }

	public override int GetUniqueID()
	{
        // A constant 0 for every instance, whatever record SetRecordset points to.
        return 0;
	}
	public override HealthInsuranceRefundRateInformation Get_HealthInsuranceRefundRateInformationPtr (string d)
	{ 
		// This is an exact, case-sensitive match on RefundRateInformation. Any other name, null
		// included, returns null, and each match builds a fresh wrapper over this container.
		if (d != "RefundRateInformation")
			return null;
		return new HealthInsuranceRefundRateInformation(this);
	}
    /// <summary>
    /// Stores the pointer without reading from it, and GetRecordset later hands that same pointer
    /// to the base class. The pointed-to recordset therefore has to stay valid for as long as this
    /// container is used.
    /// </summary>
    public unsafe void SetRecordset(CLxRecordset* mPersRec) 
    { _mRec = mPersRec; }
    protected override FieldMap GetFieldMap()
    {
        // The flag is set only after InitFieldMap finishes, so a build that throws leaves it false
        // and the next call starts over with a new map.
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _mRec;
    }

    private static bool _fieldMapIsInitialized = false;
}
