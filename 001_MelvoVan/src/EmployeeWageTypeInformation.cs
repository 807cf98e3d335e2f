/*
 * Read-only view of one wage type record held in an ILgDataObject. Each getter forwards to one
 * typed accessor of that object with a fixed key string, and the wrapper caches nothing of its
 * own. Integers come through Get_long, flags through Get_bool, dates through Get_datetime and text
 * through Get_StringPtr. Exact amounts come through Get_ExactFloat, which fills an ExactFloat the
 * caller supplies by reference instead of returning one. Apart from the index check for the
 * numbered ZuschlLohnKey fields, no getter has logic of its own. The data object passed in is
 * stored and never released by this class.
 */
using System;

public class EmployeeWageTypeInformation : IDisposable
{
    /// <summary>
    /// Set once by the constructor and read by every getter; the class never replaces it or checks
    /// it for null.
    /// </summary>
    private ILgDataObject _data;

    /// <summary>
    /// Keeps the reference as given without checking it, so a null here only shows up later as a
    /// NullReferenceException from the first getter called.
    /// </summary>
    public EmployeeWageTypeInformation(ILgDataObject data)
    {
        _data = data;
    }

    /// <summary>
    /// The key is ID_Abrech, which does not follow the method name; renaming the method must leave
    /// the key string as it is.
    /// </summary>
    public int GetNr()
    {
        return _data.Get_long("ID_Abrech");
    }

    /// <summary>
    /// Reads ID_Mitarbeiter; as with GetNr, the key and the method name differ.
    /// </summary>
    public int GetEmployeeNr()
    {
        return _data.Get_long("ID_Mitarbeiter");
    }

    public DateTime GetDateAbrech()
    {
        return _data.Get_datetime("AbrechDate");
    }

    public DateTime GetDateWritten()
    {
        return _data.Get_datetime("WrittenDate");
    }

    public int GetLohnKey()
    {
        return _data.Get_long("LohnKey");
    }

    public int GetBasis()
    {
        return _data.Get_long("Basis");
    }

    public string GetName()
    {
        return _data.Get_StringPtr("Name");
    }

    public bool GetBebucht()
    {
        return _data.Get_bool("Bebucht");
    }

    public int GetSVPflicht()
    {
        return _data.Get_long("SV_Pflicht");
    }

    public bool GetAusStdErfassung()
    {
        return _data.Get_bool("AusStdErfassung");
    }

    public bool GetBenutzt()
    {
        return _data.Get_bool("Benutzt");
    }

    public bool GetBruttoZurechnung()
    {
        return _data.Get_bool("BruttoZurechnung");
    }

    public bool GetDoppelt()
    {
        return _data.Get_bool("Doppelt");
    }

    public bool GetEZunter300()
    {
        return _data.Get_bool("EZunter300");
    }

    public bool GetFahrgeld()
    {
        return _data.Get_bool("Fahrgeld");
    }

    public bool GetGehalt()
    {
        return _data.Get_bool("Gehalt");
    }

    public bool GetGrundLohn()
    {
        return _data.Get_bool("GrundLohn");
    }

    public bool GetIm100BeiPau()
    {
        return _data.Get_bool("Im100BeiPau");
    }

    public bool GetImDurchschnitt()
    {
        return _data.Get_bool("ImDurchschnitt");
    }

    public bool GetIsBezug()
    {
        return _data.Get_bool("IsBezug");
    }

    public bool GetIsEZ_Brutto()
    {
        return _data.Get_bool("IsEZ_Brutto");
    }

    public bool GetIstAltersteilzeit()
    {
        return _data.Get_bool("IstAltersteilzeit");
    }

    public bool GetIstFiktEntgeltKurz()
    {
        return _data.Get_bool("IstFiktEntgeltKurz");
    }

    public bool GetIstFiktivesEntAltTZ()
    {
        return _data.Get_bool("IstFiktivesEntAltTZ");
    }

    public bool GetIstKurzarbeit()
    {
        return _data.Get_bool("IstKurzarbeit");
    }

    public bool GetKindergeld()
    {
        return _data.Get_bool("Kindergeld");
    }

    public bool GetMutterschaft()
    {
        return _data.Get_bool("Mutterschaft");
    }

    public bool GetNettoLohn()
    {
        return _data.Get_bool("NettoLohn");
    }

    public bool GetPauLStArt()
    {
        return _data.Get_bool("PauLStArt");
    }

    /// <summary>
    /// Reads the key ProzZuschlag as a flag, while GetProzZuschlag further down reads prozZuschlag,
    /// differing only in the first letter's case, as an exact amount; keep the two key strings
    /// distinct.
    /// </summary>
    public bool GetIsProzZuschlag()
    {
        return _data.Get_bool("ProzZuschlag");
    }

