/*
 * Defines a base data object whose lookups read nothing. Every getter ignores its argument and
 * returns a fixed default: zero, false, an empty string, null, a newly made object, or a fixed
 * enum value. Many of the enum values are -1 cast to the enum. Most getters are virtual, so a
 * derived class supplies real data by overriding them. The void methods at the end keep nothing,
 * except that bht disposes what it is given. The class has no fields, so calls share no state and
 * may come in any order.
 */
using System;
using ATL;
using LgProObjectModel;
using MelvoVan;

public class ILgDataObject
{
    /// <summary>
    /// Returns Int16 zero for any name; a null, empty or unknown omName gets the same result
    /// because the parameter is never read.
    /// </summary>
    public virtual Int16 Get_int8(string omName)
    {
        return 0;
    }

    public virtual Int16 Get_int(string omName)
    {
        return 0;
    }

    public virtual int Get_long(string omName)
    {
        return 0;
    }

    /// <summary>
    /// Returns an empty string rather than null, so a caller can use the result without a null
    /// check.
    /// </summary>
    public virtual string Get_StringPtr(string omName)
    {
        string retVal = "";
        return retVal;
    }

    /// <summary>
    /// new DateTime() has zero ticks and DateTimeKind.Unspecified, the same value as
    /// default(DateTime) and DateTime.MinValue.
    /// </summary>
    public virtual DateTime Get_datetime(string omName)
    {
        return new DateTime();
    }

    /// <summary>
    /// Gives its result through the ref parameter instead of a return value: the caller's variable
    /// is not read, and it is replaced by a new ExactFloat from the parameterless constructor.
    /// </summary>
    public virtual void Get_ExactFloat(ref ExactFloat value, String omName)
    {
        value = new ExactFloat();
    }

    public virtual bool Get_bool(string omName)
    {
        return false;
    }

    /// <summary>
    /// Takes no name, unlike the other getters, and reports zero as this object's ID.
    /// </summary>
    public virtual int GetUniqueID()
    {
        return 0;
    }

    /// <summary>
    /// This and every getter named with a Ptr suffix returns null and creates nothing, so callers
    /// must check the result before using it.
    /// </summary>
    public virtual EmployeeBaseInformation Get_EmployeeBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeAddressInformation Get_EmployeeAddressInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeMiscellaneousInformation Get_EmployeeMiscellaneousInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeTaxInformation Get_EmployeeTaxInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeTaxCoreInformation Get_EmployeeTaxCoreInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeTaxMoreInformation Get_EmployeeTaxMoreInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeSocialInsuranceInformation Get_EmployeeSocialInsuranceInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeSocialInsuranceCoreInformation Get_EmployeeSocialInsuranceCoreInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeSocialInsuranceNotificationInformation Get_EmployeeSocialInsuranceNotificationInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeBankInformation Get_EmployeeBankInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeVacationInformation Get_EmployeeVacationInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeCompanyInformation Get_EmployeeCompanyInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeKorrFlagInformation Get_EmployeeKorrFlagInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeXKorrFlagInformation Get_EmployeeXKorrFlagInformationPtr(string omName)
    {
        return null;
    }

    /// <summary>
    /// Has the same return type as the non-virtual
    /// Get_EmployeeProfessionalAssociationInformationPtr further down; overriding this one leaves
    /// that one still returning null.
    /// </summary>
    public virtual EmployeeProfessionalAssociationInformation Get_ProfessionalAssociationInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeWorkingtimeInformation Get_WorkingtimeInformationPtr(string omName)
    {
        return null;
    }

    public virtual EmployeeWageTypeInformation Get_EmployeeWageTypeInformationPtr(string omName)
    {
        return null;
    }

    public virtual CompanyBaseInformation Get_CompanyBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual CompanyAddressInformation Get_CompanyAddressInformationPtr(string omName)
    {
        return null;
    }

    public virtual CompanyMiscellaneousInformation Get_CompanyMiscellaneousInformationPtr(string omName)
    {
        return null;
    }

    public virtual GUVBaseInformation Get_GUVBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual BuLaBaseInformation Get_BuLaBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual BAVBaseInformation Get_BAVBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual AbsentTimesBaseInformation Get_AbsentTimesBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual IncomeTaxCertificationBaseInformation Get_IncomeTaxCertificationBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual SocialInsuranceNotificationBaseInformation Get_SocialInsuranceNotificationBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual BranchOfficeBaseInformation Get_BranchOfficeBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual BranchOfficeHealthInsuranceInformation Get_BranchOfficeHealthInsuranceInformationPtr(string omName)
    {
        return null;
    }

    public virtual BranchOfficeHealthInsuranceRefundInformation Get_BranchOfficeHealthInsuranceRefundInformationPtr(string omName)
    {
        return null;
    }

    public virtual HealthInsuranceBaseInformation Get_HealthInsuranceBaseInformationPtr(string omName)
    {
        return null;
    }

    public virtual HealthInsuranceAddressInformation Get_HealthInsuranceAddressInformationPtr(string omName)
    {
        return null;
    }

