/*
 * Builds the fund-membership report into a native XML document. GenerateXML opens the providers
 * and the renderer, writes the header, and takes employees from the given list or from every
 * employee of the report date. For each employee it clears the fund ids of branches that the
 * person and contribution group do not need, then renders. GetFlushedXML reads the document out,
 * and FinishXMLDocGeneration, run from Dispose, frees the native document and the employee
 * provider.
 */
using System;
using System.Collections.Generic;
using DatensatzberechnungNs;
using LgStdObjectModel;
public partial class ReportKassenzugehoerigkeit : BeitragsabrechnungHelper, ILgPrintMethods
{
    /// <summary>
    /// Allocated with Module1.@new in GenerateXML and released only by FinishXMLDocGeneration, with
    /// Destruct followed by Module1.delete.
    /// </summary>
    private unsafe CXMLEasyDoc* xmlDoc;
    private XmlEasyNodeContainer xmlRoot;
    private LgEmployeeProvider employeeProvider;
    private EmployeeKassenzugehoerigkeitXmlRenderer employeeRenderer;
    private System.Threading.ManualResetEvent threadInitialized;

    List<int> GetAllEmployeeIds(ILgDPFactory factory, DateTime reportDate, DateTime viewDate)
    {
        List<int> allEmployees = new List<int>();
        // History is enumerated for the single day reportDate, used as both start and end and seen
        // as of viewDate; ids that repeat are kept once, in first-seen order, by the Contains
        // check below.
        using (LgAllEmployeesProvider provider = (LgAllEmployeesProvider)factory.CreateProvider("AllEmployees", (short)reportDate.Year))
        {
            LgHealthInsuranceProvider provHi = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)reportDate.Year);
            provider.EnumerateEmployeeHistory(reportDate, reportDate, viewDate);

