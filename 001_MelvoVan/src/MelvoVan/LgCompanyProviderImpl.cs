/*
 * Reads the company record through a fixed join query and hands it out as Company items over a
 * recordset cursor. GetRelated reaches the same result as GetItemByID by passing null. Current,
 * Next and HasMoreData use the recordset one of those calls opened. Dispose closes that recordset.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	partial class LgCompanyProviderImpl : LgCompanyProvider, IDisposable
	{
		private CLxDatabase _database;
		unsafe private	CLxRecordset _recordSet;

		public LgCompanyProviderImpl(CLxDatabase database) 
		{
			_database = database;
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

		public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
		{
			return this.GetItemByID(null);
		}

		/// <summary>
		/// Opens the company query and returns the company of its first row, or null without one.
		/// The query is not limited by itemID.
		/// </summary>
		public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
		{
			_recordSet = _database.OpenRecordset(GetBaseQuery());
			if (!HasMoreData()) {
				return null;
			}
			return Current();
		}

		public virtual unsafe ILgAbstractDPItem Current()
		{
			LgCompanyContainer data = new LgCompanyContainer();
			data.SetRecordset(_recordSet);
			return new Company(data);
		}

		public virtual bool Next()
		{
			// EndOfFile returns an integer in which 0 means rows remain; the cursor only advances
			// while that holds.
			if (_recordSet.EndOfFile() != 0) {
				return false;
			}
			_recordSet.MoveNext();
			return true;
		}

		public virtual bool HasMoreData()
		{
			return (this._recordSet.EndOfFile()==0);
		}

		private String GetBaseQuery()
		{
			// The inner joins drop a company that lacks an address row, an LG_FIRMA row or a tax
			// office row of type 1.
			return
					"SELECT "
				+ "a.szName, "
				+ "a.szName2, "
				+ "a.szBetriebsnr, "
				+ "b.szStrasse, "
				+ "b.szHausnummer, "
				+ "b.szPlz, "
				+ "b.szOrt, "
				+ "b.lID_Bundesland, "
				+ "c.lEuro1, "
				+ "c.lEuro2, "
				+ "c.lAbJahr, "
				+ "c.lAbMonat, "
				+ "c.bIstTestfirma, "
				+ "c.bAltersteilzeit, "
				+ "c.bKurzarbeit, "
				+ "d.szSteuerNr as szSteuerNummer "
				+ "FROM LX_FIRMA a "
				+ "INNER JOIN LX_FIRMA_ADRESSE b ON b.lID_Besitzer = a.lID_Firma "
				+ "INNER JOIN LG_FIRMA c ON c.lID_Firma = a.lID_Firma "
				+ "INNER JOIN LX_FINAMT d ON d.lID_Besitzer = a.lID_Firma "
				+ "WHERE d.lID_FinAmtTyp = 1";
		}

		/// <summary>
		/// Closes and clears the recordset, so IsOpen is false afterwards and a second call does
		/// nothing.
		/// </summary>
		private void Free()
		{
			if (_recordSet != null) {
				_recordSet.Close();
				_recordSet = null;
			}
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