    public virtual HealthInsuranceMiscellaneousInformation Get_HealthInsuranceMiscellaneousInformationPtr(string omName)
    {
        return null;
    }

    public virtual HealthInsuranceContributionRateInformation Get_HealthInsuranceContributionRateInformationPtr(string omName)
    {
        return null;
    }

    public virtual HealthInsuranceRefundRateInformation Get_HealthInsuranceRefundRateInformationPtr(string omName)
    {
        return null;
    }

    /// <summary>
    /// Unlike its neighbours, it builds a new object on each call; the cast types the null argument
    /// as ILgDataObject, so overload resolution picks the constructor taking that type.
    /// </summary>
    public virtual SocialInsuranceNoType Get_SocialInsuranceNoType(string omName)
    {
        return new SocialInsuranceNoType((ILgDataObject)null);
    }

    /// <summary>
    /// Returns a named member, Male, not an out-of-range value, so callers cannot tell this default
    /// from a stored value.
    /// </summary>
    public virtual GenderEnum Get_GenderEnum(string omName)
    {
        return GenderEnum.Male;
    }

    public virtual DenominationEnum Get_DenominationEnum(string omName)
    {
        return DenominationEnum.None;
    }

    /// <summary>
    /// Casting -1 gives the enum value whose underlying number is -1, whether or not the enum names
    /// one. Seventeen of the enum getters here use this cast; the rest return a named member or
    /// zero.
    /// </summary>
    public virtual TaxCategoryEnum Get_TaxCategoryEnum(string omName)
    {
        return (TaxCategoryEnum)(-1);
    }

    /// <summary>
    /// Fixed is a named member, unlike the -1 values returned by the nearby tax and insurance key
    /// getters.
    /// </summary>
    public virtual TaxTableEnum Get_TaxTableEnum(string omName)
    {
        return TaxTableEnum.Fixed;
    }
    public virtual PaymentTypeEnum Get_PaymentTypeEnum(string omName)
    {
        return (PaymentTypeEnum)(-1);
    }

    public virtual AVKeyEnum Get_AVKeyEnum(string omName)
    {
        return (AVKeyEnum)(-1);
    }

    public virtual KVKeyEnum Get_KVKeyEnum(string omName)
    {
        return (KVKeyEnum)(-1);
    }

    public virtual PVKeyEnum Get_PVKeyEnum(string omName)
    {
        return (PVKeyEnum)(-1);
    }

    public virtual RVKeyEnum Get_RVKeyEnum(string omName)
    {
        return (RVKeyEnum)(-1);
    }

    public virtual GleitzoneArtEnum Get_GleitzoneArtEnum(string omName)
    {
        return (GleitzoneArtEnum)(-1);
    }

    public virtual SocialInsuranceCategoryEnum Get_SocialInsuranceCategoryEnum(string omName)
    {
        return (SocialInsuranceCategoryEnum)(-1);
    }

    public virtual HealthInsuranceTypeEnum Get_HealthInsuranceTypeEnum(string omName)
    {
        return (HealthInsuranceTypeEnum)(-1);
    }

    /// <summary>
    /// Gives the same -1 value as the non-virtual Get_SpecialStatusEnum; overriding this method
    /// does not change what that one returns.
    /// </summary>
    public virtual SpecialStatusEnum Get_SpecialStatus(string omName)
    {
        return (SpecialStatusEnum)(-1);
    }

    public virtual ChamberEnum Get_Chamber(string omName)
    {
        return (ChamberEnum)(-1);
    }

    public virtual VortraegeEnum Get_VortraegeFirmaErfassen(string omName)
    {
        return (VortraegeEnum)(-1);
    }

    public virtual PayType Get_PayTypePtr(string omName)
    {
        return null;
    }

    public virtual PayTypeCategoryEnum Get_PayTypeCategoryEnum(string omName)
    {
        return (PayTypeCategoryEnum)(-1);
    }

    public virtual PayTypeInsuranceEnum Get_PayTypeInsuranceEnum(string omName)
    {
        return (PayTypeInsuranceEnum)(-1);
    }

    public virtual PayTypeTaxEnum Get_PayTypeTaxEnum(string omName)
    {
        return (PayTypeTaxEnum)(-1);
    }

    public virtual PayTypeSFNAdditionEnum Get_PayTypeSFNAddition(string omName)
    {
        return (PayTypeSFNAdditionEnum)(-1);
    }

    /// <summary>
    /// Cent is a named member, so the result never falls outside the enum's declared values.
    /// </summary>
    public virtual CurrencyEnum Get_CurrencyEnum(string omName)
    {
        return CurrencyEnum.Cent;
    }

    /// <summary>
    /// Each of the three getters for the eBAV enum types returns one fixed named member, so an
    /// unset record reads the same as one holding these values.
    /// </summary>
    public virtual eBAVVertragsForm_t Get_VertragsformEnum(string omName)
    {
        return eBAVVertragsForm_t.BAV_Vertragsform_Unidirektional;
    }
    public virtual eBAVBeitragszahlung_t Get_BeitragszahlungEnum(string omName)
    {
        return eBAVBeitragszahlung_t.eBAVBeitragzahlung_Monatlich;
    }
    public virtual eBAVSteuer_t Get_SteuerartEnum(string omName)
    {
        return eBAVSteuer_t.BAV_Markierung_Regelbesteuerung;
    }

