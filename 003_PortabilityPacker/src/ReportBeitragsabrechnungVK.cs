/*
 * Builds the contribution statement XML of a report month, checking only the corrections of the
 * report month itself. GenerateXML skips employees without a version for the report month and
 * writes a normal block for each one that needs rendering. For each slot with correction bit 0x04
 * it books a cancelling block and a correcting block, then writes the fund totals and sets the
 * event. The unmanaged XML document is created in the constructor and freed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using LgStdObjectModel;

public unsafe partial class ReportBeitragsabrechnungVK : BeitragsabrechnungHelper, ILgPrintMethods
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

	public unsafe ReportBeitragsabrechnungVK()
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

	/// <summary>
	/// Reads the settlement date and employee number from the employee itself, so the employee must
	/// not be null. GenerateXML calls it only for versions it found.
	/// </summary>
	private void CheckCorrectionsCurrentMonth(Employee employee)
	{
		int[] korrFlags = this.GetKorrFlags(employee);
		EmployeeMiscellaneousInformation miscInformation = employee.GetMiscellaneousInformation();
		DateTime dateAbrech = miscInformation.GetDateAbrech();
		EmployeeBaseInformation baseInformation = employee.GetBaseInformation();
		int employeeId = baseInformation.GetMitarbeiter();

		if (null != korrFlags)
		{
			int korrMonth;
			const int MAX_MONTH = 11;
			// Slots 12 down to 1, then 24 down to 13.
			for (korrMonth = 1; korrMonth <= 24 - MAX_MONTH; korrMonth += MAX_MONTH + 1)
			{
				for (int idx = korrMonth + MAX_MONTH; idx >= korrMonth; --idx)
				{
					if ((korrFlags[idx] & 0x04) > 0)
					{
						this.BookCorrection(employeeId, dateAbrech, idx);
					}
				}
			}
		}
	}

	/// <summary>
	/// Current values come from the version written up to dateAbrech, previous values from the
	/// newest version written up to one month earlier. Example: dateAbrech 2024-05-01 and slot 2
	/// give settlement month 2024-02-01, and the previous version is searched from written
	/// 2024-04-01 back to 2024-02-01.
	/// </summary>
	private void BookCorrection(int employeeId, DateTime dateAbrech, int month)
	{
		DateTime dateValidTo = dateAbrech;
		DateTime dateCod = dateValidTo.AddMonths(-1);
		DateTime dateValidFrom = dateAbrech;

		DateTime dateWritten = this.AssembleDateTime(ref dateValidFrom, month);

		Employee employeeCurrentMonth = this.GetEmployee(employeeId, dateWritten, dateValidTo, this._employeeProvider);
		var employeeValuesCurrentMonth = this.GetEmployeeValues(employeeCurrentMonth, this._employeeProvider, FusionMode.CURRENT_DAY);

		Employee employeePreviousMonth = this.GetEmployeeLookBackWritten(employeeId, dateWritten, dateCod, this._employeeProvider);
		var employeeValuesPreviousMonth = this.GetEmployeeValues(employeePreviousMonth, this._employeeProvider, FusionMode.CURRENT_DAY);

		// A missing version on either side writes no pair.
		if (null != employeeValuesCurrentMonth && null != employeeValuesPreviousMonth)
		{
			if (this.MustRenderEmployee(employeeValuesCurrentMonth) || this.MustRenderEmployee(employeeValuesPreviousMonth))
			{
				this._employeeRenderer.Render(
					employeeValuesPreviousMonth, // 1. Datensatz ist die Nullierung.
					BlockTypeEnum.NULLIERUNG,
					this._xmlRoot);
				this._employeeRenderer.Render(
					employeeValuesCurrentMonth, // 2. Datensatz ist die Korrektur.
					BlockTypeEnum.KORREKTUR,
					this._xmlRoot);
			}
		}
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

	public void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
	{
		// Set through ReportDate, which the helper reads.
		this.ReportDate = dateReport;
		this.FirstMonthDate = new DateTime(dateReport.Year, 1, 1);
		this._employeeProvider = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
		HealthInsuranceXmlRenderer healthInsuranceRenderer;
		this._employeeRenderer = this.CreateEmployeeRenderer(factory, listHI, dateReport, out healthInsuranceRenderer);
		this._xmlRoot = new XmlEasyNodeContainer(ReportXml.WriteKopf(this._xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken));

		// 0 selects all employees of the report month.
		IEnumerable<int> employees = (0 == eMAAuswahl) ? this._employeeProvider.GetEmployeesList(dateReport).Keys : listEmployee;
		foreach (int employeeId in employees)
		{
			Employee employee = this.GetEmployee(employeeId, dateReport, dateReport, this._employeeProvider);
			// Without a version for the report month, the employee gets neither a block nor a
			// correction check.
			if (null != employee)
			{
				var employeeValues = this.GetEmployeeValues(employee, this._employeeProvider, FusionMode.CURRENT_DAY);
				if (this.MustRenderEmployee(employeeValues))
				{
					this._employeeRenderer.Render(employeeValues, BlockTypeEnum.NORMAL, this._xmlRoot);
				}
				this.CheckCorrectionsCurrentMonth(employee);
			}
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
