/*
 * Caches five tax amounts of a GUV record as ExactFloat values: flat-rate wage tax, solidarity
 * surcharge and three church tax amounts. Initialize(GUV) stores the record and then copies each
 * value out of its base information. The accessors hand back fresh ExactFloat objects built from
 * the cached fields. The class owns the five cached fields and releases them in Dispose, so
 * instances should be disposed once callers are done with them.
 */
using System;

internal class GUVBasicItem : IDisposable
{
  #region Attributes
  
    protected GUV _dpitemGUV;

    protected bool _isInitialized;
  
    // aus Tabelle 'GUV'
    protected readonly ExactFloat _PauschLSt = new ExactFloat();     // Pauschale Lohnsteuer
    protected readonly ExactFloat _SolZ = new ExactFloat();          // Solidaritätszuschlag
    protected readonly ExactFloat _KiStEv = new ExactFloat();        // Kirchensteuer Evangelisch
    protected readonly ExactFloat _KiStKa = new ExactFloat();        // Kirchensteuer Katholisch
    protected readonly ExactFloat _KiStJu = new ExactFloat();        // Kirchensteuer Jüdish


  #endregion

  #region Internal_Methods
  
  /// <summary>
  /// Each value is fetched into a temporary through a ref parameter and copied into its readonly
  /// field with op_Assign. The temporary is disposed in finally, so it is released even if the copy
  /// throws. The fields keep their identity; only their contents change.
  /// </summary>
  protected void Initialize()
  {
      ExactFloat pauschLSt = default(ExactFloat);
      _dpitemGUV.GetBaseInformation().GetPauschLSt(ref pauschLSt);
      try
      {
          _PauschLSt.op_Assign(pauschLSt);
      }
      finally
      {
          pauschLSt.Dispose();
      }

      ExactFloat solZ = default(ExactFloat);
      _dpitemGUV.GetBaseInformation().GetSolZ(ref solZ);
      try
      {
          _SolZ.op_Assign(solZ);
      }
      finally
      {
          solZ.Dispose();
      }

      ExactFloat kiStEv = default(ExactFloat);
      _dpitemGUV.GetBaseInformation().GetKiStEv(ref kiStEv);
      try
      {
          _KiStEv.op_Assign(kiStEv);
      }
      finally
      {
          kiStEv.Dispose();
      }

      ExactFloat kiStKa = default(ExactFloat);
      _dpitemGUV.GetBaseInformation().GetKiStKa(ref kiStKa);
      try
      {
          _KiStKa.op_Assign(kiStKa);
      }
      finally
      {
          kiStKa.Dispose();
      }

      ExactFloat kiStJu = default(ExactFloat);
      _dpitemGUV.GetBaseInformation().GetKiStJu(ref kiStJu);
      try
      {
          _KiStJu.op_Assign(kiStJu);
      }
      finally
      {
          kiStJu.Dispose();
      }

      _isInitialized = true;
  }

  public void Initialize(GUV dpitemGUV)
  {
    _dpitemGUV = dpitemGUV;

    Initialize();
  }
  
  #endregion

  #region Access_Methods
  
  /// <summary>
  /// Returns a new ExactFloat built from the field rather than the field itself, so the cached
  /// value is never handed out.
  /// </summary>
  public void PauschLSt(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_PauschLSt);
  }
  public void SolZ(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_SolZ);
  }
  public void KiStEv(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_KiStEv);
  }
  public void KiStKa(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_KiStKa);
  }
  public void KiStJu(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_KiStJu);
  }

  #endregion


    #region Dispose

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Nested try/finally blocks dispose the fields in reverse declaration order and still
            // reach every remaining field if an earlier Dispose throws.
            try
            {
                _KiStJu.Dispose();
            }
            finally
            {
                try
                {
                    _KiStKa.Dispose();
                }
                finally
                {
                    try
                    {
                        _KiStEv.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            _SolZ.Dispose();
                        }
                        finally
                        {
                            _PauschLSt.Dispose();
                        }
                    }
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
