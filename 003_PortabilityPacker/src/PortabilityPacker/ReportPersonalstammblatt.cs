using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using LgStdReportFactory;

namespace PortabilityPacker
{
	/// <summary>
	/// Summary description for ReportPersonalstammblatt.
	/// </summary>
	public class ReportPersonalstammblatt: ILgPrintMethods, IDisposable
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
		/// DateCompanyBegin contains begin of an employee entry. This date is only used for Personalstammblatt.
		/// </summary>
		protected DateTime _dateCompanyBegin;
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
		/// local data provider for branch office
		/// </summary>
		private LgBranchOfficeProvider _providerBranchOffice;
		/// <summary>
		/// local data provider for employee
		/// </summary>
		private LgEmployeeProvider _providerEmployee;
		/// <summary>
		/// local data provider for BuLa		
		/// </summary>
		private LgBuLaProvider _providerBuLa;
		/// <summary>
		/// local data provider for employee department
		/// </summary>
		private LgEmployeeDepartmentProvider _providerEmployeeDepartment;
		/// <summary>
		/// local data provider for employee cost center
		/// </summary>
		private LgEmployeeCostCenterProvider _providerEmployeeCostCenter;
		/// <summary>
		/// local data provider for employee health insurance
		/// </summary>
		private LgHealthInsuranceProvider _providerHealthInsuranceU1U2;
		/// <summary>
		/// One provider per insurance branch, KV, RV, AV and PV, next to the U1/U2 one, so each can
		/// hold its own current record.
		/// </summary>
		private LgHealthInsuranceProvider _providerHealthInsuranceKV;
		private LgHealthInsuranceProvider _providerHealthInsuranceRV;
		private LgHealthInsuranceProvider _providerHealthInsuranceAV;
		private LgHealthInsuranceProvider _providerHealthInsurancePV;
		/// <summary>
		/// local data provider for employee pay items
		/// </summary>
		private LgPayItemProvider _providerPayItem; 
		/// <summary>
		/// local data provider for employee bav
		/// </summary>
		private LgBAVProvider _providerBAV; 

		/// <summary>
		/// Report Value information
		/// </summary>
		private Employee _dpitemEmployee;
		private CompanyBasicItem _itemCompanyBasic;
		private EmployeeBasicItem _itemEmployeeBasic;
		private BranchOfficeBasicItem _itemBranchOfficeBasic;
		private Monatswerte _itemMonatswerte;
		private IncomeTaxItem _itemIncomeTax;
		private SocialInsuranceItem _itemSocialInsurance;
		private EmployeeDepartmentItem _itemEmployeeDepartment;
		private EmployeeCostCenterItem _itemEmployeeCostCenter;
		/// <summary>
		/// Each insurance item matches the provider of the same suffix above.
		/// </summary>
		private HealthInsuranceBasicItem _itemHealthInsuranceU1U2;
		private HealthInsuranceBasicItem _itemHealthInsuranceKV;
		private HealthInsuranceBasicItem _itemHealthInsuranceRV;
		private HealthInsuranceBasicItem _itemHealthInsuranceAV;
		private HealthInsuranceBasicItem _itemHealthInsurancePV;
		private PayItemBasicItem _itemPayItemBasic;
		private BAVBasicItem _itemBAVBasic;

