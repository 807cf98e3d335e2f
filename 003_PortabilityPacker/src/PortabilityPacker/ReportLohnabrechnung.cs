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
				Employee emp = (Employee)(object)(_providerEmployee.Current());
				// GetRelated sorts the pay items by id and date, so entries with the same key
				// follow one another and the first of each key is the one tested.
				_providerPayItem.GetRelated(emp.GetUniqueID(), currentDate);
				// -1 marks that no key has been seen yet, so the first pay item is always tested.
				int lastLohnKeyId = -1;
				while (_providerPayItem.HasMoreData())
				{
					object currP = _providerPayItem.Current();
					PayItem payItmP = (PayItem)(object)(currP);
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
					// The field is not set to null afterwards, so a second Dispose call would
					// close and delete the same pointer again.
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
