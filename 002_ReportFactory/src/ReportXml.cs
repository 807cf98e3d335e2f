using System;
using System.Runtime.InteropServices;

/// <summary>
/// The document every report writes: the root <Report Name="..."> with the <Kopf> as its first
/// child, and the finished document handed out as a new UTF-16 string.
/// </summary>
internal static class ReportXml
{
    /// <summary>
    /// Creates the root and writes the <Kopf>: Programm and Version always, Formular, Datum
    /// (yyyy-MM-dd) and Fusszeile as the three flags ask. Returns the root; the caller releases it.
    /// </summary>
    public static unsafe CXMLEasyNode* WriteKopf(CXMLEasyDoc* xmlDoc, string nameReport, DateTime dateReport, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        CXMLEasyNode* root = xmlDoc->createRoot("Report");
        root->setAttribute("Name", nameReport);
        CXMLEasyNode* kopf = root->addChild("Kopf");
        kopf->addChild("Programm", programName);
        kopf->addChild("Version", programVersion);
        if (bFormularnameDrucken)
        {
            kopf->addChild("Formular", formularName);
        }
        if (bDatumDrucken)
        {
            kopf->addChild("Datum", dateReport.ToString("yyyy-MM-dd"));
        }
        if (bFusszeileDrucken)
        {
            kopf->addChild("Fusszeile", programName + " " + programVersion);
        }
        CXMLEasyNode.Release(kopf);
        return root;
    }

    /// <summary>
    /// The document as a new string the caller frees with Marshal.FreeHGlobal; for a non-empty
    /// loopName only the root's children of that name.
    /// </summary>
    public static unsafe char* Flush(CXMLEasyDoc* xmlDoc, char* loopName)
    {
        return (char*)Marshal.StringToHGlobalUni(xmlDoc->getXml(loopName != null ? new string(loopName) : null));
    }
}
