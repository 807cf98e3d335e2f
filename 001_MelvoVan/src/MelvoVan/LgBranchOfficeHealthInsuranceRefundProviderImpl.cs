/*
 * Builds the health insurance refund rates for one contribution account and lets callers walk them
 * as items. EnumerateRelatedBranchOfficeHealthInsuranceRefundRates queries the fund's levy periods
 * joined with the account's slot numbers. It copies the chosen U1 and U2 values into an in-memory
 * table and points the cursor at the first row. Current, Next and HasMoreData then read and move
 * that cursor, so they need an enumeration to have run first. Dispose drops the view, after which
 * IsOpen is false again.
 */
using System;
using System.Data;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	partial class LgBranchOfficeHealthInsuranceRefundProviderImpl : LgBranchOfficeHealthInsuranceRefundProvider
	{
		private CLxDatabase _database;

		/// <summary>
		/// Null until an enumeration builds the refund table; HasMoreData and Next dereference it.
		/// </summary>
		private DataView _dtvTable;
		/// <summary>
		/// Zero-based row index of the cursor; it equals the row count once the walk has passed the
		/// last row.
		/// </summary>
		private int _lRecordPtr;

		public LgBranchOfficeHealthInsuranceRefundProviderImpl(CLxDatabase database) 
		{
			_database = database;
			_dtvTable = null;
			_lRecordPtr = 0;
		}

		public virtual bool IsOpen()
		{
			return _dtvTable == null ? false : true;
		}

		/// <summary>
		/// Items here are reached only through the enumeration methods; lookup by ID and by parent
		/// both return null.
		/// </summary>
		public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
		{
			return null;
		}

		public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
		{
			return null;
		}

		public virtual ILgAbstractDPItem Current()
		{
			// Builds a new container over the view and the current row index on each call.
			LgBranchOfficeHealthInsuranceRefundContainer data = new LgBranchOfficeHealthInsuranceRefundContainer();
			data.SetRecordset(_dtvTable, _lRecordPtr);
			return new BranchOfficeHealthInsuranceRefund(data);
		}

		public virtual bool Next()
		{
			// With 3 rows and the index at 0, three calls return true and leave the index at 3.
			// There HasMoreData is false and a fourth call returns false without moving.
			int lIdx = _lRecordPtr;
			if (lIdx >= this._dtvTable.Count) {
				return false;
			}
			this._lRecordPtr = lIdx+1;
			return true;
		}


		public virtual bool HasMoreData()
		{
			return _lRecordPtr < _dtvTable.Count;
		}

		public void Dispose()
		{
			if (_dtvTable != null) {
				_dtvTable.Dispose();
				_dtvTable = null;
			}
		}

		public virtual unsafe ILgAbstractDPItem EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(Int32 lBeitrKtoNr)
		{
			// Looks up the account only to learn its fund number, disposes that provider, then
			// delegates to the two-argument overload.
			LgBranchOfficeHealthInsuranceProviderImpl hiBeitrKontoProvider = new LgBranchOfficeHealthInsuranceProviderImpl(_database);
			BranchOfficeHealthInsurance hiBeitrKonto = (BranchOfficeHealthInsurance)hiBeitrKontoProvider.GetItemByID(lBeitrKtoNr);
			Int32 lKasseNr = hiBeitrKonto.GetHealthInsuranceInformation().GetKasseNr();
			hiBeitrKontoProvider.Dispose();
			return	EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(lBeitrKtoNr, lKasseNr);
		}

		/// <summary>
		/// Reads the levy periods of the fund in the order they start and keeps, for each, the U1
		/// and U2 slots that the contribution account chose (iESatzU1, iESatzU2). Without the
		/// account there are no rows.
		/// </summary>
		public virtual ILgAbstractDPItem EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(Int32 lBeitrKtoNr, Int32 lKasseNr)
		{
			DataTable dttUml = new DataTable();
			// Parameters bind in order, account first and fund second. The join fixes only the
			// account row, so every levy period of fund lKasseNr pairs with that one account's two
			// slot numbers.
			using (IDbCommand cmd = _database.CreateCommand("SELECT u.*, k.iESatzU1, k.iESatzU2 FROM KassenUml u INNER JOIN BStaettenBeitrKto k ON k.lID_BeitragsKto = ? WHERE u.lID_Besitzer = ? ORDER BY u.datGueltigAb", lBeitrKtoNr, lKasseNr))
			using (IDataReader reader = cmd.ExecuteReader()) {
				dttUml.Load(reader);
			}
			DataTable dttRefund = new DataTable();
			// These column names match the field keys that
			// BranchOfficeHealthInsuranceRefundInformation reads.
			dttRefund.Columns.Add("datGueltigAb", typeof(DateTime));
			dttRefund.Columns.Add("prozU1Erstattung", typeof(double));
			dttRefund.Columns.Add("prozU1ErstattSatz", typeof(double));
			dttRefund.Columns.Add("prozU2Erstattung", typeof(double));
			dttRefund.Columns.Add("prozU2ErstattSatz", typeof(double));
			foreach (DataRowView dtr in dttUml.DefaultView) {
				// Convert.ToInt16 throws on DBNull, so an empty slot number on the account ends
				// the enumeration with an exception.
				short iESatzU1 = Convert.ToInt16(dtr["iESatzU1"]);
				short iESatzU2 = Convert.ToInt16(dtr["iESatzU2"]);
				// The invariant culture only matters if the driver returns the date as a string.
				dttRefund.Rows.Add(Convert.ToDateTime(dtr["datGueltigAb"], System.Globalization.CultureInfo.InvariantCulture),
					U1Erstattung(dtr, iESatzU1), U1ErstattungProzSatz(dtr, iESatzU1), U2Erstattung(dtr, iESatzU2), U2ErstattungProzSatz(dtr, iESatzU2));
			}
			// Replaces any earlier result and resets the cursor, so calling again restarts the
			// walk on the new rows.
			_dtvTable = dttRefund.DefaultView;
			_lRecordPtr = 0;
			// Returns the first item, or null when the query yielded no rows; the cursor stays at
			// 0 either way.
			return HasMoreData() ? Current() : null;
		}

		/// <summary>
		/// Slots 0, 1 and 2 read U1 refund columns 1 to 3, and slot 4 reads column 4. Slot 3 and
		/// any other number give 0; for example, iESatzU1 = 4 reads ProzU1Erstattung4. The double
		/// unbox throws if the column holds DBNull or another type.
		/// </summary>
		private double U1Erstattung(DataRowView dtr, short iESatzNr)
		{
			switch (iESatzNr) {
				case 0: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Erstattung1];
				case 1: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Erstattung2];
				case 2: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Erstattung3];
				case 3: return 0;
				case 4: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Erstattung4];
				default: return 0;
			}
		}

		/// <summary>
		/// Uses the same slot mapping as U1Erstattung, applied to the U1 rate columns.
		/// </summary>
		private double U1ErstattungProzSatz(DataRowView dtr, short iESatzNr)
		{
			switch (iESatzNr) {
				case 0: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Satz1];
				case 1: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Satz2];
				case 2: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Satz3];
				case 3: return 0;
				case 4: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU1Satz4];
				default: return 0;
			}
		}


		/// <summary>
		/// U2 has only three slots: 0 to 2 read columns 1 to 3, and every other number, including 3
		/// and 4, gives 0.
		/// </summary>
		private double U2Erstattung(DataRowView dtr, short iESatzNr)
		{
			switch (iESatzNr) {
				case 0: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Erstattung1];
				case 1: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Erstattung2];
				case 2: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Erstattung3];
				default: return 0; 
			}
		}

		/// <summary>
		/// Mirrors U2Erstattung for the U2 rate columns.
		/// </summary>
		private double U2ErstattungProzSatz(DataRowView dtr, short iESatzNr)
		{
			switch (iESatzNr) {
				case 0: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Satz1];
				case 1: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Satz2];
				case 2: return (double)dtr[LgRawTablesFields.KassenUmlColNameProzU2Satz3];
				default: return 0; 
			}
		}


	}


}
