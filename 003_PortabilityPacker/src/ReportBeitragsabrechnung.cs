/*
 * Builds the monthly contribution statement as XML in an unmanaged document. GenerateXML sets the
 * report dates, creates the employee provider and renderers, and writes the header. Then, for each
 * selected employee, it writes the normal block and the correction pairs of the report month and
 * of the month before, and finally the fund totals. Each correction pair is a cancelling block
 * with previously reported values followed by a correction block with current ones. GetFlushedXML
 * reads the document that GenerateXML filled, and Dispose destroys and frees it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using LgStdObjectModel;
using DatensatzberechnungNs;

public unsafe partial class ReportBeitragsabrechnung : BeitragsabrechnungHelper, ILgPrintMethods
{
	/// <summary>
	/// Owned unmanaged memory: allocated and constructed in the constructor, destructed and freed
	/// in DestroyXmlTree.
	/// </summary>
	private CXMLEasyDoc* _xmlDoc;
	private XmlEasyNodeContainer _xmlRoot;
	private EmployeeBeitragsabrechnungXmlRenderer _employeeRenderer;
	private LgEmployeeProvider _employeeProvider;
	/// <summary>
	/// Set once GenerateXML has written everything and closed on dispose; an exception during
	/// generation leaves it unset.
	/// </summary>
	private ManualResetEvent _threadInitialized;

	public unsafe ReportBeitragsabrechnung()
	{
		bool bDisposing = false;
		try
		{
			this._threadInitialized = new ManualResetEvent(false);
			// If Construct throws, the inner finally frees the raw block, and the outer finally
			// then disposes the base.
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

			// Reaching this line marks success; any exception before it makes the finally dispose
			// the base object.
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
	/// Clearing _xmlDoc makes a second call do nothing.
	/// </summary>
	private unsafe void DestroyXmlTree()
	{
		this._employeeProvider = null;
		CXMLEasyDoc* xmlDoc = this._xmlDoc;
		if (null != xmlDoc)
		{
			xmlDoc->Destruct();
			Marshal.FreeHGlobal((IntPtr)xmlDoc);
		}
		this._xmlDoc = null;
	}

	private void CheckCorrectionsCurrentMonth(int employeeId, DateTime dateAbrech, int[] korrFlags)
	{
		if (null != korrFlags)
		{
			int korrMonth;
			// The slots form two blocks of twelve. korrMonth is 1 and then 13, and each block runs
			// from its highest slot down: 12 to 1, then 24 to 13. korrFlags needs at least 25
			// entries, as GetKorrFlags builds them.
			const int MAX_MONTH = 11;
			for (korrMonth = 1; korrMonth <= 24 - MAX_MONTH; korrMonth += MAX_MONTH + 1)
			{
				for (int idx = korrMonth + MAX_MONTH; idx >= korrMonth; --idx)
				{
					if ((korrFlags[idx] & 0x04) > 0)
					{
						this.BookCorrection(employeeId, dateAbrech, idx, true);
					}
				}
			}
		}
	}

	private void CheckCorrectionsPreviousMonth(int employeeId, DateTime dateAbrech, int[] korrFlags, int[] xkorrFlags)
	{
		if (null != korrFlags && null != xkorrFlags)
		{
			int korrMonth;
			const int MAX_MONTH = 11;
			for (korrMonth = 1; korrMonth <= 24 - MAX_MONTH; korrMonth += MAX_MONTH + 1)
			{
				for (int idx = korrMonth + MAX_MONTH; idx >= korrMonth; --idx)
				{
					int xkorrFlag = xkorrFlags[idx];

					if ((korrFlags[idx] & 0x04) > 0)
					{
						// A previous-month correction needs bit 0x04 in the correction flags and
						// bit 0x01 or 0x02 in the extra flags of the same slot.
						if (0 != (xkorrFlag & 0x01) || 0 != (xkorrFlag & 0x02))
						{
							this.BookCorrection(employeeId, dateAbrech, idx, false);
						}
					}
				}
			}
		}
	}

	private void BookCorrection(int employeeId, DateTime dateAbrech, int month, bool beforeEstimation)
	{
		DateTime dateValidFrom = dateAbrech;

		DateTime dateValidTo = dateAbrech;
		// dateNull, 100 years back, finds only a version stored under such a written date. dateCod,
		// one month back, finds the version that was last reported.
		DateTime dateNull = dateValidTo.AddYears(-100);
		DateTime dateCod = dateValidTo.AddMonths(-1);

		// The slot becomes the settlement month to correct: dateAbrech 2024-05-01 and slot 3 give
		// 2024-03-01. dateValidFrom is not changed.
		DateTime dateWritten = AssembleDateTime(ref dateValidFrom, month);
		EmployeeHealthInsuranceMonth employeeValuesCurrentMonth;
		EmployeeHealthInsuranceMonth employeeValuesPreviousMonth;

		// Before estimation, the current month prefers the version stored under dateNull.
		// Otherwise it uses the version written up to dateAbrech, and the previous month may fall
		// back to a search backwards.
		if (beforeEstimation)
		{
			Employee employeeCurrentMonth = this.GetEmployee(employeeId, dateWritten, dateNull, this._employeeProvider);
			if (null == employeeCurrentMonth)
			{
				employeeCurrentMonth = this.GetEmployee(employeeId, dateWritten, dateValidTo, this._employeeProvider);
			}
			employeeValuesCurrentMonth = this.GetEmployeeValues(employeeCurrentMonth, this._employeeProvider, FusionMode.CURRENT_DAY);

			Employee employeePreviousMonth = this.GetEmployeeLookBackWritten(employeeId, dateWritten, dateCod, this._employeeProvider);
			employeeValuesPreviousMonth = this.GetEmployeeValues(employeePreviousMonth, this._employeeProvider, FusionMode.CURRENT_DAY);
		}
		else
		{
			Employee employeeCurrentMonth = this.GetEmployee(employeeId, dateWritten, dateValidTo, this._employeeProvider);
			employeeValuesCurrentMonth = this.GetEmployeeValues(employeeCurrentMonth, this._employeeProvider, FusionMode.CURRENT_DAY);

			Employee employeePreviousMonth = this.GetEmployee(employeeId, dateWritten, dateNull, this._employeeProvider);

			if (null == employeePreviousMonth)
			{
				employeePreviousMonth = this.GetEmployeeLookBackWritten(employeeId, dateWritten, dateCod, this._employeeProvider);
			}
			employeeValuesPreviousMonth = this.GetEmployeeValues(employeePreviousMonth, this._employeeProvider, FusionMode.CURRENT_DAY);
		}

		// GetEmployeeValues returns null when no version was found, and then no pair is written.
		if (null != employeeValuesCurrentMonth && null != employeeValuesPreviousMonth)
		{
			if (this.MustRenderEmployee(employeeValuesCurrentMonth) || this.MustRenderEmployee(employeeValuesPreviousMonth))
			{
				this._employeeRenderer.Render(
					employeeValuesPreviousMonth, // erster Datensatz ist Storno der letzten Meldung.
					BlockTypeEnum.NULLIERUNG,
					this._xmlRoot);
				this._employeeRenderer.Render(
					employeeValuesCurrentMonth, // zweiter Datensatz ist neue Meldung.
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
		// The helper reads the dates set here; data before January of the report year is not read.
		this.ReportDate = dateReport;
		this.FirstMonthDate = new DateTime(dateReport.Year, 1, 1);
		DateTime dateVormonat = dateReport.AddMonths(-1);
		this._employeeProvider = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
		HealthInsuranceXmlRenderer healthInsuranceRenderer;
		this._employeeRenderer = this.CreateEmployeeRenderer(factory, listHI, dateReport, out healthInsuranceRenderer);
		this._xmlRoot = new XmlEasyNodeContainer(ReportXml.WriteKopf(this._xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken));

		// 0 selects all employees of the report month.
		IEnumerable<int> employees = (0 == eMAAuswahl) ? this._employeeProvider.GetEmployeesList(dateReport).Keys : listEmployee;
		foreach (int employeeId in employees)
		{
			// The version of the report month written up to the report date. It may be null, and
			// GetEmployeeValues then returns null as well.
			Employee employee = this.GetEmployee(employeeId, dateReport, dateReport, this._employeeProvider);
			EmployeeHealthInsuranceMonth employeeValues = this.GetEmployeeValues(employee, this._employeeProvider, FusionMode.CURRENT_DAY);
			if (null != employeeValues && this.MustRenderEmployee(employeeValues))
			{
				this._employeeRenderer.Render(employeeValues, BlockTypeEnum.NORMAL, this._xmlRoot);
			}
			// A null employee gives null flags, so no correction is booked.
			this.CheckCorrectionsCurrentMonth(employeeId, dateReport, this.GetKorrFlags(employee));
			// For a January report the previous month lies before FirstMonthDate. GetEmployee then
			// returns null and the previous-month check does nothing.
			Employee employeeVormonat = this.GetEmployee(employeeId, dateVormonat, dateVormonat, this._employeeProvider);
			this.CheckCorrectionsPreviousMonth(employeeId, dateVormonat, this.GetKorrFlags(employeeVormonat), this.GetXKorrFlags(employeeVormonat));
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
