/*
 * Reads bank and payment details from an ILgDataObject, looking up each named field on every call.
 * Some keys differ from the getter names, such as BankAccountNr behind GetAccountNr and
 * DifferentBankAccountHolder behind GetDifferentAccountHolder, so trace a value by its key string.
 */
using System;

public class BankInformation : IDisposable
{
	private ILgDataObject _data;

	public BankInformation(ILgDataObject data)
	{
		_data = data;
	}

	public int GetBankCode()
	{
		return _data.Get_long("BankCode");
	}

	public string GetAccountNr()
	{
		return _data.Get_StringPtr("BankAccountNr");
	}

	public string GetBankName()
	{
		return _data.Get_StringPtr("BankName");
	}

	public string GetIBAN()
	{
		return _data.Get_StringPtr("IBAN");
	}

	public string GetBIC()
	{
		return _data.Get_StringPtr("BIC");
	}

	public int GetEUFlag()
	{
		return _data.Get_long("EUFlag");
	}

	public PaymentTypeEnum GetPaymentType()
	{
		return _data.Get_PaymentTypeEnum("PaymentType");
	}

	public bool GetDifferentAccountHolder()
	{
		return _data.Get_bool("DifferentBankAccountHolder");
	}

	public string GetDifferentAccountHolderLastName()
	{
		return _data.Get_StringPtr("DifferentBankAccountHolderLastName");
	}

	public string GetDifferentAccountHolderSurName()
	{
		return _data.Get_StringPtr("DifferentBankAccountHolderSurName");
	}

	public bool GetFremdALNichtBekannt()
	{
		return _data.Get_bool("FremdALNichtBekannt");
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	/// <summary>
	/// Only calls the empty Dispose(bool), so the shared _data object is not released or cleared.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
