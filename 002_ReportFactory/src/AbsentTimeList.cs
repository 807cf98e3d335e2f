/*
 * Builds a list of absence items by walking an absence-time provider from its current position to
 * its end. For each record it copies the type, name and dates into a new AbsentTimeItem.
 * Initialize stores the provider and fills the list, and GetList then hands back that same
 * ArrayList, so callers see later refills.
 */
using System.Collections;

class AbsentTimeList
{
	// declaration section
	protected LgAbsentTimesProvider _providerAbsentTimes;
	protected ArrayList             _listAbsentTime;

	// public
	public AbsentTimeList()
	{
		this._providerAbsentTimes = null;
		this._listAbsentTime      = null;
		this._listAbsentTime      = new ArrayList();
	}

	public void Initialize(LgAbsentTimesProvider providerAbsentTimes)
	{
		// A null provider leaves both the stored provider and the list as they were.
		if (providerAbsentTimes != null)
		{
			this._providerAbsentTimes = providerAbsentTimes;
			SetListAbsentTime();
		}
	}

	public ArrayList GetList()
	{
		return this._listAbsentTime;
	}

	// protected
	protected void SetListAbsentTime()
	{
		// Clearing first makes a repeated Initialize replace the earlier items rather than append
		// to them.
		this._listAbsentTime.Clear();

		// Guarding the do-while keeps a provider with no data from being read, so the list stays
		// empty.
		if (this._providerAbsentTimes.HasMoreData())
		{
			do 
			{
				AbsentTimeItem item = new AbsentTimeItem();
				AbsentTimes objAbsentTimes = (AbsentTimes) this._providerAbsentTimes.Current();

				item.SetAbsentTimeType(objAbsentTimes.GetAbsentTimeInformation().GetAbsentTimeType());
				item.SetAbsentTimeName(objAbsentTimes.GetAbsentTimeInformation().GetAbsentTimeName());
				System.DateTime DateVon = objAbsentTimes.GetAbsentTimeInformation().GetFromDate();
				item.SetFromDate(DateVon);
				System.DateTime DateBis = objAbsentTimes.GetAbsentTimeInformation().GetToDate();
				item.SetToDate(DateBis);

				this._listAbsentTime.Add(item);
				this._providerAbsentTimes.Next();

			} while (this._providerAbsentTimes.HasMoreData());
		}
	}
}
