/*
 * Adapts a country recordset to the field-map container, so that CountryInformation's "Name" key
 * reads the szName column. The field map is built on first use and shared by all instances through
 * a static field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	class LgCountryContainer : LgFieldMapContainer
	{
		unsafe private	CLxRecordset _rec;
		private static FieldMap _fieldMap = null;

		protected override FieldMap GetFieldMap() 
		{
			if (_fieldMap == null) {
				_fieldMap = new FieldMap();
				_fieldMap.mapToString.Add("Name", "szName");
			}
			return _fieldMap;
		}

		protected override CLxRecordset GetRecordset()
		{
			return _rec;
		}

		public override Int32 GetUniqueID()
		{
			// Reports 0, so Country treats its ID as unfetched and calls this again on every
			// GetUniqueID.
			return 0;
		}

		public override CountryInformation Get_CountryInformationPtr(String szTyp)
		{
			// Only the "Information" key yields a view; any other key gives null.
			if (szTyp != "Information") {
				return null;
			}
			else {
				return new CountryInformation(this);
			}
		}

		unsafe public void SetRecordset(CLxRecordset pRec)
		{
			_rec = pRec;
		}

	}
}
