/*
 * Seeds a company, tax office, employee versions, and pay items, then runs the payroll reports
 * through TestDb.Report and reads each employee's values by XPath on PersNr. Firma varies the two
 * company values that decide between EUR and DM, and MoreRows adds the branch office, funds, state
 * rate, and contracts that Lohnabrechnung, Lohnkonto, and Personalstammblatt read. The history
 * date chooses which written version of employee 7's November is reported.
 */
using System;
using System.Xml;
using Xunit;

public class PayrollReportTests
{
    // Employees 7 and 8 in November 2026; 7's November was written again in December with more
    // gross pay. Employee 9's latest entry of its only key has no amount.
    private const string Rows =
        "INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', NULL, '12345678');" +
        "INSERT INTO LX_FIRMA_ADRESSE VALUES (1, 'Hauptstr.', '5a', '10115', 'Berlin', 11);" +
        "INSERT INTO LX_FINAMT VALUES (1, 1, '11/222/33333');" +
        "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName," +
        " euctOutGesamtBrutto, euctSumGesamtBrutto, euctOutLSt, euctSumLSt, euctOutKVAN, euctSumKVANGesamt," +
        " euctOutAuszahlung, euctSumAuszahlung, lID_BStaette, iBeschBundesland, lKVNr, lRVNr, lU1U2Kasse) VALUES" +
        " (1, 7, '2026-11-30', '2026-11-30', 'P7', 'Meier', 'Anna', 3000, 33000, 400, 4400, 240, 2640, 1955.83, 20000, 1, 11, 1, 2, 0)," +
        " (2, 7, '2026-11-30', '2026-12-15', 'P7', 'Meier', 'Anna', 3100, 33100, 420, 4420, 248, 2648, 1900, 20100, 1, 11, 1, 2, 0)," +
        " (3, 8, '2026-11-30', '2026-11-30', 'P8', 'Schulz', 'Ben', 2000, 22000, 150, 1650, 160, 1760, 1400, 15400, 1, 11, 2, 2, 1)," +
        " (4, 9, '2026-11-30', '2026-11-30', 'P9', 'Wolf', 'Cem', 0, 0, 0, 0, 0, 0, 0, 0, 1, 11, 1, 2, 0);" +
        "INSERT INTO LG_ABRECH (lID_Mitarbeiter, dateAbrech, lLohnKey, szName, LGdmpfBetrag, dStdZahl, dmpfStdSatz) VALUES" +
        " (7, '2026-11-30', 100, 'Gehalt', 3000, 0, 0), (7, '2026-11-30', 200, 'Zulage', 0, 0, 0)," +
        " (8, '2026-11-30', 300, 'Stundenlohn', 2000, 160, 12.5)," +
        " (9, '2026-10-31', 100, 'Gehalt', 500, 0, 0), (9, '2026-11-30', 100, 'Gehalt', 0, 0, 0);";

    // Branch office, department, cost centre, two funds, the state's rate, GUV and BAV contracts.
    private const string MoreRows =
        "INSERT INTO LX_BSTAETTE VALUES (1, 'Werk Nord', NULL, 'WN', '87654321', 1);" +
        "INSERT INTO LX_BSTAETTE_ADRESSE VALUES (1, 'Ring', '1', '24103', 'Kiel', 1);" +
        "INSERT INTO LX_GRUPPE VALUES (1, 7, 'Vertrieb', 'VT');" +
        "INSERT INTO LX_MIT_KOSTENSTELLE VALUES (8, 10);" +
        "INSERT INTO LX_KOSTENSTELLE VALUES (10, 'Zentrale', 'ZE');" +
        "INSERT INTO LXG_KRANKENKASSE (lID_Krankenkasse, szName, szKurzName) VALUES (1, 'AOK Nord', 'AOK'), (2, 'Barmer', 'BEK');" +
        "INSERT INTO LXG_KKASSE_ADRESSE (lID_Besitzer, szOrt) VALUES (1, 'Kiel'), (2, 'Wuppertal');" +
        "INSERT INTO LXG_KKASSE_BANKKONTO (lID_Besitzer, szBankName) VALUES (1, 'Bank'), (2, 'Bank');" +
        "INSERT INTO LXG_KSATZ_BEITRAG (lID_Besitzer, prozKVG, dBZ_PV) VALUES (1, 14.6, 3.4);" +
        "INSERT INTO Bula (iBuLaNr, dateAb, prozGUVPauschLSt) VALUES (11, '2020-01-01', 5), (11, '2026-01-01', 5.5);" +
        "INSERT INTO GUV (lMPersNr, lID_GUVVertrag, SumEuctPauschLSt, SumEuctSoli) VALUES (1, 1, 240, 13.2), (3, 1, 120, 6.6);" +
        "INSERT INTO BAV (lMPersNr, szEmpfaenger, szVertrag, euctAGZuschuss, euctUeberweisung) VALUES (1, 'Pensionskasse', 'V-1', 50, 150);";

