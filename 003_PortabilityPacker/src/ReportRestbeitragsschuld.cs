using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using LgStdObjectModel;

public unsafe partial class ReportRestbeitragsschuld : BeitragsabrechnungHelper, ILgPrintMethods
{
	private CXMLEasyDoc* _xmlDoc;
	private XmlEasyNodeContainer _xmlRoot;
	private EmployeeBeitragsabrechnungXmlRenderer _employeeRenderer;
	private LgEmployeeProvider _employeeProvider;
	private ManualResetEvent _threadInitialized;
	/// <summary>
	/// These fields hide the base _dateReport; the helper methods read the base value set through
	/// ReportDate.
	/// </summary>
	private DateTime _dateReport;
	private DateTime _dateVormonat;

	/// <summary>
	/// Unmanaged memory is freed at once if construction fails. The base is released only if setup
	/// did not finish.
	/// </summary>
	public unsafe ReportRestbeitragsschuld()
	{
		bool bDisposing = false;
		try
		{
			this._threadInitialized = new ManualResetEvent(false);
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
	/// Setting the pointer to null makes a second Dispose a no-op.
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
		throw new NotImplementedException("Reports: Beitragsabrechnung and its variants, Versorgungswerke, Restbeitragsschuld and Kassenzugehoerigkeit write their XML");
	}

	public char* GetFlushedXML(char* loopName)
	{
		throw new NotImplementedException("Reports: Beitragsabrechnung and its variants, Versorgungswerke, Restbeitragsschuld and Kassenzugehoerigkeit write their XML");
	}
}
