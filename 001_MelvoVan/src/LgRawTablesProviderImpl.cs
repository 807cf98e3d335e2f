/*
 * Gives raw read and write access to payroll tables in a SQLite database through
 * LODBSlib.CLxDatabase. Each public member names a static RawTable descriptor and hands it to a
 * private builder: Select for reads, Insert and InsertAll for new rows, Update and Delete for
 * changes. Update and Delete match rows by the descriptor's key columns through KeyWhere. The
 * builders pass through Where, which appends the company set by SetCompany for tables with a
 * company column. Writes end in Change and Run, which turn a SqliteException into 0 or -1 instead
 * of throwing. The builders bind values as ? parameters, whose order must follow the placeholders
 * they append.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using LG_ERP;
using Microsoft.Data.Sqlite;

/// <summary>
/// Raw, per-company access to the payroll tables (LG_ERP.LgRawTablesProvider). Each raw name is
/// the schema table that holds that data; values go in as parameters.
/// </summary>
internal partial class LgRawTablesProviderImpl : LgRawTablesProvider, IDisposable
{
    /// <summary>
    /// A raw table: the schema table holding its data, the column naming the company (null where
    /// the table has none), the date column a year argument selects on and the key columns that
    /// Update and DeleteFrom match.
    /// </summary>
    private sealed class RawTable
    {
        /// <summary>
        /// Name is pasted straight into the SQL text after FROM, INTO or UPDATE.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Only Firmen and BNachwPool set this; for every other table the company set by SetCompany
        /// is ignored in reads and writes alike.
        /// </summary>
        public readonly string Firma;
        /// <summary>
        /// Holds a column or SQL expression whose first four characters are a year. Only tables
        /// with a value here are passed to Jahre.
        /// </summary>
        public readonly string Jahr;
        /// <summary>
        /// The order matters: Update binds key values in this order, and a Delete caller must pass
        /// its values in the same order.
        /// </summary>
        public readonly string[] Key;

        public RawTable(string name, string firma, string jahr, params string[] key)
        {
            Name = name;
            Firma = firma;
            Jahr = jahr;
            Key = key;
        }
    }

    /// <summary>
    /// MPers matches a row only by all five key columns together, so updates and deletes on it need
    /// all five values.
    /// </summary>
    private static readonly RawTable MPers = new RawTable("MPers", null, "dateAbrech", "lMPersNr", "lMitarbeiter", "dateAbrech", "datWritten", "datFirma");
    private static readonly RawTable Kassen = new RawTable("LXG_KRANKENKASSE", null, null, "lID_Krankenkasse");
    private static readonly RawTable KassenAdressen = new RawTable("LXG_KKASSE_ADRESSE", null, null, "lID_Besitzer");
    private static readonly RawTable KassenBeitr = new RawTable("LXG_KSATZ_BEITRAG", null, null, "lID_KSatzBeitrag");
    private static readonly RawTable KassenUml = new RawTable("KassenUml", null, null, "lID_KSatzUmlage");
    private static readonly RawTable Bula = new RawTable("Bula", null, null, "iBuLaNr", "dateAb");
    private static readonly RawTable Firmen = new RawTable("LX_FIRMA", "lID_Firma", null, "lID_Firma");
    /// <summary>
    /// EuroWerte and EuroSummen have no date of their own. Their year is the dateAbrech of the
    /// MPers row with the same lMPersNr, read through a correlated subquery that Jahre then wraps
    /// in substr.
    /// </summary>
    private static readonly RawTable EuroWerte = new RawTable("EuroWerte", null, "(SELECT m.dateAbrech FROM MPers m WHERE m.lMPersNr = EuroWerte.lMPersNr)", "lMPersNr");
    private static readonly RawTable EuroSummen = new RawTable("EuroSummen", null, "(SELECT m.dateAbrech FROM MPers m WHERE m.lMPersNr = EuroSummen.lMPersNr)", "lMPersNr");
    private static readonly RawTable BNachwPool = new RawTable("BNachwPool", "lID_Firma", "dateAbrech", "lBNachwPoolNr");
    private static readonly RawTable Lohnarten = new RawTable("Lohnarten", null, null, "lNr");
    private static readonly RawTable BStaetten = new RawTable("LX_BSTAETTE", null, null, "lID_BStaette");
    /// <summary>
    /// This table is keyed by SQLite's rowid, which is why Select adds rowid to its column list and
    /// InsertIntoBStaettenAdressen writes it explicitly.
    /// </summary>
    private static readonly RawTable BStaettenAdressen = new RawTable("LX_BSTAETTE_ADRESSE", null, null, "rowid");
    private static readonly RawTable BStaettenBeitrKto = new RawTable("BStaettenBeitrKto", null, null, "lID_BeitragsKto");
    private static readonly RawTable BStaettenBeitrKtoUmlWahl = new RawTable("BStaettenBeitrKtoUmlWahl", null, null, "lNr");
    private static readonly RawTable AnDTA = new RawTable("AnDTA", null, null, "lNr");
    private static readonly RawTable Land = new RawTable("Land", null, null, "uiKey");
    private static readonly RawTable Abrech = new RawTable("LG_ABRECH", null, "dateAbrech", "lID_Abrech");
    private static readonly RawTable Melde = new RawTable("Melde", null, "dateAbrech", "lMeldeNr");
    private static readonly RawTable Meldedaten = new RawTable("Meldedaten", null, null, "lNr");
    private static readonly RawTable Meldedatum = new RawTable("Meldedatum", null, null, "lMitarbeiter");

    /// <summary>
    /// Converted to LODBSlib.CLxDatabase in Select and Run each time a statement runs.
    /// </summary>
    private unsafe CLxDatabase* _database;
    private unsafe FwApplication* _spFwApplication;
    private ListDictionary _lstCompanyOwner;
    /// <summary>
    /// Shared by Where and Insert, so one SetCompany call affects every later read and write on
    /// this instance, including the rows that Update and Delete match.
    /// </summary>
    private int _lActualCompany;

    public unsafe LgRawTablesProviderImpl(CLxDatabase* database, FwApplication* spFwApplication, ListDictionary lstCompanyOwner)
    {
        _database = database;
        _spFwApplication = spFwApplication;
        _lstCompanyOwner = lstCompanyOwner;
        _lActualCompany = 0;
    }

    /// <summary>
    /// The raw tables come back as DataTables, so this provider opens no rows to step through.
    /// </summary>
    public virtual bool IsOpen() => false;
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID) => null;
    public virtual bool Next() => false;
    public virtual bool HasMoreData() => false;

    public virtual ILgAbstractDPItem Current() => null;
    public virtual void dispose() => Dispose();

    /// <summary>
    /// 0 (the start) means no company is set, and the calls work on the rows of all companies.
    /// </summary>
    public virtual void SetCompany(int lCompany) => _lActualCompany = lCompany;
    public virtual int GetActualCompany() => _lActualCompany;

    /// <summary>
    /// All companies share the one database, so the statement runs the same for any company.
    /// </summary>
    public virtual bool ExecuteSQL(int lFirma, string szCommand) => Run(szCommand) >= 0;
    public virtual bool ExecuteSQL(string szCommand) => ExecuteSQL(_lActualCompany, szCommand);

    /// <summary>
    /// Gives the recordset of the query, which the caller walks and frees; null when the query
    /// fails.
    /// </summary>
    public virtual unsafe void* ExecuteSQLSelect(string szCommand)
    {
        try
        {
            // Only SqliteException is caught; any other exception from opening the recordset
            // reaches the caller.
            return CLxRecordset.Open(_database, szCommand);
        }
        catch (SqliteException)
        {
            return null;
        }
    }

    /// <summary>
    /// bolAll false keeps only the last written version of each employee's month.
    /// </summary>
    public virtual DataTable GetMPers(Int16 iStartJahr, Int16 iEndJahr, bool bolAll) => Select(MPers, Jahre(MPers) + (bolAll ? "" : " AND datWritten IS (SELECT MAX(b.datWritten) FROM MPers b WHERE b.lMitarbeiter = MPers.lMitarbeiter AND b.dateAbrech = MPers.dateAbrech)"), iStartJahr, iEndJahr);
    /// <summary>
    /// Passing one year as both bounds gives BETWEEN y AND y, which selects that single year.
    /// </summary>
    public virtual DataTable GetMPers(Int16 iAbrechJahr, bool bolAll) => GetMPers(iAbrechJahr, iAbrechJahr, bolAll);
    /// <summary>
    /// Only the three named columns are written, and the others take whatever the table gives them.
    /// The result is the number of rows inserted, or 0 when SQLite rejects the statement.
    /// </summary>
    public virtual Int16 InsertIntoMPers(int lMPersNr, int lMitarbeiterNr, DateTime dateAbrech) => Insert(MPers, "lMPersNr, lMitarbeiter, dateAbrech", lMPersNr, lMitarbeiterNr, dateAbrech);
    public virtual Int16 InsertIntoMPersAll(DataRow dtrRow) => InsertAll(MPers, dtrRow);
    public virtual Int16 UpdateMPers(DataRow dtrRow, string szInternalFieldName) => Update(MPers, dtrRow, szInternalFieldName);
    /// <summary>
    /// The five values must follow the MPers key order: lMPersNr, lMitarbeiter, dateAbrech,
    /// datWritten, datFirma.
    /// </summary>
    public virtual Int16 DeleteFromMPers(int lMPersNr, int lMitarbeiter, DateTime datAbrech, DateTime datWritten, DateTime datFirma) => Delete(MPers, lMPersNr, lMitarbeiter, datAbrech, datWritten, datFirma);
    public virtual DataTable GetKassen() => Select(Kassen, null);
    public virtual Int16 InsertIntoKassen(int lKasseAdrNr) => Insert(Kassen, "lID_Krankenkasse", lKasseAdrNr);
    public virtual Int16 InsertIntoKassenAll(DataRow dtrRow) => InsertAll(Kassen, dtrRow);
    public virtual Int16 UpdateKassen(DataRow dtrRow, string szInternalFieldName) => Update(Kassen, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromKassen(int lKasseAdrNr) => Delete(Kassen, lKasseAdrNr);
    public virtual DataTable GetKassenAdressen() => Select(KassenAdressen, null);
    public virtual Int16 InsertIntoKassenAdressen(int lKasseNr) => Insert(KassenAdressen, "lID_Besitzer", lKasseNr);
    public virtual Int16 InsertIntoKassenAdressenAll(DataRow dtrRow) => InsertAll(KassenAdressen, dtrRow);
    public virtual Int16 UpdateKassenAdressen(DataRow dtrRow, string szInternalFieldName) => Update(KassenAdressen, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromKassenAdressen(int lKasseNr) => Delete(KassenAdressen, lKasseNr);
    public virtual DataTable GetKassenBeitr() => Select(KassenBeitr, null);
    public virtual Int16 InsertIntoKassenBeitr(int lKasseBeitrNr) => Insert(KassenBeitr, "lID_KSatzBeitrag", lKasseBeitrNr);
    public virtual Int16 UpdateKassenBeitr(DataRow dtrRow, string szInternalFieldName) => Update(KassenBeitr, dtrRow, szInternalFieldName);
    public virtual Int16 InsertIntoKassenBeitrAll(DataRow dtrRow) => InsertAll(KassenBeitr, dtrRow);
    public virtual Int16 DeleteFromKassenBeitr(int lKasseBeitrNr) => Delete(KassenBeitr, lKasseBeitrNr);
    public virtual DataTable GetKassenUml() => Select(KassenUml, null);
    public virtual Int16 InsertIntoKassenUml(int lKasseUmlNr) => Insert(KassenUml, "lID_KSatzUmlage", lKasseUmlNr);
    public virtual Int16 InsertIntoKassenUmlAll(DataRow dtrRow) => InsertAll(KassenUml, dtrRow);
    public virtual Int16 UpdateKassenUml(DataRow dtrRow, string szInternalFieldName) => Update(KassenUml, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromKassenUml(int lKasseUmlNr) => Delete(KassenUml, lKasseUmlNr);
    public virtual DataTable GetBula() => Select(Bula, null);
    public virtual Int16 InsertIntoBula(Int16 iBuLaNr, DateTime dateAb) => Insert(Bula, "iBuLaNr, dateAb", iBuLaNr, dateAb);
    public virtual Int16 InsertIntoBulaAll(DataRow dtrRow) => InsertAll(Bula, dtrRow);
    public virtual Int16 UpdateBula(DataRow dtrRow, string szInternalFieldName) => Update(Bula, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBula(Int16 iBuLaNr, DateTime dateAb) => Delete(Bula, iBuLaNr, dateAb);
    public virtual DataTable GetFirmen() => Select(Firmen, null);
    public virtual Int16 UpdateFirmen(DataRow dtrRow, string szInternalFieldName) => Update(Firmen, dtrRow, szInternalFieldName);
    /// <summary>
    /// Filters by the year of the linked MPers row, as the EuroWerte descriptor defines it, with
    /// the one year as both bounds.
    /// </summary>
    public virtual DataTable GetEuroWerte(Int16 iAbrechJahr) => Select(EuroWerte, Jahre(EuroWerte), iAbrechJahr, iAbrechJahr);
    public virtual Int16 InsertIntoEuroWerte(int lMPersNr) => Insert(EuroWerte, "lMPersNr", lMPersNr);
    public virtual Int16 InsertIntoEuroWerteAll(DataRow dtrRow) => InsertAll(EuroWerte, dtrRow);
    public virtual Int16 UpdateEuroWerte(DataRow dtrRow, string szInternalFieldName) => Update(EuroWerte, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromEuroWerte(int lMPersNr) => Delete(EuroWerte, lMPersNr);
    public virtual DataTable GetEuroSummen(Int16 iAbrechJahr) => Select(EuroSummen, Jahre(EuroSummen), iAbrechJahr, iAbrechJahr);
    public virtual Int16 InsertIntoEuroSummen(int lMPersNr) => Insert(EuroSummen, "lMPersNr", lMPersNr);
    public virtual Int16 InsertIntoEuroSummenAll(DataRow dtrRow) => InsertAll(EuroSummen, dtrRow);
    public virtual Int16 UpdateEuroSummen(DataRow dtrRow, string szInternalFieldName) => Update(EuroSummen, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromEuroSummen(int lMPersNr) => Delete(EuroSummen, lMPersNr);
    /// <summary>
    /// With a company set, the arguments become year, year and company, matching BETWEEN ? AND ?
    /// AND lID_Firma = ?.
    /// </summary>
    public virtual DataTable GetBNachwPool(Int16 iAbrechJahr) => Select(BNachwPool, Jahre(BNachwPool), iAbrechJahr, iAbrechJahr);
    public virtual Int16 InsertIntoBNachwPool(int lBNachwPoolNr, DateTime dateAbrech) => Insert(BNachwPool, "lBNachwPoolNr, dateAbrech", lBNachwPoolNr, dateAbrech);
    public virtual Int16 InsertIntoBNachwPoolAll(DataRow dtrRow) => InsertAll(BNachwPool, dtrRow);
    public virtual Int16 UpdateBNachwPool(DataRow dtrRow, string szInternalFieldName) => Update(BNachwPool, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBNachwPool(int lBNachwPoolNr) => Delete(BNachwPool, lBNachwPoolNr);
    public virtual DataTable GetLohnarten() => Select(Lohnarten, null);
    public virtual Int16 InsertIntoLohnarten(int lLohnkey, DateTime datAb) => Insert(Lohnarten, "lLohnKey, datAb", lLohnkey, datAb);
    public virtual Int16 InsertIntoLohnartenAll(DataRow dtrRow) => InsertAll(Lohnarten, dtrRow);
    public virtual Int16 UpdateLohnarten(DataRow dtrRow, string szInternalFieldName) => Update(Lohnarten, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromLohnarten(int lNr) => Delete(Lohnarten, lNr);
    public virtual DataTable GetBStaetten() => Select(BStaetten, null);
    public virtual Int16 InsertIntoBStaetten(int lNr) => Insert(BStaetten, "lID_BStaette", lNr);
    public virtual Int16 InsertIntoBStaettenAll(DataRow dtrRow) => InsertAll(BStaetten, dtrRow);
    public virtual Int16 UpdateBStaetten(DataRow dtrRow, string szInternalFieldName) => Update(BStaetten, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBStaetten(int lNr) => Delete(BStaetten, lNr);
    public virtual DataTable GetBStaettenAdressen() => Select(BStaettenAdressen, null);
    /// <summary>
    /// lNr is the address row's own number; the address tables are kept per owner kind, so
    /// lAdressTyp has no column to go in.
    /// </summary>
    public virtual Int16 InsertIntoBStaettenAdressen(int lNr, int lBesitzer, int lAdressTyp) => Insert(BStaettenAdressen, "rowid, lID_Besitzer", lNr, lBesitzer);
    public virtual Int16 InsertIntoBStaettenAdressenAll(DataRow dtrRow) => InsertAll(BStaettenAdressen, dtrRow);
    public virtual Int16 UpdateBStaettenAdressen(DataRow dtrRow, string szInternalFieldName) => Update(BStaettenAdressen, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBStaettenAdressen(int lNr) => Delete(BStaettenAdressen, lNr);
    public virtual DataTable GetBStaettenBeitrKto() => Select(BStaettenBeitrKto, null);
    public virtual Int16 InsertIntoBStaettenBeitrKto(int lNr, int lBetriebsstaette, int lKasse, int lAuszahlungsart) => Insert(BStaettenBeitrKto, "lID_BeitragsKto, lID_Besitzer, lID_Krankenkasse, lID_Auszahlungsart", lNr, lBetriebsstaette, lKasse, lAuszahlungsart);
    public virtual Int16 InsertIntoBStaettenBeitrKtoAll(DataRow dtrRow) => InsertAll(BStaettenBeitrKto, dtrRow);
    public virtual Int16 UpdateBStaettenBeitrKto(DataRow dtrRow, string szInternalFieldName) => Update(BStaettenBeitrKto, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBStaettenBeitrKto(int lNr) => Delete(BStaettenBeitrKto, lNr);
    public virtual DataTable GetBStaettenBeitrKtoUmlWahl() => Select(BStaettenBeitrKtoUmlWahl, null);
    public virtual Int16 InsertIntoBStaettenBeitrKtoUmlWahl(int lNr, int lBeitrKto) => Insert(BStaettenBeitrKtoUmlWahl, "lNr, lID_BeitragsKto", lNr, lBeitrKto);
    public virtual Int16 InsertIntoBStaettenBeitrKtoUmlWahlAll(DataRow dtrRow) => InsertAll(BStaettenBeitrKtoUmlWahl, dtrRow);
    public virtual Int16 UpdateBStaettenBeitrKtoUmlWahl(DataRow dtrRow, string szInternalFieldName) => Update(BStaettenBeitrKtoUmlWahl, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromBStaettenBeitrKtoUmlWahl(int lNr) => Delete(BStaettenBeitrKtoUmlWahl, lNr);
    public virtual DataTable GetAnDTA() => Select(AnDTA, null);
    public virtual Int16 InsertIntoAnDTA(int lNr) => Insert(AnDTA, "lNr", lNr);
    public virtual Int16 InsertIntoAnDTAAll(DataRow dtrRow) => InsertAll(AnDTA, dtrRow);
    public virtual Int16 UpdateAnDTA(DataRow dtrRow, string szInternalFieldName) => Update(AnDTA, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromAnDTA(int lNr) => Delete(AnDTA, lNr);
    public virtual DataTable GetLand() => Select(Land, null);
    public virtual Int16 InsertIntoLand(UInt16 uiKey) => Insert(Land, "uiKey", uiKey);
    public virtual Int16 InsertIntoLandAll(DataRow dtrRow) => InsertAll(Land, dtrRow);
    public virtual Int16 UpdateLand(DataRow dtrRow, string szInternalFieldName) => Update(Land, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromLand(UInt16 uiKey) => Delete(Land, uiKey);
    public virtual DataTable GetAbrech(Int16 iStartJahr, Int16 iEndJahr) => Select(Abrech, Jahre(Abrech), iStartJahr, iEndJahr);
    public virtual Int16 InsertIntoAbrech(int lNr, int lMitarbeiterNr) => Insert(Abrech, "lID_Abrech, lID_Mitarbeiter", lNr, lMitarbeiterNr);
    public virtual Int16 InsertIntoAbrechAll(DataRow dtrRow) => InsertAll(Abrech, dtrRow);
    public virtual Int16 UpdateAbrech(DataRow dtrRow, string szInternalFieldName) => Update(Abrech, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromAbrech(int lNr) => Delete(Abrech, lNr);
    public virtual DataTable GetMelde(Int16 iStartJahr, Int16 iEndJahr) => Select(Melde, Jahre(Melde), iStartJahr, iEndJahr);
    public virtual DataTable GetMelde(Int16 iAbrechJahr) => GetMelde(iAbrechJahr, iAbrechJahr);
    public virtual Int16 InsertIntoMelde(int lMeldeNr, int lMitarbeiterNr, DateTime dateAbrech) => Insert(Melde, "lMeldeNr, lMitarbeiter, dateAbrech", lMeldeNr, lMitarbeiterNr, dateAbrech);
    public virtual Int16 UpdateMelde(DataRow dtrRow, string szInternalFieldName) => Update(Melde, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromMelde(int lMeldeNr) => Delete(Melde, lMeldeNr);
    public virtual DataTable GetMeldedaten() => Select(Meldedaten, null);
    public virtual Int16 InsertIntoMeldedaten(int lNr, int lMitarbeiterNr, DateTime dateAbrech, DateTime dateMonat) => Insert(Meldedaten, "lNr, lMitarbeiter, dateAbrech, dateMonat", lNr, lMitarbeiterNr, dateAbrech, dateMonat);
    public virtual Int16 UpdateMeldedaten(DataRow dtrRow, string szInternalFieldName) => Update(Meldedaten, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromMeldedaten(int lNr) => Delete(Meldedaten, lNr);
    public virtual DataTable GetMeldedatum() => Select(Meldedatum, null);
    public virtual Int16 InsertIntoMeldedatum(int lMitarbeiterNr, DateTime dateAb) => Insert(Meldedatum, "lMitarbeiter, dateAb", lMitarbeiterNr, dateAb);
    public virtual Int16 UpdateMeldedatum(DataRow dtrRow, string szInternalFieldName) => Update(Meldedatum, dtrRow, szInternalFieldName);
    public virtual Int16 DeleteFromMeldedatum(int lMitarbeiterNr) => Delete(Meldedatum, lMitarbeiterNr);

    /// <summary>
    /// Condition on the year of the table's date column, from the first to the second value.
    /// </summary>
    private static string Jahre(RawTable table)
    {
        // BETWEEN includes both bounds. Text whose first four characters are not digits casts to 0
        // in SQLite and falls outside any real year range. A null date makes the whole condition
        // null, so that row is left out.
        return "CAST(substr(" + table.Jahr + ", 1, 4) AS INTEGER) BETWEEN ? AND ?";
    }

    /// <summary>
    /// Adds the company set to a condition where the table names the company.
    /// </summary>
    private string Where(RawTable table, string szWhere, List<object> values)
    {
        // Returns szWhere unchanged, possibly null, in which case Select adds no WHERE clause at
        // all.
        if (table.Firma == null || _lActualCompany == 0)
        {
            return szWhere;
        }
        // The company value is appended after the values already in the list, which is why the
        // company condition must come last in the SQL text.
        values.Add(_lActualCompany);
        // With no prior condition the result is just lID_Firma = ?. Otherwise it is joined with
        // AND, so a key match on BNachwPool becomes lBNachwPoolNr IS ? AND lID_Firma = ?.
        return (szWhere == null ? "" : szWhere + " AND ") + table.Firma + " = ?";
    }

    /// <summary>
    /// The rows of the table that meet the condition (null: all) and belong to the company set.
    /// </summary>
    private unsafe DataTable Select(RawTable table, string szWhere, params object[] values)
    {
        // Copies the values so that Where can append the company without touching the params
        // array.
        List<object> args = new List<object>(values);
        szWhere = Where(table, szWhere, args);
        DataTable dtTable = new DataTable(table.Name);
        LODBSlib.CLxDatabase database = _database;
        // A table without a key column of its own is keyed by SQLite's rowid, which * leaves out.
        using (SqliteCommand command = database.CreateCommand("SELECT " + (table.Key[0] == "rowid" ? "rowid, *" : "*") + " FROM " + table.Name + (szWhere == null ? "" : " WHERE " + szWhere), args.ToArray()))
        using (SqliteDataReader reader = command.ExecuteReader())
        {
            // DataTable.Load builds the columns from the reader's schema, so the result holds
            // every column of the table, plus rowid where it was added.
            dtTable.Load(reader);
        }
        return dtTable;
    }

    /// <summary>
    /// Inserts a row of the given columns; where the table names the company, the company set
    /// goes in with it.
    /// </summary>
    private Int16 Insert(RawTable table, string szColumns, params object[] values)
    {
        // Example: Insert(BNachwPool, "lBNachwPoolNr, dateAbrech", n, d) with company 3 set builds
        // INSERT INTO BNachwPool (lBNachwPoolNr, dateAbrech, lID_Firma) VALUES (?, ?, ?) with n, d
        // and 3. With company 0, or for a table without a company column, the company is left out.
        List<object> args = new List<object>(values);
        if (table.Firma != null && _lActualCompany != 0)
        {
            szColumns += ", " + table.Firma;
            args.Add(_lActualCompany);
        }
        // One ? is emitted per value, so szColumns must name exactly as many columns as values
        // were given.
        return Change("INSERT INTO " + table.Name + " (" + szColumns + ") VALUES (" + string.Join(", ", args.Select(v => "?")) + ")", args);
    }

    private Int16 InsertAll(RawTable table, DataRow dtrRow)
    {
        // Columns and values both come from the row's table in column order. The company column is
        // not added here, so the row must already carry it where the table has one. Any DataTable
        // column that the database table lacks makes the insert fail and return 0.
        IEnumerable<string> columns = dtrRow.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
        return Change("INSERT INTO " + table.Name + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")", new List<object>(dtrRow.ItemArray));
    }

    /// <summary>
    /// Writes the one named field of the row, found by the table's key columns.
    /// </summary>
    private Int16 Update(RawTable table, DataRow dtrRow, string szInternalFieldName)
    {
        // The parameter order is the new value for SET first, then one value per key column, then
        // the company that KeyWhere may add; this matches the placeholders from left to right.
        List<object> args = new List<object> { dtrRow[szInternalFieldName] };
        // If the row lacks a key column, the DataRow indexer throws ArgumentException before any
        // SQL runs.
        args.AddRange(table.Key.Select(k => dtrRow[k]));
        // szInternalFieldName serves as both the SQL column and the DataRow column, so the two
        // names must agree. For Bula this builds UPDATE Bula SET x = ? WHERE iBuLaNr IS ? AND
        // dateAb IS ?.
        return Change("UPDATE " + table.Name + " SET " + szInternalFieldName + " = ? WHERE " + KeyWhere(table, args), args);
    }

    private Int16 Delete(RawTable table, params object[] key)
    {
        List<object> args = new List<object>(key);
        // When a company is set on a table with a company column, it is added after the key
        // values, so a delete removes only rows inside that company.
        return Change("DELETE FROM " + table.Name + " WHERE " + KeyWhere(table, args), args);
    }

    /// <summary>
    /// The row with the key values (a missing value matches NULL) in the company set.
    /// </summary>
    private string KeyWhere(RawTable table, List<object> values)
    {
        // IS rather than = lets a NULL key value match a NULL column; for Bula this gives iBuLaNr
        // IS ? AND dateAb IS ?.
        return Where(table, string.Join(" IS ? AND ", table.Key) + " IS ?", values);
    }

    /// <summary>
    /// The number of rows the statement changed; 0 when it fails.
    /// </summary>
    private Int16 Change(string szSql, List<object> values)
    {
        // Folding -1 into 0 means callers cannot tell a failed statement from one that matched no
        // rows.
        return (Int16)Math.Max(Run(szSql, values.ToArray()), 0);
    }

    /// <summary>
    /// Runs a statement and gives the number of rows it changed, or -1 when it fails.
    /// </summary>
    private unsafe int Run(string szSql, params object[] values)
    {
        LODBSlib.CLxDatabase database = _database;
        try
        {
            // Execute receives the values in placeholder order, and the statement text is used as
            // given.
            return database.Execute(szSql, values);
        }
        catch (SqliteException)
        {
            // Only SqliteException becomes -1; any other exception reaches the caller.
            return -1;
        }
    }

    /// <summary>
    /// The database and the application belong to the factory's host; only the pointers are dropped.
    /// </summary>
    public unsafe void Dispose()
    {
        _database = null;
        _spFwApplication = null;
        _lstCompanyOwner = null;
    }
}
