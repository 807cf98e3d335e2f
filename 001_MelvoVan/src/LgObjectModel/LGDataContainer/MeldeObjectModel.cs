/*
 * Reads the notification (Melde) history for one employee. LgMeldeProviderImpl opens a recordset
 * of Melde rows joined to their Meldedaten details, and each Current call wraps the cursor row in
 * an LgMeldeContainer inside a new Melde item. Melde gives out its ID as an LgMeldeUniqueIDImpl
 * tagged "Melde", and its fields through a MeldeInformation. Each MeldeInformation getter forwards
 * one fixed key to a typed getter of the data object. A caller opens with EnumerateMeldeHistory
 * and then loops on HasMoreData, Current and Next.
 */
using System;
using LODBSlib;
using LgProObjectModel;

/// <summary>
/// Stores no values itself. Each getter passes its fixed key to _data when called, so a null data
/// object makes every getter throw NullReferenceException.
/// </summary>
public class MeldeInformation : IDisposable
{
    public string GetMeldeNr()
    {
        return _data.Get_StringPtr("MeldeNr");
    }
    ILgDataObject _data = null;

    public MeldeInformation(ILgDataObject data)
    {
        _data = data;
    }

	~MeldeInformation()
	{
	}

    public int GetMitarbeiter()
    {
        return (_data.Get_long("Mitarbeiter"));
    }

    public DateTime GetDateAbrech()
    {
        return (_data.Get_datetime("DateAbrech"));
    }

    public string GetVersNr()
    {
        return _data.Get_StringPtr("VersNr");
    }

    public string GetPersNr()
    {
        return _data.Get_StringPtr("PersNr");
    }

    public string GetName()
    {
        return _data.Get_StringPtr("Name");
    }

    public string GetVorname()
    {
        return _data.Get_StringPtr("Vorname");
    }

    public string GetStrasse()
    {
        return _data.Get_StringPtr("Strasse");
    }

    public string GetLand()
    {
        return _data.Get_StringPtr("Land");
    }

    public string GetPlz()
    {
        return _data.Get_StringPtr("Plz");
    }

    public string GetWohnort()
    {
        return _data.Get_StringPtr("Wohnort");

    }

    public string GetKontroll()
    {
        return _data.Get_StringPtr("Kontroll");
    }

    public string GetSofort()
    {
        return _data.Get_StringPtr("Sofort");
    }

    public string GetNameNeu()
    {
        return _data.Get_StringPtr("NameNeu");
    }

    public string GetStaatNeu()
    {
        return _data.Get_StringPtr("StaatNeu");
    }

    public string GetNameBisher()
    {
        return _data.Get_StringPtr("NameBisher");
    }

    public string GetVornameBisher()
    {
        return _data.Get_StringPtr("VornameBisher");
    }

    public string GetStaatBeiStaatNeu()
    {
        return _data.Get_StringPtr("StaatBeiStaatNeu");
    }

    public string GetGeburtsname()
    {
        return _data.Get_StringPtr("Geburtsname");
    }

    public string GetGeburtsort()
    {
        return _data.Get_StringPtr("Geburtsort");
    }

    public string GetMaennlich()
    {
        return _data.Get_StringPtr("Maennlich");
    }

    public string GetWeiblich()
    {
        return _data.Get_StringPtr("Weiblich");
    }

    public string GetStaatBeiKeinVS()
    {
        return _data.Get_StringPtr("StaatBeiKeinVS");
    }

    public string GetGeburtsland()
    {
        return _data.Get_StringPtr("Geburtsland");
    }


    public string GetVersNrFremd()
    {
        return _data.Get_StringPtr("VersNrFremd");
    }

    public int GetKasseNr()
    {
        return (_data.Get_long("KasseNr"));
    }

    /// <summary>
    /// Geburtsdatum comes back as a string, unlike DateAbrech and DateErstellung, which are read as
    /// DateTime.
    /// </summary>
    public string GetGeburtsdatum()
    {
        return _data.Get_StringPtr("Geburtsdatum");
    }

