/*
 * Wraps a data object as a read-only view of a branch office's health insurance refund. The outer
 * item returns a typed identifier and hands out the nested refund information. Each getter of the
 * nested view reads one named field from its data object. The four rate getters fill a
 * caller-supplied ExactFloat by reference instead of returning a value.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
	public class BranchOfficeHealthInsuranceRefund : ILgAbstractDPItem, IDisposable
	{
		private ILgDataObject _data;

		public BranchOfficeHealthInsuranceRefund(ILgDataObject data)
		{
			_data = data;
		}

		public virtual ILgDPUniqueID GetUniqueID()
		{
			// Each call builds a new identifier, so the raw integer travels with the provider name
			// "BranchOfficeHealthInsuranceRefund".
			LgBranchOfficeHealthInsuranceRefundUniqueIDImpl liid = new LgBranchOfficeHealthInsuranceRefundUniqueIDImpl();
			liid.SetID(_data.GetUniqueID());
			return liid;
		}

		public BranchOfficeHealthInsuranceRefundInformation GetHealthInsuranceRefundInformation()
		{
			return _data.Get_BranchOfficeHealthInsuranceRefundInformationPtr("HealthInsuranceRefundInformation");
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

	public class BranchOfficeHealthInsuranceRefundInformation : IDisposable
	{
		private ILgDataObject _data;

		public BranchOfficeHealthInsuranceRefundInformation(ILgDataObject data)
		{
			_data = data;
		}

		public DateTime GetGueltigAb()
		{
			return  _data.Get_datetime("GueltigAb");
		}

		/// <summary>
		/// The value is written into ret rather than returned, so the caller owns ret and must pass
		/// an assigned instance.
		/// </summary>
		public void GetProzU1Erstattung(ref ExactFloat ret)
		{
			_data.Get_ExactFloat(ref ret, "prozU1Erstattung");
		}

		public void GetProzU1ErstattungsSatz(ref ExactFloat ret)
		{
			// The key is "prozU1ErstattSatz", the column name the refund provider adds, not the
			// longer method name.
			_data.Get_ExactFloat(ref ret, "prozU1ErstattSatz");
		}

		public void GetProzU2Erstattung(ref ExactFloat ret)
		{
			_data.Get_ExactFloat(ref ret, "prozU2Erstattung");
		}

		public void GetProzU2ErstattungsSatz(ref ExactFloat ret)
		{
			_data.Get_ExactFloat(ref ret, "prozU2ErstattSatz");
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
