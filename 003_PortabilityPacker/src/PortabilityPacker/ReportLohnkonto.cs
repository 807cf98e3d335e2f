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


		public unsafe ReportLohnkonto()
		{
			_xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new(40u));
			_itemCompanyBasic = new CompanyBasicItem();
			_itemEmployeeBasic = new EmployeeBasicItem();
			_itemMonatswerte = new Monatswerte();
			_itemIncomeTax = new IncomeTaxItem();
			_itemSocialInsurance = new SocialInsuranceItem();
			_itemBuLaBasic = new BuLaBasicItem();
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
		/// The payroll account of each employee: master data, the month's and the year's taxes,
		/// contributions and pay, the state's flat wage tax rate for GUV and the GUV sums.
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
			_providerBuLa = (LgBuLaProvider)factory.CreateProvider("BuLa", (short)dateReport.Year);

			CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
			PayrollXml.WriteFirma(root, _itemCompanyBasic, _providerCompany, dateReport);
			PayrollXml.WriteMitarbeiter(root, _providerEmployee, listEmployee, eMAAuswahl, _dateReport, _dateHistory, _itemEmployeeBasic, _itemMonatswerte, _itemIncomeTax, _itemSocialInsurance, null, (mitarbeiter, employee) =>
			{
				PayrollXml.Write(mitarbeiter, _itemEmployeeBasic, "PersNr Name Vorname StreetHousenumber PostalCode City Geburtsdatum Eintritt Austritt");
				PayrollXml.Write(mitarbeiter, "Steuer", _itemIncomeTax, "TaxKlasseAsString BruttoSteuer BruttoSteuerSumAnnually Lohnsteuer LohnsteuerSumAnnually SolZ SolZSumAnnually Kirchensteuer KirchensteuerSumAnnually PauschaleLohnsteuerAG PauschaleLohnsteuerAGSumAnnually");
				PayrollXml.Write(mitarbeiter, "Sozialversicherung", _itemSocialInsurance, "PersonGroup KVBrutto KVBruttoSumAnnually RVBrutto RVBruttoSumAnnually KV KVSumAnnually RV RVSumAnnually AV AVSumAnnually PV PVSumAnnually KVAG RVAG AVAG PVAG");
				PayrollXml.Write(mitarbeiter, "Bezuege", _itemMonatswerte, "BruttoGesamt BruttoGesamtSumAnnually Netto NettoSumAnnually Auszahlung AuszahlungSumAnnually");
				_providerBuLa.EnumerateBuLaHistory(_itemEmployeeBasic.Bundesland(), _dateReport);
				if (_providerBuLa.HasMoreData())
				{
					_itemBuLaBasic.Initialize((BuLa)_providerBuLa.Current());
					PayrollXml.Write(mitarbeiter, _itemBuLaBasic, "ProzGUVPauschLSt");
				}
				PayrollXml.WriteGUVSummen(mitarbeiter, _providerGUV, _itemGUVSums, employee);
			});
		}

		public unsafe char* GetFlushedXML(char* loopName)
		{
			return ReportXml.Flush(_xmlDoc, loopName);
		}
	}
}
