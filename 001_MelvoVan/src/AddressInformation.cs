/*
 * Reads a postal address from an ILgDataObject by field name. Each getter looks its field up again
 * on every call and keeps no copy. Text comes through Get_StringPtr, and the two numeric keys come
 * through Get_int.
 */
using System;

public class AddressInformation : IDisposable
{
	private ILgDataObject _data;

	public AddressInformation(ILgDataObject data)
	{
		_data = data;
	}

	public string GetStreet()
	{
		return _data.Get_StringPtr("Street");
	}

	public string GetHouseNumber()
	{
		return _data.Get_StringPtr("HouseNumber");
	}

	public string GetPostalCode()
	{
		return _data.Get_StringPtr("PostalCode");
	}

	public string GetCity()
	{
		return _data.Get_StringPtr("City");
	}

	public short GetBundesland()
	{
		return _data.Get_int("Bundesland");
	}

	public string GetExtendedAddress()
	{
		return _data.Get_StringPtr("ExtendedAddress");
	}

	public string GetCountry()
	{
		return _data.Get_StringPtr("Country");
	}

	public string GetCountryShort()
	{
		return _data.Get_StringPtr("CountryShort");
	}

	public short GetCountryKey()
	{
		return _data.Get_int("CountryKey");
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	/// <summary>
	/// Releases nothing, because Dispose(bool) is empty, and the wrapped _data is left as it is.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