    public bool GetShowObenInLohnAbrech()
    {
        return _data.Get_bool("ShowObenInLohnAbrech");
    }

    public bool GetShowUntenInLohnAbrech()
    {
        return _data.Get_bool("ShowUntenInLohnAbrech");
    }

    public bool GetSteuerAG()
    {
        return _data.Get_bool("SteuerAG");
    }

    public bool GetTax_0AN1AG()
    {
        return _data.Get_bool("Tax_0AN1AG");
    }

    public bool GetUmlagePflicht()
    {
        return _data.Get_bool("UmlagePflicht");
    }

    public bool GetVerpflegung()
    {
        return _data.Get_bool("Verpflegung");
    }

    public bool GetVorschuss()
    {
        return _data.Get_bool("Vorschuss");
    }

    /// <summary>
    /// Uses the same key, GWVBetrag, as GetGWVBetrag further down, but reads it through Get_bool
    /// while GetGWVBetrag reads it through Get_ExactFloat; which typed view that key answers to is
    /// decided by the data object.
    /// </summary>
    public bool GetIsGWVBetrag()
    {
        return _data.Get_bool("GWVBetrag");
    }

    public bool GetStfBetrag()
    {
        return _data.Get_bool("StfBetrag");
    }

    public bool GetIst4stellig()
    {
        return _data.Get_bool("Ist4stellig");
    }

    public bool GetUeberweisung()
    {
        return _data.Get_bool("Ueberweisung");
    }

    public bool GetZVKPflichtig()
    {
        return _data.Get_bool("ZVKPflichtig");
    }

    public bool GetZusUrlaubsGeld()
    {
        return _data.Get_bool("ZusUrlaubsGeld");
    }

    /// <summary>
    /// The second text field of the class, read through Get_StringPtr like Name.
    /// </summary>
    public string GetDurchschnittsGruppe()
    {
        return _data.Get_StringPtr("DurchschnittsGruppe");
    }

    /// <summary>
    /// LArtNr is a key of its own, separate from the ID_Abrech value that GetNr returns.
    /// </summary>
    public int GetLArtNr()
    {
        return _data.Get_long("LArtNr");
    }

    public int GetKV()
    {
        return _data.Get_long("KV");
    }

    public int GetRV()
    {
        return _data.Get_long("RV");
    }

    public int GetAV()
    {
        return _data.Get_long("AV");
    }

    public int GetPV()
    {
        return _data.Get_long("PV");
    }

    public int GetDWArt()
    {
        return _data.Get_long("DWArt");
    }

    public int GetHabenSoll()
    {
        return _data.Get_long("HabenSoll");
    }

    public int GetArtVersorgungsbezug()
    {
        return _data.Get_long("ArtVersorgungsbezug");
    }

    public int GetBeitragUebernimmt()
    {
        return _data.Get_long("BeitragUebernimmt");
    }

    public int GetBezugWaehrendEntgeltErsatz()
    {
        return _data.Get_long("BezugWaehrendEntgeltErsatz");
    }

    public int GetDienstwagenWaehrung()
    {
        return _data.Get_long("DienstwagenWaehrung");
    }

    public int GetDruckInBG()
    {
        return _data.Get_long("DruckInBG");
    }

    public int GetDurchschnittAnzMonat()
    {
        return _data.Get_long("DurchschnittAnzMonat");
    }

    public int GetDurchschnittErgebnis()
    {
        return _data.Get_long("DurchschnittErgebnis");
    }

    public int GetDurchschnittFaktor()
    {
        return _data.Get_long("DurchschnittFaktor");
    }

    public int GetDurchschnittInkl()
    {
        return _data.Get_long("DurchschnittInkl");
    }

    public int GetDurchschnittNach()
    {
        return _data.Get_long("DurchschnittNach");
    }

    public int GetDurchschnittTagesart()
    {
        return _data.Get_long("DurchschnittTagesart");
    }

    public int GetEditMode()
    {
        return _data.Get_long("EditMode");
    }

    public int GetErfassung()
    {
        return _data.Get_long("Erfassung");
    }

    public int GetErstattungLFZG()
    {
        return _data.Get_long("ErstattungLFZG");
    }

    public int GetFibuAuswertung()
    {
        return _data.Get_long("FibuAuswertung");
    }

    public int GetFlexi()
    {
        return _data.Get_long("Flexi");
    }

    public int GetKuerzBeiEinAustritt()
    {
        return _data.Get_long("KuerzBeiEinAustritt");
    }

    public int GetKuerzBeiFehlzeit()
    {
        return _data.Get_long("KuerzBeiFehlzeit");
    }

    public int GetKuerzung()
    {
        return _data.Get_long("Kuerzung");
    }

    public int GetMonat()
    {
        return _data.Get_long("Monat");
    }

    public int GetPfaendung()
    {
        return _data.Get_long("Pfaendung");
    }

