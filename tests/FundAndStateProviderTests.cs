/*
 * Seeds a database through TestDb.Factory with SQL INSERT rows, creates each provider by its name
 * through the factory, and checks what its lookup and enumeration methods return. Enumerations
 * work as a cursor: an Enumerate… or lookup call positions on the first matching row, Current
 * returns that row, Next moves on, and HasMoreData turns false after the last row. Rates come back
 * through getters that fill an ExactFloat by ref, and the helper F turns each one into a double so
 * whole tuples can be compared at once. Several tests share the Funds and Levies seed strings.
 */
using System;
using MelvoVan;
using Xunit;

/// <summary>
/// The company history, branch office, state, fund, rate, pool, country, GUV and BAV providers
/// through the factory.
/// </summary>
public class FundAndStateProviderTests
{
    /// <summary>
    /// Builds a fresh factory from the given rows on every call, so each test sees only its own
    /// data. The cast throws InvalidCastException if the name creates a provider of another type.
    /// </summary>
    private static T P<T>(string rows, string name) => (T)TestDb.Factory(rows).CreateProvider(name);

    /// <summary>
    /// Matches the getters that fill an ExactFloat through a ref parameter, so method groups such
    /// as b.GetProzAV can be passed straight to F.
    /// </summary>
    private delegate void RefGetter(ref ExactFloat d);

    /// <summary>
    /// Starts from a default ExactFloat, lets the getter overwrite it and converts the result, so
    /// asserts can use double literals such as 2.6.
    /// </summary>
    private static double F(RefGetter get)
    {
        ExactFloat d = new ExactFloat();
        get(ref d);
        return d.ToDouble();
    }

    [Fact]
    public void BranchOfficeGetItemByIDReadsTheOfficeWithItsAddress()
    {
        // Two offices, each with one address row. Office 2 has a second name and state 14.
        var p = P<LgBranchOfficeProvider>(
            "INSERT INTO LX_BSTAETTE VALUES (1, 'Werk A', NULL, 'A', '111', 1), (2, 'Werk B', 'Halle 2', 'B', '222', 0);" +
            "INSERT INTO LX_BSTAETTE_ADRESSE VALUES (1, 'Weg', '1', '10115', 'Berlin', 11), (2, 'Ring', '2b', '04109', 'Leipzig', 14);",
            "BranchOffice");
        BranchOffice office = (BranchOffice)p.GetItemByID(2);
        BranchOfficeBaseInformation b = office.GetBaseInformation();
        // Street and house number come back joined by a space: 'Ring' and '2b' give "Ring 2b".
        Assert.Equal((2, "Werk B", "Halle 2", "B", "222", "Ring 2b", "04109", "Leipzig", 14),
            (office.GetUniqueID().GetID(), b.GetName(), b.GetName2(), b.GetKurzname(), b.GetBetriebsNr(),
             b.GetStreetHouseNo(), b.GetPostalCode(), b.GetCity(), b.GetBundesland()));
        // An ID with no row returns null instead of throwing.
        Assert.Null(p.GetItemByID(3));
    }