    /// <summary>
    /// The report month for every run.
    /// </summary>
    private static readonly DateTime November = new DateTime(2026, 11, 30);

    /// <summary>
    /// The two numbers go into the second and third columns. (1, 2002) yields EUR for November 2026
    /// and (12, 2026) yields DM, as the currency test checks.
    /// </summary>
    private static string Firma(int euro1, int euro2)
    {
        return "INSERT INTO LG_FIRMA VALUES (1, " + euro1 + ", " + euro2 + ", 2026, 1, 0, 0, 0);";
    }

    /// <summary>
    /// The report date is always November. dateHistory chooses which written version of an employee
    /// is read, and an empty ids list leaves the selection to the report.
    /// </summary>
    private static XmlDocument Run(string rows, string name, DateTime dateHistory, params int[] ids)
    {
        return TestDb.Report(name, rows, November, dateHistory, null, ids);
    }

    /// <summary>
    /// Throws NullReferenceException when the node is missing, so tests check for absence with
    /// SelectSingleNode directly.
    /// </summary>
    private static string Value(XmlDocument doc, string persNr, string path)
    {
        return doc.SelectSingleNode("/Report/Mitarbeiter[PersNr='" + persNr + "']/" + path).InnerText;
    }

    [Fact]
    public void LohnjournalWritesOneLinePerEmployeeWithTheMonthsValues()
    {
        // Employee 7 has two November versions, written on 2026-11-30 and 2026-12-15. With
        // November as the history date, only the first is read, giving 3000.
        XmlDocument doc = Run(Firma(0, 0) + Rows, "Lohnjournal", November, 7, 8);
        Assert.Equal("Muster GmbH", doc.SelectSingleNode("/Report/Firma/Name").InnerText);
        Assert.Equal(2, doc.SelectNodes("/Report/Mitarbeiter").Count);
        Assert.Equal(("Meier", "3000.00", "400.00", "240.00"), (Value(doc, "P7", "Name"), Value(doc, "P7", "BruttoGesamt"), Value(doc, "P7", "Lohnsteuer"), Value(doc, "P7", "KV")));
        Assert.Equal(("2000.00", "150.00", "1400.00"), (Value(doc, "P8", "BruttoGesamt"), Value(doc, "P8", "Lohnsteuer"), Value(doc, "P8", "Auszahlung")));
    }

    [Fact]
    public void LohnjournalJahrWritesTheAnnualSumsWhereLohnjournalWritesTheMonth()
    {
        // The annual sums come from the euctSum… columns: 33000 gross and 4400 tax for employee 7.
        XmlDocument doc = Run(Firma(0, 0) + Rows, "LohnjournalJahr", November, 7, 8);
        Assert.Equal(("33000.00", "4400.00", "2640.00"), (Value(doc, "P7", "BruttoGesamtSumAnnually"), Value(doc, "P7", "LohnsteuerSumAnnually"), Value(doc, "P7", "KVSumAnnually")));
        Assert.Equal(("22000.00", "15400.00"), (Value(doc, "P8", "BruttoGesamtSumAnnually"), Value(doc, "P8", "AuszahlungSumAnnually")));
        // The annual journal writes no monthly BruttoGesamt element.
        Assert.Null(doc.SelectSingleNode("//BruttoGesamt"));
    }

