/*
 * Contracts for the payroll data providers. A factory creates a provider by name, optionally with
 * a year, and each provider walks its rows with HasMoreData, Current and Next, handing out items
 * that carry a unique ID. That ID is a number plus the provider's name. Items are tied across
 * providers by passing one item's unique ID to another provider's GetRelated. The company and SQL
 * members of ILgAbstractDP have default bodies, so a provider that does not implement them throws
 * NotSupportedException when they are called through the interface.
 */
using System;
using System.Collections.Generic;

public interface ILgDPUniqueID
{
    int GetID();
    string GetProviderName();
}

public interface ILgAbstractDPItem
{
    ILgDPUniqueID GetUniqueID();
}

/// <summary>
/// Every provider steps through its rows with HasMoreData, Current and Next after one of its
/// opening members. Only the RawTables provider works on a company and runs SQL of its own.
/// </summary>
public interface ILgAbstractDP : IDisposable
{
    bool IsOpen();
    ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID);
    ILgAbstractDPItem Current();
    bool Next();
    bool HasMoreData();

    /// <summary>
    /// Default interface bodies are reached only through an ILgAbstractDP reference, and a class
    /// replaces one by implementing that member itself. This dispose simply forwards to
    /// IDisposable.Dispose.
    /// </summary>
    void dispose() { Dispose(); }
    void SetCompany(int lCompany) { throw new NotSupportedException(); }
    int GetActualCompany() { throw new NotSupportedException(); }
    bool ExecuteSQL(int lFirma, string szCommand) { throw new NotSupportedException(); }
    bool ExecuteSQL(string szCommand) { throw new NotSupportedException(); }
    /// <summary>
    /// Returns a raw pointer, so callers need an unsafe context and must know what the implementing
    /// provider hands back and who frees it.
    /// </summary>
    unsafe void* ExecuteSQLSelect(string szCommand) { throw new NotSupportedException(); }
}

public interface ILgDPFactory
{
    bool IsInitialized();
    string GetConnectionInfoForDisplay();
    /// <summary>
    /// The factory returns the base interface, so a caller casts the result to the specific
    /// provider interface before it can use members such as GetItemByID.
    /// </summary>
    ILgAbstractDP CreateProvider(string providerName);
    ILgAbstractDP CreateProvider(string providerName, short iJahr);
}

public interface LgCompanyProvider : ILgAbstractDP { }

public interface LgCompanyStammHistoryProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(int lId);
}

public interface LgCountryProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID);
}

public interface LgBranchOfficeProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(int lID);
}

public interface LgBranchOfficeHealthInsuranceProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(int lID);
    ILgAbstractDPItem GetRelated(int lBStaettNr, int lKasseNr);
}

public interface LgBranchOfficeHealthInsuranceRefundProvider : ILgAbstractDP
{
    ILgAbstractDPItem EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(int lBeitrKtoNr);
    ILgAbstractDPItem EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(int lBeitrKtoNr, int lKasseNr);
}

public interface LgHealthInsuranceProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(int lID);
    /// <summary>
    /// These Enumerate members return nothing; they are the opening members whose rows are then
    /// read with HasMoreData, Current and Next.
    /// </summary>
    void EnumerateHealthInsuranceHistory();
    ILgAbstractDPItem GetRelatedKV(Employee pEmpl);
    ILgAbstractDPItem GetRelatedRV(Employee pEmpl);
    ILgAbstractDPItem GetRelatedAV(Employee pEmpl);
    ILgAbstractDPItem GetRelatedPV(Employee pEmpl);
}

public interface LgHealthInsuranceContributionRateProvider : ILgAbstractDP
{
    void EnumerateHealthInsuranceContributionRates(int lKasseNr);
}

public interface LgHealthInsuranceRefundRateProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(int lID);
}

public interface LgBuLaProvider : ILgAbstractDP
{
    void EnumerateBuLaHistory(int lBundesland, DateTime dateAbrech);
}

public interface LgBnPoolProvider : ILgAbstractDP
{
    void EnumerateBnPool(DateTime date, BnPoolTypeEnum type);
    void EnumerateBnPool(DateTime date, BnPoolTypeEnum type, int lID);
}

public interface LgGUVProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetByMPersNr(int lMPersNr);
}

public interface LgBAVProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetByMPersNr(int lMPersNr);
}

public interface LgEmployeeProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetByDate(int mitarbeiterID, DateTime dateAbrech, DateTime dateWritten);
    ILgAbstractDPItem GetPreviousByDate(int mitarbeiterID, DateTime dateAbrech, DateTime dateWritten);
    /// <summary>
    /// The date goes in boxed as ValueType, so any value type compiles here and the implementation
    /// has to unbox it to the type it expects.
    /// </summary>
    Dictionary<int, MA> GetEmployeesList(ValueType dateAbrech);
    int GetNumEntries(ValueType dateAbrech);
    Dictionary<int, MA> GetEntriesList(ValueType dateAbrech);
    int GetNumExits(ValueType dateAbrech);
    Dictionary<int, MA> GetExitsList(ValueType dateAbrech);
}

public interface LgAllEmployeesProvider : ILgAbstractDP
{
    void EnumerateEmployeeHistory(DateTime dateFrom, DateTime dateTo, DateTime dateView);
}

public interface LgEmployeeEntryExitProvider : ILgAbstractDP { }

public interface LgEmployeeDepartmentProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID);
}

public interface LgEmployeeCostCenterProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID);
}

public interface LgEmployeeCostUnitProvider : ILgAbstractDP { }

public interface LgEmployeeWageTypeProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetItemByID(uint lID);
}

public interface LgPayItemProvider : ILgAbstractDP
{
    ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID, DateTime maxDate);
}

public interface LgAbsentTimesProvider : ILgAbstractDP { }

public interface LgIncomeTaxCertificationProvider : ILgAbstractDP { }

public interface LgMeldeProvider : ILgAbstractDP
{
    void EnumerateMeldeHistory(int mitarbeiterID, DateTime abrechDate);
}