    public int GetFirmenIndexNr()
    {
        return (_data.Get_long("FirmenIndexNr"));
    }

    public string GetVorsatzwort()
    {
        return _data.Get_StringPtr("Vorsatzwort");
    }

    public string GetNamenzusaetze()
    {
        return _data.Get_StringPtr("Namenzusaetze");
    }

    public string GetGB_Vorsatzwort()
    {
        return _data.Get_StringPtr("GB_Vorsatzwort");
    }

    public string GetGB_Namenzusaetze()
    {
        return _data.Get_StringPtr("GB_Namenzusaetze");
    }

    public string GetHausNr()
    {
        return _data.Get_StringPtr("HausNr");
    }

    public string GetTitel()
    {
        return _data.Get_StringPtr("Titel");
    }

    public bool GetStorno()
    {
        return _data.Get_bool("Storno");
    }

    public bool GetGering()
    {
        return _data.Get_bool("Gering");
    }

    public int GetKK_BetriebsNr()
    {
        return (_data.Get_long("KK_BetriebsNr"));
    }

    public int GetAbR_BetriebsNr()
    {
        return (_data.Get_long("AbR_BetriebsNr"));
    }

    public DateTime GetDateErstellung()
    {
        return (_data.Get_datetime("DateErstellung"));
    }

    public int GetE_BetriebsNr()
    {
        return (_data.Get_long("E_BetriebsNr"));
    }

    public int GetDatenfolgeNr()
    {
        return (_data.Get_long("DatenfolgeNr"));
    }

    public bool GetUnvollstaendig()
    {
        return _data.Get_bool("Unvollstaendig");
    }

    public int GetFehlerID()
    {
        return (_data.Get_long("FehlerID"));
    }

    public bool GetDtaSperren()
    {
        return _data.Get_bool("DtaSperren");
    }

    public int GetBasisgrund()
    {
        return (_data.Get_long("Basisgrund"));
    }

    public string GetEuVsNr()
    {
        return _data.Get_StringPtr("EuVsNr");
    }

    public bool GetInFehlzeit()
    {
        return _data.Get_bool("InFehlzeit");
    }

    public string GetGleitzone()
    {
        return _data.Get_StringPtr("Gleitzone");
    }

    public int GetMeldeFlags()
    {
        return (_data.Get_long("MeldeFlags"));
    }

    public string GetGrund()
    {
        return _data.Get_StringPtr("Grund");
    }

    public string GetBetriebsnr()
    {
        return _data.Get_StringPtr("Betriebsnr");
    }

    public string GetPersGruppe()
    {
        return _data.Get_StringPtr("PersGruppe");
    }

    public string GetMehrfach()
    {
        return _data.Get_StringPtr("Mehrfach");
    }

    public string GetBetriebOst()
    {
        return _data.Get_StringPtr("BetriebOst");
    }

    public string GetBetriebWest()
    {
        return _data.Get_StringPtr("BetriebWest");
    }

    public string GetKV()
    {
        return _data.Get_StringPtr("KV");
    }

    public string GetRV()
    {
        return _data.Get_StringPtr("RV");
    }

    public string GetAV()
    {
        return _data.Get_StringPtr("AV");
    }

    public string GetPV()
    {
        return _data.Get_StringPtr("PV");
    }

    public string GetTaetigkeit()
    {
        return _data.Get_StringPtr("Taetigkeit");
    }

    public string GetStaat()
    {
        return _data.Get_StringPtr("Staat");
    }

    public string GetDM()
    {
        return _data.Get_StringPtr("DM");
    }

    public string GetEuro()
    {
        return _data.Get_StringPtr("Euro");
    }

    public string GetBrutto()
    {
        return _data.Get_StringPtr("Brutto");
    }

    public string GetVon()
    {
        return _data.Get_StringPtr("Von");
    }

    public string GetBis()
    {
        return _data.Get_StringPtr("Bis");
    }
    
    public int GetBetriebsnummer()
    {
        return (_data.Get_long("Betriebsnummer"));
    }
    
