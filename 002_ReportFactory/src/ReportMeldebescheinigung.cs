/*
 * Builds a report document listing, per employee, the social-insurance notifications made up to a
 * report date, in a native XML document that each instance owns. GenerateXML writes a header, then
 * one Mitarbeiter block per employee with a Meldung child per notification, reading through the
 * Employee and SocialInsuranceNotification providers taken from the factory. GetFlushedXML hands
 * the document out through ReportXml.Flush, so it holds the report only once GenerateXML has run.
 * The document is allocated in the constructor and freed by Dispose, after which the instance must
 * not be used.
 */
using System;
using System.Security;
using System.Threading;
using System.Xml.XPath;
using System.Collections.Generic;
using LG_ERP;

public class ReportMeldebescheinigung : ILgPrintMethods, IDisposable
{
    protected DateTime _dateReport;
    protected DateTime _dateHistory;
    /// <summary>
    /// Native document allocated with Module1.@new and built in place by CXMLEasyDoc.Construct;
    /// Dispose undoes this with Destruct and Module1.delete.
    /// </summary>
    protected unsafe CXMLEasyDoc* _xmlDoc;
    protected ManualResetEvent _threadInitialized;
    protected string _pathAutoTestsXml;
    private ILgDPFactory _factory;

    public unsafe ReportMeldebescheinigung()
    {
        // Raw memory of exactly sizeof(CXMLEasyDoc) is reserved first and then constructed in
        // place, the mirror of the Destruct-then-delete pair used when releasing.
        _xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new((uint)sizeof(CXMLEasyDoc)));
    }

    private unsafe void ReleaseXmlDoc()
    {
        CXMLEasyDoc* xmlDoc = _xmlDoc;
        if (xmlDoc != null)
        {
            xmlDoc->Destruct();
            Module1.delete(xmlDoc);
        }
    }

    private void ValidateReportName(string nameReport)
    {
        string.Compare(nameReport, "MeldebescheinigungAN", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Only the disposing path frees the native document; a call with disposing false releases
    /// nothing.
    /// </summary>
    protected virtual unsafe void Dispose(bool disposing)
    {
        if (disposing)
        {
            CXMLEasyDoc* xmlDoc = _xmlDoc;
            if (xmlDoc != null)
            {
                // Destruct must run before delete, while the pointed-to document still exists; the
                // field is cleared after delete, so a second Dispose does nothing.
                xmlDoc->Destruct();
                Module1.delete(xmlDoc);
                _xmlDoc = null;
            }
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Writes for each employee (all of the report month when eMAAuswahl is 0) a Mitarbeiter block
    /// with the social-insurance notifications made for them up to dateReport, one Meldung each
    /// with the notification's fields; a cancelled notification is listed with its Storno flag.
    /// </summary>
    public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        ValidateReportName(nameReport);
        _factory = factory;
        _dateReport = dateReport;
        _dateHistory = dateHistory;
        // WriteKopf writes the header from the print flags and returns the root node that every
        // employee block is attached under; it is released only after all blocks are written.
        CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
        LgEmployeeProvider providerEmployee = (LgEmployeeProvider)factory.CreateProvider("Employee");
        LgSocialInsuranceNotificationProvider providerNotification = (LgSocialInsuranceNotificationProvider)factory.CreateProvider("SocialInsuranceNotification");
        // The ids come from EmployeeIds, given the explicit list, the selection mode and the
        // report date.
        foreach (int employeeId in PortabilityPacker.PayrollXml.EmployeeIds(providerEmployee, listEmployee, eMAAuswahl, dateReport))
        {
            // The employee is read as of dateReport using dateHistory; a null result writes no
            // Mitarbeiter block and skips that employee's notifications.
            Employee employee = (Employee)providerEmployee.GetByDate(employeeId, dateReport, dateHistory);
            if (employee == null)
                continue;
            CXMLEasyNode* nodeEmployee = WriteMitarbeiter(root, employee);
            // The provider works as a cursor: this call starts the enumeration, HasMoreData tests
            // it, Current reads the entry and Next advances; without Next the loop would never
            // end.
            providerNotification.EnumerateSocialInsuranceNotificationHistory(employeeId, dateReport);
            while (providerNotification.HasMoreData())
            {
                SocialInsuranceNotificationBaseInformation info = ((SocialInsuranceNotification)providerNotification.Current()).GetBaseInformation();
                CXMLEasyNode* node = nodeEmployee->addChild("Meldung");
                // Erzeugung is the one date field formatted here, as year-month-day with dashes;
                // the numbered fields below are written as the strings the getters return.
                node->addChild("Erzeugung", info.GetErzeugung().ToString("yyyy-MM-dd"));
                node->addChild("Storno", info.GetStorno().ToString());
                node->addChild("Unvollstaendig", info.GetUnvollstaendig().ToString());
                node->addChild("KK_BetriebsNr", info.GetKK_BetriebsNr().ToString());
                node->addChild("E_BetriebsNr", info.GetE_BetriebsNr().ToString());
                node->addChild("FehlerId", info.GetFehlerId().ToString());
                node->addChild("Grund1", info.GetGrund1());
                node->addChild("Betriebsnr1", info.GetBetriebsnr1());
                node->addChild("PersGruppe1", info.GetPersGruppe1());
                node->addChild("Von1", info.GetVon1());
                node->addChild("Bis1", info.GetBis1());
                node->addChild("Brutto1", info.GetBrutto1());
                node->addChild("KV1", info.GetKV1());
                node->addChild("RV1", info.GetRV1());
                node->addChild("AV1", info.GetAV1());
                node->addChild("PV1", info.GetPV1());
                node->addChild("DM1", info.GetDM1());
                node->addChild("Euro1", info.GetEuro1());
                node->addChild("Grund2", info.GetGrund2());
                node->addChild("Betriebsnr2", info.GetBetriebsnr2());
                node->addChild("PersGruppe2", info.GetPersGruppe2());
                node->addChild("Von2", info.GetVon2());
                node->addChild("Bis2", info.GetBis2());
                node->addChild("Brutto2", info.GetBrutto2());
                node->addChild("KV2", info.GetKV2());
                node->addChild("RV2", info.GetRV2());
                node->addChild("AV2", info.GetAV2());
                node->addChild("PV2", info.GetPV2());
                node->addChild("DM2", info.GetDM2());
                node->addChild("Euro2", info.GetEuro2());
                // Each node handle from addChild is released once its children are written, before
                // the cursor moves on.
                CXMLEasyNode.Release(node);
                providerNotification.Next();
            }
            // The employee node is released only after all its Meldung children have been added.
            CXMLEasyNode.Release(nodeEmployee);
        }
        // The providers are disposed once every employee has been processed, and the root is
        // released last of all.
        providerNotification.Dispose();
        providerEmployee.Dispose();
        CXMLEasyNode.Release(root);
    }

    public unsafe char* GetFlushedXML(char* loopName)
    {
        // Flush receives loopName together with the document built by GenerateXML.
        return ReportXml.Flush(_xmlDoc, loopName);
    }

    /// <summary>
    /// Adds the employee's block with PersNr, Name and Vorname; the caller releases it. Shared with
    /// ReportGegenstandswerte.
    /// </summary>
    internal static unsafe CXMLEasyNode* WriteMitarbeiter(CXMLEasyNode* parent, Employee employee)
    {
        EmployeeBaseInformation info = employee.GetBaseInformation();
        CXMLEasyNode* node = parent->addChild("Mitarbeiter");
        node->addChild("PersNr", info.GetPersNr());
        node->addChild("Name", info.GetLastName());
        node->addChild("Vorname", info.GetSurName());
        return node;
    }
}
