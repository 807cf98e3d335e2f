using System.Collections;

class EntryExitList
{
	protected LgEmployeeEntryExitProvider _providerEmployeeEntryExit;
	protected ArrayList _listEntryExit;

	public EntryExitList()
	{
		_providerEmployeeEntryExit = null;
		_listEntryExit = null;

		_listEntryExit = new ArrayList();
	}

	public void Initialize( LgEmployeeEntryExitProvider providerEmployeeEntryExit )
	{
		if(providerEmployeeEntryExit!=null)
		{
			_providerEmployeeEntryExit = providerEmployeeEntryExit;

			SetListEntryExit();
		}
	}

	/*
	 * Methode um die List mit Austritt_Grunden zu bekommen
	 */
	public ArrayList GetList()
	{
		return _listEntryExit;
	}

	/*
	 * Methode um die Liste mit den Austritt_Gruenden zu fuellen
	 */
	protected void SetListEntryExit()
	{	
		EntryExitItem oAustritt;
		EmployeeEntryExit empEntryExit;

		_listEntryExit.Clear();

		// The provider is read from its current position onward and is left exhausted, so a second
		// call finds no data and leaves the list empty.
		if(_providerEmployeeEntryExit.HasMoreData())
		{
			do
			{
				empEntryExit = (EmployeeEntryExit)_providerEmployeeEntryExit.Current();
				oAustritt = new EntryExitItem();

				oAustritt.SetAustrittGrund( empEntryExit.GetAustrittsgrund());

				oAustritt.SetEntryDate( empEntryExit.GetEntryDate());
				oAustritt.SetExitDate( empEntryExit.GetExitDate());
				
				_listEntryExit.Add(oAustritt);

				// Next must come after the row is copied, or the loop would skip the current
				// record.
				_providerEmployeeEntryExit.Next();

			} while (_providerEmployeeEntryExit.HasMoreData());
		}
	}
}
