/*
 * Keeps an ILgDataObject but reads no field from it, and Dispose leaves that object as it is.
 */
using System;

public class ContactInformation : IDisposable
{
	private ILgDataObject _data;

	public ContactInformation(ILgDataObject data)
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
