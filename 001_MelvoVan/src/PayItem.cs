/*
 * Wraps one pay item data object and reads its values by key. GetAmount uses the pay type's
 * category to choose which stored amount to return, falling back to the general Amount. The other
 * getters each read one key, and GetIsDeduction inverts IsNotDeduction.
 */
using System;

public class PayItem : ILgAbstractDPItem, IDisposable
{
  private ILgDataObject _data;

  public PayItem(ILgDataObject data) => this._data = data;

  public virtual ILgDPUniqueID GetUniqueID()
  {
    LgPayItemUniqueIDImpl payItemUniqueIdImpl = new LgPayItemUniqueIDImpl();
    payItemUniqueIdImpl.SetID(this._data.GetUniqueID());
    return payItemUniqueIdImpl;
  }

  public void GetAmount(ref ExactFloat d)
  {
    // Amount is always read first, because it is the result for any category outside the four
    // handled below.
    ExactFloat amount = null;
    this._data.Get_ExactFloat(ref amount, "Amount");
    try
    {
      string fieldName;
      // For example, a OneTime pay type returns the AmountOneTime value instead of Amount.
      switch (this._data.Get_PayTypePtr("PayType").GetCategory())
      {
        case PayTypeCategoryEnum.Normal:
          fieldName = "AmountNormal";
          break;
        case PayTypeCategoryEnum.OneTime:
          fieldName = "AmountOneTime";
          break;
        case PayTypeCategoryEnum.NonMonetary:
          fieldName = "AmountNonMonetary";
          break;
        case PayTypeCategoryEnum.TaxFree:
          fieldName = "AmountTaxFree";
          break;
        default:
          fieldName = null;
          break;
      }

      if (fieldName == null)
      {
        // d receives a new ExactFloat built from amount, because amount itself is disposed in the
        // outer finally.
        d = new ExactFloat(amount);
        return;
      }

      ExactFloat value = null;
      this._data.Get_ExactFloat(ref value, fieldName);
      try
      {
        d = new ExactFloat(value);
      }
      finally
      {
        // Both temporaries are disposed even when a lookup throws: value here, and amount in the
        // outer block.
        value.Dispose();
      }
    }
    finally
    {
      amount.Dispose();
    }
  }

  public CurrencyEnum GetCurrency() => this._data.Get_CurrencyEnum("Currency");

  public bool GetIsShortened() => this._data.Get_bool("IsShortened");

  public void GetFullAmount(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "FullAmount");
  }

  /// <summary>
  /// The flag is stored as IsNotDeduction and negated here, so false in the data means a deduction.
  /// </summary>
  public bool GetIsDeduction() => !this._data.Get_bool("IsNotDeduction");

  public bool GetIsNetPay() => this._data.Get_bool("IsNetPay");

  public void GetItemsWorked(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "ItemsWorked");
  }

  public void GetItemWage(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "ItemWage");
  }

  public PayType GetPayType() => this._data.Get_PayTypePtr("PayType");

  public short GetTax_0AN1AG() => this._data.Get_int("Tax_0AN1AG");

  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
