/*
 * Wraps one pool row's data object as a provider item. GetUniqueID copies the data object's
 * integer ID into an ID tagged "BnPool", and GetBnPoolInformation returns the nested information
 * object stored under the key "BnPool".
 */
using System;
using System.Runtime.InteropServices;

public class BnPool : ILgAbstractDPItem, IDisposable
{
    private ILgDataObject _data;

    public BnPool(ILgDataObject data)
    {
        _data = data;
    }

    private void Destroy()
    {
    }

    public virtual ILgDPUniqueID GetUniqueID()
    {
        // A new ID object is built on every call, so two calls give equal values but different
        // references.
        LgBnPoolUniqueIDImpl lgBnPoolUniqueIDImpl = new LgBnPoolUniqueIDImpl();
        lgBnPoolUniqueIDImpl.SetID(_data.GetUniqueID());
        return lgBnPoolUniqueIDImpl;
    }

    public BnPoolInformation GetBnPoolInformation() { return _data.Get_BnPoolInformationPtr("BnPool"); }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
