using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using LgProObjectModel;

/// <summary>
/// Does the host's part and no more: builds the payroll database from schema.sql and DATA.sql,
/// hands it to the data-provider factory, asks the report factory for the report and prints the
/// report's XML.
/// Usage: dotnet run --project example -- DATA.sql "REPORT NAME" YYYY-MM-DD [EMPLOYEE-ID ...]
/// </summary>
internal static class Program
{
    // The report's selection argument: all employees, or only the listed ones.
    private const int AlleMitarbeiter = 0;
    private const int AusgewaehlteMitarbeiter = 1;

    private const int Firma = 1;

    private static unsafe int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: example DATA.sql \"REPORT NAME\" YYYY-MM-DD [EMPLOYEE-ID ...]");
            return 2;
        }
        string nameReport = args[1];
        DateTime dateReport = DateTime.ParseExact(args[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
        List<int> employees = new List<int>();
        for (int i = 3; i < args.Length; i++)
        {
            employees.Add(int.Parse(args[i], CultureInfo.InvariantCulture));
        }

        LODBSlib.CLxDatabase db = new LODBSlib.CLxDatabase("Data Source=:memory:");
        string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "001_MelvoVan", "schema.sql"));
        db.Execute(schema + "\n" + File.ReadAllText(args[0]));

        LgDPFactory factory = new LgDPFactory();
        factory.Initialize(db.Handle, Firma);

        ILgPrintMethods report = new LgReportFactory().GetReport(nameReport);
        if (report == null)
        {
            Console.Error.WriteLine("no report named \"" + nameReport + "\"");
            return 1;
        }

        string version = typeof(LgReportFactory).Assembly.GetName().Version.ToString();
        report.GenerateXML(factory, nameReport, employees, employees.Count == 0 ? AlleMitarbeiter : AusgewaehlteMitarbeiter,
            new List<int>(), dateReport, dateReport, "example", version, nameReport, true, true, true);
        char* xml = report.GetFlushedXML(null);
        Console.WriteLine(new string(xml));
        Marshal.FreeHGlobal((IntPtr)xml);
        (report as IDisposable)?.Dispose();
        return 0;
    }
}
