/*
 * Identifier for country items: an integer, 0 until set, tagged with the provider name "Country";
 * Country fills it from its cached ID.
 */
using System;
using System.Xml.Serialization;


namespace MelvoVan
{
	class LgCountryUniqueIDImpl : ILgDPUniqueID
	{
		private Int32 _id;

		public LgCountryUniqueIDImpl()
		{
			_id = 0;
		}

		public virtual Int32 GetID()
		{
			return _id;
		}

		public void SetID(Int32 id)
		{
			_id = id;
		}

		public virtual String GetProviderName() 
		{
			return "Country";
		}
	}
}
