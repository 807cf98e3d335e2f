using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using LgStdReportFactory;

namespace PortabilityPacker
{
	/// <summary>
	/// Report class for the pay slip. Owns the native XML output document and releases it in
	/// Dispose.
	/// </summary>
	public class ReportLohnabrechnung: ILgPrintMethods, IDisposable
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
		/// Koala export mode
		/// </summary>
		protected bool _koalaExportMode;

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
		private LgHealthInsuranceProvider _providerHealthInsurance;
		/// <summary>
		/// local data provider for employee pay items
		/// </summary>
		private LgPayItemProvider _providerPayItem; 
		/// <summary>
		/// local data provider for BuLa		
		/// </summary>
		private LgBuLaProvider _providerBuLa;
		
		/// <summary>
		/// Report Value information
		/// </summary>
		private CompanyBasicItem _itemCompanyBasic;
		private BranchOfficeBasicItem _itemBranchOfficeBasic;
		private EmployeeBasicItem _itemEmployeeBasic;
		private EmployeeDepartmentItem _itemEmployeeDepartment;
		private EmployeeCostCenterItem _itemEmployeeCostCenter;
		private Monatswerte _itemMonatswerte;
		private IncomeTaxItem _itemIncomeTax;
		private SocialInsuranceItem _itemSocialInsurance;
		private HealthInsuranceBasicItem _itemHealthInsuranceBasic;
		private HealthInsuranceContributionRateItem _itemHealthInsuranceContributionRate;
		private PayItemBasicItem _itemPayItemBasic;

		public unsafe ReportLohnabrechnung()
		{
			_xmlDoc = CXMLEasyDoc.Construct((CXMLEasyDoc*)Module1.@new(40u));
			_itemCompanyBasic = new CompanyBasicItem();
			_itemBranchOfficeBasic = new BranchOfficeBasicItem();
			_itemEmployeeBasic = new EmployeeBasicItem();
			_itemEmployeeDepartment = new EmployeeDepartmentItem();
			_itemEmployeeCostCenter = new EmployeeCostCenterItem();
			_itemMonatswerte = new Monatswerte();
			_itemIncomeTax = new IncomeTaxItem();
			_itemSocialInsurance = new SocialInsuranceItem();
			_itemHealthInsuranceBasic = new HealthInsuranceBasicItem();
			_itemHealthInsuranceContributionRate = new HealthInsuranceContributionRateItem();
			_itemPayItemBasic = new PayItemBasicItem();
		}

		/// <summary>
		/// Closes and deletes the XMLEasyDoc.
		/// </summary>
		private void DestroyXmlDoc()
		{
			unsafe
			{
				// Reads the field into a local so the null test and the two calls act on the same
				// pointer.
				CXMLEasyDoc* objXMLDoc = _xmlDoc;		
				if (objXMLDoc != null)
				{
					// Close runs before delete so the document is finished while the native object
					// still exists.
					objXMLDoc->Close();
					Module1.delete(objXMLDoc);
				}
			}
		}

#endregion "Deklarationen und Konstruktor/Destruktor"

		/// <summary>
		/// Accepts "lohnabrechnung" and "lohnabrechnung (koala)" with ordinal, case-insensitive
		/// comparison; the result stays local and nothing is thrown.
		/// </summary>
		private void ValidateReportName(string nameReport) 
		{
			bool isNameValid = String.Compare(nameReport, "lohnabrechnung", StringComparison.OrdinalIgnoreCase) == 0;
			if (!isNameValid)
			{
				isNameValid = String.Compare(nameReport, "lohnabrechnung (koala)", StringComparison.OrdinalIgnoreCase) == 0;
			}
		}

		/// <summary>
		/// Check, whether the employee has any pay items with amount > 0
		/// This method needs and assumes that the employee provider contains the right employee.
		/// </summary>
		/// <param name="currentDate">current Date, used to determine the interval of valid pay items<br/>
		/// GetRelated first sort the pay items by id and date. Depend on the passed current date<br/>
		/// and the validateTo dates of a pay item the last valid pay item is determined by last id<br/> 
		/// and the amount will be tested.</param>
		/// <param name="arrLohnKey">sorted array of the pay item keys to test</param>
		/// <returns>true, if one of the tested pay items has an amount</returns>

