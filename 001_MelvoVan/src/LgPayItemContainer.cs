/// <summary>
/// Presents one pay item record through named fields. Amounts, flags, counts and codes are each
/// registered under a value type in a static map that the first GetFieldMap call builds, and
/// GetRecordset returns the pointer last given to SetRecordset. Get_PayTypePtr wraps the container
/// for callers, and the five enum getters read a field as a long and cast it to the requested enum
/// type.
/// </summary>
internal class LgPayItemContainer : LgFieldMapContainer
{
	private static FieldMap _fieldMap;
    private unsafe CLxRecordset* _payItemRec;

    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();

        _fieldMap.mapToExactFloat.Add("Amount",					    "dmpfBetrag");
		_fieldMap.mapToExactFloat.Add("AmountNormal",			    "LGdmpfBetrag");
		_fieldMap.mapToExactFloat.Add("AmountOneTime",			    "EZdmpfBetrag"); 
		_fieldMap.mapToExactFloat.Add("AmountNonMonetary",			"GWVdmpfBetrag"); 
		_fieldMap.mapToExactFloat.Add("AmountTaxFree",			"StfdmpfBetrag");
        _fieldMap.mapToLong.Add("Currency", "iWaehrung");

		_fieldMap.mapToBool.Add("IsShortened",						"iKuerzung");
		_fieldMap.mapToExactFloat.Add("FullAmount",					"dmpfVollGehalt");

        _fieldMap.mapToBool.Add("IsNotDeduction",					"bIsBezug");
        _fieldMap.mapToBool.Add("IsNetPay",						    "bNettoLohn");
        _fieldMap.mapToExactFloat.Add("ItemsWorked",				"dStdZahl");
		_fieldMap.mapToExactFloat.Add("ItemWage",					"dmpfStdSatz");
		_fieldMap.mapToExactFloat.Add("AddedPercentage",			"prozZuschlag");
		_fieldMap.mapToLong.Add("Category",						    "ulBasis");
		_fieldMap.mapToLong.Add("Insurance",						"bSV_Pflicht");
		_fieldMap.mapToBool.Add("IsAddedPercentage",				"bProzZuschlag");
		_fieldMap.mapToBool.Add("IsSalary",						    "bGehalt");
		_fieldMap.mapToLong.Add("Key",						"lLohnKey");
		_fieldMap.mapToString.Add("Name",						"szName");
		_fieldMap.mapToBool.Add("ShowAsGross",						"bShowObenInLohnAbrec");
		_fieldMap.mapToBool.Add("ShowAsNet",						"bShowUntenInLohnAbre");
		_fieldMap.mapToLong.Add("Tax",						"uiArt");
		// Tax_0AN1AG is the only entry registered in mapToInt; the other numeric codes use
		// mapToLong.
		_fieldMap.mapToInt.Add("Tax_0AN1AG",						"bTax_0AN1AG");
		_fieldMap.mapToLong.Add("SFNAddition",						"iSFNZuschlag");
        _fieldMap.mapToBool.Add("IsBruttoZurechnung", "bBruttoZurechnung");
    }

	public override int GetUniqueID()
	{
        return 0;
	}
	public override PayType Get_PayTypePtr (string d)
	{ 
		if (d != "PayType")
			return null;
		return new PayType(this);
	}
	/// <summary>
	/// d goes to Get_long unchanged, so the caller names the long field, for example Currency. The
	/// cast does not check the number, so a value with no matching member comes through as an
	/// unnamed enum value.
	/// </summary>
	public override CurrencyEnum Get_CurrencyEnum (string d)
    { return (CurrencyEnum) Get_long(d); }
	public override PayTypeCategoryEnum Get_PayTypeCategoryEnum (string d)
    { return (PayTypeCategoryEnum) Get_long(d); }
	public override PayTypeInsuranceEnum Get_PayTypeInsuranceEnum (string d)
    { return (PayTypeInsuranceEnum) Get_long(d); }
	public override PayTypeTaxEnum Get_PayTypeTaxEnum (string d) 
    { return (PayTypeTaxEnum) Get_long(d); }
	/// <summary>
	/// Unlike its neighbours, this getter's name has no Enum suffix, though it works the same way,
	/// for example on SFNAddition.
	/// </summary>
	public override PayTypeSFNAdditionEnum Get_PayTypeSFNAddition (string d)
    { return (PayTypeSFNAdditionEnum) Get_long(d); }
    public unsafe void SetRecordset(CLxRecordset* payItemRec) 
    { _payItemRec = payItemRec; }
    private static bool _fieldMapIsInitialized = false;

    protected override FieldMap GetFieldMap()
    {
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _payItemRec;
    }
};
