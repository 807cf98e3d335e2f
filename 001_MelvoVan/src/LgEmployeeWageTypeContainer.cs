/// <summary>
/// Exposes one wage-type row of a recordset by chapter name. A static FieldMap, built once per
/// class on the first GetFieldMap call, pairs each chapter name with a column name inside one typed
/// map (long, date, string, bool or exact float). The inherited LgFieldMapContainer getters such as
/// Get_long draw on that map together with the recordset pointer stored by SetRecordset. Until
/// SetRecordset runs, the pointer stays null, so it has to come before any value or the unique ID
/// is read. GetUniqueID reads the ID_Abrech chapter. Get_EmployeeWageTypeInformationPtr hands out a
/// wrapper around this container for the BaseInformation chapter only.
/// </summary>
internal class LgEmployeeWageTypeContainer : LgFieldMapContainer
{
    /// <summary>
    /// Shared by every instance of this class and filled only once. Each container class declares
    /// its own static map, so entries here affect wage-type rows alone.
    /// </summary>
    private static FieldMap _fieldMap = null;
    /// <summary>
    /// Raw pointer to the current recordset, null until SetRecordset is called. This container
    /// neither creates nor releases it.
    /// </summary>
    private unsafe CLxRecordset* _mPersRec;

    /// <summary>
    /// Each Add pairs the chapter name a caller passes with the recordset column holding the value.
    /// The map an entry is added to decides which typed getter answers for that chapter.
    /// </summary>
    private static void InitFieldMap()
    {
        // Replaces any earlier map, so a rebuild after a failed attempt starts empty.
        _fieldMap = new FieldMap();
        // GetUniqueID reads this chapter by name, so it has to stay in the long map under exactly
        // this key.
        _fieldMap.mapToLong.Add("ID_Abrech", "lID_Abrech");
        _fieldMap.mapToLong.Add("ID_Mitarbeiter", "lID_Mitarbeiter");
        // Chapter and column names need not match: the chapter AbrechDate reads the column
        // dateAbrech.
        _fieldMap.mapToDate.Add("AbrechDate", "dateAbrech");
        _fieldMap.mapToDate.Add("WrittenDate", "dateWritten");
        _fieldMap.mapToLong.Add("LohnKey", "lLohnKey");
        _fieldMap.mapToLong.Add("Basis", "ulBasis");
        _fieldMap.mapToString.Add("Name", "szName");
        _fieldMap.mapToBool.Add("Bebucht", "bBebucht");
        // The map, not the column prefix, decides the type. SV_Pflicht is read as a long although
        // its column starts with b, and the same holds for KV through DWArt and HabenSoll further
        // down, whose columns start with f.
        _fieldMap.mapToLong.Add("SV_Pflicht", "bSV_Pflicht");
        _fieldMap.mapToBool.Add("AusStdErfassung", "bAusStdErfassung");
        _fieldMap.mapToBool.Add("Benutzt", "bBenutzt");
        _fieldMap.mapToBool.Add("BruttoZurechnung", "bBruttoZurechnung");
        _fieldMap.mapToBool.Add("Doppelt", "bDoppelt");
        _fieldMap.mapToBool.Add("EZunter300", "bEZunter300");
        _fieldMap.mapToBool.Add("Fahrgeld", "bFahrgeld");
        _fieldMap.mapToBool.Add("Gehalt", "bGehalt");
        _fieldMap.mapToBool.Add("GrundLohn", "bGrundLohn");
        _fieldMap.mapToBool.Add("Im100BeiPau", "bIm100BeiPau");
        _fieldMap.mapToBool.Add("ImDurchschnitt", "bImDurchschnitt");
        _fieldMap.mapToBool.Add("IsAbzug", "bIsAbzug");
        _fieldMap.mapToBool.Add("IsBezug", "bIsBezug");
        _fieldMap.mapToBool.Add("IsEZ_Brutto", "bIsEZ_Brutto");
        _fieldMap.mapToBool.Add("IstAltersteilzeit", "bIstAltersteilzeit");
        _fieldMap.mapToBool.Add("IstFiktEntgeltKurz", "bIstFiktEntgeltKurz");
        _fieldMap.mapToBool.Add("IstFiktivesEntAltTZ", "bIstFiktivesEntAltTZ");
        _fieldMap.mapToBool.Add("IstKurzarbeit", "bIstKurzarbeit");
        _fieldMap.mapToBool.Add("Kindergeld", "bKindergeld");
        _fieldMap.mapToBool.Add("Mutterschaft", "bMutterschaft");
        _fieldMap.mapToBool.Add("NettoLohn", "bNettoLohn");
        _fieldMap.mapToBool.Add("PauLStArt", "bPauLStArt");
        _fieldMap.mapToBool.Add("ProzZuschlag", "bProzZuschlag");
        // Some column names are shorter than their chapter: ShowObenInLohnAbrech reads
        // bShowObenInLohnAbrec. A new entry must copy the column name exactly instead of deriving
        // it from the chapter.
        _fieldMap.mapToBool.Add("ShowObenInLohnAbrech", "bShowObenInLohnAbrec");
        _fieldMap.mapToBool.Add("ShowUntenInLohnAbrech", "bShowUntenInLohnAbre");
        _fieldMap.mapToBool.Add("SteuerAG", "bSteuerAG");
        _fieldMap.mapToBool.Add("Tax_0AN1AG", "bTax_0AN1AG");
        _fieldMap.mapToBool.Add("UmlagePflicht", "bUmlagePflicht");
        _fieldMap.mapToBool.Add("Verpflegung", "bVerpflegung");
        _fieldMap.mapToBool.Add("Vorschuss", "bVorschuss");
        // GWVBetrag is also registered in the exact-float map below. Which column is read depends
        // on the typed getter used: bool reads GWVbBetrag, exact float reads GWVdmpfBetrag.
        _fieldMap.mapToBool.Add("GWVBetrag", "GWVbBetrag");
        _fieldMap.mapToBool.Add("StfBetrag", "StfbBetrag");
        _fieldMap.mapToBool.Add("Ist4stellig", "fIst4stellig");
        _fieldMap.mapToBool.Add("Ueberweisung", "fUeberweisung");
        _fieldMap.mapToBool.Add("ZVKPflichtig", "fZVKPflichtig");
        _fieldMap.mapToBool.Add("ZusUrlaubsGeld", "fZusUrlaubsGeld");
        // DurchschnittsGruppe sits in the string map, so it is read as text even though its column
        // carries an i prefix.
        _fieldMap.mapToString.Add("DurchschnittsGruppe", "iDurchschnittsGruppe");
        _fieldMap.mapToLong.Add("LArtNr", "LArtlNr");
        _fieldMap.mapToLong.Add("KV", "fKV");
        _fieldMap.mapToLong.Add("RV", "fRV");
        _fieldMap.mapToLong.Add("AV", "fAV");
        _fieldMap.mapToLong.Add("PV", "fPV");
        _fieldMap.mapToLong.Add("DWArt", "fDWArt");
        _fieldMap.mapToLong.Add("HabenSoll", "fHabenSoll");
        _fieldMap.mapToLong.Add("ArtVersorgungsbezug", "iArtVersorgungsbezug");
        _fieldMap.mapToLong.Add("BeitragUebernimmt", "iBeitragUebernimmt");
        _fieldMap.mapToLong.Add("BezugWaehrendEntgeltErsatz", "iBezugWaehrendEntgeltErsatz");
        _fieldMap.mapToLong.Add("DienstwagenWaehrung", "iDienstwagenWaehrung");
        _fieldMap.mapToLong.Add("DruckInBG", "iDruckInBG");
        // Another shortened column: the chapter DurchschnittAnzMonat reads iDurchschnittAnzMona.
        _fieldMap.mapToLong.Add("DurchschnittAnzMonat", "iDurchschnittAnzMona");
        _fieldMap.mapToLong.Add("DurchschnittErgebnis", "iDurchschnittErgebni");
        _fieldMap.mapToLong.Add("DurchschnittFaktor", "iDurchschnittFaktor");
        _fieldMap.mapToLong.Add("DurchschnittInkl", "iDurchschnittInkl");
        _fieldMap.mapToLong.Add("DurchschnittNach", "iDurchschnittNach");
        _fieldMap.mapToLong.Add("DurchschnittTagesart", "iDurchschnittTagesar");
        _fieldMap.mapToLong.Add("EditMode", "iEditMode");
        _fieldMap.mapToLong.Add("Erfassung", "iErfassung");
        _fieldMap.mapToLong.Add("ErstattungLFZG", "iErstattungLFZG");
        _fieldMap.mapToLong.Add("FibuAuswertung", "iFibuAuswertung");
        _fieldMap.mapToLong.Add("Flexi", "iFlexi");
        _fieldMap.mapToLong.Add("KuerzBeiEinAustritt", "iKuerzBei_BeiEinAust");
        _fieldMap.mapToLong.Add("KuerzBeiFehlzeit", "iKuerzBei_BeiFehlzei");
        _fieldMap.mapToLong.Add("Kuerzung", "iKuerzung");
        _fieldMap.mapToLong.Add("Monat", "iMonat");
        _fieldMap.mapToLong.Add("Pfaendung", "iPfaendung");
        _fieldMap.mapToLong.Add("Steuerkarte", "iSteuerkarte");
        _fieldMap.mapToLong.Add("Uebernahme", "iUebernahme");
        _fieldMap.mapToLong.Add("VersionsNummer", "iVersionsNummer");
        _fieldMap.mapToLong.Add("Waehrung", "iWaehrung");
        _fieldMap.mapToLong.Add("AnzFamilieHeim", "lAnzFamilieHeim");
        _fieldMap.mapToLong.Add("HabenNr", "lHabenNr");
        _fieldMap.mapToLong.Add("Haben2Nr", "lHaben2Nr");
        _fieldMap.mapToLong.Add("SollNr", "lSollNr");
        _fieldMap.mapToLong.Add("Km", "lKm");
        _fieldMap.mapToLong.Add("KontierungHaben", "lKontierungHaben");
        _fieldMap.mapToLong.Add("KontierungHaben2", "lKontierungHaben2");
        _fieldMap.mapToLong.Add("KontierungSoll", "lKontierungSoll");
        _fieldMap.mapToLong.Add("LohnKeyEZ", "lLohnKeyEZ");
        _fieldMap.mapToLong.Add("SKR03HabenNr", "lSKR03HabenNr");
        _fieldMap.mapToLong.Add("SKR03Haben2Nr", "lSKR03Haben2Nr");
        _fieldMap.mapToLong.Add("SKR03SollNr", "lSKR03SollNr");
        _fieldMap.mapToLong.Add("SKR04HabenNr", "lSKR04HabenNr");
        _fieldMap.mapToLong.Add("SKR04Haben2Nr", "lSKR04Haben2Nr");
        _fieldMap.mapToLong.Add("SKR04SollNr", "lSKR04SollNr");
        _fieldMap.mapToLong.Add("TagProMon", "lTagProMon");
        // Fifty numbered chapters, ZuschlLohnKey01 to ZuschlLohnKey50, each map to the column with
        // the same two-digit number; for example, ZuschlLohnKey07 reads lZuschlLohnKey07. The
        // numbers are zero-padded, so ZuschlLohnKey7 is not a registered chapter.
        _fieldMap.mapToLong.Add("ZuschlLohnKey01", "lZuschlLohnKey01");
        _fieldMap.mapToLong.Add("ZuschlLohnKey02", "lZuschlLohnKey02");
        _fieldMap.mapToLong.Add("ZuschlLohnKey03", "lZuschlLohnKey03");
        _fieldMap.mapToLong.Add("ZuschlLohnKey04", "lZuschlLohnKey04");
        _fieldMap.mapToLong.Add("ZuschlLohnKey05", "lZuschlLohnKey05");
        _fieldMap.mapToLong.Add("ZuschlLohnKey06", "lZuschlLohnKey06");
        _fieldMap.mapToLong.Add("ZuschlLohnKey07", "lZuschlLohnKey07");
        _fieldMap.mapToLong.Add("ZuschlLohnKey08", "lZuschlLohnKey08");
        _fieldMap.mapToLong.Add("ZuschlLohnKey09", "lZuschlLohnKey09");
        _fieldMap.mapToLong.Add("ZuschlLohnKey10", "lZuschlLohnKey10");
        _fieldMap.mapToLong.Add("ZuschlLohnKey11", "lZuschlLohnKey11");
        _fieldMap.mapToLong.Add("ZuschlLohnKey12", "lZuschlLohnKey12");
        _fieldMap.mapToLong.Add("ZuschlLohnKey13", "lZuschlLohnKey13");
        _fieldMap.mapToLong.Add("ZuschlLohnKey14", "lZuschlLohnKey14");
        _fieldMap.mapToLong.Add("ZuschlLohnKey15", "lZuschlLohnKey15");
        _fieldMap.mapToLong.Add("ZuschlLohnKey16", "lZuschlLohnKey16");
        _fieldMap.mapToLong.Add("ZuschlLohnKey17", "lZuschlLohnKey17");
        _fieldMap.mapToLong.Add("ZuschlLohnKey18", "lZuschlLohnKey18");
        _fieldMap.mapToLong.Add("ZuschlLohnKey19", "lZuschlLohnKey19");
        _fieldMap.mapToLong.Add("ZuschlLohnKey20", "lZuschlLohnKey20");
        _fieldMap.mapToLong.Add("ZuschlLohnKey21", "lZuschlLohnKey21");
        _fieldMap.mapToLong.Add("ZuschlLohnKey22", "lZuschlLohnKey22");
        _fieldMap.mapToLong.Add("ZuschlLohnKey23", "lZuschlLohnKey23");
        _fieldMap.mapToLong.Add("ZuschlLohnKey24", "lZuschlLohnKey24");
        _fieldMap.mapToLong.Add("ZuschlLohnKey25", "lZuschlLohnKey25");
        _fieldMap.mapToLong.Add("ZuschlLohnKey26", "lZuschlLohnKey26");
        _fieldMap.mapToLong.Add("ZuschlLohnKey27", "lZuschlLohnKey27");
        _fieldMap.mapToLong.Add("ZuschlLohnKey28", "lZuschlLohnKey28");
        _fieldMap.mapToLong.Add("ZuschlLohnKey29", "lZuschlLohnKey29");
        _fieldMap.mapToLong.Add("ZuschlLohnKey30", "lZuschlLohnKey30");
        _fieldMap.mapToLong.Add("ZuschlLohnKey31", "lZuschlLohnKey31");
        _fieldMap.mapToLong.Add("ZuschlLohnKey32", "lZuschlLohnKey32");
        _fieldMap.mapToLong.Add("ZuschlLohnKey33", "lZuschlLohnKey33");
        _fieldMap.mapToLong.Add("ZuschlLohnKey34", "lZuschlLohnKey34");
        _fieldMap.mapToLong.Add("ZuschlLohnKey35", "lZuschlLohnKey35");
        _fieldMap.mapToLong.Add("ZuschlLohnKey36", "lZuschlLohnKey36");
        _fieldMap.mapToLong.Add("ZuschlLohnKey37", "lZuschlLohnKey37");
        _fieldMap.mapToLong.Add("ZuschlLohnKey38", "lZuschlLohnKey38");
        _fieldMap.mapToLong.Add("ZuschlLohnKey39", "lZuschlLohnKey39");
        _fieldMap.mapToLong.Add("ZuschlLohnKey40", "lZuschlLohnKey40");
        _fieldMap.mapToLong.Add("ZuschlLohnKey41", "lZuschlLohnKey41");
        _fieldMap.mapToLong.Add("ZuschlLohnKey42", "lZuschlLohnKey42");
        _fieldMap.mapToLong.Add("ZuschlLohnKey43", "lZuschlLohnKey43");
        _fieldMap.mapToLong.Add("ZuschlLohnKey44", "lZuschlLohnKey44");
        _fieldMap.mapToLong.Add("ZuschlLohnKey45", "lZuschlLohnKey45");
        _fieldMap.mapToLong.Add("ZuschlLohnKey46", "lZuschlLohnKey46");
        _fieldMap.mapToLong.Add("ZuschlLohnKey47", "lZuschlLohnKey47");
        _fieldMap.mapToLong.Add("ZuschlLohnKey48", "lZuschlLohnKey48");
        _fieldMap.mapToLong.Add("ZuschlLohnKey49", "lZuschlLohnKey49");
        _fieldMap.mapToLong.Add("ZuschlLohnKey50", "lZuschlLohnKey50");
        _fieldMap.mapToLong.Add("Art", "uiArt");
        // GueltigAb is the third date chapter, after AbrechDate and WrittenDate.
        _fieldMap.mapToDate.Add("GueltigAb", "datGueltigAb");
        // Everything from here to the end is read as ExactFloat. EZBetrag, GWVBetrag,
        // DurchschnittProz and StdZahl differ from their columns, while the other exact-float
        // chapters use the column name unchanged.
        _fieldMap.mapToExactFloat.Add("EZBetrag", "EZdmpfBetrag");
        _fieldMap.mapToExactFloat.Add("GWVBetrag", "GWVdmpfBetrag");
        _fieldMap.mapToExactFloat.Add("LGdmpfBetrag", "LGdmpfBetrag");
        _fieldMap.mapToExactFloat.Add("StfdmpfBetrag", "StfdmpfBetrag");
        _fieldMap.mapToExactFloat.Add("DurchschnittProz", "dDurchschnittProz");
        _fieldMap.mapToExactFloat.Add("StdZahl", "dStdZahl");
        _fieldMap.mapToExactFloat.Add("dmpfBetrag", "dmpfBetrag");
        _fieldMap.mapToExactFloat.Add("dmpfEigenanteil1", "dmpfEigenanteil1");
        _fieldMap.mapToExactFloat.Add("dmpfEigenanteil2", "dmpfEigenanteil2");
        _fieldMap.mapToExactFloat.Add("dmpfFreibetrag", "dmpfFreibetrag");
        _fieldMap.mapToExactFloat.Add("dmpfNettoKuerzung", "dmpfNettoKuerzung");
        _fieldMap.mapToExactFloat.Add("dmpfPreis", "dmpfPreis");
        _fieldMap.mapToExactFloat.Add("dmpfStdSatz", "dmpfStdSatz");
        _fieldMap.mapToExactFloat.Add("dmpfVollGehalt", "dmpfVollGehalt");
        _fieldMap.mapToExactFloat.Add("dmpfZubehoer", "dmpfZubehoer");
        _fieldMap.mapToExactFloat.Add("prozPauLSt", "prozPauLSt");
        _fieldMap.mapToExactFloat.Add("prozZuschlag", "prozZuschlag");
    }

