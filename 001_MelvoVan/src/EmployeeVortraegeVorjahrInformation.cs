/*
 * Exposes an employee's prior-year carry-over social insurance values from an ILgDataObject. Every
 * field key has the prefix Vortraege, and each getter reads its field again on every call. Unlike
 * the other items, this class does not implement ILgAbstractDPItem and has no unique ID.
 */
using System;

public class EmployeeVortraegeVorjahrInformation : IDisposable
{
    private ILgDataObject _data;

    public EmployeeVortraegeVorjahrInformation(ILgDataObject data)
    {
        _data = data;
    }

    /// <summary>
    /// Each insurance branch has two readings. The enum comes from the field ending in Internal,
    /// and the display number comes from the field without that suffix. Nothing here derives one
    /// from the other or keeps them in step.
    /// </summary>
    public virtual KVKeyEnum GetContributionGroupKVInternal() { return _data.Get_KVKeyEnum("VortraegeContributionGroupKVInternal"); }

    public virtual RVKeyEnum GetContributionGroupRVInternal() { return _data.Get_RVKeyEnum("VortraegeContributionGroupRVInternal"); }

    public virtual AVKeyEnum GetContributionGroupAVInternal() { return _data.Get_AVKeyEnum("VortraegeContributionGroupAVInternal"); }

    public virtual PVKeyEnum GetContributionGroupPVInternal() { return _data.Get_PVKeyEnum("VortraegeContributionGroupPVInternal"); }

    /// <summary>
    /// The display values are read with Get_int and returned as short.
    /// </summary>
    public virtual short GetContributionGroupKVDisplay() { return _data.Get_int("VortraegeContributionGroupKV"); }

    public virtual short GetContributionGroupRVDisplay() { return _data.Get_int("VortraegeContributionGroupRV"); }

    public virtual short GetContributionGroupAVDisplay() { return _data.Get_int("VortraegeContributionGroupAV"); }

    public virtual short GetContributionGroupPVDisplay() { return _data.Get_int("VortraegeContributionGroupPV"); }

    /// <summary>
    /// The person group and the four Kasse values are read with Get_long and returned as int.
    /// </summary>
    public virtual int GetPersonGroup() { return _data.Get_long("VortraegePersonGroup"); }

    public virtual int GetKVKasse() { return _data.Get_long("VortraegeKasseKV"); }

    public virtual int GetRVKasse() { return _data.Get_long("VortraegeKasseRV"); }

    public virtual int GetAVKasse() { return _data.Get_long("VortraegeKasseAV"); }

    public virtual int GetPVKasse() { return _data.Get_long("VortraegeKassePV"); }

    /// <summary>
    /// Releases nothing. The data object passed in is not released here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
