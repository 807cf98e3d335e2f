using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using LgProObjectModel;
using Xunit;

// The containers build their static field maps on first use, as the host runs one report at a
// time; the test classes therefore run one after another too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// An in-memory database from 001_MelvoVan/schema.sql plus a test's rows, handed to the factory
/// as the host does.
/// </summary>
internal static class TestDb
{
    internal static unsafe LgDPFactory Factory(string rows, int firma = 1)
    {
        LODBSlib.CLxDatabase db = new LODBSlib.CLxDatabase("Data Source=:memory:");
        string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "001_MelvoVan", "schema.sql"));
        db.Execute(schema + rows);
        LgDPFactory factory = new LgDPFactory();
        factory.Initialize(db.Handle, firma);
        return factory;
    }

    /// <summary>
    /// Runs the report of that name over Factory(rows) for the given employees (all without ids)
    /// and gives its flushed XML.
    /// </summary>
    internal static unsafe XmlDocument Report(string name, string rows, DateTime date, DateTime dateHistory, List<int> listHI, params int[] ids)
    {
        ILgPrintMethods report = new LgReportFactory().GetReport(name);
        report.GenerateXML(Factory(rows), name, new List<int>(ids), ids.Length == 0 ? 0 : 1, listHI ?? new List<int>(),
            date, dateHistory, "test", "1", name, false, false, false);
        char* xml = report.GetFlushedXML(null);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(new string(xml));
        Marshal.FreeHGlobal((IntPtr)xml);
        ((IDisposable)report).Dispose();
        // A second Dispose, which the contract allows, releases nothing again.
        ((IDisposable)report).Dispose();
        return doc;
    }
}
