/*
 * Holds an ILgDataObject it never reads. Both iterator getters return null whatever that object
 * contains, so callers get no list to walk.
 */
using System;

public class CostDistributionList : IDisposable
{
	private ILgDataObject _data;

	public CostDistributionList(ILgDataObject data)
	{
		_data = data;
	}

	public CostDistributionList GetCostCentresIterator()
	{
		return null;
	}

	public CostDistributionList GetCostUnitIterator()
	{
		return null;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