            if (provider.HasMoreData())
            {
                do
                {
                    int lMAID = ((Employee)provider.Current()).GetBaseInformation().GetMitarbeiter();
                    if (!allEmployees.Contains(lMAID))
                        allEmployees.Add(lMAID);
                    provider.Next();
                } while (provider.HasMoreData());
            }
            provHi.Dispose();
        }

        return allEmployees;
    }
    /// <summary>
    /// Person group 110 always needs the fund; otherwise contribution groups 0, 9, 15 and -1 do
    /// not, and any other value does, so group 101 with 9 gives false and with 1 gives true.
    /// </summary>
    private bool IsKVKasseNeeded(int lPGS, int lBeitrGrp)
    {
        if (110 == lPGS)
            return true;

        switch (lBeitrGrp)
        {
            case 0:
            case 9:
            case 15:
            case -1:
                break;
            default:
                return true;
        }

        return false;
    }
    /// <summary>
    /// AV and RV below share one rule: only 0 and -1 mean no fund, unless the person group is 110.
    /// </summary>
    private bool IsAVKasseNeeded(int lPGS, int lBeitrGrp)
    {
        if (110 == lPGS)
            return true;

        if ((0 != lBeitrGrp) && (-1 != lBeitrGrp))
            return true;

        return false;
    }
    /// <summary>
    /// This has the same shape as the KV check, with 10 in place of 15 among the excluded groups.
    /// </summary>
    private bool IsPVKasseNeeded(int lPGS, int lBeitrGrp)
    {
        if (110 == lPGS)
            return true;

        switch (lBeitrGrp)
        {
            case 0:
            case 9:
            case 10:
            case -1:
                break;
            default:
                return true;
        }


        return false;
    }
    private bool IsRVKasseNeeded(int lPGS, int lBeitrGrp)
    {
        if (110 == lPGS)
            return true;

        if ((0 != lBeitrGrp) && (-1 != lBeitrGrp))
            return true;

        return false;
    }

    public unsafe ReportKassenzugehoerigkeit()
    {
        xmlDoc = null;
        xmlRoot = null;
        employeeProvider = null;
        employeeRenderer = null;
        threadInitialized = new System.Threading.ManualResetEvent(false);
    }

    unsafe void FinishXMLDocGeneration()
    {
        // Setting both fields to null after releasing them makes any later call do nothing for
        // them.
        CXMLEasyDoc* doc = this.xmlDoc;
        if (null != doc)
        {
            doc->Destruct();
            Module1.delete(doc);
        }
        this.xmlDoc = null;
        LgEmployeeProvider lgEmployeeProvider = this.employeeProvider;
        if (null != lgEmployeeProvider)
        {
            lgEmployeeProvider.Dispose();
        }
        this.employeeProvider = null;
    }

    protected override void Dispose(bool disposing)
    {
        // The finalizer path still frees the native document and the provider, while the event is
        // closed only on the disposing path; finally makes base.Dispose run even if cleanup
        // throws.
        if (!disposing)
        {
            try
            {
                FinishXMLDocGeneration();
            }
            finally
            {
                base.Dispose(false);
            }
            return;
        }
        
        try
        {
            FinishXMLDocGeneration();
            threadInitialized.Close();
        }
        finally
        {
            base.Dispose(true);
        }
    }

    /// <summary>
    /// Writes, under each branch office and fund, one membership block per employee of the report
    /// month; a branch whose fund the person and contribution group do not need is left out.
    /// </summary>
    public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
    {
        ReportDate = dateReport;
        FirstMonthDate = new DateTime(dateReport.Year, 1, 1);
        short year = (short)dateReport.Year;
        employeeProvider = (LgEmployeeProvider)factory.CreateProvider("Employee", year);
        int knappschaftId;
        BranchOfficeFactory branchOfficeFactory = CreateBranchOfficeFactory(factory, year, out knappschaftId);
        employeeRenderer = new EmployeeKassenzugehoerigkeitXmlRenderer(EmployeeBAXmlRendererMode.Normal, false, listHI, dateReport,
            knappschaftId, new BranchOfficeXmlRenderer(branchOfficeFactory), new HealthInsuranceXmlRenderer(branchOfficeFactory),
            (LgEmployeeWageTypeProvider)factory.CreateProvider("EmployeeWageType", year));

        // Native memory sized to CXMLEasyDoc is constructed in place, and FinishXMLDocGeneration
        // releases it.
        xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new((uint)sizeof(CXMLEasyDoc)));
        xmlRoot = new XmlEasyNodeContainer(ReportXml.WriteKopf(xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken));

        // 0 selects all employees of the report month.
        List<int> employees = (0 == eMAAuswahl) ? GetAllEmployeeIds(factory, dateReport, dateHistory) : listEmployee;
        foreach (int employeeId in employees)
        {
            // Values are taken with FusionMode.CURRENT_DAY for dateReport, and a null result skips
            // the employee without output.
            EmployeeHealthInsuranceMonth employeeValues = GetEmployeeValues(GetEmployee(employeeId, dateReport, dateReport, employeeProvider), employeeProvider, FusionMode.CURRENT_DAY);
            if (null == employeeValues)
                continue;

            // Zeroing a fund id, rather than skipping the employee, keeps the other branches: the
            // Add methods and the Zweig checks in RenderEmployeeBlock then compare against 0
            // instead of the real fund.
            int lPGS = employeeValues.personenGruppe;
            if (!IsKVKasseNeeded(lPGS, (int)employeeValues.kvKey))
                employeeValues.kvKasse = 0;
            if (!IsRVKasseNeeded(lPGS, (int)employeeValues.rvKey))
                employeeValues.rvKasse = 0;
            if (!IsAVKasseNeeded(lPGS, (int)employeeValues.avKey))
                employeeValues.avKasse = 0;
            if (!IsPVKasseNeeded(lPGS, (int)employeeValues.pvKey))
                employeeValues.pvKasse = 0;
            employeeRenderer.Render(employeeValues, BlockTypeEnum.NORMAL, xmlRoot);
        }
        // The event is reached only after every employee is rendered, so a thread waiting on it
        // sees a complete document.
        threadInitialized.Set();
    }

    public unsafe char* GetFlushedXML(char* loopName)
    {
        // This needs the xmlDoc built by GenerateXML; after FinishXMLDocGeneration the pointer is
        // null.
        return ReportXml.Flush(xmlDoc, loopName);
    }
}
