/// <summary>
/// One contribution rate period of a fund, reached through its contribution rate information
/// object.
/// </summary>
internal class LgHealthInsuranceContributionRateContainer : LgFieldMapContainer
{
	/// <summary>
	/// There is one map for the whole class, filled on the first GetFieldMap call and reused by
	/// every instance after that.
	/// </summary>
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _mRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
        _fieldMap.mapToLong.Add("ID_KSatzBeitrag", "lID_KSatzBeitrag");
        _fieldMap.mapToLong.Add("ID_Besitzer", "lID_Besitzer");
        // The period start is read from datGueltigAb, the same name the refund rate container
        // reads under UmlageAb.
        _fieldMap.mapToDate.Add("BeitragAb", "datGueltigAb");
        _fieldMap.mapToBool.Add("ZeitraumAusBula", "bZeitraumAusBula");
        _fieldMap.mapToExactFloat.Add("prozKVF", "prozKVF");
        _fieldMap.mapToExactFloat.Add("prozKVG", "prozKVG");
        _fieldMap.mapToExactFloat.Add("prozKVH", "prozKVH");
        _fieldMap.mapToExactFloat.Add("BZ_KVMitAnspruch", "dBZ_KVMitAnspruch");
        _fieldMap.mapToExactFloat.Add("BZ_KVMitAnspruch_Zusatz", "dBZ_KVMitAnspruch_Zusatz");
        _fieldMap.mapToExactFloat.Add("BZ_KVOhneAnspruch", "dBZ_KVOhneAnspruch");
        _fieldMap.mapToExactFloat.Add("BZ_KVOhneAnspruch_Zusatz", "dBZ_KVOhneAnspruch_Zusatz");
        _fieldMap.mapToExactFloat.Add("BZ_PV", "dBZ_PV");
        _fieldMap.mapToExactFloat.Add("BZ_PVMitZuschlag", "dBZ_PVMitZuschlag");
    }

	public override int GetUniqueID()
	{
        // Returns 0 whatever record is loaded, so this id does not tell one rate period from
        // another.
        return 0;
	}
	public override HealthInsuranceContributionRateInformation Get_HealthInsuranceContributionRateInformationPtr (string d)
	{ 
		// Only the exact, case-sensitive name ContributionRateInformation yields a wrapper; any
		// other name, including null, gives null. Each call builds a new wrapper over this
		// container.
		if (d != "ContributionRateInformation")
			return null;
		return new HealthInsuranceContributionRateInformation(this);
	}
    public unsafe void SetRecordset(CLxRecordset* mRec) 
    { _mRec = mRec; }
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
        return _mRec;
    }

    private static bool _fieldMapIsInitialized = false;
}
