/*
 * Fills a list with one SocialInsuranceNotificationItem for each employee record the provider
 * still yields, stepping with Next while HasMoreData is true. Initialize sets the provider and
 * date and builds the list only for a non-null provider and a date other than DateTime's default,
 * and GetList returns that same ArrayList.
 */
using System.Collections;

class SocialInsuranceNotificationList
{
	protected LgEmployeeProvider _providerEmployee;
	protected System.DateTime _date;
	protected ArrayList _listSocialInsuranceNotification;

	// public
	public SocialInsuranceNotificationList()
	{
		this._providerEmployee                 = null;
		this._date                             = new System.DateTime();
		this._listSocialInsuranceNotification  = null;
		this._listSocialInsuranceNotification  = new ArrayList();
	}

	public void Initialize(LgEmployeeProvider providerEmployee, System.DateTime date)
	{
		if (providerEmployee != null)
		{
			// A default date makes the call do nothing, so the list keeps whatever it held before.
			if (date != new System.DateTime())
			{
				this._providerEmployee = providerEmployee;
				this._date             = date;
				SetListSocialInsuranceNotification();
			}
		}
	}

	public ArrayList GetList()
	{
		return this._listSocialInsuranceNotification;
	}

	// protected
	protected void SetListSocialInsuranceNotification()
	{
		// Emptying the list first means a second Initialize rebuilds it from scratch.
		this._listSocialInsuranceNotification.Clear();

		if (this._providerEmployee.HasMoreData())
		{
			do 
			{
				Employee objEmployee = (Employee) this._providerEmployee.Current();
				SocialInsuranceNotificationItem item = new SocialInsuranceNotificationItem();

				this._listSocialInsuranceNotification.Add(item);
				this._providerEmployee.Next();

			} while (this._providerEmployee.HasMoreData());
		}
	}
}
