/*
 * Each test builds the database from Rows and creates one named provider through TestDb.Factory.
 * It reads that employee's items either with GetRelated and then Current and Next until
 * HasMoreData is false, or with a provider-specific lookup or enumeration. Employee ids are passed
 * as LgEmployeeUniqueIDImpl objects holding MPers numbers 11 or 12, or the unmatched 9. The rows
 * mix employees 1 and 2 so that each test also checks that the other employee's rows are left out,
 * and that the items come in the expected order.
 */
using System;
using LG_ERP;
using LgProObjectModel;
using Xunit;

public class EmployeeDataTests
{
    // Employees 1 and 2, whose MPers rows 11 and 12 their items give as parent ids; employee 9
    // has no rows anywhere.
    private const string Rows =
        "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten) VALUES (11, 1, '2026-01-01', '2026-01-01'), (12, 2, '2026-01-01', '2026-01-01');" +
        "INSERT INTO LX_MIT_EINAUSTR VALUES (1, '2020-01-01', '2021-06-30', 3), (1, '2023-04-01', NULL, NULL), (2, '2022-01-01', NULL, NULL);" +
        "INSERT INTO LX_GRUPPE VALUES (1, 1, 'Vertrieb', 'VT'), (2, 2, 'Lager', 'LG');" +
        "INSERT INTO LX_KOSTENSTELLE VALUES (10, 'Verwaltung', 'VW'), (11, 'Produktion', 'PR');" +
        "INSERT INTO LX_MIT_KOSTENSTELLE VALUES (1, 10), (2, 11);" +
        "INSERT INTO LX_KOSTENTRAEGER VALUES (20, 'Projekt A', 'PA'), (21, 'Projekt B', 'PB');" +
        "INSERT INTO LX_MIT_KOSTENTRAEGER VALUES (1, 21), (2, 20);" +
        "INSERT INTO LG_ABRECH (lID_Abrech, lID_Mitarbeiter, dateAbrech, lLohnKey, ulBasis, szName, LGdmpfBetrag, EZdmpfBetrag) VALUES " +
        "(1, 1, '2026-01-01', 100, 0, 'Gehalt', 1000, 0), (2, 1, '2026-02-01', 100, 0, 'Gehalt', 1100, 0), " +
        "(3, 1, '2026-02-01', 200, 1, 'Praemie', 0, 50), (4, 2, '2026-01-01', 100, 0, 'Gehalt', 900, 0);" +
        "INSERT INTO LX_MIT_FEHLZEIT VALUES (5, 1, 2, '2026-02-10', '2026-02-12', 'Krankheit'), (4, 1, 1, '2026-01-05', '2026-01-09', 'Urlaub'), (6, 2, 1, '2026-01-01', '2026-01-02', 'Urlaub');" +
        "INSERT INTO LG_LSTBESCH VALUES (1, 1, '2025-12-01', '2025-01-01', '2025-12-31', '2026-01-15', 2, 'MSTR12345X'), (2, 2, '2025-12-01', '2025-01-01', '2025-12-31', '2026-01-15', 0, 'BSPL54321Y');" +
        "INSERT INTO LG_SVMELDUNG (lMeldeNr, lMitarbeiter, dateAbrech, szGrund1, bStorno, szBrutto1) VALUES " +
        "(1, 1, '2026-01-01', '10', 0, '1200'), (2, 1, '2026-02-01', '10', 1, '1200'), (3, 1, '2026-03-01', '30', 0, '3600'), (4, 2, '2026-01-01', '10', 0, '900');" +
        "INSERT INTO Melde (lMeldeNr, lMitarbeiter, dateAbrech, szName, bStorno, szGB_Namezusaetze) VALUES " +
        "(7, 1, '2026-01-01', 'Muster', 0, 'von'), (8, 1, '2026-03-01', 'Muster', 1, NULL), (9, 2, '2026-01-01', 'Beispiel', 0, NULL);" +
        "INSERT INTO Meldedaten (lNr, lMitarbeiter, dateAbrech, szGrund, szBrutto) VALUES (7, 1, '2026-01-01', '10', '1200');";

    private static ILgAbstractDP Provider(string name)
    {
        return TestDb.Factory(Rows).CreateProvider(name);
    }

    /// <summary>
    /// The id is set on a fresh object, and the tests pass MPers numbers here, not employee
    /// numbers.
    /// </summary>
    private static ILgDPUniqueID Employee(int id)
    {
        LgEmployeeUniqueIDImpl uid = new LgEmployeeUniqueIDImpl();
        uid.SetID(id);
        return uid;
    }