    [Fact]
    public void TheEmployeeIsTakenAsWrittenByTheHistoryDate()
    {
        Assert.Equal("3000.00", Value(Run(Firma(0, 0) + Rows, "Lohnjournal", November, 7), "P7", "BruttoGesamt"));
        // History date 2026-12-31 also covers the version written on 2026-12-15, which then wins
        // with 3100.
        Assert.Equal("3100.00", Value(Run(Firma(0, 0) + Rows, "Lohnjournal", new DateTime(2026, 12, 31), 7), "P7", "BruttoGesamt"));
    }

    [Fact]
    public void LohnabrechnungWritesThePaySlipOfEachEmployeeWithAnAmount()
    {
        // No ids are passed, so employees 7, 8, and 9 are candidates. Employee 9 is left out
        // because its latest entry has no amount. The UPDATE gives record 3, employee 8, an RV
        // deduction of 25.
        XmlDocument doc = Run(Firma(0, 0) + Rows + MoreRows + "UPDATE MPers SET euctOutRVAbzug = 25 WHERE lMPersNr = 3;", "Lohnabrechnung", November);
        Assert.Equal(2, doc.SelectNodes("/Report/Mitarbeiter").Count);
        // The department comes from the group row for employee 7 (short name VT). The rate 14.60
        // is prozKVG of fund 1's only rate row.
        Assert.Equal(("Werk Nord", "VT", "AOK Nord", "14.60", "400.00", "240.00", "3000.00"),
            (Value(doc, "P7", "Betriebsstaette/Name"), Value(doc, "P7", "DepartmentName"), Value(doc, "P7", "Krankenkasse/Name"),
             Value(doc, "P7", "Krankenkasse/ContributionRateG"), Value(doc, "P7", "Steuer/Lohnsteuer"), Value(doc, "P7", "Sozialversicherung/KV"), Value(doc, "P7", "BruttoGesamt")));
        Assert.Equal("100", Value(doc, "P7", "Lohnarten/Lohnart/Key"));
        // Employee 7's Zulage entry has amount 0, so Gehalt (key 100) is the only pay item listed.
        Assert.Single(doc.SelectNodes("/Report/Mitarbeiter[PersNr='P7']/Lohnarten/Lohnart"));
        // Employee 8's cost centre comes through LX_MIT_KOSTENSTELLE (8, 10). ItemsWorked 160
        // times ItemWage 12.50 matches the amount 2000.00. Austritt is written empty.
        Assert.Equal(("ZE", "Barmer", "300", "160.00", "12.50", "2000.00", "25.00", ""),
            (Value(doc, "P8", "CostCenterName"), Value(doc, "P8", "Krankenkasse/Name"), Value(doc, "P8", "Lohnarten/Lohnart/Key"),
             Value(doc, "P8", "Lohnarten/Lohnart/ItemsWorked"), Value(doc, "P8", "Lohnarten/Lohnart/ItemWage"), Value(doc, "P8", "Lohnarten/Lohnart/Amount"),
             Value(doc, "P8", "Sozialversicherung/RVAbzug"), Value(doc, "P8", "Austritt")));
    }

    [Fact]
    public void OnlyTheFirstEntryOfAKeyDecidesWhetherAnEmployeeHasAmounts()
    {
        // Employee 9's older 500 doesn't count: its latest entry of key 100 is 0. The Koala export keeps it.
        Assert.Null(Run(Firma(0, 0) + Rows, "Lohnabrechnung", November, 7, 9).SelectSingleNode("/Report/Mitarbeiter[PersNr='P9']"));
        // The Koala variant keeps employee 9 but writes no Lohnart element for it.
        XmlDocument koala = Run(Firma(0, 0) + Rows, "Lohnabrechnung (Koala)", November, 7, 9);
        Assert.Equal(2, koala.SelectNodes("/Report/Mitarbeiter").Count);
        Assert.Empty(koala.SelectNodes("/Report/Mitarbeiter[PersNr='P9']/Lohnarten/Lohnart"));
    }

