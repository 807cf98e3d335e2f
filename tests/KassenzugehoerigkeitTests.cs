/*
 * Builds the Restbeitragsschuld and Kassenzugehoerigkeit reports with the Report and Mitarbeiter
 * helpers of BeitragsabrechnungTests and reads the XML grouped under Kasse elements by fund
 * number.
 */
using System.Linq;
using System.Xml;
using Xunit;

/// <summary>
/// Restbeitragsschuld and Kassenzugehoerigkeit through LgReportFactory on the company and funds of
/// BeitragsabrechnungTests, report month November 2026.
/// </summary>
public class KassenzugehoerigkeitTests
{
    /// <summary>
    /// For each Mitarbeiter under the fund with the given number, in document order, joins its
    /// Block attribute and its KV Kv1000Ag text as "block:amount", separated by "|". It throws if
    /// either node is missing.
    /// </summary>
    internal static string Blocks(XmlDocument doc, string kasse)
    {
        return string.Join("|", doc.SelectNodes("//Kasse[@Nr='" + kasse + "']/Mitarbeiter").Cast<XmlNode>()
            .Select(n => n.Attributes["Block"].Value + ":" + n.SelectSingleNode("Beitrag[Art='KV']/Kv1000Ag").InnerText));
    }

    [Fact]
    public void NoticesInThePreviousMonthGiveItsNewValuesBeforeTheOldOnesPerFund()
    {
        XmlDocument doc = BeitragsabrechnungTests.Report(
            BeitragsabrechnungTests.Mitarbeiter(1, 1, "2026-10-01", "2026-10-01", 101, 80, 0, ", iXKorrFlag10", ", 1")
            + BeitragsabrechnungTests.Mitarbeiter(2, 1, "2026-10-01", "1926-10-01", 101, 90, 0)
            + BeitragsabrechnungTests.Mitarbeiter(3, 2, "2026-10-01", "2026-10-01", 102, 40, 0, ", iXKorrFlag10", ", 1")
            + BeitragsabrechnungTests.Mitarbeiter(4, 2, "2026-10-01", "1926-10-01", 102, 45, 0), "Restbeitragsschuld");

        // Within each fund, employee 2's 90.00 in block 2 comes before employee 1's 80.00 in block
        // 0. Fund 102 repeats the pattern with 45.00 and 40.00.
        Assert.Equal("2:90.00|0:80.00", Blocks(doc, "101"));
        Assert.Equal("2:45.00|0:40.00", Blocks(doc, "102"));
    }

    [Fact]
    public void WithoutNoticesInThePreviousMonthNothingIsWritten()
    {
        XmlDocument doc = BeitragsabrechnungTests.Report(BeitragsabrechnungTests.Mitarbeiter(1, 1, "2026-10-01", "2026-10-01", 101, 80, 0)
            + BeitragsabrechnungTests.Mitarbeiter(2, 1, "2026-10-01", "2026-11-01", 101, 90, 0), "Restbeitragsschuld");

        // When no employee has notices in the previous month, the report contains no Mitarbeiter
        // element at all.
        Assert.Null(doc.SelectSingleNode("//Mitarbeiter"));
    }

    [Fact]
    public void EachEmployeeIsListedUnderTheFundsOfTheBranchesItNeeds()
    {
        // Only employee 2 sets the unemployment-insurance group fields to 1, so AV appears only
        // under fund 102.
        XmlDocument doc = BeitragsabrechnungTests.Report(BeitragsabrechnungTests.Mitarbeiter(1, 1, "2026-11-01", "2026-11-01", 101, 100, 200)
            + BeitragsabrechnungTests.Mitarbeiter(2, 2, "2026-11-01", "2026-11-01", 102, 50, 60,
                ", iContributionGroupInternalKeyUnemploymentInsurance, iContributionGroupKeyUnemploymentInsurance", ", 1, 1"), "Kassenzugehoerigkeit");

        Assert.Equal("Name1, Vorname|P1|101|1100|KV|RV", string.Join("|", doc.SelectNodes("//Kasse[@Nr='101']/Mitarbeiter/*").Cast<XmlNode>().Select(n => n.InnerText)));
        // PersonalNr and Personengruppe are filtered out for fund 102, so only the name, key, and
        // branch list remain to compare.
        Assert.Equal("Name2, Vorname|1110|KV|RV|AV", string.Join("|", doc.SelectNodes("//Kasse[@Nr='102']/Mitarbeiter/*[not(self::PersonalNr or self::Personengruppe)]").Cast<XmlNode>().Select(n => n.InnerText)));
        // The membership report writes neither contribution nor sum elements.
        Assert.Null(doc.SelectSingleNode("//Beitrag|//Summen"));
    }
}
