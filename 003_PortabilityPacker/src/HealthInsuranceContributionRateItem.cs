/*
 * Caches nine contribution rates of a HealthInsurance as ExactFloat values: the three fund rates
 * G, H and F, plus six further rates (the BZ_ values) for cases with and without sick pay
 * entitlement and their surcharges. Initialize(HealthInsurance) stores the fund and calls the
 * public parameterless Initialize, which copies every rate from the fund's miscellaneous
 * information. Accessors return new ExactFloat copies, and ContributionRate picks one of G, H or F
 * by contribution group key and formats it for printing. The class owns all nine fields and
 * releases them in Dispose.
 */
using System;

// LG-Standardbibliothek
using LgStdObjectModel;


internal class HealthInsuranceContributionRateItem : IDisposable
{
  #region Attributes

  protected HealthInsurance _HealthInsurance;

  protected bool _isInitialized;

  // aus Tabelle 'GU_Kasse'
  protected readonly ExactFloat _contributionRateG = new ExactFloat();     // Beitragssatz zur allgemeinen Krankenvers.
  protected readonly ExactFloat _contributionRateH = new ExactFloat();     // Beitragssatz f. höheren KV-Beitrag
  protected readonly ExactFloat _contributionRateF = new ExactFloat();     // Beitragssatz f. Flugbegleiter,
  //                                                        Privatversicherte und
  //                                                        besonders pauschal Besteuerte
  // zusätzliche Berechnungsgrundlagen bei GU-Kasse
  protected readonly ExactFloat _bz_KVohneAnspruch = new ExactFloat();              // Beitragssatz ohne Anspruch auf Krankengeld
  protected readonly ExactFloat _bz_KVohneAnspruch_Zusatz = new ExactFloat();       // Zusatzbeitrag
  protected readonly ExactFloat _bz_KVMitAnspruch = new ExactFloat();               // Beitragssatz mit Anspruch auf Krankengeld
  protected readonly ExactFloat _bz_KVMitAnspruch_Zusatz = new ExactFloat();        // Zusatzbeitrag
  protected readonly ExactFloat _bz_PV = new ExactFloat();                          // allgemeiner Beitragssatz
  protected readonly ExactFloat _bz_PVmitZuschlag = new ExactFloat();               // erhöhter Beitragssatz

  #endregion

  #region Internal_Methods

  /// <summary>
  /// This method is public, so it can be called again to re-read the stored fund; it throws
  /// NullReferenceException if no fund has been stored yet. Each rate goes into a temporary through
  /// a ref getter and is copied into its readonly field with op_Assign. The temporary is then
  /// disposed in finally.
  /// </summary>
  public void Initialize()
  {
    // Werte in GU_Kasse zwischenspeichern
    ExactFloat contributionRateG = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetContributionRateG(ref contributionRateG);
    try
    {
        _contributionRateG.op_Assign(contributionRateG);
    }
    finally
    {
        contributionRateG.Dispose();
    }

    ExactFloat contributionRateH = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetContributionRateH(ref contributionRateH);
    try
    {
        _contributionRateH.op_Assign(contributionRateH);
    }
    finally
    {
        contributionRateH.Dispose();
    }

    ExactFloat contributionRateF = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetContributionRateF(ref contributionRateF);
    try
    {
        _contributionRateF.op_Assign(contributionRateF);
    }
    finally
    {
        contributionRateF.Dispose();
    }

    // The six BZ_ rates follow the same fetch, copy and dispose pattern, with the miscellaneous
    // information fetched anew for each value.
    ExactFloat bz_KVohneAnspruch = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_KVOhneAnspruch(ref bz_KVohneAnspruch);
    try
    {
        _bz_KVohneAnspruch.op_Assign(bz_KVohneAnspruch);
    }
    finally
    {
        bz_KVohneAnspruch.Dispose();
    }

    ExactFloat bz_KVohneAnspruch_Zusatz = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_KVOhneAnspruch_Zusatz(ref bz_KVohneAnspruch_Zusatz);
    try
    {
        _bz_KVohneAnspruch_Zusatz.op_Assign(bz_KVohneAnspruch_Zusatz);
    }
    finally
    {
        bz_KVohneAnspruch_Zusatz.Dispose();
    }

    ExactFloat bz_KvMitAnspruch = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_KVMitAnspruch(ref bz_KvMitAnspruch);
    try
    {
        _bz_KVMitAnspruch.op_Assign(bz_KvMitAnspruch);
    }
    finally
    {
        bz_KvMitAnspruch.Dispose();
    }

    ExactFloat bz_KVMitAnspruch_Zusatz = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_KVMitAnspruch_Zusatz(ref bz_KVMitAnspruch_Zusatz);
    try
    {
        _bz_KVMitAnspruch_Zusatz.op_Assign(bz_KVMitAnspruch_Zusatz);
    }
    finally
    {
        bz_KVMitAnspruch_Zusatz.Dispose();
    }

    ExactFloat bz_PV = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_PV(ref bz_PV);
    try
    {
        _bz_PV.op_Assign(bz_PV);
    }
    finally
    {
        bz_PV.Dispose();
    }

    ExactFloat bz_PVmitZuschlag = default(ExactFloat);
    _HealthInsurance.GetMiscellaneousInformation().GetBZ_PVMitZuschlag(ref bz_PVmitZuschlag);
    try
    {
        _bz_PVmitZuschlag.op_Assign(bz_PVmitZuschlag);
    }
    finally
    {
        bz_PVmitZuschlag.Dispose();
    }

    _isInitialized = true;
  }

