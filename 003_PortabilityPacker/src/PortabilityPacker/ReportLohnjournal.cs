using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using LgStdReportFactory;

namespace PortabilityPacker
{
	/// <summary>
	/// Report class for the monthly payroll journal. Owns the native XML output document and
	/// releases it in Dispose.
	/// </summary>
	public class ReportLohnjournal: ILgPrintMethods, IDisposable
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
		private EmployeeBasicItem _itemEmployeeBasic;

		private Monatswerte _itemMonatswerte;
		private IncomeTaxItem _itemIncomeTax;
		private SocialInsuranceItem _itemSocialInsurance;
		private GUVSumsItem _itemGUVSums;

		public unsafe ReportLohnjournal()
		{
			_xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new(40u));
			_itemCompanyBasic = new CompanyBasicItem();
			_itemEmployeeBasic = new EmployeeBasicItem();
			_itemMonatswerte = new Monatswerte();
			_itemIncomeTax = new IncomeTaxItem();
			_itemSocialInsurance = new SocialInsuranceItem();
			_itemGUVSums = new GUVSumsItem();
		}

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
			// Ordinal, case-insensitive check against "lohnjournal"; the result is not used and
			// nothing is thrown.
			bool isNameValid = String.Compare(nameReport, "lohnjournal", StringComparison.OrdinalIgnoreCase) == 0;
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
					// The field is cleared after delete, so calling Dispose twice deletes
					// nothing again.
					CXMLEasyDoc* objXMLDoc = _xmlDoc;		
					if (objXMLDoc != null)
					{
						objXMLDoc->Close();
						Module1.delete(objXMLDoc);
						_xmlDoc = null;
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

		/// <summary>
		/// One journal line per employee with the month's gross, taxes, contributions and payout,
		/// each with the GUV sums of the employee's contracts.
		/// </summary>
		public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
		{
			ValidateReportName(nameReport);
			_factory = factory;
			_dateReport = dateReport;
			_dateHistory = dateHistory;
			_providerCompany = (LgCompanyProvider)factory.CreateProvider("Company", (short)dateReport.Year);
			_providerEmployee = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
			_providerGUV = (LgGUVProvider)factory.CreateProvider("GUV", (short)dateReport.Year);

			CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
			PayrollXml.WriteFirma(root, _itemCompanyBasic, _providerCompany, dateReport);
			PayrollXml.WriteMitarbeiter(root, _providerEmployee, listEmployee, eMAAuswahl, _dateReport, _dateHistory, _itemEmployeeBasic, _itemMonatswerte, _itemIncomeTax, _itemSocialInsurance, null, (mitarbeiter, employee) =>
			{
				PayrollXml.Write(mitarbeiter, _itemEmployeeBasic, "PersNr Name Vorname");
				PayrollXml.Write(mitarbeiter, _itemMonatswerte, "BruttoGesamt");
				PayrollXml.Write(mitarbeiter, _itemIncomeTax, "TaxKlasseAsString Lohnsteuer SolZ Kirchensteuer");
				PayrollXml.Write(mitarbeiter, _itemSocialInsurance, "KV RV AV PV SVAN SVAG");
				PayrollXml.Write(mitarbeiter, _itemMonatswerte, "Netto Vorschuss Auszahlung");
				PayrollXml.WriteGUVSummen(mitarbeiter, _providerGUV, _itemGUVSums, employee);
			});
		}

		public unsafe char* GetFlushedXML(char* loopName)
		{
			return ReportXml.Flush(_xmlDoc, loopName);
		}
	}
}