    [Fact]
    public void BuLaHistoryGivesTheRowsValidOnTheDateLatestFirst()
    {
        // Sachsen has rows starting in 2020 and 2026. Bayern's row carries the same rates under
        // state number 9, so it only shows whether the state filter works.
        var p = P<LgBuLaProvider>(
            "INSERT INTO Bula VALUES (14, '2020-01-01', 'Sachsen', 1, 20, 18.6, 2.4, 3.05, 13, 15, 1.1, 0.25);" +
            "INSERT INTO Bula VALUES (14, '2026-01-01', 'Sachsen', 1, 20, 18.6, 2.6, 3.6, 13, 15, 1.7, 0.6);" +
            "INSERT INTO Bula VALUES (9, '2020-01-01', 'Bayern', 0, 20, 18.6, 2.4, 3.05, 13, 15, 1.1, 0.25);",
            "BuLa");
        // Both Sachsen rows start on or before 2026-11-30, so the enumeration holds two rows,
        // latest first. The Bayern row is excluded by its number.
        p.EnumerateBuLaHistory(14, new DateTime(2026, 11, 30));
        BuLa bula = (BuLa)p.Current();
        BuLaBaseInformation b = bula.GetBaseInformation();
        // The flag column 1 reads as true, and the integer-looking 13 still comes back as an
        // ExactFloat, which compares as 13.0.
        Assert.Equal((14, "Sachsen", true, 2.6, 1.7, 0.6, 13.0),
            (bula.GetUniqueID().GetID(), b.GetBuLaName(), b.GetIsNeuesBundesland(), F(b.GetProzAV),
             F(b.GetProzKVZuschlag), F(b.GetProzPVZuschlag), F(b.GetProzKVPauschal)));
        // Next returns true when it lands on a row. Here that row is the 2020 period with AV 2.4.
        Assert.True(p.Next());
        Assert.Equal(2.4, F(((BuLa)p.Current()).GetBaseInformation().GetProzAV));
        p.Next();
        Assert.False(p.HasMoreData());

        // On 2025-12-31 the 2026 row has not started yet, so the first row is the 2020 period with
        // PV 3.05.
        p.EnumerateBuLaHistory(14, new DateTime(2025, 12, 31));
        Assert.Equal(3.05, F(((BuLa)p.Current()).GetBaseInformation().GetProzPV));
        // A date before every start date gives an empty enumeration, and HasMoreData is false at
        // once.
        p.EnumerateBuLaHistory(14, new DateTime(2019, 12, 31));
        Assert.False(p.HasMoreData());
    }

    // Fund 2 has no contribution rate row: the LEFT JOIN still gives it, with no rates.
    private const string Funds =
        "INSERT INTO LXG_KRANKENKASSE VALUES (1, 'AOK Plus', 'AOK', '01234567', 0, 1, 'g1', NULL, NULL)," +
        " (2, 'Knappschaft', 'KBS', '98000006', 1, 0, 'g2', 'g1', '2026-06-30');" +
        "INSERT INTO LXG_KKASSE_ADRESSE VALUES (1, 'Allee', '7', '01067', 'Dresden', 'Postfach', 'Frau Muster', '0351'), (2, 'Platz', '1', '44789', 'Bochum', NULL, NULL, NULL);" +
        "INSERT INTO LXG_KKASSE_BANKKONTO VALUES (1, 2, 'Sparkasse', 'Dresden', '123', 85050300), (2, 1, 'Postbank', 'Essen', '456', 36010043);" +
        "INSERT INTO LXG_KSATZ_BEITRAG VALUES (10, 1, '2025-01-01', 0, 14.6, 14.0, 13.0, 1.0, 0.5, 2.0, 0.7, 3.4, 4.0)," +
        " (11, 1, '2026-01-01', 1, 14.6, 14.1, 13.1, 1.1, 0.6, 2.1, 0.8, 3.6, 4.2);";

    [Fact]
    public void HealthInsuranceHistoryAndGetItemByIDReadTheFunds()
    {
        var p = P<LgHealthInsuranceProvider>(Funds, "HealthInsurance");
        // Called without an argument, it lists every fund. Fund 1 comes once for each of its two
        // rate periods, so the history holds three rows: fund 1 with 2025 rates, fund 1 with 2026
        // rates, and fund 2 without rates.
        p.EnumerateHealthInsuranceHistory();
        HealthInsurance hi = (HealthInsurance)p.Current();
        HealthInsuranceBaseInformation b = hi.GetBaseInformation();
        HealthInsuranceAddressInformation a = b.GetAdressInformation();
        HealthInsuranceBankInformation k = hi.GetBankInformation();
        HealthInsuranceMiscellaneousInformation m = hi.GetMiscellaneousInformation();
        Assert.Equal((1, "AOK Plus", "AOK", "01234567", HealthInsuranceTypeEnum.INSTYPE_VERSORGUNGSTRAEGER, false, "Allee 7", "Postfach", "Frau Muster", "0351"),
            (b.GetKasseNr(), b.GetName(), b.GetKurzname(), b.GetBetriebsnummer(), b.GetKasseArt(), b.IsBundesknappschaft(),
             a.GetStreetHouseNo(), a.GetExtendedAddress(), a.GetContactPerson(), a.GetTelephone()));
        // The bank row whose first column is 1 belongs to fund 1, and its second column 2 becomes
        // the payment type. The rates 1.0 and 3.4 come from rate row 10, the 2025 period, because
        // this is fund 1's first history row.
        Assert.Equal((2, 85050300, "123", "Sparkasse", "g1", 14.6, 1.0, 3.4),
            (k.GetAuszahlungsArt(), k.GetBLZ(), k.GetKontoNummer(), k.GetBankName(), m.GetFusionId(),
             F(m.GetContributionRateG), F(m.GetBZ_KVOhneAnspruch), F(m.GetBZ_PV)));
        Assert.Equal("HealthInsurance", hi.GetUniqueID().GetProviderName());
        // The two calls to Next skip fund 1's 2026 row and land on fund 2.
        p.Next();
        p.Next();
        m = ((HealthInsurance)p.Current()).GetMiscellaneousInformation();
        // Fund 2 has a merger successor and an end date but no rate row, so its rate reads 0.0.
        Assert.Equal(("g1", new DateTime(2026, 6, 30), 0.0), (m.GetFusionSuccessorId(), m.GetFusionValidUntil(), F(m.GetContributionRateG)));
        p.Next();
        Assert.False(p.HasMoreData());

        // A lookup by ID gives fund 2 with its Bundesknappschaft flag set and the city from
        // address row 2. ID 3 has no row and gives null.
        b = ((HealthInsurance)p.GetItemByID(2)).GetBaseInformation();
        Assert.Equal(("Knappschaft", true, "Bochum"), (b.GetName(), b.IsBundesknappschaft(), b.GetAdressInformation().GetCity()));
        Assert.Null(p.GetItemByID(3));
    }