		[return : MarshalAs(UnmanagedType.U1)]
		private bool HasPayItemsAmounts(ref DateTime currentDate, int[]  arrLohnKey) 
		{
			unsafe
			{
				// Test the pay items ..
				Employee emp = (Employee)_providerEmployee.Current();
				// GetRelated sorts the pay items by id and date, so entries with the same key
				// follow one another and the first of each key is the one tested.
				_providerPayItem.GetRelated(emp.GetUniqueID(), currentDate);
				// -1 marks that no key has been seen yet, so the first pay item is always tested.
				int lastLohnKeyId = -1;
				while (_providerPayItem.HasMoreData())
				{
					object currP = _providerPayItem.Current();
					PayItem payItmP = (PayItem)currP;
					_itemPayItemBasic.Initialize(payItmP);
					int lohnKeyId = _itemPayItemBasic.Key();
					// Later entries of an already tested key are skipped; only the first entry per
					// key counts.
					if (lohnKeyId == lastLohnKeyId)
					{
						_providerPayItem.Next();
					}
					else
					{
						lastLohnKeyId = lohnKeyId;

						// Array.BinarySearch returns a negative value when the key is absent, so
						// arrLohnKey must be sorted ascending or matches can be missed.
						if (0 <= Array.BinarySearch(arrLohnKey, lohnKeyId))
						{
							ExactFloat exactLohnSatz = default(ExactFloat);
							_itemPayItemBasic.Amount(ref exactLohnSatz);
							bool hasAmount;
							try
							{
								hasAmount = !exactLohnSatz.IsZero();
							}
							finally
							{
								// The native amount is released in finally so it is freed even if
								// IsZero throws.
								exactLohnSatz.Dispose();
							}
							// Returns at the first nonzero amount; the provider is left on that
							// item.
							if (hasAmount)
								return true;
						}
						_providerPayItem.Next();
					}
				}
				// Also reached when the provider yields no pay items at all.
				return false;
			}
		}


#region "IDisposable Support"
		/// <summary>
		/// Frees the native XML document only when called from Dispose; without a finalizer nothing
		/// runs on the finalizer path.
		/// </summary>
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
			if (disposing) 
			{
				unsafe
				{
					// The field is set to null afterwards, so a second Dispose call does
					// nothing.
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
		/// The pay slip of each employee: address, branch office, department, cost centre and
		/// health fund, the pay items with an amount, taxes, contributions and the payout, also
		/// in the other currency. The printed slip leaves out an employee whose pay items carry
		/// no amount; the Koala export keeps every employee.
		/// </summary>
		public unsafe void GenerateXML(ILgDPFactory factory, string nameReport, List<int> listEmployee, int eMAAuswahl, List<int> listHI, DateTime dateReport, DateTime dateHistory, string programName, string programVersion, string formularName, bool bFusszeileDrucken, bool bDatumDrucken, bool bFormularnameDrucken)
		{
			ValidateReportName(nameReport);
			_factory = factory;
			_dateReport = dateReport;
			_dateHistory = dateHistory;
			_koalaExportMode = String.Compare(nameReport, "lohnabrechnung (koala)", StringComparison.OrdinalIgnoreCase) == 0;
			_providerCompany = (LgCompanyProvider)factory.CreateProvider("Company", (short)dateReport.Year);
			_providerEmployee = (LgEmployeeProvider)factory.CreateProvider("Employee", (short)dateReport.Year);
			_providerEmployeeDepartment = (LgEmployeeDepartmentProvider)factory.CreateProvider("EmployeeDepartment", (short)dateReport.Year);
			_providerEmployeeCostCenter = (LgEmployeeCostCenterProvider)factory.CreateProvider("EmployeeCostCenter", (short)dateReport.Year);
			_providerHealthInsurance = (LgHealthInsuranceProvider)factory.CreateProvider("HealthInsurance", (short)dateReport.Year);
			_providerPayItem = (LgPayItemProvider)factory.CreateProvider("PayItem", (short)dateReport.Year);
			LgBranchOfficeProvider providerBranchOffice = (LgBranchOfficeProvider)factory.CreateProvider("BranchOffice", (short)dateReport.Year);

			CXMLEasyNode* root = ReportXml.WriteKopf(_xmlDoc, nameReport, dateReport, programName, programVersion, formularName, bFusszeileDrucken, bDatumDrucken, bFormularnameDrucken);
			PayrollXml.WriteFirma(root, _itemCompanyBasic, _providerCompany, dateReport);
			PayrollXml.WriteMitarbeiter(root, _providerEmployee, listEmployee, eMAAuswahl, _dateReport, _dateHistory, _itemEmployeeBasic, _itemMonatswerte, _itemIncomeTax, _itemSocialInsurance, employee =>
			{
				List<int> keys = new List<int>();
				for (_providerPayItem.GetRelated(employee.GetUniqueID(), _dateReport); _providerPayItem.HasMoreData(); _providerPayItem.Next())
				{
					_itemPayItemBasic.Initialize((PayItem)_providerPayItem.Current());
					if (!keys.Contains(_itemPayItemBasic.Key()))
						keys.Add(_itemPayItemBasic.Key());
				}
				keys.Sort();
				return _koalaExportMode || HasPayItemsAmounts(ref _dateReport, keys.ToArray());
			}, (mitarbeiter, employee) =>
			{
				PayrollXml.Write(mitarbeiter, _itemEmployeeBasic, "PersNr Name Vorname StreetHousenumber PostalCode City Eintritt Austritt");
				PayrollXml.Write(mitarbeiter, "Betriebsstaette", _itemBranchOfficeBasic, providerBranchOffice.GetItemByID(_itemEmployeeBasic.BranchOfficeId()), "Name BetriebsNr");
				PayrollXml.Write(mitarbeiter, null, _itemEmployeeDepartment, _providerEmployeeDepartment.GetItemByID(employee.GetUniqueID()), "DepartmentName");
				PayrollXml.Write(mitarbeiter, null, _itemEmployeeCostCenter, _providerEmployeeCostCenter.GetItemByID(employee.GetUniqueID()), "CostCenterName");
				HealthInsurance healthInsurance = (HealthInsurance)_providerHealthInsurance.GetRelatedKV(employee);
				if (healthInsurance != null)
				{
					_itemHealthInsuranceBasic.Initialize(healthInsurance);
					_itemHealthInsuranceContributionRate.Initialize(healthInsurance);
					CXMLEasyNode* kasse = mitarbeiter->addChild("Krankenkasse");
					PayrollXml.Write(kasse, _itemHealthInsuranceBasic, "Name");
					PayrollXml.Write(kasse, _itemHealthInsuranceContributionRate, "ContributionRateG BZ_PV");
					CXMLEasyNode.Release(kasse);
				}

				// As in HasPayItemsAmounts, only the first entry of a key counts, and only with an amount.
				CXMLEasyNode* lohnarten = mitarbeiter->addChild("Lohnarten");
				int lastKey = -1;
				for (_providerPayItem.GetRelated(employee.GetUniqueID(), _dateReport); _providerPayItem.HasMoreData(); _providerPayItem.Next())
				{
					_itemPayItemBasic.Initialize((PayItem)_providerPayItem.Current());
					ExactFloat amount = null;
					_itemPayItemBasic.Amount(ref amount);
					if (_itemPayItemBasic.Key() != lastKey && !amount.IsZero())
						PayrollXml.Write(lohnarten, "Lohnart", _itemPayItemBasic, "Key Name ItemsWorked ItemWage Amount");
					amount.Dispose();
					lastKey = _itemPayItemBasic.Key();
				}
				CXMLEasyNode.Release(lohnarten);

				PayrollXml.Write(mitarbeiter, "Steuer", _itemIncomeTax, "TaxKlasseAsString BruttoSteuer Lohnsteuer SolZ Kirchensteuer");
				PayrollXml.Write(mitarbeiter, "Sozialversicherung", _itemSocialInsurance, "KV RV AV PV SVAN RVAbzug");
				PayrollXml.Write(mitarbeiter, _itemMonatswerte, "BruttoGesamt Netto Vorschuss Auszahlung");
				ExactFloat auszahlungAndere = null;
				_itemMonatswerte.AuszahlungAndere(ref auszahlungAndere, _itemCompanyBasic.IsEuro());
				mitarbeiter->addChild("AuszahlungAndere", auszahlungAndere.ToString());
				auszahlungAndere.Dispose();
				PayrollXml.Write(mitarbeiter, _itemMonatswerte, "VacationEntitlement VacationTaken");
			});
		}

		public unsafe char* GetFlushedXML(char* loopName)
		{
			return ReportXml.Flush(_xmlDoc, loopName);
		}
	}
}
