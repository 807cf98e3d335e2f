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

    private object GetValue(Dictionary<string, string> map, string @d)
    {
        string column;
        if (!map.TryGetValue(@d, out column))
        {
            return null;
        }
        return GetRecordset().GetValue(column);
    }

    public override Int16 Get_int8(string @d)
    {
        object value = GetValue(GetFieldMap().mapToInt8, @d);
        return value == null ? base.Get_int8(@d) : Convert.ToInt16(value, CultureInfo.InvariantCulture);
    }

    public override Int16 Get_int(string @d)
    {
        object value = GetValue(GetFieldMap().mapToInt, @d);
        return value == null ? base.Get_int(@d) : Convert.ToInt16(value, CultureInfo.InvariantCulture);
    }

    public override int Get_long(string @d)
    {
        object value = GetValue(GetFieldMap().mapToLong, @d);
        return value == null ? base.Get_long(@d) : Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }

    public override string Get_StringPtr(string @d)
    {
        object value = GetValue(GetFieldMap().mapToString, @d);
        return value == null ? base.Get_StringPtr(@d) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public override DateTime Get_datetime(string @d)
    {
        object value = GetValue(GetFieldMap().mapToDate, @d);
        return value == null ? base.Get_datetime(@d) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
    }

    public override void Get_ExactFloat(ref ExactFloat @d, String p)
    {
        object value = GetValue(GetFieldMap().mapToExactFloat, p);
        if (value == null)
        {
            base.Get_ExactFloat(ref @d, p);
        }
        else
        {
            @d = new ExactFloat(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
    }

    public override bool Get_bool(string @d)
    {
        object value = GetValue(GetFieldMap().mapToBool, @d);
        return value == null ? base.Get_bool(@d) : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
    }
}
