/// <summary>
/// Holds no field mappings, so this record exposes no readable fields of its own and is reached
/// only through its contribution rate information object.
/// </summary>
internal class LgHealthInsuranceContributionRateContainer : ILgDataObject
{
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _mRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
    }

	public override int GetUniqueID()
	{
        return 0;
	}
	public override HealthInsuranceContributionRateInformation Get_HealthInsuranceContributionRateInformationPtr (string d)
	{ 
		// Any name other than "ContributionRateInformation" yields null rather than an object.
		if (d != "ContributionRateInformation")
			return null;
		return new HealthInsuranceContributionRateInformation(this);
	}
    public unsafe void SetRecordset(CLxRecordset* mRec) 
    { _mRec = mRec; }
    private static bool _fieldMapIsInitialized = false;
}
