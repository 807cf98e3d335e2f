/*
 * Reads a social insurance number from an ILgDataObject and returns it either as stored or with
 * hyphens removed. The last value read is kept in a field.
 */
using System;

public class SocialInsuranceNoType : IDisposable
{
	private ILgDataObject _data;
	private string _socialInsuranceNoTechnical;

	/// <summary>
	/// Copies the other instance's data reference and cached number. With a null argument, both
	/// fields stay null.
	/// </summary>
	public SocialInsuranceNoType(SocialInsuranceNoType other)
	{
		if (other != null)
		{
			_data = other._data;
			_socialInsuranceNoTechnical = other._socialInsuranceNoTechnical;
		}
	}

	public SocialInsuranceNoType(ILgDataObject data)
	{
		_data = data;
		_socialInsuranceNoTechnical = null;
	}

	public string GetSocialInsuranceNoTechnical()
	{
		_data.Get_int("Korrigiert20vor_13");
		string text = _data.Get_StringPtr("SocialInsuranceNo");
		_socialInsuranceNoTechnical = text;
		return (!string.IsNullOrEmpty(text)) ? _socialInsuranceNoTechnical : string.Empty;
	}

	/// <summary>
	/// A missing number comes back empty, and "12-345" becomes "12345".
	/// </summary>
	public string GetSocialInsuranceNoStandardized()
	{
		return GetSocialInsuranceNoTechnical().Replace("-", string.Empty);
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