    [Fact]
    public void EntryExitGivesTheEmployeesPeriods()
    {
        ILgAbstractDP provider = Provider("EmployeeEntryExit");
        EmployeeEntryExit first = (EmployeeEntryExit)provider.GetRelated(Employee(11));
        // Only the first period has an exit date and reason 3.
        Assert.Equal((new DateTime(2020, 1, 1), new DateTime(2021, 6, 30), 3), (first.GetEntryDate(), first.GetExitDate(), first.GetAustrittsgrund()));
        Assert.True(provider.Next());
        EmployeeEntryExit second = (EmployeeEntryExit)provider.Current();
        // A NULL exit date comes back as default(DateTime).
        Assert.Equal((new DateTime(2023, 4, 1), default(DateTime)), (second.GetEntryDate(), second.GetExitDate()));
        provider.Next();
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void AnEmployeeWithoutRowsGivesNull()
    {
        ILgAbstractDP provider = Provider("EmployeeEntryExit");
        // Employee 9 has no rows, so GetRelated returns null and leaves nothing to iterate.
        Assert.Null(provider.GetRelated(Employee(9)));
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void DepartmentGivesTheEmployeesGroup()
    {
        LgEmployeeDepartmentProviderImpl provider = (LgEmployeeDepartmentProviderImpl)Provider("EmployeeDepartment");
        // MPers 12 belongs to employee 2, whose group row is 'Lager'.
        EmployeeDepartment department = (EmployeeDepartment)provider.GetItemByID(12);
        Assert.Equal(("Lager", "LG"), (department.GetDepartmentName(), department.GetDepartmentNameShort()));
    }

    [Fact]
    public void CostCenterGivesTheEmployeesCostCenter()
    {
        LgEmployeeCostCenterProviderImpl provider = (LgEmployeeCostCenterProviderImpl)Provider("EmployeeCostCenter");
        // Employee 2 is linked to cost center 11, 'Produktion'.
        EmployeeCostCenter costCenter = (EmployeeCostCenter)provider.GetItemByID(12);
        Assert.Equal(("Produktion", "PR"), (costCenter.GetCostCenterName(), costCenter.GetCostCenterNameShort()));
    }

    [Fact]
    public void CostUnitJoinsOnlyTheLinkedCostUnit()
    {
        ILgAbstractDP provider = Provider("EmployeeCostUnit");
        // Employee 1 is linked to cost unit 21, so 'Projekt A' (20) must not appear, and after it
        // the list is empty.
        EmployeeCostUnit costUnit = (EmployeeCostUnit)provider.GetRelated(Employee(11));
        Assert.Equal(("Projekt B", "PB"), (costUnit.GetCostUnitName(), costUnit.GetCostUnitNameShort()));
        provider.Next();
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void PayItemsAreTheEmployeesUpToTheMonthByKeyLatestFirst()
    {
        LgPayItemProvider provider = (LgPayItemProvider)Provider("PayItem");
        // The cut-off of January 31 leaves only the January row of employee 1. Employee 2's row 4
        // is excluded.
        provider.GetRelated(Employee(11), new DateTime(2026, 1, 31));
        Assert.Equal((100, 1000.0), Read(provider));
        Assert.False(provider.HasMoreData());

        // By February 28, key 100 gives February's 1100 before January's 1000, and then comes key
        // 200. Its 50 comes from EZdmpfBetrag, because LGdmpfBetrag is 0.
        provider.GetRelated(Employee(11), new DateTime(2026, 2, 28));
        Assert.Equal((100, 1100.0), Read(provider));
        Assert.Equal((100, 1000.0), Read(provider));
        Assert.Equal((200, 50.0), Read(provider));
        Assert.False(provider.HasMoreData());
    }

    /// <summary>
    /// Reads the key and amount of the current item and then advances, so repeated calls walk the
    /// list. GetAmount fills in the null reference it is given.
    /// </summary>
    private static (int, double) Read(LgPayItemProvider provider)
    {
        PayItem item = (PayItem)provider.Current();
        ExactFloat amount = null;
        item.GetAmount(ref amount);
        int key = item.GetPayType().GetKey();
        provider.Next();
        return (key, amount.ToDouble());
    }

    [Fact]
    public void WageTypeGetItemByIDReadsThatRow()
    {
        LgEmployeeWageTypeProvider provider = (LgEmployeeWageTypeProvider)Provider("EmployeeWageType");
        // The id is lID_Abrech, so 3 is employee 1's premium row of February.
        EmployeeWageType wageType = (EmployeeWageType)provider.GetItemByID(3u);
        EmployeeWageTypeInformation info = wageType.GetEmployeeWageTypeInformation();
        Assert.Equal((3, 1, 200, "Praemie", new DateTime(2026, 2, 1)),
            (wageType.GetUniqueID().GetID(), info.GetEmployeeNr(), info.GetLohnKey(), info.GetName(), info.GetDateAbrech()));
        // An id with no row gives null.
        Assert.Null(provider.GetItemByID(99u));
    }

    [Fact]
    public void AbsentTimesAreTheEmployeesInDateOrder()
    {
        ILgAbstractDP provider = Provider("AbsentTimes");
        // Rows 5 (February) and 4 (January) were inserted in that order, yet 4 is expected first,
        // so sorting is by date.
        AbsentTimes first = (AbsentTimes)provider.GetRelated(Employee(11));
        AbsentTimesBaseInformation info = first.GetAbsentTimeInformation();
        Assert.Equal((4, 1, "Urlaub", new DateTime(2026, 1, 5), new DateTime(2026, 1, 9)),
            (first.GetUniqueID().GetID(), info.GetAbsentTimeType(), info.GetAbsentTimeName(), info.GetFromDate(), info.GetToDate()));
        provider.Next();
        Assert.Equal(5, provider.Current().GetUniqueID().GetID());
        provider.Next();
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void IncomeTaxCertificationGivesTheEmployeesCertificates()
    {
        ILgAbstractDP provider = Provider("IncomeTaxCertification");
        // Employee 2's certificate has flags 0; employee 1's row with flags 2 must not appear.
        IncomeTaxCertification certificate = (IncomeTaxCertification)provider.GetRelated(Employee(12));
        IncomeTaxCertificationBaseInformation info = certificate.GetBaseInformation();
        Assert.Equal((2, 2, new DateTime(2025, 12, 31), 0, "BSPL54321Y"),
            (certificate.GetUniqueID().GetID(), info.GetMitarbeiterNr(), info.GetBisDate(), info.GetDwFlags(), info.GetETin()));
        provider.Next();
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void NotificationHistoryEndsAtTheBillingMonth()
    {
        LgSocialInsuranceNotificationProvider provider = (LgSocialInsuranceNotificationProvider)Provider("SocialInsuranceNotification");
        // The first argument is employee number 1. The March notification and employee 2's row
        // fall outside, which leaves rows 1 and 2.
        provider.EnumerateSocialInsuranceNotificationHistory(1, new DateTime(2026, 2, 28));
        SocialInsuranceNotification first = (SocialInsuranceNotification)provider.Current();
        Assert.Equal((1, "10", 0), (first.GetUniqueID().GetID(), first.GetBaseInformation().GetGrund1(), first.GetBaseInformation().GetStorno()));
        provider.Next();
        SocialInsuranceNotification cancelled = (SocialInsuranceNotification)provider.Current();
        Assert.Equal((2, 1), (cancelled.GetUniqueID().GetID(), cancelled.GetBaseInformation().GetStorno()));
        provider.Next();
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void MeldeHistoryReadsTheNotificationAndItsData()
    {
        LgMeldeProvider provider = (LgMeldeProvider)Provider("Melde");
        // Notification 7 has a Meldedaten row with reason '10'. Notification 8 has none, so its
        // reason is expected as an empty string.
        provider.EnumerateMeldeHistory(1, new DateTime(2026, 12, 31));
        Melde first = (Melde)provider.Current();
        MeldeInformation info = first.GetInformation();
        Assert.Equal((7, "7", "Muster", "von", "10", false),
            (first.GetUniqueID().GetID(), info.GetMeldeNr(), info.GetName(), info.GetGB_Namenzusaetze(), info.GetGrund(), info.GetStorno()));
        Assert.True(provider.Next());
        info = ((Melde)provider.Current()).GetInformation();
        Assert.Equal(("8", "", true), (info.GetMeldeNr(), info.GetGrund(), info.GetStorno()));
        // Next returns true on stepping past the last item and false only on the call after that.
        Assert.True(provider.Next());
        Assert.False(provider.HasMoreData());
        Assert.False(provider.Next());
    }
}
