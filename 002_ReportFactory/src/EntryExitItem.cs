using System;

/// <summary>
/// Holds one entry and exit pair with its exit reason code; unset dates stay DateTime.MinValue.
/// </summary>
class EntryExitItem
{
	protected int _grundAustritt;
	protected DateTime _dateEntry;
	protected DateTime _dateExit;

	public EntryExitItem()
	{
		_grundAustritt = 0;
		_dateEntry = new DateTime();
		_dateExit = new DateTime();
	}

	public void SetAustrittGrund( int grundAustritt)
	{
		_grundAustritt = grundAustritt;
	}

	public int GetGrundAustritt()
	{
		return _grundAustritt;
	}

	public void SetEntryDate( DateTime dateEntry)
	{
		_dateEntry = dateEntry;
	}

	public DateTime GetEntryDate()
	{
		return _dateEntry;
	}

	public void SetExitDate( DateTime dateExit)
	{
		_dateExit = dateExit;
	}

	public DateTime GetExitDate()
	{
		return _dateExit;
	}
}
