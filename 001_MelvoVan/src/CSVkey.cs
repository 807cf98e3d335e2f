using System;

/// <summary>
/// The four contribution group keys of one employee, one signed byte each. The int constructor
/// takes them packed one byte each, from the highest byte down: AV, RV, KV, PV.
/// The getters take 0 for the internal key and 1 for the display key; both come from the one
/// stored group.
/// </summary>
public class CSVkey : IDisposable
{
    public sbyte kv_gr;
    public sbyte pv_gr;
    public sbyte rv_gr;
    public sbyte av_gr;

    public CSVkey()
    {
    }

    public CSVkey(int key)
    {
        av_gr = (sbyte)(key >> 24);
        rv_gr = (sbyte)(key >> 16);
        kv_gr = (sbyte)(key >> 8);
        pv_gr = (sbyte)key;
    }

    public short get_kv_gr(int display) { return kv_gr; }

    public short get_rv_gr(int display) { return rv_gr; }

    public short get_av_gr(int display) { return av_gr; }

    public short get_pv_gr(int display) { return pv_gr; }

    public void Dispose()
    {
    }
}
