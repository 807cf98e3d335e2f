/// <summary>
/// Exposes one state record of a recordset through named fields. A static field map, built once for
/// the class on the first GetFieldMap call, sorts pairs of names by value type. GetRecordset hands
/// the base class whatever pointer SetRecordset stored, so SetRecordset has to run before any field
/// is read. Get_BuLaBaseInformationPtr wraps the container for callers.
/// </summary>
internal class LgBuLaContainer : LgFieldMapContainer
{
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();

        // The first string of a pair does not always match the second: ProzKVPauschal, for
        // example, is paired with prozGeringfuegigKV_AG.
        _fieldMap.mapToExactFloat.Add("ProzGUVPauschLSt", "prozGUVPauschLSt");
        _fieldMap.mapToExactFloat.Add("ProzRV", "prozRV");
        _fieldMap.mapToExactFloat.Add("ProzAV", "prozAV");
        _fieldMap.mapToExactFloat.Add("ProzPV", "prozPV");
        _fieldMap.mapToExactFloat.Add("ProzKVPauschal", "prozGeringfuegigKV_AG");
        _fieldMap.mapToExactFloat.Add("ProzRVPauschal", "prozGeringfuegigRV_AG");
        _fieldMap.mapToString.Add("Name", "szName");
        _fieldMap.mapToBool.Add("NeuesBundesland", "fNbl");
        _fieldMap.mapToExactFloat.Add("ProzKVZuschlag", "dProzKVZuschlag");
        _fieldMap.mapToExactFloat.Add("ProzPVZuschlag", "dProzPVANZuschlag");
        _fieldMap.mapToLong.Add("BuLaNr", "iBuLaNr");
    }

	public override int GetUniqueID()
	{
        // The state number is the key of the record.
        return Get_long("BuLaNr");
	}
	public override BuLaBaseInformation Get_BuLaBaseInformationPtr (string d)
	{ 
		if (d != "BaseInformation")
			return null;
        return new BuLaBaseInformation(this);
	}
    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    { _mPersRec = mPersRec; }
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
}
