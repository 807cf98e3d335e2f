/*
 * The tests load two companies through TestDb.Factory and read them with the "Company" provider.
 * GetRelated(null) yields the first company, and Next, Current and HasMoreData step to the second.
 * The expected values check how each getter maps the rows of the company, address, settings and
 * tax office tables.
 */
using LgProObjectModel;
using MelvoVan;
using Xunit;

public class CompanyTests
{
    // Company 2 also has a tax office of another type, which the query leaves out.
    private const string Rows =
        "INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', 'Werk Nord', '12345678');" +
        "INSERT INTO LX_FIRMA VALUES (2, 'Beispiel AG', NULL, '87654321');" +
        "INSERT INTO LX_FIRMA_ADRESSE VALUES (1, 'Hauptstr.', '5a', '10115', 'Berlin', 11);" +
        "INSERT INTO LX_FIRMA_ADRESSE VALUES (2, 'Ring', '1', '80331', 'Muenchen', 9);" +
        "INSERT INTO LG_FIRMA VALUES (1, 100, 200, 2026, 1, 1, 0, 1);" +
        "INSERT INTO LG_FIRMA VALUES (2, 0, 5, 2025, 7, 0, 1, 0);" +
        "INSERT INTO LX_FINAMT VALUES (1, 1, '11/222/33333');" +
        "INSERT INTO LX_FINAMT VALUES (2, 1, '22/333/44444');" +
        "INSERT INTO LX_FINAMT VALUES (2, 2, '99/999/99999');";

    [Fact]
    public void GetRelatedReturnsTheStoredCompaniesOneByOne()
    {
        ILgAbstractDP provider = TestDb.Factory(Rows).CreateProvider("Company");
        Company company = (Company)provider.GetRelated(null);
        CompanyBaseInformation b = company.GetBaseInformation();
        // Month 1 and year 2026 come from the LG_FIRMA row. Bundesland 11 matches the address row.
        Assert.Equal(("Muster GmbH", "Werk Nord", "12345678", 11, (short)2026, (short)1),
            (b.GetName(), b.GetName2(), b.GetBetriebsnr(), b.GetBundesland(), b.GetAbJahr(), b.GetAbMonat()));
        CompanyAddressInformation a = b.GetAddressInformation();
        Assert.Equal(("Hauptstr.", "5a", "10115", "Berlin", (short)11),
            (a.GetStreet(), a.GetHouseNumber(), a.GetPostalCode(), a.GetCity(), a.GetBundesland()));
        CompanyMiscellaneousInformation m = company.GetMiscellaneousInformation();
        // LG_FIRMA flags 1, 0 and 1 read as true, false and true. Only the tax number of the
        // type-1 tax office is returned.
        Assert.Equal((100, 200, true, false, true, "11/222/33333"),
            (m.GetEuro1(), m.GetEuro2(), m.GetTestfirma(), m.GetAltersteilzeit(), m.GetKurzarbeit(), m.GetTaxNumber()));

        Assert.True(provider.Next());
        Assert.True(provider.HasMoreData());
        company = (Company)provider.Current();
        b = company.GetBaseInformation();
        m = company.GetMiscellaneousInformation();
        // The NULL second name of company 2 is expected as an empty string.
        Assert.Equal(("Beispiel AG", "", "Ring", (short)7, 5, false, true, "22/333/44444"),
            (b.GetName(), b.GetName2(), b.GetAddressInformation().GetStreet(), b.GetAbMonat(),
             m.GetEuro2(), m.GetTestfirma(), m.GetAltersteilzeit(), m.GetTaxNumber()));

        // A Next past the last company still returns true, while HasMoreData turns false.
        Assert.True(provider.Next());
        Assert.False(provider.HasMoreData());
    }

    [Fact]
    public void GetRelatedWithoutARowReturnsNull()
    {
        // An empty script has no company row, so GetRelated returns null.
        Assert.Null(TestDb.Factory("").CreateProvider("Company").GetRelated(null));
    }

    [Fact]
    public void KeysTheCompanyMapLacksGiveTheDefaults()
    {
        CompanyAddressInformation a = ((Company)TestDb.Factory(Rows).CreateProvider("Company").GetRelated(null))
            .GetBaseInformation().GetAddressInformation();
        // Country and extended address come back empty, and the country key comes back as 0.
        Assert.Equal(("", "", (short)0), (a.GetCountry(), a.GetExtendedAddress(), a.GetCountryKey()));
    }
}
