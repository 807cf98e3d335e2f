using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using MelvoVan;

namespace PortabilityPacker
{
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
			List<int> ids = new List<int>();
			foreach (MA ma in providerEmployee.GetEmployeesList(dateReport).Values)
				ids.Add(ma.MitarbeiterNr);
			return ids;
		}

		/// <summary>
		/// Adds one child per accessor of item named in accessors (separated by blanks): an
		/// accessor takes no argument and returns the value, or fills an ExactFloat through ref.
		/// Amounts are written as ExactFloat.ToString() gives them, dates as yyyy-MM-dd.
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
				return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			if (value is bool)
				return XmlConvert.ToString((bool)value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
