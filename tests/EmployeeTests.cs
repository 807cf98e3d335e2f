/*
 * The tests load MPers rows through TestDb.Factory and query the "Employee" and "AllEmployees"
 * providers. They cover choosing a version by billing month and written date, the getters of one
 * full row, the monthly lists of entries and exits, and enumerating history. Row builds each
 * insert, and Nr reduces a returned item to its MPers number. Rows holds the base case: employee 7
 * with an October row, its correction written in November, and a November row, and employee 8 with
 * November only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class EmployeeTests
{
    /// <summary>
    /// Both dates are month ends and match the dates stored in Rows.
    /// </summary>
    private static readonly DateTime Oct = new DateTime(2026, 10, 31), Nov = new DateTime(2026, 11, 30);

    /// <summary>
    /// more and values are pasted in unchanged after the fixed columns, so both must start with a
    /// comma.
    /// </summary>
    private static string Row(int nr, int ma, string abrech, string written, string more = "", string values = "") =>
        $"INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten{more}) VALUES ({nr}, {ma}, '{abrech}', '{written}'{values});";

    // Employee 7: October, its correction written in November, November. Employee 8: November only.
    private static readonly string Rows =
        Row(1, 7, "2026-10-31", "2026-10-31", ", szLastName", ", 'Alt'") +
        Row(2, 7, "2026-10-31", "2026-11-30", ", szLastName", ", 'Korrigiert'") +
        Row(3, 7, "2026-11-30", "2026-11-30", ", szLastName", ", 'November'") +
        Row(4, 8, "2026-11-30", "2026-11-30", ", szLastName", ", 'Zweiter'");

    private static LgEmployeeProvider Provider(string rows) =>
        (LgEmployeeProvider)TestDb.Factory(rows).CreateProvider("Employee");

    /// <summary>
    /// A null item gives null rather than throwing.
    /// </summary>
    private static int? Nr(ILgAbstractDPItem item) => ((Employee)item)?.GetBaseInformation().GetMPersNr();

    [Fact]
    public void GetByDateChoosesTheVersionByBillingMonthAndWrittenDate()
    {
        LgEmployeeProvider p = Provider(Rows);
        // With billing month October seen from October, the correction written in November does
        // not exist yet, so row 1 is chosen.
        Assert.Equal(1, Nr(p.GetByDate(7, Oct, Oct)));
        Assert.Equal(2, Nr(p.GetByDate(7, Oct, Nov)));
        // First-of-month dates still select row 2, although row 2 was written on November 30,
        // after November 1. Both dates therefore count by month.
        Assert.Equal(2, Nr(p.GetByDate(7, new DateTime(2026, 10, 1), new DateTime(2026, 11, 1))));
        Assert.Equal(3, Nr(p.GetByDate(7, Nov, Nov)));
        Assert.Equal("Zweiter", ((Employee)p.GetByDate(8, Nov, Nov)).GetBaseInformation().GetLastName());
        // A view date before the billing month finds nothing, as does a month with no row
        // (employee 8 in October) or an unknown employee.
        Assert.Null(p.GetByDate(7, Nov, Oct));
        Assert.Null(p.GetByDate(8, Oct, Nov));
        Assert.Null(p.GetByDate(9, Nov, Nov));
        // GetPreviousByDate returns the version the correction replaced; with no correction there
        // is none.
        Assert.Equal(1, Nr(p.GetPreviousByDate(7, Oct, Nov)));
        Assert.Null(p.GetPreviousByDate(7, Oct, Oct));
    }

    [Fact]
    public void TheInformationGettersReturnTheStoredValues()
    {
        string row = Row(5, 7, "2026-11-30", "2026-11-30",
            ", szLastName, szSurName, datBirthDate, datEintritt, szStrasse, szOrt, lID_Bundesland, szIBAN, iStKlasse, lDenomination, " +
            "szAGS, sz_eTin, euctOutLSt, dOutSteuerTage, iPersonGroup, iContributionGroupKeyHealthInsurance, lKVNr, euctOutKVAN, " +
            "szSocialInsuranceNo, iKorrigiert20zur_01, iKorrigiert20zur_24, iXKorrFlag24",
            ", 'Muster', 'Erika', '1980-02-03', '2020-04-01', 'Hauptstr.', 'Berlin', 11, 'DE02120300000000202051', 3, 1, " +
            "'09162000', 'ABC123', 412.5, 20, 101, 1, 4711, 150.25, '12345678A123', 2, 8, 9");
        Employee e = (Employee)Provider(row).GetByDate(7, Nov, Nov);

        EmployeeBaseInformation b = e.GetBaseInformation();
        Assert.Equal(("Muster", "Erika", new DateTime(1980, 2, 3), new DateTime(2020, 4, 1), 7),
            (b.GetLastName(), b.GetSurName(), b.GetBirthDate(), b.GetDateEntry(), b.GetMitarbeiter()));
        Assert.Equal(("Hauptstr.", "Berlin", (short)11), (b.GetAddressInformation().GetStreet(),
            b.GetAddressInformation().GetCity(), b.GetAddressInformation().GetBundesland()));
        Assert.Equal("DE02120300000000202051", b.GetBankInformation().GetIBAN());

        EmployeeTaxCoreInformation tax = e.GetTaxInformation().GetTaxCoreInformation();
        EmployeeTaxMoreInformation more = e.GetTaxInformation().GetTaxMoreInformation();
        ExactFloat lst = new ExactFloat(), tage = new ExactFloat(), tage2 = new ExactFloat(), kvan = new ExactFloat();
        tax.GetOutLSt(ref lst);
        tax.GetOutSteuerTage(ref tage);
        e.GetMiscellaneousInformation().GetOutSteuertage(ref tage2);
        // The AGS '09162000' is read as the number 9162000 in the core information and kept as
        // text in the more information. Both tax-day getters give 20.
        Assert.Equal((3, (DenominationEnum)1, 9162000, "09162000", "ABC123", 412.5, 20.0, 20.0),
            (tax.GetStKlasse(), tax.GetDenomination(), tax.GetAGS(), more.GetAGS(), more.GeteTIN(),
             lst.ToDouble(), tage.ToDouble(), tage2.ToDouble()));

        EmployeeSocialInsuranceCoreInformation si = e.GetSocialInsurance().GetSocialInsuranceCoreInformation();
        si.GetOutKVAN(ref kvan);
        Assert.Equal((101, (short)1, 4711, 150.25, "12345678A123"),
            (si.GetPersonGroup(), si.GetContributionGroupKeyHealthInsurance(), si.GetKVNr(), kvan.ToDouble(),
             si.GetSocialInsuranceNo().GetSocialInsuranceNoTechnical()));

        // The correction flags of month 1 and month 24 read the columns of those months.
        Assert.Equal((2, 8, 2, 8, 9), (e.GetKorrFlagInformation().GetHasCorrected(1), e.GetKorrFlagInformation().GetHasCorrected(24),
            e.GetMiscellaneousInformation().GetKorrigiert20zur(1), e.GetMiscellaneousInformation().GetKorrigiert20zur(24),
            e.GetXKorrFlagInformation().GetXKorrFlag(24)));

        // The setter takes the value and disposes it.
        e.GetEmployeeWorkingtimeInformation().SetRegularDailyWorkingTime(new ExactFloat(8));
    }

    [Fact]
    public void TheListsHoldTheEmployeesOfTheBillingMonthAndItsEntriesAndExits()
    {
        // Employee 7 enters on November 1 and employee 8 leaves on November 15. Employee 9 stays,
        // and employee 10 has only October, entering on October 1.
        string rows =
            Row(1, 7, "2026-11-30", "2026-11-30", ", szLastName, szPersNr, datEintritt", ", 'Neu', 'P7', '2026-11-01'") +
            Row(2, 8, "2026-11-30", "2026-11-30", ", szLastName, datEintritt, datAustritt", ", 'Weg', '2019-01-01', '2026-11-15'") +
            Row(3, 9, "2026-11-30", "2026-11-30", ", szLastName, datEintritt", ", 'Bleibt', '2019-01-01'") +
            Row(4, 10, "2026-10-31", "2026-10-31", ", szLastName, datEintritt", ", 'Oktober', '2026-10-01'");
        LgEmployeeProvider p = Provider(rows);

        Dictionary<int, MA> all = p.GetEmployeesList(Nov);
        // Employee 10 has no November row and is left out.
        Assert.Equal(new[] { 7, 8, 9 }, all.Keys.OrderBy(k => k));
        Assert.Equal(("Neu", "P7", Nov), (all[7].Name, all[7].PersNr, all[7].DateWritten));
        Assert.Equal(new[] { 7 }, p.GetEntriesList(Nov).Keys);
        Assert.Equal(new[] { 8 }, p.GetExitsList(Nov).Keys);
        Assert.Equal(new DateTime(2026, 11, 15), p.GetExitsList(Nov)[8].DateAustritt);
        // October has one entry (employee 10) and no exit, and November has one exit.
        Assert.Equal((1, 0, 1), (p.GetNumEntries(Oct), p.GetNumExits(Oct), p.GetNumExits(Nov)));
        // No row is billed in September, so the list is empty.
        Assert.Empty(p.GetEmployeesList(new DateTime(2026, 9, 30)));
    }

    [Fact]
    public void EnumerateEmployeeHistoryGivesTheVersionsOfTheMonthsWrittenByTheViewDate()
    {
        // Row 5 is written on December 31, after the view date, so it must not appear.
        string rows = Rows + Row(5, 9, "2026-11-30", "2026-12-31");
        LgAllEmployeesProvider p = (LgAllEmployeesProvider)TestDb.Factory(rows).CreateProvider("AllEmployees");
        p.EnumerateEmployeeHistory(Oct, Nov, Nov);
        List<int?> seen = new List<int?>();
        for (; p.HasMoreData(); p.Next())
        {
            seen.Add(Nr(p.Current()));
        }
        // Both October versions of employee 7 appear, followed by November's rows 3 and 4.
        Assert.Equal(new int?[] { 1, 2, 3, 4 }, seen);

        p.EnumerateEmployeeHistory(Nov, Nov, Nov);
        // Restricted to November, row 3 comes first and Next reports that employee 8 follows.
        Assert.Equal((3, true), (Nr(p.Current()), p.Next()));
        Assert.Equal(8, ((Employee)p.Current()).GetBaseInformation().GetMitarbeiter());
    }
}
