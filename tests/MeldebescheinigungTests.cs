/*
 * Builds the MeldebescheinigungAN and Gegenstandswerte reports over employees 7 and 8, with
 * November 2026 as both report and history date, and compares the values of each employee's blocks
 * in document order.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class MeldebescheinigungTests
{
    /// <summary>
    /// Used as both the report date and the history date.
    /// </summary>
    private static readonly DateTime Nov = new DateTime(2026, 11, 30);

    // Employees 7 and 8 with a version for November.
    private const string Employees =
        "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName) VALUES (7, 7, '2026-11-30', '2026-11-30', 'P7', 'Muster', 'Erika');" +
        "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName) VALUES (8, 8, '2026-11-30', '2026-11-30', 'P8', 'Beispiel', 'Max');";

    /// <summary>
    /// The gross field is nr followed by "00", so notification 2 has Brutto1 "200". The creation
    /// date equals the accounting date.
    /// </summary>
    private static string Meldung(int nr, int ma, string abrech, string grund, int storno) =>
        $"INSERT INTO LG_SVMELDUNG (lMeldeNr, lMitarbeiter, dateAbrech, szGrund1, szBrutto1, bStorno, datErzeugung) VALUES ({nr}, {ma}, '{abrech}', '{grund}', '{nr}00', {storno}, '{abrech}');";

    /// <summary>
    /// Called without ids, as in the first test, the report still lists both employees.
    /// </summary>
    private static XElement Run(string name, string rows, params int[] ids) =>
        XElement.Parse(TestDb.Report(name, Employees + rows, Nov, Nov, null, ids).OuterXml);

    /// <summary>
    /// Returns one "Name:v1,v2" string per Mitarbeiter, in element order. It throws if a block
    /// lacks the field.
    /// </summary>
    private static string[] Values(XElement root, string block, string field) =>
        root.Elements("Mitarbeiter").Select(m => m.Element("Name").Value + ":" +
            string.Join(",", m.Elements(block).Select(b => b.Element(field).Value))).ToArray();

    [Fact]
    public void MeldebescheinigungListsEachEmployeesNotificationsUpToTheReportDate()
    {
        // Notification 4 is dated 2026-12-31, after the report date, so Beispiel keeps only
        // notification 3.
        XElement root = Run("MeldebescheinigungAN",
            Meldung(1, 7, "2026-01-31", "10", 0) + Meldung(2, 7, "2026-11-30", "50", 0) +
            Meldung(3, 8, "2026-06-30", "30", 0) + Meldung(4, 8, "2026-12-31", "30", 0));
        Assert.Equal(new[] { "Muster:10,50", "Beispiel:30" }, Values(root, "Meldung", "Grund1"));
        Assert.Equal(new[] { "Muster:100,200", "Beispiel:300" }, Values(root, "Meldung", "Brutto1"));
        // Beispiel's only notification carries its accounting date as the creation date.
        Assert.Equal("2026-06-30", root.Elements("Mitarbeiter").Last().Element("Meldung").Element("Erzeugung").Value);
    }

    [Fact]
    public void GegenstandswerteListsEachEmployeesNonMonetaryPayItemsLatestPerKey()
    {
        // Key 300 appears in October (450) and November (470), and only the latest row is listed.
        // Gehalt has basis 0 and a pay amount, and it is not listed.
        XElement root = Run("Gegenstandswerte",
            "INSERT INTO LG_ABRECH (lID_Abrech, lID_Mitarbeiter, dateAbrech, lLohnKey, ulBasis, szName, LGdmpfBetrag, GWVdmpfBetrag) VALUES " +
            "(1, 7, '2026-10-31', 300, 2, 'Dienstwagen', 0, 450), (2, 7, '2026-11-30', 300, 2, 'Dienstwagen', 0, 470), " +
            "(3, 7, '2026-11-30', 100, 0, 'Gehalt', 3000, 0), (4, 8, '2026-11-30', 310, 2, 'Jobticket', 0, 49);");
        Assert.Equal(new[] { "Muster:Dienstwagen", "Beispiel:Jobticket" }, Values(root, "Gegenstandswert", "Bezeichnung"));
        // Amounts are written with two decimals: 470 becomes "470.00".
        Assert.Equal(new[] { "Muster:470.00", "Beispiel:49.00" }, Values(root, "Gegenstandswert", "Betrag"));
    }

    [Fact]
    public void ACancelledNotificationStaysOnTheCertificateMarkedStorno()
    {
        // Notification 2 is cancelled but still appears, with Storno 1 after the first
        // notification's 0.
        XElement root = Run("MeldebescheinigungAN", Meldung(1, 7, "2026-03-31", "10", 0) + Meldung(2, 7, "2026-04-30", "10", 1), 7);
        Assert.Equal(new[] { "Muster:0,1" }, Values(root, "Meldung", "Storno"));
    }
}
