/*
 * Stores the ILgDataObject passed in and exposes only the dispose pattern, whose virtual hook
 * subclasses can override.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeSocialInsuranceNotificationInformation : IDisposable
{
	private ILgDataObject _data;

	public EmployeeSocialInsuranceNotificationInformation(ILgDataObject data)
	{
		this._data = data;
	}

	private void Release()
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
