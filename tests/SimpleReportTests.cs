/*
 * Tests the report registered as "SimpleReport" by comparing its flushed XML exactly. Flushed runs
 * the report over an empty database with all three flags set alike and can limit the output to the
 * root's children of one name. The cases cover the Kopf with and without the flags, an unknown
 * report name, and loop filtering.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

public class SimpleReportTests
{
    private static unsafe string Flushed(bool flags, string loopName)
    {
        ILgPrintMethods report = new LgReportFactory().GetReport("SimpleReport");
        report.GenerateXML(TestDb.Factory(""), "SimpleReport", new List<int>(), 0, new List<int>(),
            new DateTime(2026, 11, 30), new DateTime(2026, 11, 30), "Lohn", "2.1", "Formular A", flags, flags, flags);
        // StringToHGlobalUni gives IntPtr.Zero for a null name, which is still freed safely below.
        IntPtr loop = Marshal.StringToHGlobalUni(loopName);
        char* xml = report.GetFlushedXML(loopName == null ? null : (char*)loop);
        string text = new string(xml);
        // The returned XML buffer is released with FreeHGlobal, so the report must allocate it
        // that way.
        Marshal.FreeHGlobal((IntPtr)xml);
        Marshal.FreeHGlobal(loop);
        ((IDisposable)report).Dispose();
        ((IDisposable)report).Dispose();
        return text;
    }

    [Fact]
    public void GenerateXMLWritesTheKopfAsTheFlagsAsk()
    {
        Assert.Equal("<Report Name=\"SimpleReport\"><Kopf><Programm>Lohn</Programm><Version>2.1</Version>" +
            "<Formular>Formular A</Formular><Datum>2026-11-30</Datum><Fusszeile>Lohn 2.1</Fusszeile></Kopf></Report>", Flushed(true, null));
        // With the flags false, only Programm and Version stay in the Kopf.
        Assert.Equal("<Report Name=\"SimpleReport\"><Kopf><Programm>Lohn</Programm><Version>2.1</Version></Kopf></Report>", Flushed(false, null));
        Assert.Null(new LgReportFactory().GetReport("NoSuchReport"));
    }

    [Fact]
    public void ALoopNameKeepsOnlyTheRootsChildrenOfThatName()
    {
        Assert.Equal("<Report Name=\"SimpleReport\"><Kopf><Programm>Lohn</Programm><Version>2.1</Version></Kopf></Report>", Flushed(false, "Kopf"));
        // No root child is named Mitarbeiter, so the report element is left empty.
        Assert.Equal("<Report Name=\"SimpleReport\"></Report>", Flushed(false, "Mitarbeiter"));
    }
}
