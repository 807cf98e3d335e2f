/*
 * Reads the rate and flag fields of one BuLa record from a data object by fixed field name.
 * Percentages are written into a caller-supplied ExactFloat through a ref parameter, while the
 * name and the NeuesBundesland flag are returned directly. Dispose clears the data reference, so
 * reads must come before it.
 */
using System;

public class BuLaBaseInformation : IDisposable
{
    public BuLaBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    ~BuLaBaseInformation()
    {
        Dispose(false);
    }

    public void GetProzGUVPauschLSt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzGUVPauschLSt");
    }

    public string GetBuLaName()
    {
        // The field read is "Name", not "BuLaName"; only the method carries the longer name.
        return _data.Get_StringPtr("Name");
    }

    public void GetProzRV(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzRV");
    }

    public void GetProzAV(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzAV");
    }

    public void GetProzPV(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzPV");
    }

    public void GetProzKVPauschal(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzKVPauschal");
    }

    public void GetProzRVPauschal(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzRVPauschal");
    }

    /// <summary>
    /// Reads the field "NeuesBundesland"; the Is prefix belongs only to the method name.
    /// </summary>
    public bool GetIsNeuesBundesland()
    {
        return _data.Get_bool("NeuesBundesland");
    }

    public void GetProzKVZuschlag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzKVZuschlag");
    }

    public void GetProzPVZuschlag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "ProzPVZuschlag");
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            // free managed ressorces
        }
        // free unsafe ressorces

        _data = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    // members
    private ILgDataObject _data;
}
