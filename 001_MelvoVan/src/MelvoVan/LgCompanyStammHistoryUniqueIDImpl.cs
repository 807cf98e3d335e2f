/*
 * Identifier for company history items: an integer, 0 until set, tagged with the provider name
 * "CompanyStammHistory".
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	class LgCompanyStammHistoryUniqueIDImpl : ILgDPUniqueID
	{
		private int _id;

		public LgCompanyStammHistoryUniqueIDImpl()
		{
			_id = 0;
		}

		public virtual int GetID()
		{
			return _id;
		}

		public void SetID(int id)
		{
			_id = id;
		}

		public virtual String GetProviderName() 
		{
			return "CompanyStammHistory";
		}
	}
}