    public int GetSteuerkarte()
    {
        return _data.Get_long("Steuerkarte");
    }

    public int GetUebernahme()
    {
        return _data.Get_long("Uebernahme");
    }

    public int GetVersionsNummer()
    {
        return _data.Get_long("VersionsNummer");
    }

    public int GetWaehrung()
    {
        return _data.Get_long("Waehrung");
    }

    public int GetAnzFamilieHeim()
    {
        return _data.Get_long("AnzFamilieHeim");
    }

    public int GetHabenNr()
    {
        return _data.Get_long("HabenNr");
    }

    public int GetHaben2Nr()
    {
        return _data.Get_long("Haben2Nr");
    }

    public int GetSollNr()
    {
        return _data.Get_long("SollNr");
    }

    public int GetKm()
    {
        return _data.Get_long("Km");
    }

    public int GetKontierungHaben()
    {
        return _data.Get_long("KontierungHaben");
    }

    public int GetKontierungHaben2()
    {
        return _data.Get_long("KontierungHaben2");
    }

    public int GetKontierungSoll()
    {
        return _data.Get_long("KontierungSoll");
    }

    public int GetLohnKeyEZ()
    {
        return _data.Get_long("LohnKeyEZ");
    }

    public int GetSKR03HabenNr()
    {
        return _data.Get_long("SKR03HabenNr");
    }

    public int GetSKR03Haben2Nr()
    {
        return _data.Get_long("SKR03Haben2Nr");
    }

    public int GetSKR03SollNr()
    {
        return _data.Get_long("SKR03SollNr");
    }

    public int GetSKR04HabenNr()
    {
        return _data.Get_long("SKR04HabenNr");
    }

    public int GetSKR04Haben2Nr()
    {
        return _data.Get_long("SKR04Haben2Nr");
    }

    public int GetSKR04SollNr()
    {
        return _data.Get_long("SKR04SollNr");
    }

    public int GetTagProMon()
    {
        return _data.Get_long("TagProMon");
    }

    public int GetArt()
    {
        return _data.Get_long("Art");
    }

    /// <summary>
    /// Reads one of the numbered ZuschlLohnKey fields, valid for indices 1 to 50. Index 0 or
    /// anything above 50 returns 0 without touching the data object, so a 0 result can mean either
    /// an out-of-range index or a stored 0.
    /// </summary>
    public int GetZuschlLohnKey(ushort uiIndex)
    {
        if ((uiIndex == 0) || (uiIndex > 50))
            return 0;
        // D2 pads the index to two digits: index 7 gives key ZuschlLohnKey07 and index 50 gives
        // ZuschlLohnKey50; the range check above keeps the suffix at two digits.
        return _data.Get_long("ZuschlLohnKey" + uiIndex.ToString("D2"));
    }

    public DateTime GetGueltigAb()
    {
        return _data.Get_datetime("GueltigAb");
    }

    /// <summary>
    /// The method returns nothing, so the amount reaches the caller only through d; the caller must
    /// create the ExactFloat before calling this or any other amount getter below.
    /// </summary>
    public void GetEZBetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "EZBetrag");
    }

    public void GetGWVBetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "GWVBetrag");
    }

    public void GetLGdmpfBetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "LGdmpfBetrag");
    }

    public void GetStfdmpfBetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "StfdmpfBetrag");
    }

    public void GetDurchschnittProz(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "DurchschnittProz");
    }

    public void GetStdZahl(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "StdZahl");
    }

    /// <summary>
    /// The dmpf keys from here down start in lower case, unlike the method names; keep the key
    /// strings exactly as written when renaming methods.
    /// </summary>
    public void GetDmpfBetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfBetrag");
    }

    public void GetDmpfEigenanteil1(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfEigenanteil1");
    }

    public void GetDmpfEigenanteil2(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfEigenanteil2");
    }

    public void GetDmpfFreibetrag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfFreibetrag");
    }

    public void GetDmpfNettoKuerzung(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfNettoKuerzung");
    }

    public void GetDmpfPreis(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfPreis");
    }

    public void GetDmpfStdSatz(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfStdSatz");
    }

    public void GetDmpfVollGehalt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfVollGehalt");
    }

    public void GetDmpfZubehoer(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "dmpfZubehoer");
    }

    /// <summary>
    /// prozPauLSt and prozZuschlag are lower-case keys as well.
    /// </summary>
    public void GetProzPauLSt(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "prozPauLSt");
    }

    public void GetProzZuschlag(ref ExactFloat d)
    {
        _data.Get_ExactFloat(ref d, "prozZuschlag");
    }

    /// <summary>
    /// Empty hook for derived classes; no field here holds a resource, and the object in _data is
    /// left to whoever created it.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Runs the hook with true, then tells the garbage collector it need not finalize this
    /// instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
