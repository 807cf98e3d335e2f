/*
 * Presents one row of a company's master-data history as an item with a typed identifier and a
 * nested information view. Each getter of that view reads one named field of the data object. The
 * history provider creates one such item per row, walking the rows in dateHistory order.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	public class CompanyStammHistory : ILgAbstractDPItem, IDisposable
	{
		private ILgDataObject _data;

		public CompanyStammHistory(ILgDataObject data)
		{
			_data = data;
		}

		public virtual ILgDPUniqueID GetUniqueID()
		{
			LgCompanyStammHistoryUniqueIDImpl liid = new LgCompanyStammHistoryUniqueIDImpl();
			liid.SetID(_data.GetUniqueID());
			return liid;
		}

		public CompanyStammHistoryInformation GetStammHistoryInformation()
		{
			// The nested view is requested under the key "CompanyStammHistory", so a data object
			// serving this call must answer to that key.
			return _data.Get_CompanyStammHistoryInformationPtr("CompanyStammHistory");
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

	public class CompanyStammHistoryInformation : IDisposable
	{
		private ILgDataObject _data;

		public CompanyStammHistoryInformation( ILgDataObject data ) 
		{
			_data = data;
		}

		/// <summary>
		/// Leaves _data unset, so the getters can only be used on instances built with a data
		/// object.
		/// </summary>
		public CompanyStammHistoryInformation() 
		{
		}

		public DateTime GetDateHistory()
		{
			return _data.Get_datetime("DateHistory");
		}

		/// <summary>
		/// Get_int is returned as short without a cast, so VorNachSchaetzung and SchaetzVerfahren
		/// fit in 16 bits.
		/// </summary>
		public short GetVorNachSchaetzung()
		{
			return _data.Get_int("VorNachSchaetzung");
		}

		public Boolean GetEnableEinfacheSchaetzung()
		{
			return _data.Get_bool("EnableEinfacheSchaetzung");
		}

		public short GetSchaetzVerfahren()
		{
			return _data.Get_int("SchaetzVerfahren");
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