    [Fact]
    public void GetRelatedKVToPVReadTheFundsTheEmployeeNames()
    {
        // Employee 7's November record points KV and PV at fund 1, RV at fund 2, and AV at number
        // 3, which has no fund row.
        ILgDPFactory f = TestDb.Factory(Funds +
            "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, lKVNr, lRVNr, lAVNr, lPVNr) VALUES (1, 7, '2026-11-30', '2026-11-30', 1, 2, 3, 1);");
        // Both the accounting date and the written date are 2026-11-30, so the single MPers row is
        // the one found.
        Employee e = (Employee)((LgEmployeeProvider)f.CreateProvider("Employee")).GetByDate(7, new DateTime(2026, 11, 30), new DateTime(2026, 11, 30));
        var p = (LgHealthInsuranceProvider)f.CreateProvider("HealthInsurance");
        HealthInsurance kv = (HealthInsurance)p.GetRelatedKV(e);
        // Fund 1 comes with its latest rate period, 2026's.
        Assert.Equal(("AOK Plus", 3.6), (kv.GetBaseInformation().GetName(), F(kv.GetMiscellaneousInformation().GetBZ_PV)));
        Assert.Equal("Knappschaft", ((HealthInsurance)p.GetRelatedRV(e)).GetBaseInformation().GetName());
        // Number 3 has no fund row, so the related AV lookup gives null.
        Assert.Null(p.GetRelatedAV(e));
        Assert.Equal("AOK", ((HealthInsurance)p.GetRelatedPV(e)).GetBaseInformation().GetKurzname());
    }

    [Fact]
    public void ContributionRatesOfAFundComeInTheOrderTheyStart()
    {
        var p = P<LgHealthInsuranceContributionRateProvider>(Funds, "HealthInsuranceContributionRate");
        // Fund 1's rate rows come oldest first: 2025 (row 10), then 2026 (row 11). The state
        // history above runs the other way.
        p.EnumerateHealthInsuranceContributionRates(1);
        HealthInsuranceContributionRateInformation r = ((HealthInsuranceContributionRate)p.Current()).GetBaseInformation();
        Assert.Equal((10, 1, new DateTime(2025, 1, 1), false, 14.6, 14.0, 13.0, 1.0, 0.5, 2.0, 0.7, 3.4, 4.0),
            (r.GetBeitragNr(), r.GetBesitzerNr(), r.GetBeitragAb(), r.GetZeitraumAusBula(), F(r.GetKVG), F(r.GetKVH), F(r.GetKVF),
             F(r.GetBZ_KVOhneAnspruch), F(r.GetBZ_KVOhneAnspruch_Zusatz), F(r.GetBZ_KVMitAnspruch), F(r.GetBZ_KVMitAnspruch_Zusatz),
             F(r.GetBZ_PV), F(r.GetBZ_PVMitZuschlag)));
        p.Next();
        r = ((HealthInsuranceContributionRate)p.Current()).GetBaseInformation();
        // The period-from-state column reads 0 as false and 1 as true.
        Assert.Equal((new DateTime(2026, 1, 1), true), (r.GetBeitragAb(), r.GetZeitraumAusBula()));
        p.Next();
        Assert.False(p.HasMoreData());
        // Fund 2 has no rate rows, so the enumeration is empty right away.
        p.EnumerateHealthInsuranceContributionRates(2);
        Assert.False(p.HasMoreData());
    }

