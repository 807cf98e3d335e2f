using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using MelvoVan;
using LgStdReportFactory;

namespace PortabilityPacker
{
	/// <summary>
	/// Fills the Mitarbeiter element of an employee.
	/// </summary>
	internal unsafe delegate void MitarbeiterWriter(CXMLEasyNode* mitarbeiter, Employee employee);

	/// <summary>
	/// What the payroll reports share: the employees to print and the values of their items as
	/// elements named after the accessors they come from.
	/// </summary>
	internal static class PayrollXml
	{
		/// <summary>
		/// The listed employees, or with eMAAuswahl 0 all employees of the billing month.
		/// </summary>
		public static List<int> EmployeeIds(LgEmployeeProvider providerEmployee, List<int> listEmployee, int eMAAuswahl, DateTime dateReport)
		{
			if (eMAAuswahl != 0)
				return listEmployee;
			return new List<int>(providerEmployee.GetEmployeesList(dateReport).Keys);
		}

		/// <summary>
		/// One Mitarbeiter element per employee of EmployeeIds found for the report date (with print,
		/// only those it accepts), written by write after the four items are initialized with the
		/// employee; releases root at the end.
		/// </summary>
		public static unsafe void WriteMitarbeiter(CXMLEasyNode* root, LgEmployeeProvider providerEmployee, List<int> listEmployee, int eMAAuswahl, DateTime dateReport, DateTime dateHistory, EmployeeBasicItem itemEmployeeBasic, Monatswerte itemMonatswerte, IncomeTaxItem itemIncomeTax, SocialInsuranceItem itemSocialInsurance, Predicate<Employee> print, MitarbeiterWriter write)
		{
			foreach (int id in EmployeeIds(providerEmployee, listEmployee, eMAAuswahl, dateReport))
			{
				Employee employee = (Employee)providerEmployee.GetByDate(id, dateReport, dateHistory);
				if (employee == null || (print != null && !print(employee)))
					continue;
				itemEmployeeBasic.Initialize(employee);
				itemMonatswerte.Initialize(employee);
				itemIncomeTax.Initialize(employee, dateReport);
				itemSocialInsurance.Initialize(employee);
				CXMLEasyNode* mitarbeiter = root->addChild("Mitarbeiter");
				write(mitarbeiter, employee);
				CXMLEasyNode.Release(mitarbeiter);
			}
			CXMLEasyNode.Release(root);
		}

		/// <summary>
		/// Adds one child per accessor of item named in accessors (separated by blanks): an
		/// accessor takes no argument and returns the value, or fills an ExactFloat through ref.
		/// Amounts are written as ExactFloat.ToString() gives them, dates as yyyy-MM-dd (an unset
		/// date as an empty element).
		/// </summary>
		public static unsafe void Write(CXMLEasyNode* node, object item, string accessors)
		{
			foreach (string name in accessors.Split(' '))
			{
				MethodInfo accessor = item.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
				object[] args = new object[accessor.GetParameters().Length];
				object value = accessor.Invoke(item, args);
				if (args.Length == 1)
				{
					value = args[0];
				}
				node->addChild(name, Text(value));
				if (value is ExactFloat)
				{
					((ExactFloat)value).Dispose();
				}
			}
		}

		/// <summary>
		/// The same in a child element of that name.
		/// </summary>
		public static unsafe void Write(CXMLEasyNode* node, string block, object item, string accessors)
		{
			CXMLEasyNode* child = node->addChild(block);
			Write(child, item, accessors);
			CXMLEasyNode.Release(child);
		}

		/// <summary>
		/// The same for a row, if there is one, after item is initialized with it; without block
		/// the children go into node itself.
		/// </summary>
		public static unsafe void Write(CXMLEasyNode* node, string block, object item, ILgAbstractDPItem row, string accessors)
		{
			if (row == null)
				return;
			item.GetType().GetMethod("Initialize", new Type[] { row.GetType() }).Invoke(item, new object[] { row });
			if (block == null)
				Write(node, item, accessors);
			else
				Write(node, block, item, accessors);
		}

		/// <summary>
		/// One GUVSummen block per GUV contract of the employee record.
		/// </summary>
		public static unsafe void WriteGUVSummen(CXMLEasyNode* mitarbeiter, LgGUVProvider providerGUV, GUVSumsItem itemGUVSums, Employee employee)
		{
			for (providerGUV.GetByMPersNr(employee.GetBaseInformation().GetMPersNr()); providerGUV.HasMoreData(); providerGUV.Next())
			{
				itemGUVSums.Initialize((GUV)providerGUV.Current());
				Write(mitarbeiter, "GUVSummen", itemGUVSums, "SumPauschLSt SumSolZ SumKiStEv SumKiStKa SumKiStJu");
			}
		}

		/// <summary>
		/// The company as valid for the report date, with the currency of that month.
		/// </summary>
		public static unsafe void WriteFirma(CXMLEasyNode* root, CompanyBasicItem itemCompanyBasic, LgCompanyProvider providerCompany, DateTime dateReport)
		{
			itemCompanyBasic.Initialize((Company)providerCompany.GetRelated(null), dateReport);
			Write(root, "Firma", itemCompanyBasic, "Name Name2 StreetHousenumber PostalCode City Betriebsnr IsEuro Currency");
		}

		public static string Text(object value)
		{
			if (value is DateTime)
				return (DateTime)value == DateTime.MinValue ? "" : ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			if (value is bool)
				return XmlConvert.ToString((bool)value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
