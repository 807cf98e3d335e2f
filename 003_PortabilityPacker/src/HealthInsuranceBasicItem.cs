/*
 * Caches a health insurance fund's name, short name and city from the base information of a
 * HealthInsurance. From these it builds standardized label strings, chosen by a contribution group
 * key. Initialize(HealthInsurance) must run first; until then the label methods return "" because
 * they check _isInitialized. The three contribution rate fields are created and disposed here but
 * are not filled by this class.
 */
using System;

// LG-Standardbibliothek
using LgStdObjectModel;


internal class HealthInsuranceBasicItem : IDisposable
{
  #region Attributes

  protected HealthInsurance _HealthInsurance;

  protected bool _isInitialized;

  // aus Tabelle 'GUV' und 'GU_Kasse'
  protected string _name;
  protected string _nameShort;
  protected string _city;

  // aus Tabelle 'GU_Kasse'
  protected readonly ExactFloat _contributionRateG = new ExactFloat();     // Beitragssatz zur allgemeinen Krankenvers.
  protected readonly ExactFloat _contributionRateH = new ExactFloat();     // Beitragssatz f. höheren KV-Beitrag
  protected readonly ExactFloat _contributionRateF = new ExactFloat();     // Beitragssatz f. Flugbegleiter

  #endregion

  #region Internal_Methods

  protected void Initialize()
  {
    // Einzugsstellennamen und -kurzname aus der Tabelle GU_Kasse speichern
    _name      = _HealthInsurance.GetBaseInformation().GetName();
    _nameShort = _HealthInsurance.GetBaseInformation().GetKurzname();

    // The address information is cast to AddressInformation, so a different type there throws
    // InvalidCastException.
    _city = ((AddressInformation)_HealthInsurance.GetBaseInformation().GetAdressInformation()).GetCity();

    _isInitialized = true;
  }

  public void Initialize(HealthInsurance HealthInsurance)
  {
    _HealthInsurance = HealthInsurance;

    Initialize();
  }

  #endregion

  #region Access_Methods

  public string Name()
  {
    return _name;
  }

  public string NameShort()
  {
    return _nameShort;
  }

  public string NameKVStandardized(int contributionGroupKeyHealthInsurance)
  {
    string name;

    string empty = "";
    name = empty;

    if (_isInitialized)
    {
      // The listed keys yield the short name, or the long name when the short name is "", followed
      // by a space and the city: short name "K1" and city "Mainz" give "K1 Mainz". Keys 9 and 14
      // give "privat"; any other key gives "".
      switch (contributionGroupKeyHealthInsurance)
      {
      case 1 :
      case 2 :
      case 3 :
      case 4 :
      case 5 :
      case 6 :
      case 7 :
      case 8 :
      case 13 :
      case 16 :
      case 17 :
      case 18 :
      case 19 :
      case 40 :
      case 41 :
      case 42 :
      case 43 :
        {
          name = (_nameShort != empty) ? _nameShort : _name;
          name = name + " "+_city;
        }
        break;

      case 9 :
      case 14 :
        {
          name = "privat";
        }
        break;

      default:
        break;
      }
    }

    return name;
  }

  public string NameRVStandardized(int contributionGroupKeyPensionInsurance)
  {
    string name;

    string empty = "";
    name = empty;

    if (_isInitialized)
    {
      // Only keys 1-7, 9, 17 and 18 produce a label, built like the KV one but with " (RV)"
      // appended, e.g. "K1 Mainz (RV)". Key 9 yields a name here, not "privat", and other keys
      // give "".
      switch (contributionGroupKeyPensionInsurance)
      {
      case 1 :
      case 2 :
      case 3 :
      case 4 :
      case 5 :
      case 6 :
      case 7 :
      case 9 :
      case 17 :
      case 18 :
        {
          name = (_nameShort != empty) ? _nameShort : _name;
          name = name + " " + _city + " (RV)";
        }
        break;

      default:
        break;
      }
    }

    return name;
  }

  public string City()
  {
    return _city;
  }

  #endregion


    #region Dispose
    
    protected virtual void Dispose(bool disposing)
    {
        // The rate fields are released in reverse declaration order; each inner finally makes sure
        // the next Dispose still runs if one throws.
        if (disposing)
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

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
