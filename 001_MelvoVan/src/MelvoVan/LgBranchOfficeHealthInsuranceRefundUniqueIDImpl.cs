/*
 * Identifier for refund items: an integer that stays 0 until set, paired with the fixed provider
 * name "BranchOfficeHealthInsuranceRefund".
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	class LgBranchOfficeHealthInsuranceRefundUniqueIDImpl : ILgDPUniqueID
	{
		private int _id;

		public LgBranchOfficeHealthInsuranceRefundUniqueIDImpl()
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
			return "BranchOfficeHealthInsuranceRefund";
		}
	}

}
