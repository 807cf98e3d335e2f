/*
 * Reads the GUV tax amounts of one record from a data object by fixed field name, each written
 * into a caller-supplied ExactFloat through a ref parameter. There are two sets: single amounts
 * such as PauschLSt and SolZ, and matching Sum amounts. Dispose clears the data reference, so
 * reads must come before it.
 */
using System;

public class GUVBaseInformation : IDisposable
{
    public GUVBaseInformation(ILgDataObject data)
    {
        _data = data;
    }

    ~GUVBaseInformation()
    {
        Dispose(false);
    }

    public void GetPauschLSt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "PauschLSt");
    }

    public void GetSolZ(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SolZ");
    }

    public void GetKiStEv(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "KiStEv");
    }

    public void GetKiStKa(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "KiStKa");
    }

    public void GetKiStJu(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "KiStJu");
    }

    /// <summary>
    /// The Sum getters read their own stored fields; nothing here adds up the single amounts, so
    /// SumSolZ need not equal SolZ.
    /// </summary>
    public void GetSumPauschLSt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumPauschLSt");
    }

    public void GetSumSolZ(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumSolZ");
    }

    public void GetSumKiStEv(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKiStEv");
    }

    public void GetSumKiStKa(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKiStKa");
    }

    public void GetSumKiStJu(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "SumKiStJu");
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

    private ILgDataObject _data;
}
