/*
 * Caches the five summed tax amounts of a GUV record (the 'SumGUV' values, as the field comment
 * says) in ExactFloat fields. Initialize(GUV) stores the record and pulls each sum through the
 * GetSum getters of its base information. The Sum accessors return new ExactFloat objects built
 * from the cached fields. Callers must call Initialize before reading, or they get the
 * default-constructed values, and should Dispose the instance to release the five owned fields.
 */
using System;

internal class GUVSumsItem : IDisposable
{
  #region Attributes
  
    protected GUV _dpitemGUVSums;

    protected bool _isInitialized;
  
    // aus Tabelle 'SumGUV'
    protected readonly ExactFloat _sumPauschLSt = new ExactFloat();     // Pauschale Lohnsteuer
    protected readonly ExactFloat _sumSolZ = new ExactFloat();          // Solidaritätszuschlag
    protected readonly ExactFloat _sumKiStEv = new ExactFloat();        // Kirchensteuer Evangelisch
    protected readonly ExactFloat _sumKiStKa = new ExactFloat();        // Kirchensteuer Katholisch
    protected readonly ExactFloat _sumKiStJu = new ExactFloat();        // Kirchensteuer Jüdish

  #endregion

  #region Internal_Methods
  
  /// <summary>
  /// For each value: fetch it into a temporary via ref, copy it into the readonly field with
  /// op_Assign, then dispose the temporary in finally. If a getter throws, the later sums are not
  /// read and _isInitialized is not set.
  /// </summary>
  protected void Initialize()
  {
      ExactFloat sumPauschLSt = default(ExactFloat);
      _dpitemGUVSums.GetBaseInformation().GetSumPauschLSt(ref sumPauschLSt);
      try
      {
          _sumPauschLSt.op_Assign(sumPauschLSt);
      }
      finally
      {
          sumPauschLSt.Dispose();
      }

      ExactFloat sumSolZ = default(ExactFloat);
      _dpitemGUVSums.GetBaseInformation().GetSumSolZ(ref sumSolZ);
      try
      {
          _sumSolZ.op_Assign(sumSolZ);
      }
      finally
      {
          sumSolZ.Dispose();
      }

      ExactFloat sumKiStEv = default(ExactFloat);
      _dpitemGUVSums.GetBaseInformation().GetSumKiStEv(ref sumKiStEv);
      try
      {
          _sumKiStEv.op_Assign(sumKiStEv);
      }
      finally
      {
          sumKiStEv.Dispose();
      }

      ExactFloat sumKiStKa = default(ExactFloat);
      _dpitemGUVSums.GetBaseInformation().GetSumKiStKa(ref sumKiStKa);
      try
      {
          _sumKiStKa.op_Assign(sumKiStKa);
      }
      finally
      {
          sumKiStKa.Dispose();
      }

      ExactFloat sumKiStJu = default(ExactFloat);
      _dpitemGUVSums.GetBaseInformation().GetSumKiStJu(ref sumKiStJu);
      try
      {
          _sumKiStJu.op_Assign(sumKiStJu);
      }
      finally
      {
          sumKiStJu.Dispose();
      }

      _isInitialized = true;
  }

  public void Initialize(GUV dpitemGUVSums)
  {
    _dpitemGUVSums = dpitemGUVSums;

    Initialize();
  }
  
  #endregion

  #region Access_Methods
  
  /// <summary>
  /// Each call allocates a new ExactFloat, so a caller that asks twice holds two separate objects.
  /// </summary>
  public void SumPauschLSt(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_sumPauschLSt);
  }
  public void SumSolZ(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_sumSolZ);
  }
  public void SumKiStEv(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_sumKiStEv);
  }
  public void SumKiStKa(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_sumKiStKa);
  }
  public void SumKiStJu(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_sumKiStJu);
  }

  #endregion


    #region Dispose

    protected virtual void Dispose(bool disposing)
    {
        // Only the disposing path releases the fields. The nested finally blocks release all five,
        // last declared first, even when one Dispose throws.
        if (disposing)
        {
            try
            {
                _sumKiStJu.Dispose();
            }
            finally
            {
                try
                {
                    _sumKiStKa.Dispose();
                }
                finally
                {
                    try
                    {
                        _sumKiStEv.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            _sumSolZ.Dispose();
                        }
                        finally
                        {
                            _sumPauschLSt.Dispose();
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
