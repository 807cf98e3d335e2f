/// <summary>
/// Carries the entry date, the exit date and an exit-reason code for one employee's income tax
/// certificate, each stored and returned unchanged by plain setters and getters. A new item holds
/// reason 0 and both dates at DateTime's default value.
/// </summary>
class IncomeTaxCertificationItem
{
	protected int _grundAustritt;
	protected System.DateTime _dateEntry;
	protected System.DateTime _dateExit;

	// public
	public IncomeTaxCertificationItem()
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
