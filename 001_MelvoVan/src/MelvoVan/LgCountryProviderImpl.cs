/*
 * Looks up a country in the Land table by key and returns it as a Country item over an open
 * recordset. GetItemByID opens the query and Current wraps the current row. Next and HasMoreData
 * return false when no recordset is open. Dispose closes the recordset.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	partial class LgCountryProviderImpl : LgCountryProvider, IDisposable
	{
		private CLxDatabase _database;
		unsafe private CLxRecordset	_recordSet;

		private Int32 m_lMPersNr;

		public LgCountryProviderImpl(CLxDatabase database)
		{
			_database = database;
			m_lMPersNr = 0;
		}

		private void Release()
		{
			Free();
		}

		private void Free()
		{
			if (_recordSet != null) {
				_recordSet.Close();
				_recordSet = null;
			}
		}

		public virtual bool IsOpen()
		{
			if (this._recordSet == null) {
				return false;
			} else {
				return (this._recordSet.IsOpen());
			}
		}
		
		/// <summary>
		/// Opens the country with the key itemID holds and returns it, or null without one.
		/// </summary>
		public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
		{
			// itemID must not be null, because its integer is read directly as the uiKey value.
			_recordSet = _database.OpenRecordset("SELECT * FROM Land WHERE uiKey = ?", itemID.GetID());
			if (!HasMoreData()) {
				return null;
			}
			return Current();
		}

		public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
		{
			return null;
		}

		public virtual ILgAbstractDPItem Current()
		{
			LgCountryContainer data = new LgCountryContainer();
			data.SetRecordset(_recordSet);
			return new Country(data);
		}

		public virtual bool Next()
		{
			if (_recordSet == null || _recordSet.EndOfFile() != 0) {
				return false;
			}
			_recordSet.MoveNext();
			return true;
		}

		public virtual bool HasMoreData()
		{
			// The null test comes first, so the short-circuit never calls EndOfFile on a missing
			// recordset.
			return (_recordSet != null && _recordSet.EndOfFile()==0);
		}

		#region IDisposable Support

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				Free();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
