/*
 * Keeps the ILgDataObject it is given and offers only disposal, which here just suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeSocialInsuranceMoreInformation : IDisposable
{
	private ILgDataObject _data;

	public EmployeeSocialInsuranceMoreInformation(ILgDataObject data)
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
