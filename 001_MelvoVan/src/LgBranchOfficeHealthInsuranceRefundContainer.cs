using MelvoVan;

/// <summary>
/// Reads refund rates from a row of a DataView, not from a recordset pointer. It has no field map,
/// so every supported name is listed in the switch statements below.
/// </summary>
internal class LgBranchOfficeHealthInsuranceRefundContainer : ILgDataObject
{
    private System.Data.DataView _dtvTable;
    private int _lRecordPtr;

    /// <summary>
    /// Only "GueltigAb" is supported. Other names return a DateTime of zero ticks.
    /// </summary>
    public override System.DateTime Get_datetime(string chapter)
    {
        switch (chapter)
        {
            case "GueltigAb":
                // The cast throws if the cell is DBNull or is not a DateTime. The row index must
                // be within the view.
                return (System.DateTime)_dtvTable[_lRecordPtr]["datGueltigAb"];
            default:
                return new System.DateTime(0);
        }
    }

    /// <summary>
    /// Unknown names set the value to zero rather than leaving the caller's value unchanged.
    /// </summary>
    public override void Get_ExactFloat(ref ExactFloat v, string chapter)
    {
        switch (chapter)
        {
            case "prozU1Erstattung":
                // The cell must hold a boxed double, because the unboxing cast throws for any
                // other type, including DBNull.
                v = new ExactFloat((double)_dtvTable[_lRecordPtr]["prozU1Erstattung"]);
                break;

            case "prozU1ErstattSatz":
                v = new ExactFloat((double)_dtvTable[_lRecordPtr]["prozU1ErstattSatz"]);
                break;

            case "prozU2Erstattung":
                v = new ExactFloat((double)_dtvTable[_lRecordPtr]["prozU2Erstattung"]);
                break;

            case "prozU2ErstattSatz":
                v = new ExactFloat((double)_dtvTable[_lRecordPtr]["prozU2ErstattSatz"]);
                break;

            default:
                v = new ExactFloat(0.0);
                break;
        }
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        // This record has no key, so it always returns 0.
        return 0;
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with BranchOffice Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override BranchOfficeHealthInsuranceRefundInformation Get_BranchOfficeHealthInsuranceRefundInformationPtr(string chapter)
    {
        switch (chapter)
        {
            // Only "HealthInsuranceRefundInformation" returns an object.
            case "HealthInsuranceRefundInformation":
                return new BranchOfficeHealthInsuranceRefundInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Stores the view and the row index. Both are read lazily, so the view's order and contents
    /// must not change while they are used.
    /// </summary>
    public void SetRecordset(System.Data.DataView dtvTable, int lRecordPtr)
    {
        _dtvTable = dtvTable;
        _lRecordPtr = lRecordPtr;
    }
} //LgBranchOfficeHealthInsuranceRefundContainer