		public unsafe ReportPersonalstammblatt()
		{
			_xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new(40u));
			_itemCompanyBasic = new CompanyBasicItem();
			_itemEmployeeBasic = new EmployeeBasicItem();
			_itemBranchOfficeBasic = new BranchOfficeBasicItem();
			_itemMonatswerte = new Monatswerte();
			_itemIncomeTax = new IncomeTaxItem();
			_itemSocialInsurance = new SocialInsuranceItem();
			_itemEmployeeDepartment = new EmployeeDepartmentItem();
			_itemEmployeeCostCenter = new EmployeeCostCenterItem();
			_itemHealthInsuranceU1U2 = new HealthInsuranceBasicItem();
			_itemHealthInsuranceKV = new HealthInsuranceBasicItem();
			_itemHealthInsuranceRV = new HealthInsuranceBasicItem();
			_itemHealthInsuranceAV = new HealthInsuranceBasicItem();
			_itemHealthInsurancePV = new HealthInsuranceBasicItem();
			_itemPayItemBasic = new PayItemBasicItem();
			_itemBAVBasic = new BAVBasicItem();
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
			// Ordinal, case-insensitive check against "Personalstammblatt"; the result is not used
			// and nothing is thrown.
			bool isNameValid = String.Compare(nameReport, "Personalstammblatt", StringComparison.OrdinalIgnoreCase) == 0;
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
		/// The master sheet of each employee: personal data, branch office, department, cost
		/// centre, tax and insurance data, the five funds, the wage types and the company pension.
		/// </summary>
		public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
		{
			ValidateReportName(nameReport);
			_factory = factory;
			_dateReport = dateReport;
			_dateHistory = dateHistory;
			_providerCompany = (LgCompanyProvider)factory.CreateProvider("Company", (short)dateReport.Year);
			_providerBranchOffice = (LgBranchOfficeProvider)factory.CreateProvider("BranchOffice", (short)dateReport.Year);
			_providerEmployee = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
			_providerEmployeeDepartment = (LgEmployeeDepartmentProvider)factory.CreateProvider("EmployeeDepartment", (short)dateReport.Year);
			_providerEmployeeCostCenter = (LgEmployeeCostCenterProvider)factory.CreateProvider("EmployeeCostCenter", (short)dateReport.Year);
			_providerHealthInsuranceU1U2 = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerHealthInsuranceKV = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerHealthInsuranceRV = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerHealthInsuranceAV = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerHealthInsurancePV = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerPayItem = (LgPayItemProvider)factory.CreateProvider("PayItem", (short)dateReport.Year);
			_providerBAV = (LgBAVProvider)factory.CreateProvider("BAV", (short)dateReport.Year);

			CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
			PayrollXml.WriteFirma(root, _itemCompanyBasic, _providerCompany, dateReport);
			PayrollXml.WriteMitarbeiter(root, _providerEmployee, listEmployee, eMAAuswahl, _dateReport, _dateHistory, _itemEmployeeBasic, _itemMonatswerte, _itemIncomeTax, _itemSocialInsurance, null, (mitarbeiter, employee) =>
			{
				_dpitemEmployee = employee;
				PayrollXml.Write(mitarbeiter, _itemEmployeeBasic, "PersNr Name Vorname StreetHousenumber PostalCode City Geburtsdatum Nationalitaet Beruf Eintritt Austritt");
				PayrollXml.Write(mitarbeiter, "Betriebsstaette", _itemBranchOfficeBasic, _providerBranchOffice.GetItemByID(_itemEmployeeBasic.BranchOfficeId()), "Name BetriebsNr");
				PayrollXml.Write(mitarbeiter, null, _itemEmployeeDepartment, _providerEmployeeDepartment.GetItemByID(employee.GetUniqueID()), "DepartmentName");
				PayrollXml.Write(mitarbeiter, null, _itemEmployeeCostCenter, _providerEmployeeCostCenter.GetItemByID(employee.GetUniqueID()), "CostCenterName");
				PayrollXml.Write(mitarbeiter, "Steuer", _itemIncomeTax, "TaxKlasseAsString NrFA NameFA TaxFreeAmountMonthly");
				PayrollXml.Write(mitarbeiter, "Sozialversicherung", _itemSocialInsurance, "SocialInsuranceNoStandardized PersonGroup OccupationKey");
				PayrollXml.Write(mitarbeiter, _itemMonatswerte, "VacationEntitlement");
				PayrollXml.Write(mitarbeiter, "KasseKV", _itemHealthInsuranceKV, _providerHealthInsuranceKV.GetRelatedKV(employee), "Name NameShort City");
				PayrollXml.Write(mitarbeiter, "KasseRV", _itemHealthInsuranceRV, _providerHealthInsuranceRV.GetRelatedRV(employee), "Name NameShort City");
				PayrollXml.Write(mitarbeiter, "KasseAV", _itemHealthInsuranceAV, _providerHealthInsuranceAV.GetRelatedAV(employee), "Name NameShort City");
				PayrollXml.Write(mitarbeiter, "KassePV", _itemHealthInsurancePV, _providerHealthInsurancePV.GetRelatedPV(employee), "Name NameShort City");
				PayrollXml.Write(mitarbeiter, "KasseU1U2", _itemHealthInsuranceU1U2, _providerHealthInsuranceU1U2.GetItemByID(employee.GetSocialInsurance().GetSocialInsuranceCoreInformation().GetU1U2Kasse()), "Name NameShort City");
				CXMLEasyNode* lohnarten = mitarbeiter->addChild("Lohnarten");
				int lastKey = -1;
				for (_providerPayItem.GetRelated(employee.GetUniqueID(), _dateReport); _providerPayItem.HasMoreData(); _providerPayItem.Next())
				{
					_itemPayItemBasic.Initialize((PayItem)_providerPayItem.Current());
					if (_itemPayItemBasic.Key() != lastKey)
						PayrollXml.Write(lohnarten, "Lohnart", _itemPayItemBasic, "Key Name ItemWage");
					lastKey = _itemPayItemBasic.Key();
				}
				CXMLEasyNode.Release(lohnarten);
				for (_providerBAV.GetByMPersNr(employee.GetBaseInformation().GetMPersNr()); _providerBAV.HasMoreData(); _providerBAV.Next())
				{
					_itemBAVBasic.Initialize((BAV)_providerBAV.Current());
					PayrollXml.Write(mitarbeiter, "BAV", _itemBAVBasic, "Empfaenger VertragsNr VertragsformAsString AGZuschuss Ueberweisung");
				}
			});
		}

		public unsafe char* GetFlushedXML(char* loopName)
		{
			return ReportXml.Flush(_xmlDoc, loopName);
		}
	}
}