    [Fact]
    public void TheCurrencyFollowsTheCompanysChangeToTheEuro()
    {
        // AuszahlungAndere is the payout in the other currency: 1955.83 × 1.95583 = 3825.27 when
        // the company reports in EUR.
        XmlDocument euro = Run(Firma(1, 2002) + Rows, "Lohnabrechnung", November, 7);
        Assert.Equal(("true", "EUR", "3825.27"), (euro.SelectSingleNode("/Report/Firma/IsEuro").InnerText,
            euro.SelectSingleNode("/Report/Firma/Currency").InnerText, Value(euro, "P7", "AuszahlungAndere")));
        // With DM as the currency, the same payout becomes 1955.83 ÷ 1.95583 = 1000.00.
        XmlDocument dm = Run(Firma(12, 2026) + Rows, "Lohnabrechnung", November, 7);
        Assert.Equal(("false", "DM", "1000.00"), (dm.SelectSingleNode("/Report/Firma/IsEuro").InnerText,
            dm.SelectSingleNode("/Report/Firma/Currency").InnerText, Value(dm, "P7", "AuszahlungAndere")));
    }

    [Fact]
    public void LohnkontoWritesTheAccountWithTheStatesRateAndTheGuvSums()
    {
        // Employee 7 works in state 11, whose rate row starting 2026-01-01 gives 5.50 rather than
        // 2020's 5. The GUV sums 240 and 13.2 come from record 1's contract.
        XmlDocument doc = Run(Firma(0, 0) + Rows + MoreRows, "Lohnkonto", November, 7, 8);
        Assert.Equal(("400.00", "4400.00", "3000.00", "33000.00", "5.50", "240.00", "13.20"),
            (Value(doc, "P7", "Steuer/Lohnsteuer"), Value(doc, "P7", "Steuer/LohnsteuerSumAnnually"), Value(doc, "P7", "Bezuege/BruttoGesamt"),
             Value(doc, "P7", "Bezuege/BruttoGesamtSumAnnually"), Value(doc, "P7", "ProzGUVPauschLSt"), Value(doc, "P7", "GUVSummen/SumPauschLSt"), Value(doc, "P7", "GUVSummen/SumSolZ")));
        // Employee 8's current record 3 has GUV sums of 120.
        Assert.Equal(("150.00", "120.00"), (Value(doc, "P8", "Steuer/Lohnsteuer"), Value(doc, "P8", "GUVSummen/SumPauschLSt")));
    }

    [Fact]
    public void PersonalstammblattWritesTheMasterSheetWithTheFundsAndTheCompanyPension()
    {
        // Employee 7's KV number 1 gives AOK Nord and RV number 2 gives Barmer. The BAV row of
        // record 1 supplies the recipient and the transfer of 150.
        XmlDocument doc = Run(Firma(0, 0) + Rows + MoreRows, "Personalstammblatt", November, 7, 8);
        Assert.Equal(("Werk Nord", "VT", "AOK Nord", "Barmer", "Pensionskasse", "150.00", "Gehalt"),
            (Value(doc, "P7", "Betriebsstaette/Name"), Value(doc, "P7", "DepartmentName"), Value(doc, "P7", "KasseKV/Name"),
             Value(doc, "P7", "KasseRV/Name"), Value(doc, "P7", "BAV/Empfaenger"), Value(doc, "P7", "BAV/Ueberweisung"), Value(doc, "P7", "Lohnarten/Lohnart[Key='100']/Name")));
        // Employee 8's KV number is 2 (Barmer) and its U1/U2 fund number 1 is AOK Nord.
        Assert.Equal(("ZE", "Barmer", "AOK Nord"), (Value(doc, "P8", "CostCenterName"), Value(doc, "P8", "KasseKV/Name"), Value(doc, "P8", "KasseU1U2/Name")));
        // Record 3 has no BAV row, so no BAV element is written for employee 8.
        Assert.Null(doc.SelectSingleNode("/Report/Mitarbeiter[PersNr='P8']/BAV"));
    }
}