    /// <summary>
    /// Takes an unsigned 16-bit index rather than a name; every index, including 0 and 65535,
    /// yields zero.
    /// </summary>
    public virtual int Get_ZuschlLohnKey(ushort uiIndex)
    {
        return 0;
    }

    /// <summary>
    /// From here through Get_EmployeeCostDistributionInformationPtr the methods are not virtual, so
    /// a derived class can only hide them with new, and a call made through an ILgDataObject
    /// reference still gets these defaults.
    /// </summary>
    public Employee Get_EmployeePtr(string omName)
    {
        return null;
    }

    public HealthInsurance Get_HealthInsurancePtr(String omName)
    {
        return null;
    }

    /// <summary>
    /// This getter and the TaxCoveredBy, SupplyingPay and Pension getters below return a named
    /// member rather than a cast number.
    /// </summary>
    public FiscalTreatmentEnum Get_FiscalTreatmentEnum(String omName)
    {
        return FiscalTreatmentEnum.NotTreated;
    }

    /// <summary>
    /// Casting 0 yields the same value as default(ChurchTaxCappingEnum), whether or not a member is
    /// named for it.
    /// </summary>
    public ChurchTaxCappingEnum Get_ChurchTaxCappingEnum(String omName)
    {
        return (ChurchTaxCappingEnum)0;
    }

    public TaxCoveredByEnum Get_TaxCoveredByEnum(String omName)
    {
        return TaxCoveredByEnum.WithHoldingTax;
    }

    /// <summary>
    /// Duplicates the -1 result of the virtual Get_SpecialStatus, but cannot be overridden.
    /// </summary>
    public SpecialStatusEnum Get_SpecialStatusEnum(String omName)
    {
        return (SpecialStatusEnum)(-1);
    }

    public SupplyingPayEnum Get_SupplyingPayEnum(String omName)
    {
        return SupplyingPayEnum.CompanyBased;
    }

    public PensionEnum Get_PensionEnum(String omName)
    {
        return PensionEnum.Table;
    }

    public EmployeeAssessmentInformation Get_EmployeeAssessmentInformationPtr(string omName)
    {
        return null;
    }

    public EmployeeSocialInsuranceMoreInformation Get_EmployeeSocialInsuranceMoreInformationPtr(string omName)
    {
        return null;
    }

    public EmployeeLinkedEmployeeInformation Get_EmployeeLinkedEmployeeInformationPtr(string omName)
    {
        return null;
    }

    /// <summary>
    /// Same return type and null result as the virtual Get_ProfessionalAssociationInformationPtr
    /// above; the two are not linked.
    /// </summary>
    public EmployeeProfessionalAssociationInformation Get_EmployeeProfessionalAssociationInformationPtr(string omName)
    {
        return null;
    }

    public EmployeeEmploymentPeriods Get_EmployeeEmploymentPeriodsPtr(string omName)
    {
        return null;
    }

    public EmployeeCostDistributionInformation Get_EmployeeCostDistributionInformationPtr(string omName)
    {
        return null;
    }

    /// <summary>
    /// The methods are virtual again from here to Get_CountryInformationPtr, so derived classes can
    /// override these null results.
    /// </summary>
    public virtual BnPoolInformation Get_BnPoolInformationPtr(string omName)
    {
        return null;
    }

    public virtual CompanyStammHistoryInformation Get_CompanyStammHistoryInformationPtr(string omName)
    {
        return null;
    }
    public virtual EmployeeVortraegeVorjahrInformation Get_EmployeeVortraegeVorjahrInformationPtr(string omName)
    {
        return null;
    }
    public virtual HealthInsuranceBankInformation Get_HealthInsuranceBankInformationPtr(string omName)
    {
        return null;
    }
    public virtual MeldeInformation Get_MeldeInformationPtr(string omName)
    {
        return null;
    }

    public virtual CountryInformation Get_CountryInformationPtr(string omName)
    {
        return null;
    }

    /// <summary>
    /// Accepts a name and a value and keeps neither; bhp, bhq, bhr and bhs have empty bodies, so
    /// nothing a caller passes is stored or changed.
    /// </summary>
    public void bhp(String @d, bool @p)
    {
    }

    public void bhq(String @d, HealthInsurance @p)
    {
    }

    public void bhr(String @d, Employee @p)
    {
    }

    public void bhs(string @d, string @p)
    {
    }

    /// <summary>
    /// Takes ownership of the ExactFloat: a non-null value is disposed here, so the caller must not
    /// use it after the call. Null is skipped, so passing no value is allowed.
    /// </summary>
    public void bht(string @d, ExactFloat @p)
    {
        if (@p != null)
        {
            // Disposing the argument is the method's only effect; the name is ignored, as in the
            // four methods before it.
            @p.Dispose();
        }
    }
}
