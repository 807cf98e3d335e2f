/// <summary>
/// The field map stays empty, so no named field is mapped here.
/// </summary>
internal class LgBnPoolContainer : ILgDataObject
{
    private static FieldMap _fieldMap = null;
    private unsafe CLxRecordset* _mPersRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();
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
    public override BnPoolInformation Get_BnPoolInformationPtr(string chapter)
    {
        // Ignores the chapter and always returns a new wrapper, even for null.
        return new BnPoolInformation(this);
    }

    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        _mPersRec = mPersRec;
    }

    private static bool _fieldMapIsInitialized = false;
} //LgBnPoolContainer
