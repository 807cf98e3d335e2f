/*
 * Wraps one GUV data object as a provider item. GetUniqueID tags the record's numeric ID with the
 * GUV provider, and GetBaseInformation returns the object stored under the BaseInformation key.
 */
using System;

public class GUV : ILgAbstractDPItem, IDisposable
{
  private ILgDataObject _data;

  public GUV(ILgDataObject data) => this._data = data;

  public virtual ILgDPUniqueID GetUniqueID()
  {
    // A new ID object is built on every call from the record's numeric ID.
    LgGUVUniqueIDImpl lgGuvUniqueIdImpl = new LgGUVUniqueIDImpl();
    lgGuvUniqueIdImpl.SetID(this._data.GetUniqueID());
    return lgGuvUniqueIdImpl;
  }

  public GUVBaseInformation GetBaseInformation()
  {
    return this._data.Get_GUVBaseInformationPtr("BaseInformation");
  }

  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
