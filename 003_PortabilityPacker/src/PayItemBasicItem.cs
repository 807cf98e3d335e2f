/*
 * Caches a snapshot of one PayItem and its pay type in fields, so later reads come from those
 * fields rather than the source object. Initialize(PayItem) stores the item and then reads each
 * value once. The accessors only return the stored values; the ExactFloat ones return new
 * instances built from the stored fields. The five ExactFloat fields exist from construction and
 * are released together by Dispose.
 */
using System;
using System.Runtime.InteropServices;

internal class PayItemBasicItem : IDisposable
{
	protected PayItem _dpitemPayItem;

	/// <summary>
	/// Set to true only at the end of Initialize(), so it stays false if any getter there throws
	/// partway.
	/// </summary>
	protected bool _isInitialized;

	protected readonly ExactFloat _amount = new ExactFloat();

	protected CurrencyEnum _currency;

	protected bool _isShortened;

	protected readonly ExactFloat _fullAmount = new ExactFloat();

	protected bool _isDeduction;

	protected bool _isNetPay;

	protected readonly ExactFloat _itemsWorked = new ExactFloat();

	protected readonly ExactFloat _itemWage = new ExactFloat();

	protected readonly ExactFloat _addedPercentage = new ExactFloat();

	protected PayTypeCategoryEnum _category;

	protected PayTypeInsuranceEnum _insurance;

	protected bool _isAddedPercentage;

	protected bool _isSalary;

	protected int _key;

	protected string _name;

	protected bool _showAsGross;

	protected bool _showAsNet;

	protected PayTypeTaxEnum _tax;

	protected short _tax_0an1ag;

	protected PayTypeSFNAdditionEnum _SFNAddition;

	protected bool _bruttoZurechnung;

	/// <summary>
	/// Requires _dpitemPayItem to be set first, which the public overload does. Values are read
	/// once; later changes to the PayItem are not seen until Initialize runs again.
	/// </summary>
	protected void Initialize()
	{
		ExactFloat h = default(ExactFloat);
		ExactFloat p = default(ExactFloat);
		ExactFloat s = default(ExactFloat);
		ExactFloat t = default(ExactFloat);
		ExactFloat a = default(ExactFloat);
		// The getter fills the local through ref. The finally disposes that temporary even if
		// op_Assign throws, and the same pattern repeats for the other four amounts.
		_dpitemPayItem.GetAmount(ref a);
		try
		{
			_amount.op_Assign(a);
		}
		finally
		{
			a.Dispose();
		}
		_currency = _dpitemPayItem.GetCurrency();
		_isShortened = _dpitemPayItem.GetIsShortened();
		_dpitemPayItem.GetFullAmount(ref t);
		try
		{
			_fullAmount.op_Assign(t);
		}
		finally
		{
			t.Dispose();
		}
		_isDeduction = _dpitemPayItem.GetIsDeduction();
		_isNetPay = _dpitemPayItem.GetIsNetPay();
		_dpitemPayItem.GetItemsWorked(ref s);
		try
		{
			_itemsWorked.op_Assign(s);
		}
		finally
		{
			s.Dispose();
		}
		_dpitemPayItem.GetItemWage(ref p);
		try
		{
			_itemWage.op_Assign(p);
		}
		finally
		{
			p.Dispose();
		}
		// The pay-type values below come from a fresh GetPayType() call for each field, not from
		// one held reference.
		_dpitemPayItem.GetPayType().GetAddedPercentage(ref h);
		try
		{
			_addedPercentage.op_Assign(h);
		}
		finally
		{
			h.Dispose();
		}
		_category = _dpitemPayItem.GetPayType().GetCategory();
		_insurance = _dpitemPayItem.GetPayType().GetInsurance();
		_isAddedPercentage = _dpitemPayItem.GetPayType().GetIsAddedPercentage();
		_isSalary = _dpitemPayItem.GetPayType().GetIsSalary();
		_key = _dpitemPayItem.GetPayType().GetKey();
		_name = _dpitemPayItem.GetPayType().GetName();
		_showAsGross = _dpitemPayItem.GetPayType().GetShowAsGross();
		_showAsNet = _dpitemPayItem.GetPayType().GetShowAsNet();
		_tax = _dpitemPayItem.GetPayType().GetTax();
		// Unlike its neighbours, this value is read from the PayItem itself, not from its pay
		// type.
		_tax_0an1ag = _dpitemPayItem.GetTax_0AN1AG();
		_SFNAddition = _dpitemPayItem.GetPayType().GetSFNAddition();
		_bruttoZurechnung = _dpitemPayItem.GetPayType().GetIsBruttoZurechnung();
		_isInitialized = true;
	}

	public void Initialize(PayItem dpitemPayItem)
	{
		_dpitemPayItem = dpitemPayItem;
		Initialize();
	}

	/// <summary>
	/// Assigns a new ExactFloat constructed from the field, not the field itself. This keeps the
	/// caller from holding the instance that Dispose later releases.
	/// </summary>
	public void Amount(ref ExactFloat h)
	{
		h = new ExactFloat(_amount);
	}

	public CurrencyEnum Currency() => _currency;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsShortened() => _isShortened;

	public void FullAmount(ref ExactFloat h)
	{
		h = new ExactFloat(_fullAmount);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsDeduction() => _isDeduction;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsNetPay() => _isNetPay;

	public void ItemsWorked(ref ExactFloat h)
	{
		h = new ExactFloat(_itemsWorked);
	}

	public void ItemWage(ref ExactFloat h)
	{
		h = new ExactFloat(_itemWage);
	}

	public void AddedPercentage(ref ExactFloat h)
	{
		h = new ExactFloat(_addedPercentage);
	}

	public PayTypeCategoryEnum Category() => _category;

	public PayTypeInsuranceEnum Insurance() => _insurance;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsAddedPercentage() => _isAddedPercentage;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsSalary() => _isSalary;

	public int Key() => _key;

	public string Name() => _name;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool ShowAsGross() => _showAsGross;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool ShowAsNet() => _showAsNet;

	public PayTypeTaxEnum Tax() => _tax;

	public short Tax_0AN1AG() => _tax_0an1ag;

	public string Tax_0AN1AGasString()
	{
		// Any nonzero value gives "Arbeitgeber", so 1, 2 or -1 all map there; only 0 gives
		// "Arbeitnehmer".
		return (_tax_0an1ag != 0) ? "Arbeitgeber" : "Arbeitnehmer";
	}

	public PayTypeSFNAdditionEnum SFNAddtion() => _SFNAddition;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsBruttoZurechnung() => _bruttoZurechnung;

	/// <summary>
	/// With disposing false, nothing is released. The nested finally blocks make sure each of the
	/// five ExactFloat fields still gets Dispose called if an earlier one throws, going from
	/// _addedPercentage back to _amount.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			return;
		}
		try
		{
			_addedPercentage.Dispose();
		}
		finally
		{
			try
			{
				_itemWage.Dispose();
			}
			finally
			{
				try
				{
					_itemsWorked.Dispose();
				}
				finally
				{
					try
					{
						_fullAmount.Dispose();
					}
					finally
					{
						_amount.Dispose();
					}
				}
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// No finalizer is shown here, so this only affects one that a subclass might declare.
		GC.SuppressFinalize(this);
	}
}
