/*
 * Holds an ILgDataObject without reading any field from it, and disposing leaves that object
 * untouched.
 */
using System;

public class CompanyInformation : IDisposable
{
	private ILgDataObject _data;

	public CompanyInformation(ILgDataObject data)
	{
		_data = data;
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
