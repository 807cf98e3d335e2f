using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using LgStdReportFactory;


namespace PortabilityPacker
{
	/// <summary>
	/// Summary description for ReportLohnkonto.
	/// </summary>
	public class ReportLohnkonto: ILgPrintMethods, IDisposable
	{

#region "Deklarationen und Konstruktor/Destruktor"

		/// <summary>
		/// ReportDate
		/// </summary>		
		protected DateTime _dateReport;
		/// <summary>
		/// DateAnpassung contains the prior date depend on history preference. Has same date if no history enabled.
		/// </summary>
		protected DateTime _dateHistory;
		/// <summary>
		/// Destination XML Document
		/// </summary>
		protected unsafe CXMLEasyDoc* _xmlDoc;
		/// <summary>
		/// Event to indicate init thead of TLgOutput is succesfully finished.
		/// </summary>
		protected System.Threading.ManualResetEvent _threadInitialized;

		/// <summary>
		/// Path for XML test
		/// </summary>
		protected string  _pathAutoTestsXml;
		/// <summary>
		/// local data provider factory
		/// </summary>
		private ILgDPFactory _factory;

		/// <summary>
		/// local data provider for company
		/// </summary>
		private LgCompanyProvider _providerCompany;
		/// <summary>
		/// local data provider for employee
		/// </summary>
		private LgEmployeeProvider _providerEmployee;
		/// <summary>
		/// local data provider for GUV		
		/// </summary>
		private LgGUVProvider _providerGUV;

		/// <summary>
		/// local data provider for BuLa		
		/// </summary>
		private LgBuLaProvider _providerBuLa;

		/// <summary>
		/// Report Value information
		/// </summary>
		private CompanyBasicItem _itemCompanyBasic;
		/// <summary>
		/// Value items read from the providers while the payroll account is printed.
		/// </summary>
		private EmployeeBasicItem _itemEmployeeBasic;
		private Monatswerte _itemMonatswerte;
		private IncomeTaxItem _itemIncomeTax;
		private SocialInsuranceItem _itemSocialInsurance;

		private BuLaBasicItem _itemBuLaBasic;
		private GUVSumsItem _itemGUVSums;


		/// <summary>
		/// Closes and deletes the XMLEasyDoc.
		/// </summary>
		private void DestroyXmlDoc()
		{
			unsafe
			{
				// Reads the field once so the null test and the release use the same pointer.
				CXMLEasyDoc* objXMLDoc = _xmlDoc;		
				if (objXMLDoc != null)
				{
					// Close comes before delete so the document is finished while the native
					// object is still alive.
					objXMLDoc->Close();
					Module1.delete(objXMLDoc);
				}
			}
		}

#endregion "Deklarationen und Konstruktor/Destruktor"


		private void ValidateReportName(string nameReport) 
		{
			// Ordinal, case-insensitive check against "lohnkonto"; the result is not used and
			// nothing is thrown.
			bool isNameValid = String.Compare(nameReport, "lohnkonto", StringComparison.OrdinalIgnoreCase) == 0;
		}

#region "IDisposable Support"
		/// <summary>
		/// The native document is released only when disposing is true.
		/// </summary>
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
			if (disposing) 
			{
				unsafe
				{
					// The field keeps its value after delete, so calling Dispose twice would
					// delete the same pointer again.
					CXMLEasyDoc* objXMLDoc = _xmlDoc;		
					if (objXMLDoc != null)
					{
						objXMLDoc->Close();
						Module1.delete(objXMLDoc);
					}
				}
			}
		}

	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
#endregion

		public void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
		{
			throw new NotImplementedException("Reports: Lohnabrechnung, Lohnjournal, LohnjournalJahr, Lohnkonto and Personalstammblatt write their XML");
		}

		public unsafe char* GetFlushedXML(char* loopName)
		{
			throw new NotImplementedException("Reports: Lohnabrechnung, Lohnjournal, LohnjournalJahr, Lohnkonto and Personalstammblatt write their XML");
		}
	}
}
