using System;
using System.Collections.Generic;

/// <summary>
/// Lists the value of the goods and services an employee receives in kind (geldwerter Vorteil):
/// for each employee the pay items of the category NonMonetary valid at the report date, with key,
/// name and the amount PayItem.GetAmount reads for that category. Nothing else in the data model
/// holds the value of an item given to an employee, so these pay items are the report's values.
/// </summary>
public class ReportGegenstandswerte : ILgPrintMethods, IDisposable
{
    private unsafe CXMLEasyDoc* _xmlDoc;

    public unsafe ReportGegenstandswerte()
    {
        _xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new((uint)sizeof(CXMLEasyDoc)));
    }

    /// <summary>
    /// GetRelated sorts the pay items by key and date, so only the first entry of each key counts,
    /// as in ReportLohnabrechnung.
    /// </summary>
    public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
        LgEmployeeProvider providerEmployee = (LgEmployeeProvider)factory.CreateProvider("Employee");
        LgPayItemProvider providerPayItem = (LgPayItemProvider)factory.CreateProvider("PayItem");
        foreach (int employeeId in PortabilityPacker.PayrollXml.EmployeeIds(providerEmployee, listEmployee, eMAAuswahl, dateReport))
        {
            Employee employee = (Employee)providerEmployee.GetByDate(employeeId, dateReport, dateHistory);
            if (employee == null)
                continue;
            CXMLEasyNode* nodeEmployee = ReportMeldebescheinigung.WriteMitarbeiter(root, employee);
            providerPayItem.GetRelated(employee.GetUniqueID(), dateReport);
            int lastKey = -1;
            while (providerPayItem.HasMoreData())
            {
                PayItem payItem = (PayItem)providerPayItem.Current();
                PayType payType = payItem.GetPayType();
                if (payType.GetKey() != lastKey && payType.GetCategory() == PayTypeCategoryEnum.NonMonetary)
                {
                    ExactFloat amount = null;
                    payItem.GetAmount(ref amount);
                    CXMLEasyNode* node = nodeEmployee->addChild("Gegenstandswert");
                    node->addChild("Lohnart", payType.GetKey().ToString());
                    node->addChild("Bezeichnung", payType.GetName());
                    node->addChild("Betrag", amount.ToString());
                    amount.Dispose();
                    CXMLEasyNode.Release(node);
                }
                lastKey = payType.GetKey();
                providerPayItem.Next();
            }
            CXMLEasyNode.Release(nodeEmployee);
        }
        providerPayItem.Dispose();
        providerEmployee.Dispose();
        CXMLEasyNode.Release(root);
    }

    public unsafe char* GetFlushedXML(char* loopName)
    {
        return ReportXml.Flush(_xmlDoc, loopName);
    }

    protected virtual unsafe void Dispose(bool disposing)
    {
        if (disposing)
        {
            CXMLEasyDoc* xmlDoc = _xmlDoc;
            if (xmlDoc != null)
            {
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
}
