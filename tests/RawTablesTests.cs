/*
 * Tests the provider the factory hands out under "RawTables", each over a fresh in-memory database
 * seeded with the test's own rows. They cover inserting, reading, updating and deleting MPers
 * rows, limiting LX_FIRMA to one company, choosing MPers rows by year and written version, and
 * running raw SQL.
 */
using System;
using System.Data;
using System.Linq;
using LG_ERP;
using Xunit;

public class RawTablesTests
{
    private static LgRawTablesProvider Raw(string rows)
    {
        // The cast throws InvalidCastException if the factory returns another type for
        // "RawTables".
        return (LgRawTablesProvider)TestDb.Factory(rows).CreateProvider("RawTables");
    }

    private static long[] Nr(DataTable table, string column)
    {
        // The unboxing cast needs the column to hold Int64 values and keeps the table's row order,
        // so the asserts also check order.
        return table.Rows.Cast<DataRow>().Select(r => (long)r[column]).ToArray();
    }

    [Fact]
    public void InsertsReadsUpdatesAndDeletesRows()
    {
        LgRawTablesProvider raw = Raw("");
        DateTime jan = new DateTime(2026, 1, 1), written = new DateTime(2026, 1, 31);
        Assert.Equal(1, raw.InsertIntoMPers(1, 10, jan));
        // NewRow only borrows the MPers column layout; the row is not added to that table and
        // reaches the database only through InsertIntoMPersAll.
        DataRow row = raw.GetMPers(2026, true).NewRow();
        row["lMPersNr"] = 2; row["lMitarbeiter"] = 11; row["dateAbrech"] = "2026-01-01"; row["datWritten"] = "2026-01-31"; row["datFirma"] = "2026-01-01";
        Assert.Equal(1, raw.InsertIntoMPersAll(row));

        DataTable rows = raw.GetMPers(2026, true);
        Assert.Equal(new long[] { 1, 2 }, Nr(rows, "lMPersNr"));
        Assert.Equal(new long[] { 10, 11 }, Nr(rows, "lMitarbeiter"));
        rows.Rows[0]["szLastName"] = "Muster";
        Assert.Equal(1, raw.UpdateMPers(rows.Rows[0], "szLastName"));
        // The arguments repeat the second row's number, employee and dates, and exactly one
        // deleted row is expected.
        Assert.Equal(1, raw.DeleteFromMPers(2, 11, jan, written, jan));

        rows = raw.GetMPers(2026, true);
        Assert.Equal(new long[] { 1 }, Nr(rows, "lMPersNr"));
        Assert.Equal("Muster", rows.Rows[0]["szLastName"]);
    }

    [Fact]
    public void SetCompanyLimitsTheRowsToThatCompany()
    {
        LgRawTablesProvider raw = Raw("INSERT INTO LX_FIRMA (lID_Firma, szName) VALUES (1, 'Muster GmbH'), (2, 'Beispiel AG');");
        Assert.Equal(new long[] { 1, 2 }, Nr(raw.GetFirmen(), "lID_Firma"));
        // The factory was initialized with company 1, yet after SetCompany(2) GetFirmen returns
        // only company 2.
        raw.SetCompany(2);
        Assert.Equal(2, raw.GetActualCompany());
        Assert.Equal(new long[] { 2 }, Nr(raw.GetFirmen(), "lID_Firma"));
    }

    // Employee 10 has two written versions of January 2026.
    [Fact]
    public void GetMPersSelectsTheYearsAndWithoutAllOnlyTheLastWrittenVersion()
    {
        LgRawTablesProvider raw = Raw(
            "INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten) VALUES " +
            "(1, 10, '2025-12-01', '2025-12-31'), (2, 10, '2026-01-01', '2026-01-31'), " +
            "(3, 10, '2026-01-01', '2026-02-28'), (4, 10, '2027-01-01', '2027-01-31');");
        Assert.Equal(new long[] { 1, 2, 3 }, Nr(raw.GetMPers(2025, 2026, true), "lMPersNr"));
        // Without all, January 2026 keeps only row 3, written 2026-02-28, over row 2, written
        // 2026-01-31; December 2025 has a single version.
        Assert.Equal(new long[] { 1, 3 }, Nr(raw.GetMPers(2025, 2026, false), "lMPersNr"));
        Assert.Equal(new long[] { 2, 3 }, Nr(raw.GetMPers(2026, true), "lMPersNr"));
        Assert.Equal(new long[] { 3 }, Nr(raw.GetMPers(2026, false), "lMPersNr"));
    }

    [Fact]
    public unsafe void ExecuteSQLReturnsFalseWhenTheStatementFails()
    {
        LgRawTablesProvider raw = Raw("INSERT INTO LX_FIRMA (lID_Firma, szName) VALUES (1, 'Muster GmbH');");
        // LX_FIRMEN is not the seeded table, so the failing statement yields false rather than an
        // exception.
        Assert.False(raw.ExecuteSQL("UPDATE LX_FIRMEN SET szName = 'X'"));
        Assert.True(raw.ExecuteSQL(1, "UPDATE LX_FIRMA SET szName = 'Neu'"));
        // The result is a native recordset pointer; it is read through the LODBSlib wrapper and
        // must be closed explicitly.
        CLxRecordset* rs = (CLxRecordset*)raw.ExecuteSQLSelect("SELECT szName FROM LX_FIRMA");
        Assert.Equal("Neu", ((LODBSlib.CLxRecordset)rs).GetValue("szName"));
        NativeRecordset.Close(rs);
    }
}
