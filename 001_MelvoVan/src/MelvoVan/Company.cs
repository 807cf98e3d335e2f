/*
 * Exposes a company record as read-only views over data objects. Company hands out base and
 * miscellaneous information, and the base information hands out an address view built on
 * AddressInformation. Each getter reads one named field or nested view from its data object. The
 * Dispose(bool) bodies of the three classes that implement IDisposable directly are empty.
 * CompanyAddressInformation overrides its base's Dispose(bool) and passes the flag on.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	public class Company : ILgAbstractDPItem, IDisposable
	{
		private ILgDataObject _data;

		public Company(ILgDataObject data)
		{
			_data = data;
		}

		public virtual ILgDPUniqueID GetUniqueID()
		{
			LgCompanyUniqueIDImpl liid = new LgCompanyUniqueIDImpl();
			liid.SetID(_data.GetUniqueID());
			return liid;
		}

		public CompanyBaseInformation GetBaseInformation()
		{
			return _data.Get_CompanyBaseInformationPtr("BaseInformation");
		}

		public CompanyMiscellaneousInformation GetMiscellaneousInformation()
		{
			return _data.Get_CompanyMiscellaneousInformationPtr("MiscellaneousInformation");
		}

		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region IDisposable Support
		protected virtual void Dispose(bool disposing) 
		{
		}
		#endregion
	}

	/// <summary>
	/// Adds no getters of its own, so any address getters come from AddressInformation, which
	/// receives the same data object through the base constructor.
	/// </summary>
	public class CompanyAddressInformation : AddressInformation
	{
		private ILgDataObject _data;

		public CompanyAddressInformation(ILgDataObject data):base(data)
		{
			_data = data;
		}

		#region IDisposable Support
		/// <summary>
		/// Both branches pass the disposing flag to the base unchanged, so disposing this view
		/// behaves like disposing an AddressInformation.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (disposing) {
				try {} 
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
		#endregion
	}

	public class CompanyBaseInformation : IDisposable
	{
		private ILgDataObject _data;

		public CompanyBaseInformation(ILgDataObject data)
		{
			_data = data;
		}

		public String GetName()
		{
			return _data.Get_StringPtr("Name");
		}

		public String GetName2()
		{
			return _data.Get_StringPtr("Name2");
		}

		/// <summary>
		/// Get_long's result is returned as Int32 without a cast, so its type converts implicitly
		/// to Int32 and "long" here does not mean a C# long.
		/// </summary>
		public Int32 GetBundesland()
		{
			return _data.Get_long("Bundesland");
		}

		/// <summary>
		/// Get_int's result is returned as Int16 without a cast, so the value it yields is at most
		/// 16 bits wide; the same holds for AbMonat.
		/// </summary>
		public Int16 GetAbJahr()
		{
			return _data.Get_int("AbJahr");
		}

		public Int16 GetAbMonat()
		{
			return _data.Get_int("AbMonat");
		}

		public String GetBetriebsnr()
		{
			return _data.Get_StringPtr("Betriebsnr");
		}

		public CompanyAddressInformation GetAddressInformation()
		{
			// Unlike the scalar getters, this returns a view object; the company provider's query
			// selects the street, house number, postal code and town columns for it.
			return _data.Get_CompanyAddressInformationPtr("AddressInformation");
		}


		#region IDisposable Support
		protected virtual void Dispose(bool disposing) 
		{
		}

		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	public class CompanyMiscellaneousInformation : IDisposable
	{
		private ILgDataObject _data;

		public CompanyMiscellaneousInformation(ILgDataObject data)
		{
			_data = data;
		}

		public Int32 GetEuro1()
		{
			return _data.Get_long("Euro1");
		}

		public Int32 GetEuro2()
		{
			return _data.Get_long("Euro2");
		}

		public bool GetTestfirma()
		{
			return _data.Get_bool("Testfirma");
		}

		public bool GetAltersteilzeit()
		{
			return _data.Get_bool("Altersteilzeit");
		}

		public bool GetKurzarbeit()
		{
			return _data.Get_bool("Kurzarbeit");
		}

		public String GetTaxNumber()
		{
			// The company provider's query selects the tax number under the alias szSteuerNummer,
			// and only for tax office type 1.
			return _data.Get_StringPtr("TaxNumber");
		}


		#region IDisposable Support
		protected virtual void Dispose(bool disposing) 
		{
		}

		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
