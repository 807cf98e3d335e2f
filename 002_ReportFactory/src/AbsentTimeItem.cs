/// <summary>
/// Holds one absence record for a report: a type code, a name, and a from date and a to date. Each
/// value is stored and returned unchanged by its paired Set and Get method. A new item starts with
/// type 0, an empty name and both dates at DateTime's default value.
/// </summary>
class AbsentTimeItem
{
	// declaration section
	protected System.DateTime _dateVon;
	protected System.DateTime _dateBis;
	protected int             _fehlzeittyp;
	protected string          _bezeichnung;

	// public
	public AbsentTimeItem()
	{
		this._dateVon      = new System.DateTime();
		this._dateBis      = new System.DateTime();
		this._fehlzeittyp  = 0;
		this._bezeichnung  = "";
	}

	public void SetAbsentTimeType(int fehlzeittyp)
	{
		this._fehlzeittyp = fehlzeittyp;
	}

	public void SetAbsentTimeName(string bezeichnung)
	{
		this._bezeichnung = bezeichnung;
	}

	public void SetFromDate(System.DateTime dateVon)
	{
		this._dateVon = dateVon;
	}

	public void SetToDate(System.DateTime dateBis)
	{
		this._dateBis = dateBis;
	}

	public int GetAbsentTimeType()
	{
		return this._fehlzeittyp;
	}

	public string GetAbsentTimeName()
	{
		return this._bezeichnung;
	}

	public System.DateTime GetFromDate()
	{
		return this._dateVon;
	}

	public System.DateTime GetToDate()
	{
		return this._dateBis;
	}
}