    // Fund 1 levies from 2025 and 2026; account 5 of office 1 chose U1 slot 1 and U2 slot 0.
    private const string Levies =
        "INSERT INTO BStaettenBeitrKto VALUES (5, 1, 1, 'BK-5', 1, 0, 2, 1);" +
        "INSERT INTO KassenUml (lID_KSatzUmlage, lID_Besitzer, datGueltigAb, szUserErstellt, prozLFZGErstatt2_U1, lLFZGErstattSVAG1_U2," +
        " prozU1Erstattung1, prozU1Erstattung2, prozU1Satz1, prozU1Satz2, prozU2Erstattung1, prozU2Satz1, prozU2Satz3)" +
        " VALUES (21, 1, '2026-01-01', 'Anna', 70, 1, 80, 70, 2.8, 2.4, 100, 0.44, 0.5), (20, 1, '2025-01-01', 'Ben', 60, 0, 80, 60, 2.7, 2.1, 100, 0.4, 0.3);";

    [Fact]
    public void RefundRateGetItemByIDReadsTheLevyRow()
    {
        var p = P<LgHealthInsuranceRefundRateProvider>(Levies, "HealthInsuranceRefundRate");
        HealthInsuranceRefundRateInformation r = ((HealthInsuranceRefundRate)p.GetItemByID(21)).GetBaseInformation();
        // Row 21 is the 2026 levy. The getter named Satz2 returns prozU1Satz2 (2.4), and the U2
        // Satz3 getter returns prozU2Satz3 (0.5).
        Assert.Equal((21, 1, new DateTime(2026, 1, 1), "Anna", 70, 1, 70.0, 2.4, 0.5),
            (r.GetUmlageNr(), r.GetBesitzerNr(), r.GetUmlageAb(), r.GetUserErstellt(), r.GetProzLFZGErstatt2_U1(),
             r.GetLFZGErstattSVAG1_U2(), F(r.GetProzU1Erstattung2), F(r.GetProzU1ErstattSatz2), F(r.GetProzU2ErstattSatz3)));
        // Levy ID 22 has no row and gives null.
        Assert.Null(p.GetItemByID(22));
    }

    [Fact]
    public void BranchOfficeHealthInsuranceAndItsRefundRatesFollowTheChosenSlots()
    {
        ILgDPFactory f = TestDb.Factory(Levies);
        var p = (LgBranchOfficeHealthInsuranceProvider)f.CreateProvider("BranchOfficeHealthInsurance");
        BranchOfficeHealthInsurance account = (BranchOfficeHealthInsurance)p.GetItemByID(5);
        BranchOfficeHealthInsuranceInformation i = account.GetHealthInsuranceInformation();
        // The account's unique ID equals its contribution-account ID 5. The slot choice reads back
        // as short values 1 for U1 and 0 for U2.
        Assert.Equal((5, 5, 1, 1, "BK-5", (short)1, (short)0, 2, (short)1),
            (account.GetUniqueID().GetID(), i.GetBeitragsKtoID(), i.GetBetriebsstaetteNr(), i.GetKasseNr(), i.GetBeitragsKtoNr(),
             i.GetESatzU1(), i.GetESatzU2(), i.GetAuszahlungsart(), i.GetAbgabeZeitraum()));
        Assert.Null(p.GetItemByID(6));

        var r = (LgBranchOfficeHealthInsuranceRefundProvider)f.CreateProvider("BranchOfficeHealthInsuranceRefund");
        // Refund rates for account 5 come oldest first, so the 2025 row (20) leads even though it
        // was inserted after row 21. U1 slot 1 picks the second U1 columns: prozU1Erstattung2 60
        // and prozU1Satz2 2.1. U2 slot 0 picks the first U2 columns: 100 and 0.4.
        r.EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(5);
        BranchOfficeHealthInsuranceRefundInformation u = ((BranchOfficeHealthInsuranceRefund)r.Current()).GetHealthInsuranceRefundInformation();
        Assert.Equal((new DateTime(2025, 1, 1), 60.0, 2.1, 100.0, 0.4),
            (u.GetGueltigAb(), F(u.GetProzU1Erstattung), F(u.GetProzU1ErstattungsSatz), F(u.GetProzU2Erstattung), F(u.GetProzU2ErstattungsSatz)));
        Assert.True(r.Next());
        u = ((BranchOfficeHealthInsuranceRefund)r.Current()).GetHealthInsuranceRefundInformation();
        // The 2026 row (21) gives, through the same slots, 70 and 2.4.
        Assert.Equal((new DateTime(2026, 1, 1), 70.0, 2.4), (u.GetGueltigAb(), F(u.GetProzU1Erstattung), F(u.GetProzU1ErstattungsSatz)));
        r.Next();
        Assert.False(r.HasMoreData());

        // The two-argument overload returns null for account 6, which has no row, and leaves the
        // provider without data.
        Assert.Null(r.EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(6, 1));
        Assert.False(r.HasMoreData());
    }

