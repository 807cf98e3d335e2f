/// <summary>
/// Carries an employee's entry date, exit date and exit-reason code for a social insurance
/// notification, each stored and returned unchanged by its setter and getter. A new item starts at
/// reason 0, with both dates at DateTime's default value.
/// </summary>
class SocialInsuranceNotificationItem
{
	protected int _grundAustritt;
	protected System.DateTime _dateEntry;
	protected System.DateTime _dateExit;

	// public
	public SocialInsuranceNotificationItem()
	{
		this._grundAustritt = 0;
		this._dateEntry     = new System.DateTime();
		this._dateExit      = new System.DateTime();
	}

	public void SetAustrittGrund(int grundAustritt)
	{
		this._grundAustritt = grundAustritt;
	}

	public int GetGrundAustritt()
	{
		return this._grundAustritt;
	}

	public void SetEntryDate(System.DateTime dateEntry)
	{
		this._dateEntry = dateEntry;
	}

	public System.DateTime GetEntryDate()
	{
		return this._dateEntry;
	}

	public void SetExitDate(System.DateTime dateExit)
	{
		this._dateExit = dateExit;
	}

	public System.DateTime GetExitDate()
	{
		return this._dateExit;
	}

}
