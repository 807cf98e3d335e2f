/*
 * Wraps one employee record held in an ILgDataObject and hands out its sections as typed objects.
 * Each getter asks the data object again, by a fixed section key, on every call. The unique ID is
 * read from the data object once, cached in _idUnique, and wrapped in a new LgEmployeeUniqueIDImpl
 * on each request. Dispose releases nothing of its own, and the data object is not released here.
 */
using System;
using LgProObjectModel;

public class Employee : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data = null;
    private int _idUnique;
    private int _mpersnr;

    public Employee(ILgDataObject data)
    {
        _data = data;
        _idUnique = 0;
        _mpersnr = 0;
    }

    /// <summary>
    /// liefert Eintrag als UID.
    /// </summary>
    public virtual ILgDPUniqueID GetUniqueID()
    {
        // Zero means "not fetched yet", so a record whose ID really is 0 is asked for again on
        // every call.
        if (_idUnique == 0)
            _idUnique = _data.GetUniqueID();
        // Each call returns a new ID object, so a caller calling SetID on its copy does not change
        // the cached value or other callers' copies.
        LgEmployeeUniqueIDImpl uniqueID = new LgEmployeeUniqueIDImpl();
        uniqueID.SetID(_idUnique);
        return uniqueID;
    }

    /// <summary>
    /// Returns null because this item has no BAV contract provider.
    /// </summary>
    public ILgAbstractDP GetBAVVertraege()
    {
        return null;
    }

    public EmployeeBaseInformation GetBaseInformation()
    {
        return _data.Get_EmployeeBaseInformationPtr("BaseInformation");
    }

    public EmployeeSocialInsuranceInformation GetSocialInsurance()
    {
        return _data.Get_EmployeeSocialInsuranceInformationPtr("SocialInsurance");
    }

    public EmployeeTaxInformation GetTaxInformation()
    {
        return _data.Get_EmployeeTaxInformationPtr("TaxInformation");
    }

    public EmployeeMiscellaneousInformation GetMiscellaneousInformation()
    {
        return _data.Get_EmployeeMiscellaneousInformationPtr("MiscellaneousInformation");
    }

    public EmployeeVacationInformation GetVacationInformation()
    {
        return _data.Get_EmployeeVacationInformationPtr("VacationInformation");
    }

    public EmployeeCompanyInformation GetCompanyInformation()
    {
        return _data.Get_EmployeeCompanyInformationPtr("CompanyInformation");
    }

    public EmployeeKorrFlagInformation GetKorrFlagInformation()
    {
        return _data.Get_EmployeeKorrFlagInformationPtr("KorrFlagInformation");
    }

    public EmployeeXKorrFlagInformation GetXKorrFlagInformation()
    {
        return _data.Get_EmployeeXKorrFlagInformationPtr("XKorrFlagInformation");
    }

    public EmployeeProfessionalAssociationInformation GetProfessionalAssociationInformation()
    {
        return _data.Get_ProfessionalAssociationInformationPtr("ProfessionalAssociationInformation");
    }

    public EmployeeWorkingtimeInformation GetEmployeeWorkingtimeInformation()
    {
        return _data.Get_WorkingtimeInformationPtr("WorkingtimeInformation");
    }

    public EmployeeVortraegeVorjahrInformation GetEmployeeVortraegeVorjahrInformation()
    {
        return _data.Get_EmployeeVortraegeVorjahrInformationPtr("VortraegeVorjahrInformation");
    }

    /// <summary>
    /// Releases nothing. Overrides can add cleanup and receive disposing true from Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed even though there is nothing to clean up, so subclasses that
        // add a finalizer follow the usual pattern.
        GC.SuppressFinalize(this);
    }
}
