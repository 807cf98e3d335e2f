/*
 * Wraps a country record as an item whose identifier is read from the data object once and then
 * cached, with its name available through a nested information view.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	public class Country : ILgAbstractDPItem, IDisposable
	{
		private ILgDataObject _data;
		private int _idUnique;


		public Country(ILgDataObject data)
		{
			_data = data;
			_idUnique = 0;
		}

		public virtual ILgDPUniqueID GetUniqueID()
		{
			// Zero doubles as "not fetched yet", so a data object whose ID is 0, such as
			// LgCountryContainer, is queried again on every call.
			if (this._idUnique == 0) {
				this._idUnique = _data.GetUniqueID();
			}
			LgCountryUniqueIDImpl liid = new LgCountryUniqueIDImpl();
			liid.SetID(_idUnique);
			return liid;
		}


		public CountryInformation GetInformation()
		{
			return _data.Get_CountryInformationPtr("Information");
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
