/*
 * Builds one IncomeTaxCertificationItem for each record left in an employee provider, and moves
 * the provider forward with Next until HasMoreData is false. Initialize stores its arguments and
 * fills the list only when the provider is not null and the date differs from DateTime's default.
 */
using System.Collections;

class IncomeTaxCertificationList
{
	protected LgEmployeeProvider _providerEmployee;
	protected System.DateTime _date;
	protected ArrayList _listIncomeTaxCertification;

	// public
	public IncomeTaxCertificationList()
	{
		this._providerEmployee          = null;
		this._date                      = new System.DateTime();
		this._listIncomeTaxCertification = null;
		this._listIncomeTaxCertification = new ArrayList();
	}

	public void Initialize(LgEmployeeProvider providerEmployee, System.DateTime date)
	{
		if (providerEmployee != null)
		{
			// If either check fails, the list keeps its previous content, which is empty right
			// after construction.
			if (date != new System.DateTime())
			{
				this._providerEmployee = providerEmployee;
				this._date             = date;
				SetListIncomeTaxCertification();
			}
		}
	}

	public ArrayList GetList()
	{
		return this._listIncomeTaxCertification;
	}

	// protected
	protected void SetListIncomeTaxCertification()
	{
		// Clearing first makes repeated Initialize calls replace the earlier items instead of
		// adding to them.
		this._listIncomeTaxCertification.Clear();

		if (this._providerEmployee.HasMoreData())
		{
			do 
			{
				Employee objEmployee = (Employee) this._providerEmployee.Current();
				IncomeTaxCertificationItem item = new IncomeTaxCertificationItem();

				this._listIncomeTaxCertification.Add(item);
				this._providerEmployee.Next();

			} while (this._providerEmployee.HasMoreData());
		}
	}
}