    [Fact]
    public void BnPoolGivesTheRowsOfTheMonthAndTypeAndOptionallyOfOneFund()
    {
        // Rows 1 and 2 are November type 1 for funds 1 and 2. Row 3 has type 2, and row 4 falls in
        // October.
        var p = P<LgBnPoolProvider>(
            "INSERT INTO BNachwPool (lBNachwPoolNr, dateAbrech, iSatzArt, lRefKrankenkasse, szBNrKrankenkasse, euctKv1000, euctZahlbetrag, szRechtskreis)" +
            " VALUES (1, '2026-11-30', 1, 1, '01234567', 100.5, 900, 'West'), (2, '2026-11-30', 1, 2, '98000006', 50, 400, 'Ost')," +
            " (3, '2026-11-30', 2, 1, '01234567', 1, 1, 'West'), (4, '2026-10-31', 1, 1, '01234567', 1, 1, 'West');",
            "BnPool");
        // The date 2026-11-01 still matches rows dated 2026-11-30, so the month is what is
        // compared, not the exact day. Only rows 1 and 2 qualify.
        p.EnumerateBnPool(new DateTime(2026, 11, 1), (BnPoolTypeEnum)1);
        BnPoolInformation b = ((BnPool)p.Current()).GetBnPoolInformation();
        Assert.Equal(("01234567", 1, 100.5, 900.0, "West", new DateTime(2026, 11, 30), (BnPoolTypeEnum)1),
            (b.GetBetriebsnummerKasse(), b.GetRefKrankenkasse(), F(b.GetKv1000), F(b.GetZahlbetrag), b.GetRechtskreis(), b.GetDateAbrech(), b.GetSatzArt()));
        p.Next();
        Assert.Equal("Ost", ((BnPool)p.Current()).GetBnPoolInformation().GetRechtskreis());
        p.Next();
        Assert.False(p.HasMoreData());

        // The third argument narrows the result to fund 2, leaving only row 2.
        p.EnumerateBnPool(new DateTime(2026, 11, 30), (BnPoolTypeEnum)1, 2);
        Assert.Equal(2, ((BnPool)p.Current()).GetBnPoolInformation().GetRefKrankenkasse());
        p.Next();
        Assert.False(p.HasMoreData());
    }

