using System;
using System.Security;
using System.Threading;
using System.Xml.XPath;
using System.Collections.Generic;

public class ReportMeldebescheinigung : ILgPrintMethods, IDisposable
{
    protected DateTime _dateReport;
    protected DateTime _dateHistory;
    protected unsafe CXMLEasyDoc* _xmlDoc;
    protected ManualResetEvent _threadInitialized;
    protected string _pathAutoTestsXml;
    private ILgDPFactory _factory;

    private unsafe void ReleaseXmlDoc()
    {
        CXMLEasyDoc* xmlDoc = _xmlDoc;
        if (xmlDoc != null)
        {
            Module1.cgg(xmlDoc);
            Module1.delete(xmlDoc);
        }
    }

    private void ValidateReportName(string nameReport)
    {
        string.Compare(nameReport, "MeldebescheinigungAN", StringComparison.OrdinalIgnoreCase);
    }

    protected virtual unsafe void Dispose(bool disposing)
    {
        // The native document is freed only when disposing is true; a call with false leaves it
        // allocated.
        if (disposing)
        {
            CXMLEasyDoc* xmlDoc = _xmlDoc;
            if (xmlDoc != null)
            {
                // cgg must run before delete, while the pointed-to document still exists; after
                // delete the pointer dangles.
                Module1.cgg(xmlDoc);
                Module1.delete(xmlDoc);
            }
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    public void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        throw new NotImplementedException("Reports: MeldebescheinigungAN and Gegenstandswerte write their XML");
    }

    public unsafe char* GetFlushedXML(char* loopName)
    {
        throw new NotImplementedException("Reports: MeldebescheinigungAN and Gegenstandswerte write their XML");
    }
}