  public void Initialize(HealthInsurance HealthInsurance)
  {
    _HealthInsurance = HealthInsurance;

    Initialize();
  }

  #endregion

  #region Access_Methods

  /// <summary>
  /// Returns a new ExactFloat built from the cached rate, so the caller's object is separate from
  /// the field.
  /// </summary>
  public void ContributionRateG(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_contributionRateG);
  }

  public void ContributionRateH(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_contributionRateH);
  }

  public void ContributionRateF(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_contributionRateF);
  }

  /// <summary>
  /// Returns the rate for a health insurance contribution group key as text and reports through
  /// isDruckKVProz whether a percentage is printed. The pointer must reference a writable bool, and
  /// callers need an unsafe context. The flag starts false and the text starts as "0,00".
  /// </summary>
  public unsafe string ContributionRate(int contributionGroupKeyHealthInsurance,
      bool* isDruckKVProz)
  {
    string retString = "0,00";
    *isDruckKVProz = false;

    switch (contributionGroupKeyHealthInsurance)
    {
    // Keys 0 and 4 keep the text "0,00" but set the flag to true.
    case 0 :
    case 4 :
      {
        *isDruckKVProz = true;
      }
      break;

    // Drucken von "xx,xx"
    case 1 :
    case 5 :
    case 8 :
    case 18 :
    case 19 :
    case 40 :
      {
        // The rate is formatted with two decimals and any '.' becomes ',', so a formatted "14.60"
        // is returned as "14,60". Keys 1, 5, 8, 18, 19 and 40 use rate G, key 2 uses rate H, and
        // keys 3, 13 and 41 use rate F.
        retString = _contributionRateG.ToString("0.00").Replace('.', ',');
        *isDruckKVProz = true;
      }
      break;

    case 2 :
      {
        retString = _contributionRateH.ToString("0.00").Replace('.', ',');
        *isDruckKVProz = true;
      }
      break;

    case 3 :
    case 13 :
    case 41 :
      {
        retString = _contributionRateF.ToString("0.00").Replace('.', ',');
        *isDruckKVProz = true;
      }
      break;

    // Sonderfälle ->  Block bleibt frei
    case 7 :
    case 9 :
    case 16 :
    case 17 :
    case 42 :
    case 43 :
      {
        // Keys 7, 9, 16, 17, 42 and 43 return an empty string and leave the flag false, so the
        // print field stays blank.
        retString = "";
      }
      break;

    // Any other key, negative ones included, returns "0,00" with the flag false.
    default:
      {
      }
      break;
    }

    return retString;
  }

  /// <summary>
  /// The six BZ_ accessors work like ContributionRateG: each call returns a new ExactFloat copy,
  /// which reflects the default-constructed value until Initialize has run.
  /// </summary>
  public void BZ_KVohneAnspruch(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_KVohneAnspruch);
  }

  public void BZ_KVohneAnspruch_Zusatz(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_KVohneAnspruch_Zusatz);
  }

  public void BZ_KVmitAnspruch(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_KVMitAnspruch);
  }

  public void BZ_KVmitAnspruch_Zusatz(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_KVMitAnspruch_Zusatz);
  }

  public void BZ_PV(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_PV);
  }

  public void BZ_PVmitZuschlag(ref ExactFloat retValue)
  {
    retValue = new ExactFloat(_bz_PVmitZuschlag);
  }
  #endregion


    #region Dispose

    protected virtual void Dispose(bool disposing)
    {
        // Nine nested try/finally blocks release the fields from last declared to first, so if one
        // Dispose throws, all earlier-declared fields are still released.
        if (disposing)
        {
            try
            {
                _bz_PVmitZuschlag.Dispose();
            }
            finally
            {
                try
                {
                    _bz_PV.Dispose();
                }
                finally
                {
                    try
                    {
                        _bz_KVMitAnspruch_Zusatz.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            _bz_KVMitAnspruch.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                _bz_KVohneAnspruch_Zusatz.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    _bz_KVohneAnspruch.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        _contributionRateF.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            _contributionRateH.Dispose();
                                        }
                                        finally
                                        {
                                            _contributionRateG.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Releases the owned fields through Dispose(true) and tells the garbage collector that this
    /// object needs no finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