    [Fact]
    public void CompanyStammHistoryAndCountryReadTheirRows()
    {
        // Company 1 has history rows for 2026 and 2025, inserted newest first. Company 2's row is
        // never returned. Country 4 and 5 exist, 6 does not.
        ILgDPFactory f = TestDb.Factory(
            "INSERT INTO LG_FIRMA_STAMMHISTORY VALUES (1, '2026-01-01', 2, 1, 3), (1, '2025-01-01', 1, 0, 2), (2, '2025-01-01', 9, 0, 9);" +
            "INSERT INTO Land VALUES (4, 'Deutschland'), (5, 'Oesterreich');");
        var h = (LgCompanyStammHistoryProvider)f.CreateProvider("CompanyStammHistory");
        // The lookup by company ID positions on the oldest history row (2025) and leaves a cursor,
        // so Next reaches 2026's row.
        CompanyStammHistoryInformation i = ((CompanyStammHistory)h.GetItemByID(1)).GetStammHistoryInformation();
        Assert.Equal((new DateTime(2025, 1, 1), (short)1, false, (short)2),
            (i.GetDateHistory(), i.GetVorNachSchaetzung(), i.GetEnableEinfacheSchaetzung(), i.GetSchaetzVerfahren()));
        h.Next();
        i = ((CompanyStammHistory)h.Current()).GetStammHistoryInformation();
        Assert.Equal((new DateTime(2026, 1, 1), true), (i.GetDateHistory(), i.GetEnableEinfacheSchaetzung()));
        h.Next();
        Assert.False(h.HasMoreData());
        Assert.Null(h.GetItemByID(3));

        var c = (LgCountryProvider)f.CreateProvider("Country");
        // The country lookup takes a unique-ID object rather than an int. One object is reused
        // through SetID for the hit (5) and the miss (6).
        LgCountryUniqueIDImpl id = new LgCountryUniqueIDImpl();
        id.SetID(5);
        Assert.Equal("Oesterreich", ((Country)c.GetItemByID(id)).GetInformation().GetName());
        id.SetID(6);
        Assert.Null(c.GetItemByID(id));
    }

    [Fact]
    public void GUVAndBAVGiveTheContractsOfAnEmployeeRecord()
    {
        // Record 1 has GUV contracts 2 and 1, inserted in that order. Contract 3 belongs to record
        // 2. Record 1 has two BAV contracts.
        ILgDPFactory f = TestDb.Factory(
            "INSERT INTO GUV VALUES (2, 1, 20, 40, 2.2, 3.2, 0, 0, 80, 4.4, 6.4, 0, 0), (1, 1, 10, 30, 1.65, 2.4, 0, 0, 60, 3.3, 4.8, 0, 0), (3, 2, 10, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);" +
            "INSERT INTO BAV VALUES (1, 'Kasse A', 'V-1', 'Bank', '99', 2, 1, 0, 1, 10020030, 25, 100, 264, 264, 146, 1), (1, 'Kasse B', 'V-2', NULL, NULL, 0, 0, 0, 0, 0, 0, 50, 0, 0, 0, 0);");
        var g = (LgGUVProvider)f.CreateProvider("GUV");
        // Contract 1 comes first although it was inserted second. Its PauschLSt is 30, and
        // contract 2 with 40 follows.
        GUV guv = (GUV)g.GetByMPersNr(1);
        GUVBaseInformation b = guv.GetBaseInformation();
        Assert.Equal((1, 30.0, 1.65, 2.4, 60.0, 3.3, 4.8),
            (guv.GetUniqueID().GetID(), F(b.GetPauschLSt), F(b.GetSolZ), F(b.GetKiStEv), F(b.GetSumPauschLSt), F(b.GetSumSolZ), F(b.GetSumKiStEv)));
        g.Next();
        Assert.Equal(40.0, F(((GUV)g.Current()).GetBaseInformation().GetPauschLSt));
        g.Next();
        Assert.False(g.HasMoreData());
        // Record 9 has no GUV rows, so the lookup returns null.
        Assert.Null(g.GetByMPersNr(9));

        var v = (LgBAVProvider)f.CreateProvider("BAV");
        // Before any rows are opened the provider has no data and does not move.
        Assert.False(v.HasMoreData() || v.Next());
        BAVBaseInformation a = ((BAV)v.GetByMPersNr(1)).GetBaseInformation();
        // The integer 1 in the contract-date column reads as true, and the last two integers cast
        // to the contract form and tax enums.
        Assert.Equal(("Kasse A", "V-1", "Bank", "99", 10020030, true, 25.0, 100.0, 146.0, (eBAVVertragsForm_t)1, (eBAVSteuer_t)1),
            (a.GetEmpfaenger(), a.GetVertragsNr(), a.GetBankname(), a.GetKontoNr(), a.GetBLZ(), a.GetVertragVor01_05(),
             F(a.GetAGZuschuss), F(a.GetUeberweisung), F(a.GetPauschBis), a.GetVertragsform(), a.GetSteuerArt()));
        v.Next();
        Assert.Equal("V-2", ((BAV)v.Current()).GetBaseInformation().GetVertragsNr());
        v.Next();
        Assert.False(v.HasMoreData());
        // Record 2 has no BAV rows and gives null.
        Assert.Null(v.GetByMPersNr(2));
    }
}
