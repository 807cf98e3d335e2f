/// <summary>
/// Its field map starts empty, so all values come through the refund rate information object.
/// </summary>
internal class LgHealthInsuranceRefundRateContainer : ILgDataObject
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
	public override HealthInsuranceRefundRateInformation Get_HealthInsuranceRefundRateInformationPtr (string d)
	{ 
		// Only the exact name "RefundRateInformation" returns an object; anything else gives null.
		if (d != "RefundRateInformation")
			return null;
		return new HealthInsuranceRefundRateInformation(this);
	}
    public unsafe void SetRecordset(CLxRecordset* mPersRec) 
    { _mRec = mPersRec; }
    private static bool _fieldMapIsInitialized = false;
}
