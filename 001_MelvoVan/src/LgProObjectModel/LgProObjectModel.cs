/*
 * Reads payroll data from a native database through raw recordset pointers and hands each row to
 * callers as item objects. LgDPFactory receives the database pointer in Initialize and passes it
 * to a provider chosen by name in CreateProvider. Each provider opens one recordset from a SQL
 * query. Callers then walk it with HasMoreData, Current and Next, and Current wraps the row in a
 * container that receives the provider's recordset pointer rather than a copy of the row.
 * LgMeldeContainer resolves field names to column names through a static map built on the first
 * GetFieldMap call. Providers close their own recordset before each new query and on Dispose,
 * while the factory only drops its pointers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using LgObjectModel.LGDataContainer;
using MelvoVan;

#region LgProObjectModel namespace

namespace LgProObjectModel
{
  #region internal classes

  // LXPROOBJM_API
  internal partial class LgMeldeContainer : LgFieldMapContainer, IDisposable
  {
    // very first step: initialize all map members (has to be done once and never changed!!!)
    private static bool _fieldMapIsInitialized = false;

    /// <summary>
    /// Record-level fields: each key is the name a caller passes to a getter (for example
    /// Get_long("MeldeNr")) and each value is the column read for it.
    /// </summary>
    static Dictionary<string, string> _map = new Dictionary<string, string>();

    /// <summary>
    /// Notification-detail fields, kept apart from _map and merged with it only when the joined
    /// field map is built.
    /// </summary>
    static Dictionary<string, string> _mapMelde = new Dictionary<string, string>();

    /// <summary>
    /// Stays null until the first GetFieldMap call; because it is static, every LgMeldeContainer
    /// instance then shares the same map.
    /// </summary>
    static FieldMap _fieldMap = null;

    /// <summary>
    /// Raw pointer handed in by SetRecordset; Dispose leaves it untouched, so closing it is up to
    /// whoever opened it.
    /// </summary>
    private unsafe CLxRecordset* _rec;

    bool _bCursorOnStorno;

    /// <summary>
    /// Dictionary.Add throws ArgumentException on a key that is already present, so running this a
    /// second time would throw; GetFieldMap calls it only while the flag is still false.
    /// </summary>
    private static void InitFieldMap()
    {
      _map.Add("MeldeNr", "lMeldeNr");
      _map.Add("Mitarbeiter", "lMitarbeiter");
      _map.Add("DateAbrech", "dateAbrech");
      _map.Add("VersNr", "szVersNr");
      _map.Add("PersNr", "szPersNr");
      _map.Add("Name", "szName");
      _map.Add("Vorname", "szVorname");
      _map.Add("Strasse", "szStrasse");
      _map.Add("Land", "szLand");
      _map.Add("Plz", "szPLZ");
      _map.Add("Wohnort", "szWohnort");
      _map.Add("AnschriftenZusatz", "szAnschriftenZusatz");
      _map.Add("Kontroll", "szKontroll");
      _map.Add("Sofort", "szSofort");
      _map.Add("NameNeu", "szNameNeu");
      _map.Add("StaatNeu", "szStaatNeu");
      _map.Add("NameBisher", "szNameBisher");
      _map.Add("VornameBisher", "szVornameBisher");
      _map.Add("StaatBeiStaatNeu", "szStaatBeiStaatNeu");
      _map.Add("Geburtsname", "szGeburtsname");
      _map.Add("Geburtsort", "szGeburtsort");
      _map.Add("Maennlich", "szMaennlich");
      _map.Add("Weiblich", "szWeiblich");
      _map.Add("StaatBeiKeinVS", "szStaatBeiKeinVS");
      _map.Add("Geburtsland", "szGeburtsland");
      _map.Add("VersNrFremd", "szVersNrFremd");
      _map.Add("KasseNr", "lKasseNr");
      _map.Add("Geburtsdatum", "szGeburtsdatum");
      _map.Add("FirmenIndexNr", "lFirmenIndexNr");
      _map.Add("Vorsatzwort", "szVorsatzwort");
      _map.Add("Namenzusaetze", "szNamenzusaetze");
      _map.Add("GB_Vorsatzwort", "szGB_Vorsatzwort");
      _map.Add("GB_Namenzusaetze", "szGB_Namezusaetze");
      _map.Add("HausNr", "szHausNr");
      _map.Add("Titel", "szTitel");
      _map.Add("Storno", "bStorno");
      _map.Add("Gering", "bGering");
      _map.Add("KK_BetriebsNr", "lKK_BetriebsNr");
      _map.Add("AbR_BetriebsNr", "lAbR_BetriebsNr");
      _map.Add("DateErstellung", "dateErstellung");
      _map.Add("TimeErstellung", "timeErstellung");
      _map.Add("E_BetriebsNr", "lE_BetriebsNr");
      _map.Add("DatenfolgeNr", "lDatenfolgeNr");
      _map.Add("Unvollstaendig", "fUnvollstaendig");
      _map.Add("FehlerID", "lFehlerID");
      _map.Add("DtaSperren", "fDtaSperren");
      _map.Add("Basisgrund", "lBasisgrund");
      _map.Add("EuVsNr", "szEuVsNr");      
      _map.Add("InFehlzeit", "fInFehlzeit");
      _map.Add("Gleitzone", "szGleitzone");
      _map.Add("MeldeFlags", "lMeldeFlags");
      // From here on the entries go to the notification map rather than the record map.
      _mapMelde.Add("Grund", "szGrund");
      _mapMelde.Add("Betriebsnr", "szBetriebsnr");
      _mapMelde.Add("PersGruppe", "szPersGruppe");
      _mapMelde.Add("Mehrfach", "szMehrfach");
	    _mapMelde.Add("BetriebOst", "szBetriebOst");
      _mapMelde.Add("BetriebWest", "szBetriebWest");
      _mapMelde.Add("KV", "szKV");
      _mapMelde.Add("RV", "szRV");
      _mapMelde.Add("AV", "szAV");
      _mapMelde.Add("PV", "szPV");
      _mapMelde.Add("Taetigkeit", "szTaetigkeit");
      _mapMelde.Add("Staat", "szStaat");
      _mapMelde.Add("DM", "szDM");
      _mapMelde.Add("Euro", "szEuro");
      _mapMelde.Add("Brutto", "szBrutto");
      _mapMelde.Add("Von", "szVon");
      _mapMelde.Add("Bis", "szBis");
      _mapMelde.Add("Betriebsnummer", "lBetriebsnummer");
      _mapMelde.Add("BAEGV", "iBAEGV");
      _mapMelde.Add("BesStatusKennz", "iBesStatusKennz");
      
      // Set only after every Add has succeeded, so an exception above leaves the flag false.
      _fieldMapIsInitialized = true;
    }

    /// <summary>
    /// Virtual so a derived container can supply a different record map; GetFieldMap joins whatever
    /// this returns with the notification map.
    /// </summary>
    protected virtual Dictionary<string, string> GetMap()
    {
      return _map;
    }

    protected Dictionary<string, string> GetMeldeMap()
    {
      return _mapMelde;
    }

    /// <summary>
    /// Both maps hold one column per field, whatever type it is read as, so every type resolves
    /// through the same joined map.
    /// </summary>
    protected override FieldMap GetFieldMap()
    {
      // Only the first call builds the map, and the result is static, so the GetMap of the first
      // instance to get here decides the map for every later instance. The flag is already true
      // once InitFieldMap returns, so if the merge below threw, _fieldMap would stay null and
      // later calls would return null.
      if (!_fieldMapIsInitialized)
      {
        InitFieldMap();
        // Works on a copy, so the static _map itself is never extended with the notification
        // entries.
        Dictionary<string, string> map = new Dictionary<string, string>(GetMap());
        foreach (KeyValuePair<string, string> field in GetMeldeMap())
        {
          // Add throws on a key found in both maps; the two shown maps share no key.
          map.Add(field.Key, field.Value);
        }
        _fieldMap = new FieldMap();
        // All typed lookups reference one dictionary object, so Get_long("MeldeNr") and a string
        // read of "MeldeNr" both go to column lMeldeNr.
        _fieldMap.mapToInt8 = _fieldMap.mapToInt = _fieldMap.mapToLong = map;
        _fieldMap.mapToString = _fieldMap.mapToExactFloat = _fieldMap.mapToDate = _fieldMap.mapToBool = map;
      }
      return _fieldMap;
    }

    /// <summary>
    /// Returns the pointer stored by SetRecordset, which is null before that call.
    /// </summary>
    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
      return _rec;
    }

    /// <summary>
    /// The ID is the MeldeNr column of the row the recordset cursor is on now, so it changes when
    /// the cursor moves.
    /// </summary>
    public override int GetUniqueID()
    {
      return Get_long("MeldeNr");
    }

    /// <summary>
    /// Exact, case-sensitive match: only "Information" yields an object, a new one on each call,
    /// and any other name, null included, gives null.
    /// </summary>
    public override MeldeInformation Get_MeldeInformationPtr(string informationName)
    {
      if (informationName == "Information")
      {
        return new MeldeInformation(this);
      }
      else
      {
        return null;
      }
    }

    private void Cleanup()
    {
    }

    /// <summary>
    /// Only stores the pointer and flag without opening or moving anything, so the recordset has to
    /// stay open for as long as this container is read.
    /// </summary>
    public virtual unsafe void SetRecordset(CLxRecordset* mPersRec, bool bCursorOnStorno)
    {
      _rec = mPersRec;
      _bCursorOnStorno = bCursorOnStorno;
    }    

    /// <summary>
    /// Nothing is released here, whatever the value of disposing, because the container does not
    /// close the recordset it was given.
    /// </summary>
    protected virtual void Dispose(
			bool
			disposing
      )
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  public partial class LgDPFactory : ILgDPFactory, IDisposable
  {
    /// <summary>
    /// Stays null until Initialize; every provider created afterwards gets this same pointer.
    /// </summary>
    private unsafe CLxDatabase* _database;
	  private unsafe DBPointer* _pDBPointer;

    private unsafe MemCompanies* _spMemCompanies;
    private unsafe FwApplication * _spFwApplication;
    private ListDictionary _lstCompanyOwner;
    private int _lActualCompany;
    /// <summary>
    /// Set to true in the constructor and returned by Succeeded.
    /// </summary>
    private bool _bolSucceeded;

	  public unsafe LgDPFactory()
	  {
		  _pDBPointer = null;
      _spMemCompanies = null;
      _spFwApplication = null;
      _lstCompanyOwner = null;
      _lActualCompany = 0;
      _bolSucceeded = true;
	  }

    /// <summary>
    /// Clears the database pointers first, then the application pointers; neither step frees
    /// anything.
    /// </summary>
    private void Cleanup()
    {
	    CloseDB();
	    CloseApplication();
    }

    /// <summary>
    /// The database belongs to the host, so only the pointers are dropped here.
    /// </summary>
    private unsafe void CloseDB()
    {
      _database = null;
      _pDBPointer = null;
    }

    private unsafe void CloseApplication()
    {
      _spFwApplication = null;
      _spMemCompanies = null;
      _lstCompanyOwner = null;
    }

    public virtual bool IsInitialized()
    {
      return (false);
    }

    public virtual string GetConnectionInfoForDisplay()
    {
      return ("");
    }
    /// <summary>
    /// Exact, case-sensitive comparison, so "company" gives null. Every call builds a new provider
    /// with its own recordset, so the caller must dispose each one. Call Initialize first, or the
    /// provider receives a null database.
    /// </summary>
    public virtual unsafe ILgAbstractDP CreateProvider(
      string providerName)
    {
      if (providerName == "Company")
      {
        return new LgCompanyProviderImpl(_database);
      }
      else if (providerName == "BranchOffice")
      {
        return new LgBranchOfficeProviderImpl(_database);
      }
      else if (providerName == "Employee")
      {
        return new LgEmployeeProviderImpl(_database);
      }
      else if (providerName == "EmployeeEntryExit")
      {
        return new LgEmployeeEntryExitProviderImpl(_database);
      }
      else if (providerName == "EmployeeDepartment")
      {
        return new LgEmployeeDepartmentProviderImpl(_database);
      }
      else if (providerName == "EmployeeCostCenter")
      {
        return new LgEmployeeCostCenterProviderImpl(_database);
      }
      else if (providerName == "EmployeeCostUnit")
      {
        return new LgEmployeeCostUnitProviderImpl(_database);
      }
      else if (providerName == "HealthInsurance")
      {
        return new LgHealthInsuranceProviderImpl(_database);
      }
      else if (providerName == "PayItem")
      {
        return new LgPayItemProviderImpl(_database);
      }
      else if (providerName == "BuLa")
      {
        return new LgBuLaProviderImpl(_database);
      }
      else if (providerName == "GUV")
      {
        return new LgGUVProviderImpl(_database);
      }
      else if (providerName == "AbsentTimes")
      {
        return new LgAbsentTimesProviderImpl(_database);
      }
      else if (providerName == "IncomeTaxCertification")
      {
        return new LgIncomeTaxCertificationProviderImpl(_database);
      }
      else if (providerName == "SocialInsuranceNotification")
      {
        return new LgSocialInsuranceNotificationProviderImpl(_database);
      }
      else if (providerName == "BAV")
      {
        return new LgBAVProviderImpl(_database);
      }
      else if (providerName == "AllEmployees")
      {
        return new LgAllEmployeesProviderImpl(_database);
      }
      else if (providerName == "RawTables")
      {
        // Unlike the others, this provider also gets the application pointer and the company-owner
        // list.
        return new LgRawTablesProviderImpl(_database,
                                           _spFwApplication,
                                           _lstCompanyOwner);
      }
      else if (providerName == "HealthInsuranceContributionRate")
      {
        return new LgHealthInsuranceContributionRateProviderImpl(_database);
      }
      else if (providerName == "HealthInsuranceRefundRate")
      {
        return new LgHealthInsuranceRefundRateProviderImpl(_database);
      }
      else if (providerName == "BranchOfficeHealthInsurance")
      {
        return new LgBranchOfficeHealthInsuranceProviderImpl(_database);
      }
      else if (providerName == "BranchOfficeHealthInsuranceRefund")
      {
        return new LgBranchOfficeHealthInsuranceRefundProviderImpl(_database);
      }
      else if (providerName == "EmployeeWageType")
      {
        return new LgEmployeeWageTypeProviderImpl(_database);
      }
      else if (providerName == "BnPool")
      {
        return new LgBnPoolProviderImpl(_database);
      }
      else if (providerName == "CompanyStammHistory")
      {
        return new LgCompanyStammHistoryProviderImpl(_database);
      }
      else if (providerName == "Melde")
      {
        return new LgMeldeProviderImpl(_database);
      }
      else if (providerName == "Country")
      {
        return new LgCountryProviderImpl(_database);
      }

      // Any name not matched above, including null, ends here.
      return (null);
    }

    /// <summary>
    /// iJahr is not used; the result is the same as the one-argument overload.
    /// </summary>
    public virtual ILgAbstractDP CreateProvider(
      string providerName,
      short iJahr)
    {
      return (CreateProvider(providerName));
    }

    /// <summary>
    /// The untyped pointer is cast to CLxDatabase*, so the caller must pass that kind of object.
    /// lFirma is ignored and _lActualCompany keeps its constructor value of 0.
    /// </summary>
    public unsafe void Initialize(
      void* pDBPointer,
      int lFirma)
    {
      _database = (CLxDatabase*)pDBPointer;
    }

    public bool Succeeded()
    {
      return (_bolSucceeded);
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      // With disposing false nothing happens; in either case only pointers are cleared and the
      // database stays open.
      if (disposing)
      {
        CloseDB();
        CloseApplication();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  internal partial class LgEmployeeCostCenterProviderImpl : LgEmployeeCostCenterProvider, IDisposable
  {
    private unsafe CLxDatabase* _database;
	  /// <summary>
	  /// Null until the first query; each new query closes and replaces it, so one provider holds
	  /// at most one open recordset.
	  /// </summary>
	  private unsafe CLxRecordset* _recordSet;

	  public unsafe LgEmployeeCostCenterProviderImpl(
		  CLxDatabase* database
		  )
	  {
		  _database = database;
		  _recordSet = null;
	  }

    /// <summary>
    /// A null recordset gives false without calling into native code.
    /// </summary>
    public virtual unsafe bool IsOpen()
    {
      bool bReturn;


      CLxRecordset* recordSet = _recordSet;
      if (recordSet == null)
      {
        bReturn = false;
      }
      else
      {
        bReturn = (NativeMethods.IsRecordsetOpen(recordSet) != 0);
      }

      return bReturn;
    }

    public virtual ILgAbstractDPItem GetItemByID(
		  ILgDPUniqueID
		  itemID
      )
    {
      int lID = itemID.GetID();
      return GetItemByID(lID);
    }

    /// <summary>
    /// Closes any earlier recordset, then runs the query with lID as an MPers personnel number. The
    /// subquery turns that number into the employee key used by the cost-centre link table. Returns
    /// the first row, or null if there is none. The recordset stays open so Next can reach further
    /// rows.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetItemByID(
      int lID)
    {
      Cleanup();
      // The base query ends with a space, so the WHERE clause can be appended directly.
      _recordSet = CLxRecordset.Open(_database, GetBaseQuery() + "WHERE a.lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?)", lID);
      if (!HasMoreData())
      {
        return null;
      }
      return Current();
    }

    /// <summary>
    /// Related lookup is not supported here: the result is always null and no recordset is opened.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(
      ILgDPUniqueID parentID)
    {
      return null;
    }

    /// <summary>
    /// Builds a new container and item on each call. Both read through the shared recordset
    /// pointer, so reading an item after Next shows the new row.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem Current()
    {
      LgEmployeeCostCenterContainer pItemContainer = new LgEmployeeCostCenterContainer();
      pItemContainer.SetRecordset(_recordSet);
      return new EmployeeCostCenter(pItemContainer);
    }

    /// <summary>
    /// Returns true when it moved, that is when the cursor was not yet at EOF. After moving past
    /// the last row it still returns true, so loops should test HasMoreData before each Current:
    /// HasMoreData, Current, Next, repeat.
    /// </summary>
    public virtual unsafe bool Next()
    {
      if (NativeMethods.IsRecordsetEof(_recordSet) == 0)
      {
        NativeMethods.MoveNextRecord(_recordSet);
        return true;
      }
      else
      {
        return false;
      }
    }

    public virtual unsafe bool HasMoreData()
    {
      bool bReturn;


      // The native EOF test returns 0 while a row is available, and this maps that to true.
      bReturn = (NativeMethods.IsRecordsetEof(_recordSet) == 0);

      return bReturn;
    }

    /// <summary>
    /// Joins the employee link table (a) to the cost-centre table (b), so only the name and short
    /// name come back, one row per assigned cost centre.
    /// </summary>
    private string GetBaseQuery()
    {
      string sResult = "SELECT b.szBezeichnung, b.szKurz";
      sResult += " FROM LX_MIT_KOSTENSTELLE a ";
      sResult += "INNER JOIN LX_KOSTENSTELLE b ON a.lID_Kostenstelle = b.lID_Kostenstelle ";
      return sResult;
    }

    /// <summary>
    /// Setting the pointer to null after closing means a second Cleanup or Dispose does not close
    /// it again.
    /// </summary>
    private unsafe void Cleanup()
    {
      if (_recordSet != null)
      {
        NativeRecordset.Close(_recordSet);
        _recordSet = null;
      }
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      if (disposing)
      {
        Cleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  internal partial class LgEmployeeCostUnitProviderImpl : LgEmployeeCostUnitProvider, IDisposable
  {
    private unsafe CLxDatabase* _database;
	  private unsafe CLxRecordset* _recordSet;

	  public unsafe LgEmployeeCostUnitProviderImpl(
		  CLxDatabase* database
		  )
	  {
		  _database = database;
		  _recordSet = null;
	  }

    public virtual unsafe bool IsOpen()
    {
      bool bReturn;


      CLxRecordset* recordSet = _recordSet;
      if (recordSet == null)
      {
        bReturn = false;
      }
      else
      {
        bReturn = (NativeMethods.IsRecordsetOpen(recordSet) != 0);
      }

      return bReturn;
    }

    /// <summary>
    /// parentID is read as an MPers personnel number and handled like GetItemByID in the other
    /// providers: previous recordset closed, first row returned, or null when there are no rows.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetRelated(
      ILgDPUniqueID parentID)
    {
      Cleanup();
      // The base query already has a WHERE clause for its join, so the employee filter is appended
      // with AND rather than WHERE.
      _recordSet = CLxRecordset.Open(_database, GetBaseQuery() + "AND a.lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?)", parentID.GetID());
      if (!HasMoreData())
      {
        return null;
      }
      return Current();
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
      LgEmployeeCostUnitContainer pItemContainer = new LgEmployeeCostUnitContainer();
      pItemContainer.SetRecordset(_recordSet);
      return new EmployeeCostUnit(pItemContainer);
    }

    public virtual unsafe bool Next()
    {
      if (NativeMethods.IsRecordsetEof(_recordSet) == 0)
      {
        NativeMethods.MoveNextRecord(_recordSet);
        return true;
      }
      else
      {
        return false;
      }
    }

    public virtual unsafe bool HasMoreData()
    {
      bool bReturn;


      bReturn = (NativeMethods.IsRecordsetEof(_recordSet) == 0);

      return bReturn;
    }

    private string GetBaseQuery()
    {
      string sResult = "SELECT b.szBezeichnung, b.szKurz";
      // Old-style comma join; the join condition is in the WHERE clause on the next line.
      sResult += " FROM LX_MIT_KOSTENTRAEGER a, LX_KOSTENTRAEGER b ";
      sResult += "WHERE a.lID_Kostentraeger = b.lID_Kostentraeger ";
      return sResult;
    }

    private unsafe void Cleanup()
    {
      if (_recordSet != null)
      {
        NativeRecordset.Close(_recordSet);
        _recordSet = null;
      }
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      if (disposing)
      {
        Cleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  internal partial class LgEmployeeDepartmentProviderImpl : LgEmployeeDepartmentProvider, IDisposable
  {
    private unsafe CLxDatabase* _database;
	  private unsafe CLxRecordset* _recordSet;

	  public unsafe LgEmployeeDepartmentProviderImpl(
		  CLxDatabase* database
		  )
	  {
		  _database = database;
		  _recordSet = null;
	  }

    public virtual unsafe bool IsOpen()
    {
      bool bReturn;


      CLxRecordset* recordSet = _recordSet;
      if (recordSet == null)
      {
        bReturn = false;
      }
      else
      {
        bReturn = (NativeMethods.IsRecordsetOpen(recordSet) != 0);
      }

      return bReturn;
    }

    public virtual ILgAbstractDPItem GetItemByID(
		  ILgDPUniqueID
		  itemID
      )
    {
      int lID = itemID.GetID();
      return GetItemByID(lID);
    }

    /// <summary>
    /// Same flow as the cost-centre lookup: close, query by personnel number, return the first row
    /// or null.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetItemByID(
      int lID)
    {
      Cleanup();
      // The column is not qualified because the base query reads one table only.
      _recordSet = CLxRecordset.Open(_database, GetBaseQuery() + "WHERE lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?)", lID);
      if (!HasMoreData())
      {
        return null;
      }
      return Current();
    }

    public virtual ILgAbstractDPItem GetRelated(
      ILgDPUniqueID parentID)
    {
      return null;
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
      LgEmployeeDepartmentContainer pItemContainer = new LgEmployeeDepartmentContainer();
      pItemContainer.SetRecordset(_recordSet);
      return new EmployeeDepartment(pItemContainer);
    }

    public virtual unsafe bool Next()
    {
      if (NativeMethods.IsRecordsetEof(_recordSet) == 0)
      {
        NativeMethods.MoveNextRecord(_recordSet);
        return true;
      }
      else
      {
        return false;
      }
    }

    public virtual unsafe bool HasMoreData()
    {
      bool bReturn;


      bReturn = (NativeMethods.IsRecordsetEof(_recordSet) == 0);

      return bReturn;
    }

    /// <summary>
    /// Column aliases give the department fields the names AbteilungName and AbteilungKurzname in
    /// the result.
    /// </summary>
    private string GetBaseQuery()
    {
      string sResult = "SELECT szName AS AbteilungName, szKurzname AS AbteilungKurzname";
      sResult += " FROM LX_GRUPPE ";
      return sResult;
    }

    private unsafe void Cleanup()
    {
      if (_recordSet != null)
      {
        NativeRecordset.Close(_recordSet);
        _recordSet = null;
      }
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      if (disposing)
      {
        Cleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  internal partial class LgEmployeeEntryExitProviderImpl : LgEmployeeEntryExitProvider, IDisposable
  {
    private unsafe CLxDatabase* _database;
	  private unsafe CLxRecordset* _recordSet;

	  public unsafe LgEmployeeEntryExitProviderImpl(
		  CLxDatabase* database
		  )
	  {
		  _database = database;
		  _recordSet = null;
	  }

    public virtual unsafe bool IsOpen()
    {
      bool bReturn;


      CLxRecordset* recordSet = _recordSet;
      if (recordSet == null)
      {
        bReturn = false;
      }
      else
      {
        bReturn = (NativeMethods.IsRecordsetOpen(recordSet) != 0);
      }

      return bReturn;
    }

    /// <summary>
    /// Returns the first entry/exit row for the employee whose personnel number is in parentID, or
    /// null. Further rows come through Next.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem GetRelated(
      ILgDPUniqueID parentID)
    {
      Cleanup();
      _recordSet = CLxRecordset.Open(_database, GetBaseQuery() + "WHERE lID_Mitarbeiter = (SELECT lMitarbeiter FROM MPers WHERE lMPersNr = ?)", parentID.GetID());
      if (!HasMoreData())
      {
        return null;
      }
      return Current();
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
      LgEmployeeEntryExitContainer pItemContainer = new LgEmployeeEntryExitContainer();
      pItemContainer.SetRecordset(_recordSet);
      return new EmployeeEntryExit(pItemContainer);
    }

    public virtual unsafe bool Next()
    {
      if (NativeMethods.IsRecordsetEof(_recordSet) == 0)
      {
        NativeMethods.MoveNextRecord(_recordSet);
        return true;
      }
      else
      {
        return false;
      }
    }

    public virtual unsafe bool HasMoreData()
    {
      bool bReturn;


      bReturn = (NativeMethods.IsRecordsetEof(_recordSet) == 0);

      return bReturn;
    }

    private string GetBaseQuery()
    {
      // Entry date, exit date and exit reason, one row per entry/exit period in LX_MIT_EINAUSTR.
      string sResult = "SELECT datEintritt, datAustritt, lAustrittsgrund";
      sResult += " FROM LX_MIT_EINAUSTR ";
      return sResult;
    }

    private unsafe void Cleanup()
    {
      if (_recordSet != null)
      {
        NativeRecordset.Close(_recordSet);
        _recordSet = null;
      }
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      if (disposing)
      {
        Cleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  // LXPROOBJM_API
  internal class LgAllEmployeesUniqueIDImpl : ILgDPUniqueID
  {
    /// <summary>
    /// 0 until SetID is called.
    /// </summary>
    private int _id;

	  public LgAllEmployeesUniqueIDImpl()
	  {
    	  _id = 0;
	  }

    public virtual int GetID()
    {
      return _id;
    }

    public void SetID(
      int id)
    {
      _id = id;
    }

    /// <summary>
    /// Reports "Employee" rather than "AllEmployees" as its provider name.
    /// </summary>
    public virtual string GetProviderName()
    {
      return ("Employee");
    }
  }

  // LXPROOBJM_API
  internal partial class LgAllEmployeesProviderImpl : LgAllEmployeesProvider, IDisposable
  {
    /// <summary>
    /// Protected rather than private, so derived providers can query the same database and read the
    /// recordset.
    /// </summary>
    protected unsafe CLxDatabase * _database;
	  protected unsafe CLxRecordset * _recordSet;

	  public unsafe LgAllEmployeesProviderImpl(
		  CLxDatabase* database
		  )
	  {
		  _database = database;
		  _recordSet = null;
	  }
    
    public virtual unsafe bool IsOpen()
    {
      bool bReturn;


      CLxRecordset* recordSet = _recordSet;
      if (recordSet == null)
      {
        bReturn = false;
      }
      else
      {
        bReturn = (NativeMethods.IsRecordsetOpen(recordSet) != 0);
      }

      return (bReturn);
    }

    /// <summary>
    /// Related lookup is not supported here: the result is always null and no recordset is opened.
    /// </summary>
    public virtual ILgAbstractDPItem GetRelated(
      ILgDPUniqueID parentID)
    {
      return null;
    }

    public virtual unsafe void EnumerateEmployeeHistory(
      DateTime dateFrom,
      DateTime dateTo,
      DateTime dateView)
    {
      // Every version of the billing months dateFrom to dateTo written up to dateView, in the
      // order employee, billing month, written date.
      Cleanup();
      // Only the leading seven characters of each date value are compared, so with year-month-day
      // text the day is ignored and any day selects its whole month. Unlike the lookups in the
      // other providers, this one returns nothing and does not test for rows; the caller starts
      // with HasMoreData.
      _recordSet = CLxRecordset.Open(_database,
        "SELECT * FROM MPers WHERE substr(dateAbrech, 1, 7) BETWEEN substr(?, 1, 7) AND substr(?, 1, 7) "
        + "AND substr(datWritten, 1, 7) <= substr(?, 1, 7) ORDER BY lMitarbeiter, dateAbrech, datWritten",
        dateFrom, dateTo, dateView);
    }

    /// <summary>
    /// Each row is a full MPers row (SELECT *) read through an employee container.
    /// </summary>
    public virtual unsafe ILgAbstractDPItem Current()
    {
      LgEmployeeContainer pItemContainer = new LgEmployeeContainer();
      pItemContainer.SetRecordset(_recordSet);
      return (new Employee(pItemContainer));
    }

    public virtual unsafe bool Next()
    {
      if (NativeMethods.IsRecordsetEof(_recordSet) == 0)
      {
        NativeMethods.MoveNextRecord(_recordSet);
        return true;
      }
      else
      {
        return false;
      }
    }

    public virtual unsafe bool HasMoreData()
    {
      bool bReturn;


      bReturn = (NativeMethods.IsRecordsetEof(_recordSet) == 0);

      return (bReturn);
    }

    /// <summary>
    /// Lower-case alias that only forwards to Dispose, so both names release the recordset the same
    /// way.
    /// </summary>
    public virtual void dispose()
    {
      Dispose();
    }

    private unsafe void Cleanup()
    {
      if (_recordSet != null)
      {
        NativeRecordset.Close(_recordSet);
        _recordSet = null;
      }
    }

    protected virtual void Dispose(
			bool
			disposing
      )
    {
      // Only the recordset is closed; the database pointer is left to its owner.
      if (disposing)
      {
        Cleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }


  #endregion
}

#endregion
