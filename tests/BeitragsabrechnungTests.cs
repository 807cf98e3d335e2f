/*
 * Each test prepends the master rows in Stamm to its own MPers rows, renders one contribution
 * report for November 2026 through TestDb.Report, and reads the XML back with XPath. Mitarbeiter
 * builds the MPers rows, and Text flattens the matched nodes into one string joined by "|".
 * Because that string keeps document order, each expected value list also checks where the report
 * puts its elements. The tests vary the fund, billing and written dates, correction flags and
 * extra columns, and use fixed figures that make each expected total easy to trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Xunit;

/// <summary>
/// The contribution reports through LgReportFactory on a company with branch office 1 and the funds
/// 101, 102 and 103 (103 merged into 101 after June 2026).
/// </summary>
public class BeitragsabrechnungTests
{
    /// <summary>
    /// Branch office 1 has contribution accounts only at funds 101 and 102, so fund 103 has no
    /// account of its own. Of the three funds, only 103's row fills the last two columns, with
    /// 'G101' and '2026-06-30'.
    /// </summary>
    internal const string Stamm =
        "INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', NULL, '12345678');" +
        "INSERT INTO LX_BSTAETTE VALUES (1, 'Werk Nord', NULL, NULL, '11111111', 0);" +
        "INSERT INTO LXG_KRANKENKASSE VALUES (101, 'AOK', 'AOK', '10100000', 0, 1, 'G101', NULL, NULL);" +
        "INSERT INTO LXG_KRANKENKASSE VALUES (102, 'TK', 'TK', '10200000', 0, 1, 'G102', NULL, NULL);" +
        "INSERT INTO LXG_KRANKENKASSE VALUES (103, 'BKK', 'BKK', '10300000', 0, 1, 'G103', 'G101', '2026-06-30');" +
        "INSERT INTO LXG_KKASSE_ADRESSE (lID_Besitzer) VALUES (101), (102), (103);" +
        "INSERT INTO LXG_KKASSE_BANKKONTO (lID_Besitzer) VALUES (101), (102), (103);" +
        "INSERT INTO LX_BSTAETTE_ADRESSE (lID_Besitzer, szOrt) VALUES (1, 'Kiel');" +
        "INSERT INTO BStaettenBeitrKto VALUES (1, 1, 101, 'K-101', 0, 0, 0, 0);" +
        "INSERT INTO BStaettenBeitrKto VALUES (2, 1, 102, 'K-102', 0, 0, 0, 0);";

    /// <summary>
    /// One MPers row: KV and RV keys 1 at the given fund, group 101, branch office 1; extraCols and
    /// extraValues add columns.
    /// </summary>
    internal static string Mitarbeiter(int nr, int id, string abrech, string written, int kasse, int kvAg, int rvAg, string extraCols = "", string extraValues = "")
    {
        // Each of kvAg and rvAg is written into both the employer and the employee column, so kvAg
        // 100 gives KV AG 100 and KV AN 100. The fund number fills all four fund columns (KV, RV,
        // AV, PV). Every row has gross 3000 and 30 days. extraCols and extraValues are pasted in
        // unchanged, so both must start with a comma.
        return
            "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szLastName, szSurName, szPersNr, lID_BStaette, iPersonGroup, " +
            "iContributionGroupInternalKeyHealthInsurance, iContributionGroupKeyHealthInsurance, iContributionGroupInternalKeyPensionInsurance, iContributionGroupKeyPensionInsurance, " +
            $"lKVNr, lRVNr, lAVNr, lPVNr, euctOutSVBrutto, euctOutSVBruttoInklSVFrei, euctOutKVBrutto, euctOutRVBrutto, euctOutKVAG, euctOutKVAN, euctOutRVAG, euctOutRVAN, dOutKVTage, dOutRVTage{extraCols}) " +
            $"VALUES ({nr}, {id}, '{abrech}', '{written}', 'Name{id}', 'Vorname', 'P{id}', 1, 101, 1, 1, 1, 1, {kasse}, {kasse}, {kasse}, {kasse}, 3000, 3000, 3000, 3000, {kvAg}, {kvAg}, {rvAg}, {rvAg}, 30, 30{extraValues});";
    }

    /// <summary>
    /// Both report dates are fixed to 2026-11-01, and listHI is passed on as given, including null.
    /// </summary>
    internal static XmlDocument Report(string rows, string name, List<int> listHI = null)
    {
        return TestDb.Report(name, Stamm + rows, new DateTime(2026, 11, 1), new DateTime(2026, 11, 1), listHI);
    }

    /// <summary>
    /// SelectNodes returns a union's matches in document order, not in the order of the XPath
    /// parts. A query that matches nothing gives an empty string.
    /// </summary>
    private static string Text(XmlDocument doc, string xpath)
    {
        return string.Join("|", doc.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
    }

    /// <summary>
    /// Both report names run on the same rows and must give the same structure and figures.
    /// </summary>
    [Theory]
    [InlineData("Beitragsabrechnung")]
    [InlineData("Beitragsabrechnung (Versorgungswerke)")]
    public void EachEmployeeGetsContributionLinesBelowBranchOfficeAndFundFollowedByTheFundTotals(string name)
    {
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200) + Mitarbeiter(2, 2, "2026-11-01", "2026-11-01", 102, 50, 60), name);

        XmlNode kasse = doc.SelectSingleNode("/Report/Betriebsstaette[@Nr='1']/Kasse[@Nr='101']");
        Assert.Equal("AOK|K-101|Name1, Vorname|P1", Text(doc, "//Kasse[@Nr='101']/Name|//Kasse[@Nr='101']/BeitragsKonto|//Kasse[@Nr='101']/Mitarbeiter/Name|//Kasse[@Nr='101']/Mitarbeiter/PersonalNr"));
        // The KV contribution line lists, in order: type, key 1, 30 days, gross 3000.00, AG 100.00
        // and AN 100.00.
        Assert.Equal("KV|1|30|3000.00|100.00|100.00", Text(doc, "//Kasse[@Nr='101']/Mitarbeiter/Beitrag[Art='KV']/*"));
        // Gesamt 600.00 = KV 100 + 100 + RV 200 + 200.
        Assert.Equal("100.00|100.00|200.00|200.00|600.00", Text(doc, "//Kasse[@Nr='101']/Summen/*[starts-with(name(), 'Kv1000') or starts-with(name(), 'Rv0100') or self::Gesamt]"));
        // For fund 102, Gesamt 220.00 = 50 + 50 + 60 + 60.
        Assert.Equal("50.00|60.00|220.00", Text(doc, "//Kasse[@Nr='102']/Summen/Kv1000Ag|//Kasse[@Nr='102']/Summen/Rv0100An|//Kasse[@Nr='102']/Summen/Gesamt"));
        // After the first three children of the fund element, only one Mitarbeiter element and
        // then Summen may follow, so the totals close the fund.
        Assert.Equal("Mitarbeiter|Summen", string.Join("|", kasse.ChildNodes.Cast<XmlNode>().Skip(3).Select(n => n.Name)));
    }

    [Fact]
    public void ACorrectedMonthGivesTheOldValuesBlockBeforeTheNewValuesBlockAndTotalsTheOldValuesAsPreviousMonth()
    {
        // Row 1 is October as first billed and row 2 is its correction, written in November. Row
        // 3, for November, carries iKorrigiert20zur_10 = 4.
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-10-01", "2026-10-01", 101, 80, 0) + Mitarbeiter(2, 1, "2026-10-01", "2026-11-01", 101, 90, 0)
            + Mitarbeiter(3, 1, "2026-11-01", "2026-11-01", 101, 100, 0, ", iKorrigiert20zur_10", ", 4"), "Beitragsabrechnung");

        // The expected blocks are the current month with 100, the old October values with 80, and
        // the new October values with 90.
        Assert.Equal("0:100.00|1:80.00|2:90.00", KassenzugehoerigkeitTests.Blocks(doc, "101"));
        // Summen 190.00 = 100 from November + 90 from the corrected October. The replaced 80
        // appears only under SummenVormonat.
        Assert.Equal("190.00|80.00", Text(doc, "//Kasse[@Nr='101']/Summen/Kv1000Ag|//Kasse[@Nr='101']/SummenVormonat/Kv1000Ag"));
    }

    [Fact]
    public void AnEarlierMonthsCorrectionCancelsTheValuesReportedFirst()
    {
        // September is billed at 80 and corrected to 90 in a row written in October. The October
        // row (70) is flagged for month 9 with iKorrigiert20zur_09 = 4 and iXKorrFlag9 = 1, and
        // November bills 100.
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-09-01", "2026-09-01", 101, 80, 0) + Mitarbeiter(2, 1, "2026-09-01", "2026-10-01", 101, 90, 0)
            + Mitarbeiter(3, 1, "2026-10-01", "2026-10-01", 101, 70, 0, ", iKorrigiert20zur_09, iXKorrFlag9", ", 4, 1")
            + Mitarbeiter(4, 1, "2026-11-01", "2026-11-01", 101, 100, 0), "Beitragsabrechnung");

        // October's 70 appears in no block. The blocks are November's 100, September's old 80 and
        // its new 90.
        Assert.Equal("0:100.00|1:80.00|2:90.00", KassenzugehoerigkeitTests.Blocks(doc, "101"));
    }

    [Fact]
    public void TheFundGivesTheContributionAndLevyRatesInForceInTheReportMonth()
    {
        // The fund has two rate rows, and the one valid from 2026-01-01 is the one in force in
        // November 2026.
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200)
            + "INSERT INTO LXG_KSATZ_BEITRAG (lID_Besitzer, datGueltigAb, prozKVG, prozKVH, prozKVF) VALUES (101, '2025-01-01', 14.0, 13.5, 14.0), (101, '2026-01-01', 14.6, 14.0, 14.6);"
            + "INSERT INTO KassenUml (lID_Besitzer, datGueltigAb, prozU1Erstattung1, prozU1Satz1, prozU2Erstattung1, prozU2Satz1) VALUES (101, '2026-01-01', 80, 1.6, 100, 0.44);", "Beitragsabrechnung");

        // 14.60, 14.00 and 14.60 come from the 2026 row, and then come the U1 and U2 rates 1.6 and
        // 0.44. The refund percentages 80 and 100 are not among the expected values.
        Assert.Equal("14.60|14.00|14.60|1.60|0.44", Text(doc, "//Kasse[@Nr='101']/Beitragssatz/*|//Kasse[@Nr='101']/Erstattungssatz/*"));
    }

    [Fact]
    public void AFundMissingFromListHIIsLeftOut()
    {
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200) + Mitarbeiter(2, 2, "2026-11-01", "2026-11-01", 102, 50, 60), "Beitragsabrechnung", new List<int> { 102 });

        // With listHI holding only 102, the fund 101 of employee 1 is expected to disappear from
        // the report.
        Assert.Equal("102", Text(doc, "//Kasse/@Nr"));
    }

    [Fact]
    public void AFundClosedBeforeTheReportMonthIsReplacedByItsSuccessor()
    {
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 103, 100, 200), "Beitragsabrechnung");

        // The report month comes after fund 103's date 2026-06-30, so the employee is expected
        // under fund 101.
        Assert.Equal("101", Text(doc, "//Kasse/@Nr"));
    }

    [Fact]
    public void TheFundTotalsAddTheEmployeesAmounts()
    {
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200) + Mitarbeiter(2, 2, "2026-11-01", "2026-11-01", 101, 50, 60), "Beitragsabrechnung");

        // 150 = 100 + 50 for KV AG and AN, and 260 = 200 + 60 for RV AG and AN.
        Assert.Equal("150.00|150.00|260.00|260.00", Text(doc, "//Kasse[@Nr='101']/Summen/*[starts-with(name(), 'Kv1000') or starts-with(name(), 'Rv0100')]"));
    }

    [Fact]
    public void VoluntaryAndPrivateKeysGiveTheEmployerTheSubsidyAndTheEmployeeTheRest()
    {
        // These columns add a care insurance key, the PV employee amount, and the KV and PV
        // subsidies.
        const string cols = ", iContributionGroupInternalKeyCareInsurance, euctOutPVAN, euctOutKVZuschuss, euctOutPVZuschuss";
        // Employee 1 gets care key 8, PV 60 and subsidies 80 and 20; employee 2 gets key 43, PV 50
        // and subsidies 30 and 10. The closing UPDATE copies each care key into the health
        // insurance key.
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 200, 0, cols, ", 8, 60, 80, 20")
            + Mitarbeiter(2, 2, "2026-11-01", "2026-11-01", 101, 100, 0, cols, ", 43, 50, 30, 10")
            + "UPDATE MPers SET iContributionGroupInternalKeyHealthInsurance = iContributionGroupInternalKeyCareInsurance;", "Beitragsabrechnung");

        // Employee 1: KvAg 80 (the subsidy), KvAn 120 = 200 − 80, PvAg 20, PvAn 40 = 60 − 20.
        // Employee 2: 30, 70 = 100 − 30, 10, 40 = 50 − 10. The totals are 110, 190, 30 and 80.
        Assert.Equal("80.00|120.00|20.00|40.00|30.00|70.00|10.00|40.00|110.00|190.00|30.00|80.00", Text(doc, "//Kasse[@Nr='101']//*[self::KvAg or self::KvAn or self::PvAg or self::PvAn]"));
    }
    [Fact]
    public void APartialRetirementOneOffPaymentIsTotalledUnderTheBranchOfficeOfItsMonth()
    {
        // The UPDATE runs before the November row is inserted, so only the October row moves to
        // branch office 2. The November row dates its partial-retirement one-off payment (fictive
        // 500, RV AG 45) to October.
        XmlDocument doc = Report("INSERT INTO LX_BSTAETTE VALUES (2, 'Werk Sued', NULL, NULL, '22222222', 0);" +
            "INSERT INTO BStaettenBeitrKto VALUES (3, 2, 101, 'K-201', 0, 0, 0, 0);" +
            Mitarbeiter(1, 1, "2026-10-01", "2026-10-01", 101, 80, 0) + "UPDATE MPers SET lID_BStaette = 2;" +
            Mitarbeiter(2, 1, "2026-11-01", "2026-11-01", 101, 100, 200, ", datAnrechnungsDate, euctOutAltersteilzeitFiktivEZ, euctOutRVAGAltersteilzeitEZ", ", '2026-10-01', 500, 45"), "Beitragsabrechnung");

        // Branch office 1 totals only November's regular RV AG of 200. The 45 is expected under
        // branch office 2, where the October row is.
        Assert.Equal("200.00|45.00", Text(doc, "//Betriebsstaette[@Nr='1']/Kasse[@Nr='101']/Summen/Rv0100Ag|//Betriebsstaette[@Nr='2']/Kasse[@Nr='101']/Summen/Rv0100Ag"));
    }

    [Fact]
    public void APensionBaseWithinTheTopUpAboveTheSocialInsuranceGrossMovesNothingToTheOneOffFigures()
    {
        // The RV gross of 3100 exceeds the SV gross of 3000 by 100, which lies within the top-up
        // of 300, so the RV totals are expected to stay at 200 each.
        XmlDocument doc = Report(Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200, ", euctOutRVBruttoAusAufstockung", ", 300")
            + "UPDATE MPers SET euctOutRVBrutto = 3100;", "Beitragsabrechnung");

        Assert.Equal("200.00|200.00", Text(doc, "//Kasse[@Nr='101']/Summen/Rv0100Ag|//Kasse[@Nr='101']/Summen/Rv0100An"));
    }
}
