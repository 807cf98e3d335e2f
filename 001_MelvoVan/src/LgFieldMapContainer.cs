/*
 * Turns typed reads by object-model name into reads of the current recordset row. Each Get_ method
 * looks the name up in the field map's dictionary for its type, fetches that column from the
 * recordset the subclass supplies, and converts the value with the invariant culture. A subclass
 * supplies only the map and the recordset. GetFieldMap and GetRecordset are called again on every
 * read, so a read sees whatever row the recordset is on at that moment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Reads the current row of a container's recordset through the container's field map. A key
/// resolves only in the dictionary of the type it is read as; a key that is not there, or a
/// column without a value, gives the default of ILgDataObject.
/// </summary>
internal abstract class LgFieldMapContainer : ILgDataObject
{
    protected abstract FieldMap GetFieldMap();

    protected abstract LODBSlib.CLxRecordset GetRecordset();

    /// <summary>
    /// Null here means the name is not mapped, and each caller turns it into the base default; a
    /// mapped column whose value comes back as null takes the same path.
    /// </summary>
    private object GetValue(Dictionary<string, string> map, string omName)
    {
        string column;
        if (!map.TryGetValue(omName, out column))
        {
            return null;
        }
        return GetRecordset().GetValue(column);
    }

    public override Int16 Get_int8(string omName)
    {
        object value = GetValue(GetFieldMap().mapToInt8, omName);
        // Convert.ToInt16 rounds fractional numbers to the nearest even value, so 2.5 gives 2, and
        // it throws OverflowException outside -32768 to 32767.
        return value == null ? base.Get_int8(omName) : Convert.ToInt16(value, CultureInfo.InvariantCulture);
    }

    public override Int16 Get_int(string omName)
    {
        object value = GetValue(GetFieldMap().mapToInt, omName);
        return value == null ? base.Get_int(omName) : Convert.ToInt16(value, CultureInfo.InvariantCulture);
    }

    public override int Get_long(string omName)
    {
        object value = GetValue(GetFieldMap().mapToLong, omName);
        return value == null ? base.Get_long(omName) : Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }

    public override string Get_StringPtr(string omName)
    {
        object value = GetValue(GetFieldMap().mapToString, omName);
        return value == null ? base.Get_StringPtr(omName) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public override DateTime Get_datetime(string omName)
    {
        object value = GetValue(GetFieldMap().mapToDate, omName);
        return value == null ? base.Get_datetime(omName) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
    }

    public override void Get_ExactFloat(ref ExactFloat result, String omName)
    {
        object value = GetValue(GetFieldMap().mapToExactFloat, omName);
        if (value == null)
        {
            base.Get_ExactFloat(ref result, omName);
        }
        else
        {
            result = new ExactFloat(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
    }

    public override bool Get_bool(string omName)
    {
        object value = GetValue(GetFieldMap().mapToBool, omName);
        return value == null ? base.Get_bool(omName) : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
    }
}