    public string GetAnschriftenZusatz()
    {
        return _data.Get_StringPtr("AnschriftenZusatz");
    }
    
    /// <summary>
    /// Get_int returns short, so these two fields come back as short.
    /// </summary>
    public short GetBAEGV()
    {
        return (_data.Get_int("BAEGV"));
    }

    public short GetBesStatusKennz()
    {
        return (_data.Get_int("BesStatusKennz"));
    }

    // IDisposable

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Dispose(bool) is empty here, so this call only removes the object from finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Summary description for LgMeldeUniqueIDImpl.
/// </summary>
class LgMeldeUniqueIDImpl : ILgDPUniqueID
{
    /// <summary>
    /// Holds 0 until SetID is called.
    /// </summary>
    private int _id;

	public LgMeldeUniqueIDImpl()
	{
        _id = 0;
	}
	public virtual int GetID()
	{
        return _id;
	}

	public void SetID(int id)
	{
		_id = id;
	}
	/// <summary>
	/// Fixed provider tag that marks IDs from this provider.
	/// </summary>
	public virtual string GetProviderName()
	{
		return "Melde";
	
	}
}

/// <summary>
/// Summary description for LgMeldeProviderImpl.
/// </summary>
partial class LgMeldeProviderImpl : LgMeldeProvider, IDisposable
{
    private LODBSlib.CLxDatabase _database;
    private LODBSlib.CLxRecordset _recordSet;

    /// <summary>
    /// Passed to every container that Current creates. The constructor sets it to false.
    /// </summary>
    private bool _bCursorOnStorno;


    public LgMeldeProviderImpl(LODBSlib.CLxDatabase database)
    {
        _database = database;
        _recordSet = null;
        _bCursorOnStorno = false;
    }

    /// <summary>
    /// Closes the recordset if Dispose was never called.
    /// </summary>
    ~LgMeldeProviderImpl()
    {
        Free();
    }

    public virtual bool IsOpen()
    {
        // Open only when a recordset exists and reports itself open. A closed or never-opened
        // provider gives false.
        return _recordSet != null && _recordSet.IsOpen() ;
    }

    /// <summary>
    /// Neither lookup is supported here. Both return null for any ID.
    /// </summary>
    public virtual ILgAbstractDPItem GetItemByID(ILgDPUniqueID itemID)
    {
        // optional

        return null;
    }

    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID)
    {
        // optional

        return null;
    }

    /// <summary>
    /// Opens the employee's notifications billed up to abrechDate, oldest first.
    /// </summary>
    public virtual void EnumerateMeldeHistory(int mitarbeiterID, DateTime abrechDate)
    {
        // Closes any recordset from an earlier call, so each enumeration starts a new cursor.
        Free();
        // The LEFT JOIN keeps notifications that have no Meldedaten row, and their b columns are
        // then null. The two ? parameters bind in order: mitarbeiterID, then abrechDate. Rows are
        // ordered by dateAbrech and then lMeldeNr, which fixes the order of notifications billed
        // on the same date.
        _recordSet = _database.OpenRecordset(
            "SELECT a.*, b.szGrund, b.szBetriebsnr, b.szPersGruppe, b.szMehrfach, b.szBetriebOst, "
            + "b.szBetriebWest, b.szKV, b.szRV, b.szAV, b.szPV, b.szTaetigkeit, b.szStaat, b.szDM, b.szEuro, "
            + "b.szBrutto, b.szVon, b.szBis, b.lBetriebsnummer, b.iBAEGV, b.iBesStatusKennz "
            + "FROM Melde a LEFT JOIN Meldedaten b ON b.lNr = a.lMeldeNr "
            + "WHERE a.lMitarbeiter = ? AND a.dateAbrech <= ? ORDER BY a.dateAbrech, a.lMeldeNr",
            mitarbeiterID, abrechDate);
    }

    public virtual unsafe ILgAbstractDPItem Current()
    {
        // Builds a new container and Melde item on every call. All of them sit over the same
        // shared recordset.
        LgMeldeContainer container = new LgMeldeContainer();
        container.SetRecordset(_recordSet, _bCursorOnStorno);
        return new Melde(container);
    }

