using System;

internal partial class LgBranchOfficeHealthInsuranceProviderImpl
{
    /// <summary>
    /// Opens the contribution account that a branch office holds at a fund and returns it, or null
    /// if the office has none there.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(int lBStaettNr, int lKasseNr)
    {
        unsafe
        {
            _recordSet = CLxRecordset.Open(_database, "SELECT * FROM BStaettenBeitrKto WHERE lID_Besitzer = ? AND lID_Krankenkasse = ?", lBStaettNr, lKasseNr);
        }
        return HasMoreData() ? Current() : null;
    }
}
