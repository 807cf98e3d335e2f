/*
 * Gives access to an employee's social insurance sections held in a shared ILgDataObject, where
 * the core and notification sections are fetched by fixed keys and the assessment and
 * more-information getters return null, so callers must check for null.
 */
using System;
using System.Runtime.InteropServices;

public class EmployeeSocialInsuranceInformation : IDisposable
{
	private ILgDataObject _data;

	public EmployeeSocialInsuranceInformation(ILgDataObject data)
	{
		this._data = data;
	}

	private void Release()
	{
	}

	public EmployeeSocialInsuranceCoreInformation GetSocialInsuranceCoreInformation()
	{
		// The typed getter on the data object builds the result from the value under this key, so
		// the key must match the stored name.
		return _data.Get_EmployeeSocialInsuranceCoreInformationPtr("SocialInsuranceCoreInformation");
	}

	public EmployeeAssessmentInformation GetAssessmentInformation()
	{
		return null;
	}

	public EmployeeSocialInsuranceMoreInformation GetSocialInsuranceMoreInformation()
	{
		return null;
	}

	public EmployeeSocialInsuranceNotificationInformation GetSocialInsuranceNotificationInformation()
	{
		return _data.Get_EmployeeSocialInsuranceNotificationInformationPtr("SocialInsuranceNotificationInformation");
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