    public virtual bool Next()
    {
        // Returns true when a move happened, not when a row is present. For example, on the last
        // row Next moves off the end and still returns true, after which HasMoreData gives false.
        if (_recordSet == null || _recordSet.OffEnd())
        {
            return false;
        }
        _recordSet.MoveNext();
        return true;
    }

    public virtual bool HasMoreData()
    {
        // False both before any enumeration and once the cursor has passed the last row.
        return _recordSet != null && !_recordSet.OffEnd();
    }

    /// <summary>
    /// Closes and drops the recordset. A second call finds null and does nothing.
    /// </summary>
    private void Free()
    {
        if (_recordSet != null)
        {
            _recordSet.Close();
            _recordSet = null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Free();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Summary description for Melde.
/// </summary>
public class Melde : ILgAbstractDPItem, IDisposable
{
    /// <summary>
    /// _idUnique 0 means the ID has not been fetched from the data object yet.
    /// </summary>
    public Melde(ILgDataObject data)
	{
        _data = data;
        _idUnique = 0;
	}

	~Melde()
	{
	}

    public virtual ILgDPUniqueID GetUniqueID()
	{

        // Caches the ID once it is nonzero. A data object that returns 0 is asked again on every
        // call.
        if (_idUnique == 0)
            _idUnique = _data.GetUniqueID();

        // Returns a new ID object on each call, carrying the cached number.
        LgMeldeUniqueIDImpl id = new LgMeldeUniqueIDImpl();

        id.SetID(_idUnique);

		return id;
	}



    
    public MeldeInformation GetInformation()
	{
		// The data object decides what "Information" yields, and this item only forwards the
		// request.
		return (_data.Get_MeldeInformationPtr("Information"));
	}

    private ILgDataObject _data;
    private int _idUnique;


    
    // IDisposable

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgAbsentTimesContainer.
	/// </summary>
	partial class LgAbsentTimesContainer: LgFieldMapContainer
	{
        private static FieldMap _fieldMap;
        private static bool _fieldMapIsInitialized = false;
        private CLxRecordset _mPersRec = null;

        /// <summary>
        /// Maps the keys for one absence period: its ID, its type, the from and to dates, and a
        /// description.
        /// </summary>
        private static void InitFieldMap()
        {

            _fieldMap = new FieldMap();
            _fieldMap.mapToLong.Add("ID_Fehlzeit", "lID_Fehlzeit");
            // The key ID_Fehlzeittyp reads the column lID_Fehlzeitart.
            _fieldMap.mapToLong.Add("ID_Fehlzeittyp", "lID_Fehlzeitart");

            _fieldMap.mapToDate.Add("Von", "datVon");
            _fieldMap.mapToDate.Add("Bis", "datBis");

            _fieldMap.mapToString.Add("Bezeichnung", "szBezeichnung");
        }

		public override int GetUniqueID()
		{
			// The ID is the lID_Fehlzeit column of the current row, so SetRecordset must come
			// first.
			return (Get_long("ID_Fehlzeit"));
		}

		/// <summary>
		/// Case-sensitive match on "BaseInformation". Any other name gives null.
		/// </summary>
		public override AbsentTimesBaseInformation Get_AbsentTimesBaseInformationPtr(string omName)
		{
			if (omName == "BaseInformation")
				return (new AbsentTimesBaseInformation(this));

			return null;
		}

		public void SetRecordset(CLxRecordset mPersRec)
		{
			// Only stores the row. Nothing else is derived from it here, and the container never
			// closes it.
			_mPersRec = mPersRec;
        }

		protected override FieldMap GetFieldMap()
		{
			if (!_fieldMapIsInitialized)
			{
				InitFieldMap();
				_fieldMapIsInitialized = true;
			}
			return _fieldMap;
		}

		protected override CLxRecordset GetRecordset()
		{
			return _mPersRec;
		}
	}
}
