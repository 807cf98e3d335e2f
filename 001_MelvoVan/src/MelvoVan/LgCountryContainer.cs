using System;
using System.Collections.Generic;
using System.Xml.Serialization;




namespace MelvoVan
{
	using LODBSlib;

	/// <summary>
	/// Data object over the provider's country recordset.
	/// </summary>
	class LgCountryContainer : ILgDataObject
	{
		unsafe private	CLxRecordset _rec;

		protected virtual Dictionary<String, String> GetMap() 
		{
			return null;
		}

		/// <summary>
		/// Always reports ID 0.
		/// </summary>
		public override Int32 GetUniqueID()
		{
			return 0;
		}

		public override CountryInformation Get_CountryInformationPtr(String szTyp)
		{
			// Only the key "Information" yields an object; any other key returns null.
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