    /// <summary>
    /// Retrieves the unique ID of the object.
    /// Might return <see cref="c_InvalidID"/> (0) if no unique ID is available
    /// or if the class doesn't support unique IDs (most of them).
    /// </summary>
    public override int GetUniqueID()
    {
        // Resolved through the field map like any other value: the ID_Abrech chapter leads to the
        // lID_Abrech column of the row the stored pointer refers to.
        return Get_long("ID_Abrech");
    }

    /// <summary>
    /// Retrieves a pointer to a chapter with EmployeeWageType Information if the chapter is available
    /// </summary>
    /// <param name="chapter">The chapter of the information pointed to</param>
    /// <returns>A valid pointer for this chapter, or null if not available</returns>
    public override EmployeeWageTypeInformation Get_EmployeeWageTypeInformationPtr(string chapter)
    {
        // Only the exact, case-sensitive string BaseInformation produces a wrapper. Any other
        // text, including a null chapter, falls to default and returns null; for example,
        // AddressInformation yields null.
        switch (chapter)
        {
            case "BaseInformation":
                // Each call builds a new wrapper holding this container; nothing is cached between
                // calls.
                return new EmployeeWageTypeInformation(this);

            default:
                return null;
        }
    }

    /// <summary>
    /// Stores the pointer as given without copying the recordset. The row it points at must stay
    /// valid while this container, or any wrapper created from it, is read. Calling again repoints
    /// this instance only.
    /// </summary>
    public unsafe void SetRecordset(CLxRecordset* mPersRec)
    {
        _mPersRec = mPersRec;
    }

    /// <summary>
    /// One flag for the whole class, shared by every instance, so InitFieldMap runs only once
    /// unless building the map fails.
    /// </summary>
    private static bool _fieldMapIsInitialized = false;

    protected override FieldMap GetFieldMap()
    {
        // The flag is set only after InitFieldMap returns. If an Add throws, the next call
        // rebuilds the map from scratch.
        if (!_fieldMapIsInitialized)
        {
            InitFieldMap();
            _fieldMapIsInitialized = true;
        }
        return _fieldMap;
    }

    /// <summary>
    /// Hands back the pointer stored by SetRecordset, or null if SetRecordset has not been called
    /// yet.
    /// </summary>
    protected override unsafe LODBSlib.CLxRecordset GetRecordset()
    {
        return _mPersRec;
    }
} //LgEmployeeWageTypeContainer
