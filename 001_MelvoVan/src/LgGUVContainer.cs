/// <summary>
/// Exposes a record keyed by ID_MGUV through named fields. Its lazily built static map holds two
/// ids and ten exact-float amounts, and each of the five plain amounts has a Sum counterpart.
/// SetRecordset supplies the record pointer that GetRecordset returns. Get_GUVBaseInformationPtr
/// returns a new wrapper bound to this container only for the exact, case-sensitive name
/// BaseInformation, and null otherwise.
/// </summary>
internal class LgGUVContainer : LgFieldMapContainer
{
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();

        _fieldMap.mapToLong.Add("ID_MGUV", "lID_MGUV");
        _fieldMap.mapToLong.Add("ID_GUVVertrag", "lID_GUVVertrag");
        _fieldMap.mapToExactFloat.Add("PauschLSt", "euctPauschLSt");
        _fieldMap.mapToExactFloat.Add("SolZ", "euctSoli");
        _fieldMap.mapToExactFloat.Add("KiStEv", "euctKiStEv");
        _fieldMap.mapToExactFloat.Add("KiStKa", "euctKiStKa");
        _fieldMap.mapToExactFloat.Add("KiStJu", "euctKiStJu");
        _fieldMap.mapToExactFloat.Add("SumPauschLSt", "SumEuctPauschLSt");
        _fieldMap.mapToExactFloat.Add("SumSolZ", "SumEuctSoli");
        _fieldMap.mapToExactFloat.Add("SumKiStEv", "SumEuctKiStEv");
        _fieldMap.mapToExactFloat.Add("SumKiStKa", "SumEuctKiStKa");
        _fieldMap.mapToExactFloat.Add("SumKiStJu", "SumEuctKiStJu");
    }

	public override int GetUniqueID()
	{
        return Get_long("ID_MGUV");
	}
	public override GUVBaseInformation Get_GUVBaseInformationPtr (string d)
	{ 
		if (d != "BaseInformation")
			return null;
        return new GUVBaseInformation(this);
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
};
