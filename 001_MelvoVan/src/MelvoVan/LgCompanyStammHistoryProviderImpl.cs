/*
 * Walks a company's master-data history rows with a recordset cursor and returns each row as a
 * CompanyStammHistory item. GetItemByID opens the query, taking either a raw company number or an
 * identifier's integer. Current, Next and HasMoreData then work on that recordset, and Next and
 * HasMoreData return false when nothing is open. Dispose closes the recordset and clears the
 * database reference, after which GetItemByID can no longer open a query.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	partial class LgCompanyStammHistoryProviderImpl : LgCompanyStammHistoryProvider, IDisposable
	{
		private CLxDatabase _database;
		private CLxRecordset _recordSet;

		public LgCompanyStammHistoryProviderImpl(CLxDatabase database) 
		{
			_database = database;
		}

		/// <summary>
		/// Has the same effect as Dispose(true): the recordset is closed and the database reference
		/// dropped.
		/// </summary>
		private void Release()
		{
			Free();
			_database = null;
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
			}
			else {
				return (this._recordSet.IsOpen());
			}
		}
		
		/// <summary>
		/// Opens the history of company lId, oldest entry first, and returns its first entry, or
		/// null without one.
		/// </summary>
		public virtual ILgAbstractDPItem GetItemByID(Int32 lId)
		{
			_recordSet = _database.OpenRecordset("SELECT * FROM LG_FIRMA_STAMMHISTORY WHERE lID_Firma = ? ORDER BY dateHistory", lId);
			if (!HasMoreData()) {
				return null;
			}
			return Current();
		}


		public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
		{
			// Only the identifier's integer is used; its provider name is not checked, so any
			// ILgDPUniqueID is read as a company number.
			return GetItemByID(itemID.GetID());
		}

		public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
		{
			return null;
		}

		public virtual unsafe ILgAbstractDPItem Current()
		{
			LgCompanyStammHistoryContainer data = new LgCompanyStammHistoryContainer();
			data.SetRecordset(_recordSet);
			return new CompanyStammHistory(data);
		}


		public virtual bool Next()
		{
			// With no recordset, or at end of file, returns false without moving.
			if (this._recordSet != null) {
				if (_recordSet.EndOfFile() == 0) {
					_recordSet.MoveNext();
					return true;
				}
			}
			return false;
		}

		
		public virtual bool HasMoreData()
		{
			// Checks null and IsOpen before EndOfFile, so a closed or never-opened recordset
			// answers false without being read.
			if (this._recordSet != null) {
				if (this._recordSet.IsOpen()) {
						return (this._recordSet.EndOfFile()==0);
				}
			}
			return false;
		}

		#region IDisposable Support

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				Free();
				_database = null;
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
