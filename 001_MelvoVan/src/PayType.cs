/*
 * Reads the settings of one pay type from an ILgDataObject by field name on every call. These
 * cover flags, enum categories, key, name and the added percentage.
 */
using System;

public class PayType : IDisposable
{
	private ILgDataObject _data;

	public PayType(ILgDataObject data)
	{
		_data = data;
	}

	/// <summary>
	/// Fills the caller's result through Get_ExactFloat instead of returning a value, so the caller
	/// supplies the variable that receives it.
	/// </summary>
	public void GetAddedPercentage(ref ExactFloat result)
	{
		_data.Get_ExactFloat(ref result, "AddedPercentage");
	}

	public PayTypeCategoryEnum GetCategory()
	{
		return _data.Get_PayTypeCategoryEnum("Category");
	}

	public PayTypeInsuranceEnum GetInsurance()
	{
		return _data.Get_PayTypeInsuranceEnum("Insurance");
	}

	public bool GetIsAddedPercentage()
	{
		return _data.Get_bool("IsAddedPercentage");
	}

	/// <summary>
	/// Inverts the stored IsNotDeduction flag, so true here means that field is false.
	/// </summary>
	public bool GetIsDeduction()
	{
		return !_data.Get_bool("IsNotDeduction");
	}

	public bool GetIsSalary()
	{
		return _data.Get_bool("IsSalary");
	}

	public int GetKey()
	{
		return _data.Get_long("Key");
	}

	public string GetName()
	{
		return _data.Get_StringPtr("Name");
	}

	public bool GetShowAsGross()
	{
		return _data.Get_bool("ShowAsGross");
	}

	public bool GetShowAsNet()
	{
		return _data.Get_bool("ShowAsNet");
	}

	public PayTypeTaxEnum GetTax()
	{
		return _data.Get_PayTypeTaxEnum("Tax");
	}

	public PayTypeSFNAdditionEnum GetSFNAddition()
	{
		return _data.Get_PayTypeSFNAddition("SFNAddition");
	}

	public bool GetIsBruttoZurechnung()
	{
		return _data.Get_bool("IsBruttoZurechnung");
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
