/*
 * Supplies the field map and the recordset that let a container serve BAV fields by name. FieldMap
 * holds one dictionary per value type, and LgBAVContainer fills a single static instance on first
 * use, pairing each name that BAVBaseInformation reads with a second name. The container also
 * turns stored long codes into the three BAV enums, returns itself as the BAVBaseInformation view,
 * and holds the recordset pointer that the provider sets before any read.
 */
using System.Collections.Generic;


/// <summary>
/// Groups name pairs by value type; all seven dictionaries start empty and are public, so the owner
/// fills them directly.
/// </summary>
class FieldMap
{
    public FieldMap()
    {
        // alle Mappings initialisieren
        mapToInt8 = new Dictionary<string, string>();
        mapToInt = new Dictionary<string, string>();
        mapToLong = new Dictionary<string, string>();
        mapToString = new Dictionary<string, string>();
        mapToExactFloat = new Dictionary<string, string>();
        mapToDate = new Dictionary<string, string>();
        mapToBool = new Dictionary<string, string>();
    }

    public Dictionary<string, string> mapToInt8;
    public Dictionary<string, string> mapToInt;
    public Dictionary<string, string> mapToLong;
    public Dictionary<string, string> mapToString;
    public Dictionary<string, string> mapToExactFloat;
    public Dictionary<string, string> mapToDate;
    public Dictionary<string, string> mapToBool;
}

/// <summary>
/// BAV container, wrapps structures for BAV
/// </summary>
internal partial class LgBAVContainer : LgFieldMapContainer
{
    #region helper functions

    //	Initialisierung der Field-Maps
    static private FieldMap _fieldMap;
    private static void InitFieldMap()
    {
        _fieldMap = new FieldMap();

        //  buLC
        _fieldMap.mapToString["Empfaenger"] = "szEmpfaenger";
        _fieldMap.mapToString["VertragsNr"] = "szVertrag";
        _fieldMap.mapToString["Bankname"] = "szBankname";
        _fieldMap.mapToString["KontoNr"] = "szKontonr";
        _fieldMap.mapToLong["AuszahlungsArt"] = "lID_Auszahlungsart";
        // The three enum fields are kept in the long map; the Get_*Enum overrides below read them
        // with Get_long and cast the result.
        _fieldMap.mapToLong["Vertragsform"] = "iVertragsform";
        _fieldMap.mapToLong["BeitragszahlungArt"] = "iBeitragszahlungArt";
        _fieldMap.mapToLong["SteuerArt"] = "iSteuerArt";
        _fieldMap.mapToLong["BLZ"] = "lBlz";
        //  buC
        _fieldMap.mapToExactFloat["AGZuschuss"] = "euctAGZuschuss";
        _fieldMap.mapToExactFloat["Ueberweisung"] = "euctUeberweisung";
        _fieldMap.mapToExactFloat["SteuerfreiBis"] = "euctSteuerfreiBis";
        _fieldMap.mapToExactFloat["SVFreiBis"] = "euctSVFreiBis";
        _fieldMap.mapToExactFloat["PauschBis"] = "euctPauschBis";
        //  buLC
        _fieldMap.mapToBool["VertragVor01_05"] = "bVertragVor01_05";
    }

    #endregion
    
    #region functions from db

    public override eBAVVertragsForm_t Get_VertragsformEnum(string omName)
    {
        return (eBAVVertragsForm_t)Get_long(omName);
    }
    public override eBAVBeitragszahlung_t Get_BeitragszahlungEnum(string omName)
    {
        return (eBAVBeitragszahlung_t)Get_long(omName);
    }
    public override eBAVSteuer_t Get_SteuerartEnum(string omName)
    {
        return (eBAVSteuer_t)Get_long(omName);
    }

    #endregion
    public override int GetUniqueID()
    {
        // Every LgBAVContainer reports 0, so every BAV item built on one returns an ID of 0 from
        // GetUniqueID.
        return 0; // no id
    }

    public override BAVBaseInformation Get_BAVBaseInformationPtr(string omName)
    {
        // Only the exact, case-sensitive name "BaseInformation" yields a view; any other name
        // gives null.
        if (omName == "BaseInformation")
        {
            // The view is handed this container, so it reads through the same recordset and field
            // map.
            return new BAVBaseInformation(this);
        }
        else
        {
            return null;
        }
    }
    
    #region LgBAVContainer Members
    /// <summary>
    /// Set record set to container.
    /// </summary>
    /// <param name="BAVRec">Recordset pointer</param>
    public unsafe void SetRecordset(CLxRecordset* BAVRec)
    {
        _BAVRec = BAVRec;
    }

    #endregion

    #region member

    private unsafe CLxRecordset* _BAVRec;
    private static bool _fieldMapIsInitialized = false;

    protected override FieldMap GetFieldMap()
    {
        // The map is static: it is built once, on the first call by any instance, and then shared
        // by all later containers.
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _BAVRec;
    }

    #endregion
}
