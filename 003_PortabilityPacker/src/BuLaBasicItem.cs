/*
 * Caches one ExactFloat value from a BuLa item's base information. Initialize(BuLa) stores the
 * item and reads the value once into an owned readonly field, the getter returns a new instance
 * built from it, and Dispose releases the field.
 */
using System;

internal class BuLaBasicItem : IDisposable {
    protected BuLa _dpitemBuLa;
    protected bool _isInitialized;
    protected readonly ExactFloat _prozGUVPauschLSt = new ExactFloat();
    protected void Initialize() {
        // The temporary is disposed once its value has been assigned into the field.
        ExactFloat ex = default(ExactFloat);
        _dpitemBuLa.GetBaseInformation().GetProzGUVPauschLSt(ref ex);
        _prozGUVPauschLSt.op_Assign(ex);
        ex.Dispose();
        _isInitialized = true;
    }
    public void Initialize(BuLa dpitemBuLa) {
        _dpitemBuLa = dpitemBuLa;
        Initialize();
    }
    public void ProzGUVPauschLSt(ref ExactFloat h) {
        h = new ExactFloat(_prozGUVPauschLSt);
    }
    protected virtual void Dispose(bool disposing) {
        if (!disposing) {
            return;
        }
        _prozGUVPauschLSt.Dispose();
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
