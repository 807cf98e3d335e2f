/// <summary>
/// Exposes a health insurer's base, address, miscellaneous and bank chapters. The field map stays
/// empty.
/// </summary>
internal class LgHealthInsuranceContainer : ILgDataObject
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
    }

    /// <summary>
    /// Reads the chapter as a long and casts it straight to the enum. The cast does not check the
    /// value, so a number outside the enum passes through unchanged.
    /// </summary>
    public override HealthInsuranceTypeEnum Get_HealthInsuranceTypeEnum(string chapter)
    {
        return (HealthInsuranceTypeEnum)Get_long(chapter);
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    public override int GetUniqueID()
    {
        return 0;
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceBaseInformation Get_HealthInsuranceBaseInformationPtr(string chapter)
    {
        // Only "BaseInformation" returns an object. Other names return null.
        switch (chapter)
        {
            case "BaseInformation":
                return new HealthInsuranceBaseInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceAddressInformation Get_HealthInsuranceAddressInformationPtr(string chapter)
    {
        // Only "AddressInformation" returns an object.
        switch (chapter)
        {
            case "AddressInformation":
                return new HealthInsuranceAddressInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceMiscellaneousInformation Get_HealthInsuranceMiscellaneousInformationPtr(string chapter)
    {
        // Only "MiscellaneousInformation" returns an object.
        switch (chapter)
        {
            case "MiscellaneousInformation":
                return new HealthInsuranceMiscellaneousInformation(this);

            default:
                return null;
        }
    }
    
    /// <summary>
    /// Retrieves a pointer to a chapter with HealthInsurance Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override HealthInsuranceBankInformation Get_HealthInsuranceBankInformationPtr(string chapter)
    {
        // Only "BankInformation" returns an object.
        switch (chapter)
        {
            case "BankInformation":
                return new HealthInsuranceBankInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Stores the pointer. The recordset must outlive every read made through this container.
    /// </summary>
    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        _mPersRec = mPersRec;
    }

    private static bool _fieldMapIsInitialized = false;
} //LgHealthInsuranceContainer
