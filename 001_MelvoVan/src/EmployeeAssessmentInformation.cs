/*
 * Wraps an ILgDataObject and reads two boolean assessment flags from it by key, while the setters
 * leave the data unchanged and the health insurance getter returns null.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeAssessmentInformation : IDisposable
{
	private ILgDataObject _data;

	public EmployeeAssessmentInformation(ILgDataObject data)
	{
		this._data = data;
	}

	private void Release()
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsAssessmentDuty_U1()
	{
		// The key string must match the name under which the data object stores the flag.
		return _data.Get_bool("AssessmentDuty_U1");
	}

	public void SetAssessmentDuty_U1([MarshalAs(UnmanagedType.U1)] bool newVal)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsAssessmentDuty_U2()
	{
		return _data.Get_bool("AssessmentDuty_U2");
	}

	public void SetAssessmentDuty_U2([MarshalAs(UnmanagedType.U1)] bool newVal)
	{
	}

	public HealthInsurance GetAssessmentHealthInsurance()
	{
		return null;
	}

	public void SetAssessmentHealthInsurance(HealthInsurance newVal)
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		// Dispose(bool) has an empty body, so this call only tells the garbage collector to skip
		// finalization unless a subclass overrides it.
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
