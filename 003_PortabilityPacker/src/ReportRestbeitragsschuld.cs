/*
 * Builds the XML for contribution amounts still owed from the previous month. GenerateXML sets the
 * dates, creates the provider and renderers, and writes the header. For each selected employee it
 * hands the previous-month version to the shared CheckRestbeitragsschuld, which writes the blocks;
 * then it writes the fund totals and sets the event. The unmanaged XML document lives from the
 * constructor until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using LgStdObjectModel;

public unsafe partial class ReportRestbeitragsschuld : BeitragsabrechnungHelper, ILgPrintMethods
{
	/// <summary>
	/// Owned unmanaged memory, freed in DestroyXmlTree.
	/// </summary>
	private CXMLEasyDoc* _xmlDoc;
	private XmlEasyNodeContainer _xmlRoot;
	private EmployeeBeitragsabrechnungXmlRenderer _employeeRenderer;
	private LgEmployeeProvider _employeeProvider;
	private ManualResetEvent _threadInitialized;
	private DateTime _dateReport;
	/// <summary>
	/// The month before the report date. FirstMonthDate and the default employee selection are
	/// derived from it.
	/// </summary>
	private DateTime _dateVormonat;

	public unsafe ReportRestbeitragsschuld()
	{
		bool bDisposing = false;
		try
		{
			this._threadInitialized = new ManualResetEvent(false);
			// A failing Construct frees the raw block; any exception before the end of the try
			// disposes the base.
			CXMLEasyDoc* xmlDocMemory = (CXMLEasyDoc*)Marshal.AllocHGlobal(sizeof(CXMLEasyDoc));
			bool constructed = false;
			try
			{
				this._xmlDoc = CXMLEasyDoc.Construct(xmlDocMemory);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Marshal.FreeHGlobal((IntPtr)xmlDocMemory);
				}
			}

			this._xmlDoc->setKeepComments(true);

			bDisposing = true;
		}
		finally
		{
			if (!bDisposing)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Clearing the pointer makes a second call do nothing.
	/// </summary>
	private unsafe void DestroyXmlTree()
	{
		CXMLEasyDoc* xmlDoc = this._xmlDoc;
		if (null != xmlDoc)
		{
			xmlDoc->Destruct();
			Marshal.FreeHGlobal((IntPtr)xmlDoc);
		}
		this._xmlDoc = null;
	}

	protected override void Dispose(bool bDisposing)
	{
		if (bDisposing)
		{
			try
			{
				this.DestroyXmlTree();
				this._threadInitialized.Close();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	/// <summary>
	/// For each employee of the previous month, as reported then, CheckRestbeitragsschuld writes
	/// the new values and the cancelled old ones where that month has notices.
	/// </summary>
	public void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
	{
		// Computed first because FirstMonthDate depends on it. Example: report 2024-01-01 gives
		// 2023-12-01 and FirstMonthDate 2023-01-01, so December passes GetEmployee's lower bound.
		this._dateVormonat = dateReport.AddMonths(-1);
		// The helper reads the dates set here; data before January of the previous month's year is
		// not read.
		this.ReportDate = dateReport;
		this.FirstMonthDate = new DateTime(this._dateVormonat.Year, 1, 1);
		this._employeeProvider = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
		HealthInsuranceXmlRenderer healthInsuranceRenderer;
		this._employeeRenderer = this.CreateEmployeeRenderer(factory, listHI, dateReport, out healthInsuranceRenderer);
		this._xmlRoot = new XmlEasyNodeContainer(ReportXml.WriteKopf(this._xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken));

		// 0 selects all employees of the previous month.
		IEnumerable<int> employees = (0 == eMAAuswahl) ? this._employeeProvider.GetEmployeesList(this._dateVormonat).Keys : listEmployee;
		foreach (int employeeId in employees)
		{
			// A null version is passed on as it is, and CheckRestbeitragsschuld then writes
			// nothing.
			Employee employeePreviousMonth = this.GetEmployee(employeeId, this._dateVormonat, this._dateVormonat, this._employeeProvider);
			this.CheckRestbeitragsschuld(employeePreviousMonth, this._employeeProvider, this._employeeRenderer, this._xmlRoot);
		}
		healthInsuranceRenderer.RenderSummen();
		// Signalled only after the fund totals are written.
		this._threadInitialized.Set();
	}

	public char* GetFlushedXML(char* loopName)
	{
		return ReportXml.Flush(this._xmlDoc, loopName);
	}
}
