/*
 * Gives the employee information classes typed access to one employee row of an MPers recordset. A
 * static FieldMap ties each logical key, such as "LastName", to a column and to the typed sub-map
 * its reader must use. It is built on the first GetFieldMap call and shared by every instance,
 * while GetRecordset hands over the row itself. SetRecordset must come first: it stores the row
 * and at once reads the contribution group, Gleitzone and Flexi keys from it into four CSVkey
 * objects that this container owns. The Get_...Ptr factories and enum getters all read through
 * this container, and Dispose releases only the four keys.
 */
using System;
using LgProObjectModel;

namespace LgObjectModel.LGDataContainer
{
	using LODBSlib;

	/// <summary>
    /// Summary description for LgEmployeeContainer.
	/// </summary>
	partial class LgEmployeeContainer: LgFieldMapContainer, IDisposable 
	{
        
        /// <summary>
        /// Static, so one map serves every LgEmployeeContainer. Each other container class declares
        /// its own static _fieldMap, so these maps are never shared across classes even where keys
        /// repeat.
        /// </summary>
        private static FieldMap _fieldMap;
        /// <summary>
        /// Set only after InitFieldMap returns. If building the map throws, the flag stays false
        /// and the next GetFieldMap call starts over with a fresh FieldMap.
        /// </summary>
        private static bool _fieldMapIsInitialized = false;
        /// <summary>
        /// The employee row every getter reads. It is null until SetRecordset runs, and nothing in
        /// this class closes it, so the recordset stays the caller's to close.
        /// </summary>
        private CLxRecordset _mPersRec = null;

        // svkeys are stored as part of the container
        private CSVkey _pSvKeyGleitzone = null;
        /// <summary>
        /// Filled field by field by SetRecordset from the four internal contribution group columns,
        /// each narrowed to sbyte.
        /// </summary>
        private CSVkey _pSvKey = null;
        /// <summary>
        /// Built from the FlexiKeyEigenkreis column. It is disposed and rebuilt on every
        /// SetRecordset.
        /// </summary>
        private CSVkey _pSvKeyFlexiEigenkreis = null;
        /// <summary>
        /// Built from the FlexiFremdkreis key column the same way as the Eigenkreis key above.
        /// </summary>
        private CSVkey _pSvKeyFlexiFremdkreis = null;

        /// <summary>
        /// Maps every key the employee information classes read to its MPers column.
        /// </summary>
        private static void InitFieldMap()
        {
            // Each typed sub-map pairs a logical key with a column name. A key has to sit in the
            // sub-map that matches the getter its reader calls. For example, Gender is in
            // mapToInt8 because Get_GenderEnum reads it with Get_int8. The column prefix does not
            // decide this: Bundesland uses an lID_ column yet sits in mapToInt.
            _fieldMap = new FieldMap();
            // MPersNr is the key GetUniqueID reads, so the identity of every employee item comes
            // from the lMPersNr column of the current row.
            _fieldMap.mapToLong.Add("MPersNr", "lMPersNr");
            _fieldMap.mapToLong.Add("Mitarbeiter", "lMitarbeiter");
            // Flags go into mapToBool and must be read with Get_bool. The same key asked through
            // another typed getter is looked up in a different sub-map.
            _fieldMap.mapToBool.Add("Geringverdiener", "bGeringverdiener");
            _fieldMap.mapToBool.Add("Mehrfach", "bMehrfach");
            // ArtGleitzone is an int8 entry because Get_GleitzoneArtEnum reads through Get_int8.
            // Registering it under another type would leave that enum getter unable to resolve it.
            _fieldMap.mapToInt8.Add("ArtGleitzone", "iArtGleitzone");
            // The four Gleitzone flags and the four CalcGleitzone flags each run in KV, RV, AV, PV
            // order. Each flag is its own column, and no flag here is derived from another.
            _fieldMap.mapToBool.Add("GleitzoneKV", "bGleitzoneKV");
            _fieldMap.mapToBool.Add("GleitzoneRV", "bGleitzoneRV");
            _fieldMap.mapToBool.Add("GleitzoneAV", "bGleitzoneAV");
            _fieldMap.mapToBool.Add("GleitzonePV", "bGleitzonePV");
            _fieldMap.mapToBool.Add("CalcKVGleitzone", "bCalcKVGleitzone");
            _fieldMap.mapToBool.Add("CalcRVGleitzone", "bCalcRVGleitzone");
            _fieldMap.mapToBool.Add("CalcAVGleitzone", "bCalcAVGleitzone");
            _fieldMap.mapToBool.Add("CalcPVGleitzone", "bCalcPVGleitzone");
            // Name parts are separate string columns. Prefix, suffix and title are kept apart here
            // and are not combined into a full name anywhere in this class.
            _fieldMap.mapToString.Add("LastName", "szLastName");
            _fieldMap.mapToString.Add("SurName", "szSurName");
            _fieldMap.mapToString.Add("NamePrefix", "szNamePrefix");
            _fieldMap.mapToString.Add("NameSuffix", "szNameSuffix");
            _fieldMap.mapToString.Add("NameTitle", "szNameTitle");
            _fieldMap.mapToString.Add("Anrede", "szAnrede");
            // Gender is stored as int8 so that Get_GenderEnum, which casts Get_int8 directly, can
            // read it.
            _fieldMap.mapToInt8.Add("Gender", "iGender");
            _fieldMap.mapToString.Add("Telephone", "szTelephone");
            // Dates go into mapToDate and are read with Get_datetime. BirthDate maps to
            // datBirthDate, while the entry and exit keys below map to German-named columns.
            _fieldMap.mapToDate.Add("BirthDate", "datBirthDate");
            _fieldMap.mapToString.Add("BirthName", "szBirthName");
            _fieldMap.mapToString.Add("BirthNamePrefix", "szBirthNamePrefix");
            _fieldMap.mapToString.Add("BirthNameSuffix", "szBirthNameSuffix");
            _fieldMap.mapToString.Add("BirthCity", "szBirthCity");
            // PersNr and VerknPersNr are strings here. The number GetUniqueID uses is the separate
            // long key MPersNr.
            _fieldMap.mapToString.Add("PersNr", "szPersNr");
            _fieldMap.mapToString.Add("VerknPersNr", "szVerknPersNr");
            // EntryDate and ExitDate point at datEintritt and datAustritt. These are the same keys
            // and columns LgEmployeeEntryExitContainer registers in its own map.
            _fieldMap.mapToDate.Add("EntryDate", "datEintritt");
            _fieldMap.mapToDate.Add("ExitDate", "datAustritt");
            _fieldMap.mapToBool.Add("VortraegeEigeneFirmaErfassen", "bVortraegeEigeneFirmaErfassen");
            // VortraegeEigeneFirmaErfassen is a bool, but VortraegeFremdFirmaErfassen is int8.
            // Get_VortraegeFirmaErfassen reads through Get_int8, so of the two only this key suits
            // it.
            _fieldMap.mapToInt8.Add("VortraegeFremdFirmaErfassen", "iVortraegeFremdFirmaErfassen");
            _fieldMap.mapToInt.Add("BeschBundesland", "iBeschBundesland");
            // The logical key need not resemble its column. BranchOfficeId reads lID_BStaette.
            _fieldMap.mapToLong.Add("BranchOfficeId", "lID_BStaette");
            _fieldMap.mapToString.Add("BezBeruf", "szBezBeruf");
            // The SWMA and SameMA keys are long columns holding row IDs. This class only exposes
            // them and does not follow them to other rows.
            _fieldMap.mapToLong.Add("SWPersAlt", "lSWPersAlt");
            _fieldMap.mapToLong.Add("ID_SWMAFather", "lID_SWMAFather");
            _fieldMap.mapToLong.Add("ID_SWMASohn", "lID_SWMASohn");
            _fieldMap.mapToLong.Add("ID_SameMA", "lID_SameMA");
            // Personalnummer is a third string column, separate from PersNr and VerknPersNr. Each
            // key reads only its own column.
            _fieldMap.mapToString.Add("Personalnummer", "szPersonalnummer");
            _fieldMap.mapToLong.Add("ID_PseudoGebTag", "lID_PseudoGebTag");
            _fieldMap.mapToLong.Add("ID_PseudoGebMonat", "lID_PseudoGebMonat");
            // GebLandKey and the country keys below are int columns. The country name and short
            // form are separate strings, so the key and the names are never checked against each
            // other here.
            _fieldMap.mapToInt.Add("GebLandKey", "iGebLandKey");
            _fieldMap.mapToString.Add("Nationalitaet", "szNationalitaet");
            _fieldMap.mapToString.Add("Street", "szStrasse");
            // Street and house number are separate string columns, szStrasse and szHausnummer.
            // Postal code and city follow the same split.
            _fieldMap.mapToString.Add("HouseNumber", "szHausnummer");
            _fieldMap.mapToString.Add("PostalCode", "szPlz");
            _fieldMap.mapToString.Add("City", "szOrt");
            // Bundesland sits in mapToInt even though its column has the lID_ prefix of the long
            // ID columns. Readers must use Get_int for it.
            _fieldMap.mapToInt.Add("Bundesland", "lID_Bundesland");
            _fieldMap.mapToString.Add("ExtendedAddress", "szExtendedAddress");
            _fieldMap.mapToString.Add("Country", "szCountry");
            _fieldMap.mapToString.Add("CountryShort", "szCountryShort");
            _fieldMap.mapToInt.Add("CountryKey", "iCountryKey");
            // BankCode is a long, while the account number, IBAN and BIC are strings. Get_long
            // returns int, so bank codes must fit in a 32-bit int.
            _fieldMap.mapToLong.Add("BankCode", "lBankCode");
            _fieldMap.mapToString.Add("BankAccountNr", "szBankAccountNr");
            _fieldMap.mapToString.Add("BankName", "szBankName");
            _fieldMap.mapToString.Add("IBAN", "szIBAN");
            _fieldMap.mapToString.Add("BIC", "szBIC");
            _fieldMap.mapToLong.Add("EUFlag", "lEUFlag");
            // PaymentType is int8 because Get_PaymentTypeEnum casts Get_int8.
            _fieldMap.mapToInt8.Add("PaymentType", "iPaymentType");
            // DifferentBankAccountHolder is a flag with separate string columns for that holder's
            // last name and surname.
            _fieldMap.mapToBool.Add("DifferentBankAccountHolder", "bDifferentBankAccountHolder");
            _fieldMap.mapToString.Add("DifferentBankAccountHolderLastName", "szDifferentBankAccountHolderLastName");
            _fieldMap.mapToString.Add("DifferentBankAccountHolderSurName", "szDifferentBankAccountHolderSurName");
            _fieldMap.mapToBool.Add("FremdALNichtBekannt", "bFremdALNichtBekannt");
            _fieldMap.mapToBool.Add("AssessmentDuty_U1", "bAssessmentDuty_U1");
            _fieldMap.mapToBool.Add("AssessmentDuty_U2", "bAssessmentDuty_U2");
            // AbrechDate maps to dateAbrech, which uses a longer prefix than the dat columns
            // around it. Lookups use the column name exactly as given.
            _fieldMap.mapToDate.Add("AbrechDate", "dateAbrech");
            _fieldMap.mapToDate.Add("WrittenDate", "datWritten");
            _fieldMap.mapToDate.Add("AnrechnungsDate", "datAnrechnungsDate");
            // From here the money amounts go into mapToExactFloat. Most come as an Out and a Sum
            // pair for the same amount, such as OutGesamtBrutto and SumGesamtBrutto. Each is its
            // own column, and nothing here computes one from the other.
            _fieldMap.mapToExactFloat.Add("OutGesamtBrutto", "euctOutGesamtBrutto");
            _fieldMap.mapToExactFloat.Add("OutNettoVerdienst", "euctOutNettoVerdienst");
            _fieldMap.mapToExactFloat.Add("SumNettoVerdienst", "euctSumNettoVerdienst");
            _fieldMap.mapToExactFloat.Add("OutAuszahlung", "euctOutAuszahlung");
            _fieldMap.mapToExactFloat.Add("SumAuszahlung", "euctSumAuszahlung");
            _fieldMap.mapToExactFloat.Add("OutKorrekturen", "euctOutKorrekturen");
            _fieldMap.mapToExactFloat.Add("SumKorrekturen", "euctSumKorrekturen");
            _fieldMap.mapToExactFloat.Add("OutVorschuss", "euctOutVorschuss");
            _fieldMap.mapToExactFloat.Add("SumVorschuss", "euctSumVorschuss");
            _fieldMap.mapToExactFloat.Add("OutVWLUeberw", "euctOutVWLUeberw");
            _fieldMap.mapToExactFloat.Add("OutDV", "euctOutDV");
            _fieldMap.mapToExactFloat.Add("OutBavSumUeberweisung", "euctOutBavSumUeberweisung");
            _fieldMap.mapToExactFloat.Add("OutKindergeld", "euctOutKindergeld");
            _fieldMap.mapToExactFloat.Add("SumKindergeld", "euctSumKindergeld");
            // Brutto, tax and payout totals are plain column reads. Their Gesamt and Sum variants
            // are separate columns, not totals computed in this class.
            _fieldMap.mapToExactFloat.Add("SumGesamtBrutto", "euctSumGesamtBrutto");
            _fieldMap.mapToExactFloat.Add("SumStBruttoGesamt", "euctSumStBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("SumLStGesamt", "euctSumLStGesamt");
            _fieldMap.mapToExactFloat.Add("SumKiStBeideGesamt", "euctSumKiStBeideGesamt");
            _fieldMap.mapToExactFloat.Add("SumSolZGesamt", "euctSumSolZGesamt");
            _fieldMap.mapToExactFloat.Add("SumVWLUeberw", "euctSumVWLUeberw");
            _fieldMap.mapToExactFloat.Add("SumDV", "euctSumDV");
            _fieldMap.mapToExactFloat.Add("SumBavSumUeberweisung", "euctSumBavSumUeberweisung");
            _fieldMap.mapToExactFloat.Add("OutVersorgung", "euctOutVersorgung");
            _fieldMap.mapToExactFloat.Add("OutVersorgungEZM", "euctOutVersorgungEZM");
            _fieldMap.mapToExactFloat.Add("SumVersorgung", "euctSumVersorgung");
            _fieldMap.mapToExactFloat.Add("SumVersorgungEZM", "euctSumVersorgungEZM");
            // Tax-free amounts come in Out and Sum pairs per kind, such as Pension, Verpflegung
            // and Doppelt. Fahrgeld has both a taxed and a StFrei pair.
            _fieldMap.mapToExactFloat.Add("OutPensionStFrei", "euctOutPensionStFrei");
            _fieldMap.mapToExactFloat.Add("SumPensionStFrei", "euctSumPensionStFrei");
            _fieldMap.mapToExactFloat.Add("OutVerpflegungStFrei", "euctOutVerpflegungStFrei");
            _fieldMap.mapToExactFloat.Add("SumVerpflegungStFrei", "euctSumVerpflegungStFrei");
            _fieldMap.mapToExactFloat.Add("OutDoppeltStFrei", "euctOutDoppeltStFrei");
            _fieldMap.mapToExactFloat.Add("SumDoppeltStFrei", "euctSumDoppeltStFrei");
            _fieldMap.mapToExactFloat.Add("OutAltersteilzeitAufstockung", "euctOutAltersteilzeitAufstockung");
            _fieldMap.mapToExactFloat.Add("SumAltersteilzeitAufstockung", "euctSumAltersteilzeitAufstockung");
            _fieldMap.mapToExactFloat.Add("OutFahrgeld", "euctOutFahrgeld");
            _fieldMap.mapToExactFloat.Add("SumFahrgeld", "euctSumFahrgeld");
            _fieldMap.mapToExactFloat.Add("OutFahrgeldStFrei", "euctOutFahrgeldStFrei");
            _fieldMap.mapToExactFloat.Add("SumFahrgeldStFrei", "euctSumFahrgeldStFrei");
            _fieldMap.mapToExactFloat.Add("OutKurzarbeit", "euctOutKurzarbeit");
            _fieldMap.mapToExactFloat.Add("SumKurzarbeit", "euctSumKurzarbeit");
            _fieldMap.mapToExactFloat.Add("OutZuMutterschaft", "euctOutZuMutterschaft");
            _fieldMap.mapToExactFloat.Add("SumZuMutterschaft", "euctSumZuMutterschaft");
            // The miscellaneous information spells OutSteuertage, the tax information OutSteuerTage.
            _fieldMap.mapToExactFloat.Add("OutSteuertage", "dOutSteuerTage");
            // SumSteuertage has one entry, unlike the two spellings for the Out key above. The
            // d-prefixed day columns go through the exact-float map just like the amounts.
            _fieldMap.mapToExactFloat.Add("SumSteuertage", "dSumSteuertage");
            // The two additional text lines are strings. BRUTTOKORRVORT below is an amount in the
            // exact-float map.
            _fieldMap.mapToString.Add("ZusTxtZ1", "szZusTxtZ1");
            _fieldMap.mapToString.Add("ZusTxtZ2", "szZusTxtZ2");
            _fieldMap.mapToExactFloat.Add("BRUTTOKORRVORT", "euctBRUTTOKORRVORT");
            _fieldMap.mapToBool.Add("LStJahresAusgleich", "bLStJahresAusgleich");
            _fieldMap.mapToString.Add("RiskPayScale", "szRiskPayScale");
            // SpecialStatus and Kammerbeitrag are int entries. Get_SpecialStatus and Get_Chamber
            // both cast Get_int, so these are the keys those getters can resolve.
            _fieldMap.mapToInt.Add("SpecialStatus", "iSpecialStatus");
            _fieldMap.mapToInt.Add("Kammerbeitrag", "iKammerbeitrag");
            _fieldMap.mapToBool.Add("PVZuschlag", "bPVZuschlag");
            _fieldMap.mapToBool.Add("KVZuschlagAb7_05", "bKVZuschlagAb7_05");
            // Social insurance bruttos come with and without InklSVFrei and with EZ variants. Each
            // variant is a separate column.
            _fieldMap.mapToExactFloat.Add("OutSVBrutto", "euctOutSVBrutto");
            _fieldMap.mapToExactFloat.Add("OutSVBruttoInklSVFrei", "euctOutSVBruttoInklSVFrei");
            _fieldMap.mapToExactFloat.Add("OutSVBruttoEZ", "euctOutSVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("OutSVBruttoEZInklSVFrei", "euctOutSVBruttoEZInklSVFrei");
            _fieldMap.mapToExactFloat.Add("OutKVPVBrutto", "euctOutKVPVBrutto");
            _fieldMap.mapToExactFloat.Add("OutKVPVBruttoEZ", "euctOutKVPVBruttoEZ");
            // KVPV and RVAV keys name combined bruttos stored in their own columns. They are not
            // sums of the single-branch values mapped further down.
            _fieldMap.mapToExactFloat.Add("OutKVPVBruttoGesamt", "euctOutKVPVBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("SumKVPVBruttoGesamt", "euctSumKVPVBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("OutRVAVBrutto", "euctOutRVAVBrutto");
            _fieldMap.mapToExactFloat.Add("OutRVAVBruttoGesamt", "euctOutRVAVBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("OutRVAVBruttoEZ", "euctOutRVAVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("SumRVAVBruttoGesamt", "euctSumRVAVBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("OutUmlageBrutto", "euctOutUmlageBrutto");
            _fieldMap.mapToExactFloat.Add("OutUmlageBruttoEZ", "euctOutUmlageBruttoEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallKVBrutto", "euctOutStoerfallKVBrutto");
            _fieldMap.mapToExactFloat.Add("OutStoerfallRVBrutto", "euctOutStoerfallRVBrutto");
            _fieldMap.mapToExactFloat.Add("OutStoerfallAVBrutto", "euctOutStoerfallAVBrutto");
            _fieldMap.mapToExactFloat.Add("OutStoerfallPVBrutto", "euctOutStoerfallPVBrutto");
            // Employee contributions are mapped per branch in KV, PV, RV, AV order. Each branch
            // has plain, EZ, Stoerfall, Gesamt and Sum columns, and RV adds the Aufstockung
            // columns.
            _fieldMap.mapToExactFloat.Add("OutKVAN", "euctOutKVAN");
            _fieldMap.mapToExactFloat.Add("OutKVANEZ", "euctOutKVANEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallKVAN", "euctOutStoerfallKVAN");
            _fieldMap.mapToExactFloat.Add("OutKVANGesamt", "euctOutKVANGesamt");
            _fieldMap.mapToExactFloat.Add("SumKVAN", "euctSumKVAN");
            _fieldMap.mapToExactFloat.Add("SumKVANGesamt", "euctSumKVANGesamt");
            _fieldMap.mapToExactFloat.Add("OutPVAN", "euctOutPVAN");
            _fieldMap.mapToExactFloat.Add("OutPVANEZ", "euctOutPVANEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallPVAN", "euctOutStoerfallPVAN");
            _fieldMap.mapToExactFloat.Add("OutPVANGesamt", "euctOutPVANGesamt");
            _fieldMap.mapToExactFloat.Add("SumPVAN", "euctSumPVAN");
            _fieldMap.mapToExactFloat.Add("SumPVANGesamt", "euctSumPVANGesamt");
            _fieldMap.mapToExactFloat.Add("OutRVAN", "euctOutRVAN");
            _fieldMap.mapToExactFloat.Add("OutRVANEZ", "euctOutRVANEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallRVAN", "euctOutStoerfallRVAN");
            _fieldMap.mapToExactFloat.Add("OutRVBruttoAusAufstockung", "euctOutRVBruttoAusAufstockung");
            _fieldMap.mapToExactFloat.Add("OutRVAusAufstockung", "euctOutRVAusAufstockung");
            _fieldMap.mapToExactFloat.Add("OutRVAusAufstockungOhne", "euctOutRVAusAufstockungOhne");
            _fieldMap.mapToExactFloat.Add("OutRVAusAufstockungEZ", "euctOutRVAusAufstockungEZ");
            _fieldMap.mapToExactFloat.Add("OutRVANGesamt", "euctOutRVANGesamt");
            _fieldMap.mapToExactFloat.Add("SumRVAN", "euctSumRVAN");
            _fieldMap.mapToExactFloat.Add("SumRVANGesamt", "euctSumRVANGesamt");
            _fieldMap.mapToExactFloat.Add("OutAVAN", "euctOutAVAN");
            _fieldMap.mapToExactFloat.Add("OutAVANEZ", "euctOutAVANEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallAVAN", "euctOutStoerfallAVAN");
            _fieldMap.mapToExactFloat.Add("OutAVANGesamt", "euctOutAVANGesamt");
            _fieldMap.mapToExactFloat.Add("SumAVAN", "euctSumAVAN");
            _fieldMap.mapToExactFloat.Add("SumAVANGesamt", "euctSumAVANGesamt");
            // The SV keys are a further set of columns next to the per-branch ones. This class
            // does not add the branches up to produce them.
            _fieldMap.mapToExactFloat.Add("OutSVAN", "euctOutSVAN");
            _fieldMap.mapToExactFloat.Add("OutSVANEZ", "euctOutSVANEZ");
            _fieldMap.mapToExactFloat.Add("OutSVANGesamt", "euctOutSVANGesamt");
            _fieldMap.mapToExactFloat.Add("SumSVANGesamt", "euctSumSVANGesamt");
            // Employer contributions follow the same KV, RV, AV, PV split with EZ and Stoerfall
            // variants. OutStoerfall, without a branch, is its own column.
            _fieldMap.mapToExactFloat.Add("OutKVAG", "euctOutKVAG");
            _fieldMap.mapToExactFloat.Add("OutKVAGEZ", "euctOutKVAGEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfall", "euctOutStoerfall");
            _fieldMap.mapToExactFloat.Add("OutStoerfallKVAG", "euctOutStoerfallKVAG");
            _fieldMap.mapToExactFloat.Add("OutRVAG", "euctOutRVAG");
            _fieldMap.mapToExactFloat.Add("OutRVAGEZ", "euctOutRVAGEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallRVAG", "euctOutStoerfallRVAG");
            _fieldMap.mapToExactFloat.Add("OutAVAG", "euctOutAVAG");
            _fieldMap.mapToExactFloat.Add("OutAVAGEZ", "euctOutAVAGEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallAVAG", "euctOutStoerfallAVAG");
            _fieldMap.mapToExactFloat.Add("OutPVAG", "euctOutPVAG");
            _fieldMap.mapToExactFloat.Add("OutPVAGEZ", "euctOutPVAGEZ");
            _fieldMap.mapToExactFloat.Add("OutStoerfallPVAG", "euctOutStoerfallPVAG");
            // The Sum and SumEZ employer keys are separate columns. OutRVAGGesamt and
            // SumRVAGGesamt exist only for RV.
            _fieldMap.mapToExactFloat.Add("SumKVAG", "euctSumKVAG");
            _fieldMap.mapToExactFloat.Add("SumRVAG", "euctSumRVAG");
            _fieldMap.mapToExactFloat.Add("SumAVAG", "euctSumAVAG");
            _fieldMap.mapToExactFloat.Add("SumPVAG", "euctSumPVAG");
            _fieldMap.mapToExactFloat.Add("OutRVAGGesamt", "euctOutRVAGGesamt");
            _fieldMap.mapToExactFloat.Add("SumKVAGEZ", "euctSumKVAGEZ");
            _fieldMap.mapToExactFloat.Add("SumRVAGGesamt", "euctSumRVAGGesamt");
            _fieldMap.mapToExactFloat.Add("SumAVAGEZ", "euctSumAVAGEZ");
            _fieldMap.mapToExactFloat.Add("SumPVAGEZ", "euctSumPVAGEZ");
            // Social insurance day counts use d-prefixed columns in the exact-float map, with Out,
            // EZ, Sum and Minijob variants for each branch.
            _fieldMap.mapToExactFloat.Add("OutKVTage", "dOutKVTage");
            _fieldMap.mapToExactFloat.Add("OutKVTageEZ", "dOutKVTageEZ");
            _fieldMap.mapToExactFloat.Add("SumKVTage", "dSumKVTage");
            _fieldMap.mapToExactFloat.Add("OutRVTage", "dOutRVTage");
            _fieldMap.mapToExactFloat.Add("OutRVTageEZ", "dOutRVTageEZ");
            _fieldMap.mapToExactFloat.Add("SumRVTage", "dSumRVTage");
            _fieldMap.mapToExactFloat.Add("OutPVTage", "dOutPVTage");
            _fieldMap.mapToExactFloat.Add("OutPVTageEZ", "dOutPVTageEZ");
            _fieldMap.mapToExactFloat.Add("SumPVTage", "dSumPVTage");
            _fieldMap.mapToExactFloat.Add("OutAVTage", "dOutAVTage");
            _fieldMap.mapToExactFloat.Add("OutAVTageEZ", "dOutAVTageEZ");
            _fieldMap.mapToExactFloat.Add("SumAVTage", "dSumAVTage");
            _fieldMap.mapToExactFloat.Add("OutUmlageTage", "dOutUmlageTage");
            _fieldMap.mapToExactFloat.Add("SumUmlageTage", "dSumUmlageTage");
            _fieldMap.mapToExactFloat.Add("OutKVTageMinijob", "dOutKVTageMinijob");
            _fieldMap.mapToExactFloat.Add("OutRVTageMinijob", "dOutRVTageMinijob");
            _fieldMap.mapToExactFloat.Add("OutUmlageTageMinijob", "dOutUmlageTageMinijob");
            // NichtSVTage is an int entry, unlike the day counts above, so it must be read with
            // Get_int.
            _fieldMap.mapToInt.Add("NichtSVTage", "iNichtSVTage");
            // Subsidies and deductions come in Zuschuss and Abzug pairs per branch. OutRVAbzugOld
            // is an additional RV column.
            _fieldMap.mapToExactFloat.Add("OutKVZuschuss", "euctOutKVZuschuss");
            _fieldMap.mapToExactFloat.Add("OutRVZuschuss", "euctOutRVZuschuss");
            _fieldMap.mapToExactFloat.Add("OutPVZuschuss", "euctOutPVZuschuss");
            _fieldMap.mapToExactFloat.Add("OutKVAbzug", "euctOutKVAbzug");
            _fieldMap.mapToExactFloat.Add("OutPVAbzug", "euctOutPVAbzug");
            _fieldMap.mapToExactFloat.Add("OutRVAbzug", "euctOutRVAbzug");
            _fieldMap.mapToExactFloat.Add("OutRVAbzugOld", "euctOutRVAbzugOld");
            _fieldMap.mapToExactFloat.Add("SumKVZuschuss", "euctSumKVZuschuss");
            _fieldMap.mapToExactFloat.Add("SumRVZuschuss", "euctSumRVZuschuss");
            _fieldMap.mapToExactFloat.Add("SumPVZuschuss", "euctSumPVZuschuss");
            _fieldMap.mapToExactFloat.Add("SumKVAbzug", "euctSumKVAbzug");
            _fieldMap.mapToExactFloat.Add("SumPVAbzug", "euctSumPVAbzug");
            _fieldMap.mapToExactFloat.Add("SumRVAbzug", "euctSumRVAbzug");
            // U1 and U2 levy amounts each come in Out, EZ and Sum forms.
            _fieldMap.mapToExactFloat.Add("OutUmlageU1", "euctOutUmlageU1");
            _fieldMap.mapToExactFloat.Add("OutUmlageU2", "euctOutUmlageU2");
            _fieldMap.mapToExactFloat.Add("OutUmlageU1EZ", "euctOutUmlageU1EZ");
            _fieldMap.mapToExactFloat.Add("OutUmlageU2EZ", "euctOutUmlageU2EZ");
            _fieldMap.mapToExactFloat.Add("SumUmlageU1", "euctSumUmlageU1");
            _fieldMap.mapToExactFloat.Add("SumUmlageU2", "euctSumUmlageU2");
            _fieldMap.mapToExactFloat.Add("SumUmlageU1EZ", "euctSumUmlageU1EZ");
            _fieldMap.mapToExactFloat.Add("SumUmlageU2EZ", "euctSumUmlageU2EZ");
            // Per-branch bruttos follow here in KV, RV, AV, PV order, each with EZ and Sum forms.
            _fieldMap.mapToExactFloat.Add("OutKVBrutto", "euctOutKVBrutto");
            _fieldMap.mapToExactFloat.Add("OutRVBrutto", "euctOutRVBrutto");
            _fieldMap.mapToExactFloat.Add("OutAVBrutto", "euctOutAVBrutto");
            _fieldMap.mapToExactFloat.Add("OutPVBrutto", "euctOutPVBrutto");
            _fieldMap.mapToExactFloat.Add("OutKVBruttoEZ", "euctOutKVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("OutRVBruttoEZ", "euctOutRVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("OutAVBruttoEZ", "euctOutAVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("OutPVBruttoEZ", "euctOutPVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("SumKVBrutto", "euctSumKVBrutto");
            _fieldMap.mapToExactFloat.Add("SumRVBrutto", "euctSumRVBrutto");
            _fieldMap.mapToExactFloat.Add("SumAVBrutto", "euctSumAVBrutto");
            _fieldMap.mapToExactFloat.Add("SumPVBrutto", "euctSumPVBrutto");
            _fieldMap.mapToExactFloat.Add("SumKVBruttoEZ", "euctSumKVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("SumRVBruttoEZ", "euctSumRVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("SumAVBruttoEZ", "euctSumAVBruttoEZ");
            _fieldMap.mapToExactFloat.Add("SumPVBruttoEZ", "euctSumPVBruttoEZ");
            // AagErstattungArt is int8, read with Get_int8, while the LFZ refund amount next to it
            // is an exact float.
            _fieldMap.mapToInt8.Add("AagErstattungArt", "iAagErstattungArt");
            _fieldMap.mapToExactFloat.Add("OutLFZErstattung", "euctOutLFZErstattung");
            // Kurzarbeit bruttos and employer shares are separate columns from the ordinary
            // bruttos above.
            _fieldMap.mapToExactFloat.Add("OutKVPVBruttoKurz", "euctOutKVPVBruttoKurz");
            _fieldMap.mapToExactFloat.Add("SumKVPVBruttoKurz", "euctSumKVPVBruttoKurz");
            _fieldMap.mapToExactFloat.Add("OutRVBruttoKurz", "euctOutRVBruttoKurz");
            _fieldMap.mapToExactFloat.Add("SumRVBruttoKurz", "euctSumRVBruttoKurz");
            _fieldMap.mapToExactFloat.Add("OutKVAGKug", "euctOutKVAGKug");
            _fieldMap.mapToExactFloat.Add("OutRVAGKug", "euctOutRVAGKug");
            _fieldMap.mapToExactFloat.Add("OutPVAGKug", "euctOutPVAGKug");
            // Altersteilzeit amounts, both fictitious and the assessment base, are each read from
            // their own column.
            _fieldMap.mapToExactFloat.Add("OutRVAGAltersteilzeit", "euctOutRVAGAltersteilzeit");
            _fieldMap.mapToExactFloat.Add("OutRVAGAltersteilzeitEZ", "euctOutRVAGAltersteilzeitEZ");
            _fieldMap.mapToExactFloat.Add("OutAltersteilzeitFiktiv", "euctOutAltersteilzeitFiktiv");
            _fieldMap.mapToExactFloat.Add("OutAltersteilzeitFiktivEZ", "euctOutAltersteilzeitFiktivEZ");
            _fieldMap.mapToExactFloat.Add("OutAltersteilzeitBemessGrund", "euctOutAltersteilzeitBemessGrund");
            _fieldMap.mapToExactFloat.Add("SumAltersteilzeitBemessGrund", "euctSumAltersteilzeitBemessGrund");
            _fieldMap.mapToExactFloat.Add("OutAltersteilzeitBemessGrundEZ", "euctOutAltersteilzeitBemessGrundEZ");
            _fieldMap.mapToExactFloat.Add("SumAltersteilzeitBemessGrundEZ", "euctSumAltersteilzeitBemessGrundEZ");
            // The Maerz brutto columns are separate reads. The flags that govern them,
            // DarfMaerzKlausel and WillMaerzKlausel, are mapped further down.
            _fieldMap.mapToExactFloat.Add("OutKVBruttoEZMaerz", "euctOutKVBruttoEZMaerz");
            _fieldMap.mapToExactFloat.Add("OutRVBruttoEZMaerz", "euctOutRVBruttoEZMaerz");
            _fieldMap.mapToExactFloat.Add("OutAVBruttoEZMaerz", "euctOutAVBruttoEZMaerz");
            _fieldMap.mapToExactFloat.Add("OutPVBruttoEZMaerz", "euctOutPVBruttoEZMaerz");
            _fieldMap.mapToExactFloat.Add("OutUmlageBruttoEZMaerz", "euctOutUmlageBruttoEZMaerz");
            _fieldMap.mapToExactFloat.Add("OutSfnZuschlagSvPflichtBrutto", "euctOutSfnZuschlagSvPflichtBrutto");
            // Voluntary insurance shares come as AG and AN pairs per branch.
            _fieldMap.mapToExactFloat.Add("FreiwilligKVAnteilAG", "euctFreiwilligKVAnteilAG");
            _fieldMap.mapToExactFloat.Add("FreiwilligKVAnteilAN", "euctFreiwilligKVAnteilAN");
            _fieldMap.mapToExactFloat.Add("FreiwilligRVAnteilAG", "euctFreiwilligRVAnteilAG");
            _fieldMap.mapToExactFloat.Add("FreiwilligRVAnteilAN", "euctFreiwilligRVAnteilAN");
            _fieldMap.mapToExactFloat.Add("FreiwilligPVAnteilAG", "euctFreiwilligPVAnteilAG");
            _fieldMap.mapToExactFloat.Add("FreiwilligPVAnteilAN", "euctFreiwilligPVAnteilAN");
            _fieldMap.mapToExactFloat.Add("OutFlexiWertPflichtAbgang", "euctOutFlexiWertPflichtAbgang");
            // FlexiStatus is a long, while the eight Flexi internal keys below are ints split into
            // Eigenkreis and Fremdkreis groups.
            _fieldMap.mapToLong.Add("FlexiStatus", "lFlexiStatus");
            _fieldMap.mapToInt.Add("FlexiEigenkreisInternalKeyHealthInsurance", "iFlexiEigenkreisInternalKeyHealthInsurance");
            _fieldMap.mapToInt.Add("FlexiEigenkreisInternalKeyPensionInsurance", "iFlexiEigenkreisInternalKeyPensionInsurance");
            _fieldMap.mapToInt.Add("FlexiEigenkreisInternalKeyUnemploymentInsurance", "iFlexiEigenkreisInternalKeyUnemploymentInsurance");
            _fieldMap.mapToInt.Add("FlexiEigenkreisInternalKeyCareInsurance", "iFlexiEigenkreisInternalKeyCareInsurance");
            _fieldMap.mapToInt.Add("FlexiFremdkreisInternalKeyHealthInsurance", "iFlexiFremdkreisInternalKeyHealthInsurance");
            _fieldMap.mapToInt.Add("FlexiFremdkreisInternalKeyPensionInsurance", "iFlexiFremdkreisInternalKeyPensionInsurance");
            _fieldMap.mapToInt.Add("FlexiFremdkreisInternalKeyUnemploymentInsurance", "iFlexiFremdkreisInternalKeyUnemploymentInsurance");
            _fieldMap.mapToInt.Add("FlexiFremdkreisInternalKeyCareInsurance", "iFlexiFremdkreisInternalKeyCareInsurance");
            _fieldMap.mapToInt.Add("PersonGroup", "iPersonGroup");
            // SocialInsuranceCategory is int8 because Get_SocialInsuranceCategoryEnum casts
            // Get_int8.
            _fieldMap.mapToInt8.Add("SocialInsuranceCategory", "iSocialInsuranceCategory");
            _fieldMap.mapToInt.Add("OccupationKey_A", "iOccupationKey_A");
            _fieldMap.mapToInt.Add("OccupationKey_B", "iOccupationKey_B");
            // Each branch has a plain and an Internal contribution group key. SetRecordset reads
            // the four Internal ones to fill _pSvKey. The KV, RV, AV and PV key enum getters cast
            // Get_int, so int entries like these are what they resolve.
            _fieldMap.mapToInt.Add("ContributionGroupKeyHealthInsurance", "iContributionGroupKeyHealthInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupInternalKeyHealthInsurance", "iContributionGroupInternalKeyHealthInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupKeyUnemploymentInsurance", "iContributionGroupKeyUnemploymentInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupInternalKeyUnemploymentInsurance", "iContributionGroupInternalKeyUnemploymentInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupKeyCareInsurance", "iContributionGroupKeyCareInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupInternalKeyCareInsurance", "iContributionGroupInternalKeyCareInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupKeyPensionInsurance", "iContributionGroupKeyPensionInsurance");
            _fieldMap.mapToInt.Add("ContributionGroupInternalKeyPensionInsurance", "iContributionGroupInternalKeyPensionInsurance");
            _fieldMap.mapToExactFloat.Add("OutSVAGMonatlich", "euctOutSVAGMonatlich");
            _fieldMap.mapToExactFloat.Add("SumSVAGMonatlich", "euctSumSVAGMonatlich");
            _fieldMap.mapToBool.Add("DarfMaerzKlausel", "bDarfMaerzKlausel");
            _fieldMap.mapToBool.Add("WillMaerzKlausel", "bWillMaerzKlausel");
            // The branch Kasse numbers are longs and come back as int from Get_long.
            _fieldMap.mapToLong.Add("KVNr", "lKVNr");
            _fieldMap.mapToLong.Add("RVNr", "lRVNr");
            _fieldMap.mapToLong.Add("AVNr", "lAVNr");
            _fieldMap.mapToLong.Add("PVNr", "lPVNr");
            // RentenArt is int8, while the U1 and U2 flags are bools and U1U2Kasse is a long.
            _fieldMap.mapToInt8.Add("RentenArt", "iRentenArt");
            _fieldMap.mapToBool.Add("U1", "bU1");
            _fieldMap.mapToBool.Add("U2", "bU2");
            _fieldMap.mapToLong.Add("U1U2Kasse", "lU1U2Kasse");
            // Each BBG branch has an int indicator column and a separate amount column. This class
            // does not link them.
            _fieldMap.mapToInt.Add("IsBetragBBGKV", "iIsBetragBBGKV");
            _fieldMap.mapToInt.Add("IsBetragBBGRV", "iIsBetragBBGRV");
            _fieldMap.mapToInt.Add("IsBetragBBGAV", "iIsBetragBBGAV");
            _fieldMap.mapToInt.Add("IsBetragBBGPV", "iIsBetragBBGPV");
            _fieldMap.mapToExactFloat.Add("BetragBBGKV", "euctBetragBBGKV");
            _fieldMap.mapToExactFloat.Add("BetragBBGRV", "euctBetragBBGRV");
            _fieldMap.mapToExactFloat.Add("BetragBBGAV", "euctBetragBBGAV");
            _fieldMap.mapToExactFloat.Add("BetragBBGPV", "euctBetragBBGPV");
            // SetRecordset reads KPRAV_checked with Get_long and passes the whole int to the
            // CSVkey constructor for the Gleitzone key.
            _fieldMap.mapToLong.Add("KPRAV_checked", "lKPRAV_checked");
            // The premiums and the membership number sit next to the Praktikant amounts. Each is a
            // direct column read.
            _fieldMap.mapToExactFloat.Add("KVPraemie", "euctKVPraemie");
            _fieldMap.mapToExactFloat.Add("PVPraemie", "euctPVPraemie");
            _fieldMap.mapToString.Add("VKMitgliedsNr", "szVKMitgliedsNr");
            _fieldMap.mapToExactFloat.Add("OutPraktikantSvBrutto", "euctOutPraktikantSvBrutto");
            _fieldMap.mapToExactFloat.Add("OutPraktikantRvAg", "euctOutPraktikantRvAg");
            _fieldMap.mapToExactFloat.Add("OutPraktikantAvAg", "euctOutPraktikantAvAg");
            _fieldMap.mapToInt.Add("MeldeArt", "iMeldeArt");
            _fieldMap.mapToExactFloat.Add("OutStBrutto", "euctOutStBrutto");
            _fieldMap.mapToExactFloat.Add("SumStBrutto", "euctSumStBrutto");
            _fieldMap.mapToExactFloat.Add("OutStBruttoGesamt", "euctOutStBruttoGesamt");
            _fieldMap.mapToExactFloat.Add("OutStBruttoEZGesamt", "euctOutStBruttoEZGesamt");
            // TaxCategory and StKlasse are separate int8 columns. Get_TaxCategoryEnum casts
            // Get_int8, so only int8 keys fit it.
            _fieldMap.mapToInt8.Add("TaxCategory", "iTaxCategory");
            _fieldMap.mapToInt8.Add("StKlasse", "iStKlasse");
            _fieldMap.mapToBool.Add("ScheinNur630", "bScheinNur630");
            _fieldMap.mapToExactFloat.Add("ChildBenefits", "euctChildBenefits");
            // Denomination and DenominationSpouse are long entries. Get_DenominationEnum reads
            // them with Get_long and clears the top bit before casting.
            _fieldMap.mapToLong.Add("Denomination", "lDenomination");
            _fieldMap.mapToLong.Add("DenominationSpouse", "lDenominationSpouse");
            _fieldMap.mapToInt8.Add("LedigVerh", "iLedigVerh");
            // TaxTable is int8 because Get_TaxTableEnum casts Get_int8.
            _fieldMap.mapToInt8.Add("TaxTable", "iTaxTable");
            // The tax-free amounts come as monthly and annual values, each with a second variant.
            _fieldMap.mapToExactFloat.Add("TaxFreeAmount_Monthly", "euctTaxFreeAmount_Monthly");
            _fieldMap.mapToExactFloat.Add("TaxFreeAmount_Monthly_2", "euctTaxFreeAmount_Monthly_2");
            _fieldMap.mapToExactFloat.Add("TaxFreeAmount_Annually", "euctTaxFreeAmount_Annually");
            _fieldMap.mapToExactFloat.Add("TaxFreeAmount_Annually_2", "euctTaxFreeAmount_Annually_2");
            _fieldMap.mapToInt8.Add("Grenzland", "iGrenzland");
            _fieldMap.mapToExactFloat.Add("GrenzLStMind", "euctGrenzLStMind");
            _fieldMap.mapToExactFloat.Add("GrenzPauLSt", "euctGrenzPauLSt");
            // Wage tax, church tax and SolZ each have Out, Sum, Gesamt and EZGesamt columns.
            _fieldMap.mapToExactFloat.Add("OutLSt", "euctOutLSt");
            _fieldMap.mapToExactFloat.Add("SumLSt", "euctSumLSt");
            _fieldMap.mapToExactFloat.Add("OutLStGesamt", "euctOutLStGesamt");
            _fieldMap.mapToExactFloat.Add("OutLStEZGesamt", "euctOutLStEZGesamt");
            _fieldMap.mapToExactFloat.Add("OutKiStBeide", "euctOutKiStBeide");
            _fieldMap.mapToExactFloat.Add("SumKiStBeide", "euctSumKiStBeide");
            _fieldMap.mapToExactFloat.Add("OutKiStBeideGesamt", "euctOutKiStBeideGesamt");
            _fieldMap.mapToExactFloat.Add("OutKiStBeideEZGesamt", "euctOutKiStBeideEZGesamt");
            _fieldMap.mapToExactFloat.Add("OutSolZ", "euctOutSolZ");
            _fieldMap.mapToExactFloat.Add("SumSolZ", "euctSumSolZ");
            _fieldMap.mapToExactFloat.Add("OutSolZGesamt", "euctOutSolZGesamt");
            _fieldMap.mapToExactFloat.Add("OutSolZEZGesamt", "euctOutSolZEZGesamt");
            _fieldMap.mapToExactFloat.Add("OutStAbzuege", "euctOutStAbzuege");
            _fieldMap.mapToExactFloat.Add("OutStAbzuegeEZ", "euctOutStAbzuegeEZ");
            _fieldMap.mapToExactFloat.Add("OutStAbzuegeGesamt", "euctOutStAbzuegeGesamt");
            _fieldMap.mapToExactFloat.Add("SumStAbzuegeGesamt", "euctSumStAbzuegeGesamt");
            _fieldMap.mapToExactFloat.Add("OutSteuerTage", "dOutSteuerTage");
            // Flat-rate tax amounts are split by who bears them, AN or AG, with Out and Sum
            // columns for each.
            _fieldMap.mapToExactFloat.Add("OutLStPauAN", "euctOutLStPauAN");
            _fieldMap.mapToExactFloat.Add("OutSolZPauAN", "euctOutSolZPauAN");
            _fieldMap.mapToExactFloat.Add("OutKiStBeidePauAN", "euctOutKiStBeidePauAN");
            _fieldMap.mapToExactFloat.Add("SumLStPauAN", "euctSumLStPauAN");
            _fieldMap.mapToExactFloat.Add("SumSolZPauAN", "euctSumSolZPauAN");
            _fieldMap.mapToExactFloat.Add("SumKiStBeidePauAN", "euctSumKiStBeidePauAN");
            _fieldMap.mapToExactFloat.Add("OutLStPauAG", "euctOutLStPauAG");
            _fieldMap.mapToExactFloat.Add("OutSolZPauAG", "euctOutSolZPauAG");
            _fieldMap.mapToExactFloat.Add("OutKiStPauAG", "euctOutKiStPauAG");
            _fieldMap.mapToExactFloat.Add("SumLStPauAG", "euctSumLStPauAG");
            _fieldMap.mapToExactFloat.Add("SumSolZPauAG", "euctSumSolZPauAG");
            _fieldMap.mapToExactFloat.Add("SumKiStPauAG", "euctSumKiStPauAG");
            // Chamber contribution amounts are exact floats, while the Kammerbeitrag key above is
            // an int read for Get_Chamber.
            _fieldMap.mapToExactFloat.Add("OutKammerbeitrag", "euctOutKammerbeitrag");
            _fieldMap.mapToExactFloat.Add("SumKammerbeitrag", "euctSumKammerbeitrag");
            _fieldMap.mapToExactFloat.Add("OutAbzugSteuerfrei", "euctOutAbzugSteuerfrei");
            _fieldMap.mapToExactFloat.Add("OutBezugSteuerfrei", "euctOutBezugSteuerfrei");
            _fieldMap.mapToExactFloat.Add("SumAbzugSteuerfrei", "euctSumAbzugSteuerfrei");
            _fieldMap.mapToExactFloat.Add("SumBezugSteuerfrei", "euctSumBezugSteuerfrei");
            _fieldMap.mapToExactFloat.Add("OutPauSummeBetrag", "euctOutPauSummeBetrag");
            _fieldMap.mapToExactFloat.Add("SumPauSummeBetrag", "euctSumPauSummeBetrag");
            _fieldMap.mapToExactFloat.Add("OutBKSSummeBetrag", "euctOutBKSSummeBetrag");
            _fieldMap.mapToExactFloat.Add("SumBKSSummeBetrag", "euctSumBKSSummeBetrag");
            _fieldMap.mapToExactFloat.Add("OutLStBKSAN", "euctOutLStBKSAN");
            _fieldMap.mapToExactFloat.Add("SumLStBKSAN", "euctSumLStBKSAN");
            _fieldMap.mapToExactFloat.Add("OutLStBKSAG", "euctOutLStBKSAG");
            _fieldMap.mapToExactFloat.Add("SumLStBKSAG", "euctSumLStBKSAG");
            // The EZ3 and Guenstiger3 bruttos are Out and Sum pairs like the other amounts.
            _fieldMap.mapToExactFloat.Add("OutStBruttoEZ3", "euctOutStBruttoEZ3");
            _fieldMap.mapToExactFloat.Add("OutGuenstiger3Brutto", "euctOutGuenstiger3Brutto");
            _fieldMap.mapToExactFloat.Add("SumStBruttoEZ3", "euctSumStBruttoEZ3");
            _fieldMap.mapToExactFloat.Add("SumGuenstiger3Brutto", "euctSumGuenstiger3Brutto");
            // Tax office number is a long, while its name and municipality are strings.
            _fieldMap.mapToLong.Add("NrFA", "lNrFA");
            _fieldMap.mapToString.Add("NameFA", "szNameFA");
            _fieldMap.mapToString.Add("GemeindeFA", "szGemeindeFA");
            _fieldMap.mapToDate.Add("StfrBeschDat", "datStfrBeschDat");
            _fieldMap.mapToString.Add("NameStfrFinanzamt", "szNameStfrFinanzamt");
            _fieldMap.mapToString.Add("StfrSteuerNr", "szStfrSteuerNr");
            // The tax core information reads AGS as a long, the tax more information as a string.
            _fieldMap.mapToLong.Add("AGS", "szAGS");
            _fieldMap.mapToString.Add("AGS", "szAGS");
            // KiStKappung, PauKiSt and PauLSt are int8 entries, and Tax_0AN1AG is an int.
            _fieldMap.mapToInt8.Add("KiStKappung", "iKiStKappung");
            _fieldMap.mapToInt8.Add("PauKiSt", "iPauKiSt");
            _fieldMap.mapToInt8.Add("PauLSt", "iPauLSt");
            _fieldMap.mapToInt.Add("Tax_0AN1AG", "iTax_0AN1AG");
            _fieldMap.mapToInt8.Add("CalcMitVersorgungsbezug", "iCalcMitVersorgungsbezug");
            // Versorgungsbeginn is a long, while the monthly and EZ Versorgung amounts are exact
            // floats.
            _fieldMap.mapToLong.Add("Versorgungsbeginn", "lVersorgungsbeginn");
            _fieldMap.mapToExactFloat.Add("MonVerBezug", "euctMonVerBezug");
            _fieldMap.mapToExactFloat.Add("EZVerBezug", "euctEZVerBezug");
            _fieldMap.mapToInt.Add("SupplyingPay_SinceYear", "iSupplyingPay_SinceYear");
            _fieldMap.mapToExactFloat.Add("SupplyingPay_InMonthOfEntry", "euctSupplyingPay_InMonthOfEntry");
            _fieldMap.mapToExactFloat.Add("SupplyingPay_PayoffEntry", "euctSupplyingPay_PayoffEntry");
            _fieldMap.mapToExactFloat.Add("DecreaseIncomeTax_Belgium", "euctDecreaseIncomeTax_Belgium");
            _fieldMap.mapToExactFloat.Add("TaxFreeTransport", "euctTaxFreeTransport");
            // The key eTIN reads the column sz_eTin, which has an underscore after the prefix.
            _fieldMap.mapToString.Add("eTIN", "sz_eTin");
            // Vacation figures are exact floats, and RestKrank is a long. The working time keys
            // follow, with days per week as a long.
            _fieldMap.mapToExactFloat.Add("RestUrlaubAusVorjah", "dRestUrlaubAusVorjah");
            _fieldMap.mapToExactFloat.Add("UrlaubsAnspruch", "dUrlaubsAnspruch");
            _fieldMap.mapToExactFloat.Add("SumUrlaubstage", "dSumUrlaubstage");
            _fieldMap.mapToExactFloat.Add("OutUrlaubstage", "dOutUrlaubstage");
            _fieldMap.mapToLong.Add("RestKrank", "lRestKrank");
            _fieldMap.mapToExactFloat.Add("RegularDailyWorkingTime", "dRegularDailyWorkingTime");
            _fieldMap.mapToLong.Add("NumberOfWorkingDaysPerWeek", "lNumberOfWorkingDaysPerWeek");
            _fieldMap.mapToBool.Add("Altersteilzeit", "bAltersteilzeit");
            // The column for ProzVollzeitentgelt is named prozVollzeitentgelt, without the euct or
            // d prefix of the other exact-float columns.
            _fieldMap.mapToExactFloat.Add("ProzVollzeitentgelt", "prozVollzeitentgelt");
            // Korrigiert20vor_13 is added here, apart from the other Korrigiert20vor keys further
            // down.
            _fieldMap.mapToInt.Add("Korrigiert20vor_13", "iKorrigiert20vor_13");
            // SocialInsuranceNo is also the name Get_SocialInsuranceNoType accepts.
            _fieldMap.mapToString.Add("SocialInsuranceNo", "szSocialInsuranceNo");
            // VWL1 to VWL3 and DV1 to DV3 each get the same six keys: institute, BLZ as long,
            // account, payment type as int8, recipient and contract.
            _fieldMap.mapToString.Add("VWL1BankInstitut", "szVWL1BankInstitut");
            _fieldMap.mapToLong.Add("VWL1BankBLZ", "lVWL1BankBLZ");
            _fieldMap.mapToString.Add("VWL1BankKonto", "szVWL1BankKonto");
            _fieldMap.mapToInt8.Add("VWL1BankZahlungsart", "iVWL1BankZahlungsart");
            _fieldMap.mapToString.Add("VWL1Empfaenger", "szVWL1Empfaenger");
            _fieldMap.mapToString.Add("VWL1Vertrag", "szVWL1Vertrag");
            _fieldMap.mapToString.Add("VWL2BankInstitut", "szVWL2BankInstitut");
            _fieldMap.mapToLong.Add("VWL2BankBLZ", "lVWL2BankBLZ");
            _fieldMap.mapToString.Add("VWL2BankKonto", "szVWL2BankKonto");
            _fieldMap.mapToInt8.Add("VWL2BankZahlungsart", "iVWL2BankZahlungsart");
            _fieldMap.mapToString.Add("VWL2Empfaenger", "szVWL2Empfaenger");
            _fieldMap.mapToString.Add("VWL2Vertrag", "szVWL2Vertrag");
            _fieldMap.mapToString.Add("VWL3BankInstitut", "szVWL3BankInstitut");
            _fieldMap.mapToLong.Add("VWL3BankBLZ", "lVWL3BankBLZ");
            _fieldMap.mapToString.Add("VWL3BankKonto", "szVWL3BankKonto");
            _fieldMap.mapToInt8.Add("VWL3BankZahlungsart", "iVWL3BankZahlungsart");
            _fieldMap.mapToString.Add("VWL3Empfaenger", "szVWL3Empfaenger");
            _fieldMap.mapToString.Add("VWL3Vertrag", "szVWL3Vertrag");
            _fieldMap.mapToString.Add("DV1BankInstitut", "szDV1BankInstitut");
            _fieldMap.mapToLong.Add("DV1BankBLZ", "lDV1BankBLZ");
            _fieldMap.mapToString.Add("DV1BankKonto", "szDV1BankKonto");
            _fieldMap.mapToInt8.Add("DV1BankZahlungsart", "iDV1BankZahlungsart");
            _fieldMap.mapToString.Add("DV1Empfaenger", "szDV1Empfaenger");
            _fieldMap.mapToString.Add("DV1Vertrag", "szDV1Vertrag");
            _fieldMap.mapToString.Add("DV2BankInstitut", "szDV2BankInstitut");
            _fieldMap.mapToLong.Add("DV2BankBLZ", "lDV2BankBLZ");
            _fieldMap.mapToString.Add("DV2BankKonto", "szDV2BankKonto");
            _fieldMap.mapToInt8.Add("DV2BankZahlungsart", "iDV2BankZahlungsart");
            _fieldMap.mapToString.Add("DV2Empfaenger", "szDV2Empfaenger");
            _fieldMap.mapToString.Add("DV2Vertrag", "szDV2Vertrag");
            _fieldMap.mapToString.Add("DV3BankInstitut", "szDV3BankInstitut");
            _fieldMap.mapToLong.Add("DV3BankBLZ", "lDV3BankBLZ");
            _fieldMap.mapToString.Add("DV3BankKonto", "szDV3BankKonto");
            _fieldMap.mapToInt8.Add("DV3BankZahlungsart", "iDV3BankZahlungsart");
            _fieldMap.mapToString.Add("DV3Empfaenger", "szDV3Empfaenger");
            _fieldMap.mapToString.Add("DV3Vertrag", "szDV3Vertrag");
            // SetRecordset reads FlexiKeyEigenkreis and FlexiKeyFremdkreis with Get_long to build
            // the two Flexi CSVkey objects.
            _fieldMap.mapToLong.Add("FlexiKeyEigenkreis", "lFlexiKeyEigenkreis");
            _fieldMap.mapToLong.Add("FlexiKeyFremdkreis", "lFlexiKeyFremdkreis");
            // XKorrFlag1 to XKorrFlag24 are plain int reads.
            _fieldMap.mapToInt.Add("XKorrFlag1", "iXKorrFlag1");
            _fieldMap.mapToInt.Add("XKorrFlag2", "iXKorrFlag2");
            _fieldMap.mapToInt.Add("XKorrFlag3", "iXKorrFlag3");
            _fieldMap.mapToInt.Add("XKorrFlag4", "iXKorrFlag4");
            _fieldMap.mapToInt.Add("XKorrFlag5", "iXKorrFlag5");
            _fieldMap.mapToInt.Add("XKorrFlag6", "iXKorrFlag6");
            _fieldMap.mapToInt.Add("XKorrFlag7", "iXKorrFlag7");
            _fieldMap.mapToInt.Add("XKorrFlag8", "iXKorrFlag8");
            _fieldMap.mapToInt.Add("XKorrFlag9", "iXKorrFlag9");
            _fieldMap.mapToInt.Add("XKorrFlag10", "iXKorrFlag10");
            _fieldMap.mapToInt.Add("XKorrFlag11", "iXKorrFlag11");
            _fieldMap.mapToInt.Add("XKorrFlag12", "iXKorrFlag12");
            _fieldMap.mapToInt.Add("XKorrFlag13", "iXKorrFlag13");
            _fieldMap.mapToInt.Add("XKorrFlag14", "iXKorrFlag14");
            _fieldMap.mapToInt.Add("XKorrFlag15", "iXKorrFlag15");
            _fieldMap.mapToInt.Add("XKorrFlag16", "iXKorrFlag16");
            _fieldMap.mapToInt.Add("XKorrFlag17", "iXKorrFlag17");
            _fieldMap.mapToInt.Add("XKorrFlag18", "iXKorrFlag18");
            _fieldMap.mapToInt.Add("XKorrFlag19", "iXKorrFlag19");
            _fieldMap.mapToInt.Add("XKorrFlag20", "iXKorrFlag20");
            _fieldMap.mapToInt.Add("XKorrFlag21", "iXKorrFlag21");
            _fieldMap.mapToInt.Add("XKorrFlag22", "iXKorrFlag22");
            _fieldMap.mapToInt.Add("XKorrFlag23", "iXKorrFlag23");
            _fieldMap.mapToInt.Add("XKorrFlag24", "iXKorrFlag24");
            // Korrigiert20zur_01 to _24 are int reads, each from the column with the same suffix.
            _fieldMap.mapToInt.Add("Korrigiert20zur_01", "iKorrigiert20zur_01");
            _fieldMap.mapToInt.Add("Korrigiert20zur_02", "iKorrigiert20zur_02");
            _fieldMap.mapToInt.Add("Korrigiert20zur_03", "iKorrigiert20zur_03");
            _fieldMap.mapToInt.Add("Korrigiert20zur_04", "iKorrigiert20zur_04");
            _fieldMap.mapToInt.Add("Korrigiert20zur_05", "iKorrigiert20zur_05");
            _fieldMap.mapToInt.Add("Korrigiert20zur_06", "iKorrigiert20zur_06");
            _fieldMap.mapToInt.Add("Korrigiert20zur_07", "iKorrigiert20zur_07");
            _fieldMap.mapToInt.Add("Korrigiert20zur_08", "iKorrigiert20zur_08");
            _fieldMap.mapToInt.Add("Korrigiert20zur_09", "iKorrigiert20zur_09");
            _fieldMap.mapToInt.Add("Korrigiert20zur_10", "iKorrigiert20zur_10");
            _fieldMap.mapToInt.Add("Korrigiert20zur_11", "iKorrigiert20zur_11");
            _fieldMap.mapToInt.Add("Korrigiert20zur_12", "iKorrigiert20zur_12");
            _fieldMap.mapToInt.Add("Korrigiert20zur_13", "iKorrigiert20zur_13");
            _fieldMap.mapToInt.Add("Korrigiert20zur_14", "iKorrigiert20zur_14");
            _fieldMap.mapToInt.Add("Korrigiert20zur_15", "iKorrigiert20zur_15");
            _fieldMap.mapToInt.Add("Korrigiert20zur_16", "iKorrigiert20zur_16");
            _fieldMap.mapToInt.Add("Korrigiert20zur_17", "iKorrigiert20zur_17");
            _fieldMap.mapToInt.Add("Korrigiert20zur_18", "iKorrigiert20zur_18");
            _fieldMap.mapToInt.Add("Korrigiert20zur_19", "iKorrigiert20zur_19");
            _fieldMap.mapToInt.Add("Korrigiert20zur_20", "iKorrigiert20zur_20");
            _fieldMap.mapToInt.Add("Korrigiert20zur_21", "iKorrigiert20zur_21");
            _fieldMap.mapToInt.Add("Korrigiert20zur_22", "iKorrigiert20zur_22");
            _fieldMap.mapToInt.Add("Korrigiert20zur_23", "iKorrigiert20zur_23");
            _fieldMap.mapToInt.Add("Korrigiert20zur_24", "iKorrigiert20zur_24");
            // Korrigiert20vor runs _01 to _24 without _13, which is registered further up.
            _fieldMap.mapToInt.Add("Korrigiert20vor_01", "iKorrigiert20vor_01");
            _fieldMap.mapToInt.Add("Korrigiert20vor_02", "iKorrigiert20vor_02");
            _fieldMap.mapToInt.Add("Korrigiert20vor_03", "iKorrigiert20vor_03");
            _fieldMap.mapToInt.Add("Korrigiert20vor_04", "iKorrigiert20vor_04");
            _fieldMap.mapToInt.Add("Korrigiert20vor_05", "iKorrigiert20vor_05");
            _fieldMap.mapToInt.Add("Korrigiert20vor_06", "iKorrigiert20vor_06");
            _fieldMap.mapToInt.Add("Korrigiert20vor_07", "iKorrigiert20vor_07");
            _fieldMap.mapToInt.Add("Korrigiert20vor_08", "iKorrigiert20vor_08");
            _fieldMap.mapToInt.Add("Korrigiert20vor_09", "iKorrigiert20vor_09");
            _fieldMap.mapToInt.Add("Korrigiert20vor_10", "iKorrigiert20vor_10");
            _fieldMap.mapToInt.Add("Korrigiert20vor_11", "iKorrigiert20vor_11");
            _fieldMap.mapToInt.Add("Korrigiert20vor_12", "iKorrigiert20vor_12");
            _fieldMap.mapToInt.Add("Korrigiert20vor_14", "iKorrigiert20vor_14");
            _fieldMap.mapToInt.Add("Korrigiert20vor_15", "iKorrigiert20vor_15");
            _fieldMap.mapToInt.Add("Korrigiert20vor_16", "iKorrigiert20vor_16");
            _fieldMap.mapToInt.Add("Korrigiert20vor_17", "iKorrigiert20vor_17");
            _fieldMap.mapToInt.Add("Korrigiert20vor_18", "iKorrigiert20vor_18");
            _fieldMap.mapToInt.Add("Korrigiert20vor_19", "iKorrigiert20vor_19");
            _fieldMap.mapToInt.Add("Korrigiert20vor_20", "iKorrigiert20vor_20");
            _fieldMap.mapToInt.Add("Korrigiert20vor_21", "iKorrigiert20vor_21");
            _fieldMap.mapToInt.Add("Korrigiert20vor_22", "iKorrigiert20vor_22");
            _fieldMap.mapToInt.Add("Korrigiert20vor_23", "iKorrigiert20vor_23");
            _fieldMap.mapToInt.Add("Korrigiert20vor_24", "iKorrigiert20vor_24");
            // BRUTTO01 to BRUTTO13 each get a KORRAU and a KORRAN amount.
            _fieldMap.mapToExactFloat.Add("BRUTTO01KORRAU", "euctBRUTTO01KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO01KORRAN", "euctBRUTTO01KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO02KORRAU", "euctBRUTTO02KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO02KORRAN", "euctBRUTTO02KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO03KORRAU", "euctBRUTTO03KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO03KORRAN", "euctBRUTTO03KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO04KORRAU", "euctBRUTTO04KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO04KORRAN", "euctBRUTTO04KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO05KORRAU", "euctBRUTTO05KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO05KORRAN", "euctBRUTTO05KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO06KORRAU", "euctBRUTTO06KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO06KORRAN", "euctBRUTTO06KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO07KORRAU", "euctBRUTTO07KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO07KORRAN", "euctBRUTTO07KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO08KORRAU", "euctBRUTTO08KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO08KORRAN", "euctBRUTTO08KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO09KORRAU", "euctBRUTTO09KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO09KORRAN", "euctBRUTTO09KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO10KORRAU", "euctBRUTTO10KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO10KORRAN", "euctBRUTTO10KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO11KORRAU", "euctBRUTTO11KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO11KORRAN", "euctBRUTTO11KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO12KORRAU", "euctBRUTTO12KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO12KORRAN", "euctBRUTTO12KORRAN");
            _fieldMap.mapToExactFloat.Add("BRUTTO13KORRAU", "euctBRUTTO13KORRAU");
            _fieldMap.mapToExactFloat.Add("BRUTTO13KORRAN", "euctBRUTTO13KORRAN");
        }

        /// <summary>
        /// On the first call from any instance this builds the shared map. Every later call returns
        /// that same object, so changing the map affects all employee containers.
        /// </summary>
        protected override FieldMap GetFieldMap()
        {
            if (!_fieldMapIsInitialized)
            {
                InitFieldMap();
                _fieldMapIsInitialized = true;
            }
            return _fieldMap;
        }

        /// <summary>
        /// Returns the row from the last SetRecordset, or null before it. Field reads through the
        /// base class depend on it.
        /// </summary>
        protected override CLxRecordset GetRecordset()
        {
            return _mPersRec;
        }

        /// <summary>
        /// Releases only the four svkeys. The recordset is not closed.
        /// </summary>
        private void Free()
        {
            FreeSvKeys();
        }
		/// <summary>
		/// Reads lMPersNr from the current row through the long map, so SetRecordset must have been
		/// called first.
		/// </summary>
		public override int GetUniqueID()
		{
			return (Get_long("MPersNr"));
		}

		/// <summary>
		/// Each Get_...Ptr factory compares the name with == and so is case-sensitive. On a match
		/// it builds a new wrapper over this container on every call. Any other name,
		/// "baseinformation" for example, gives null.
		/// </summary>
		public override EmployeeBaseInformation Get_EmployeeBaseInformationPtr(string omName)
		{
			if (omName == "BaseInformation")
				return (new EmployeeBaseInformation(this));
			return null;
		}

		public override EmployeeAddressInformation Get_EmployeeAddressInformationPtr(string omName)
		{
			if (omName == "AddressInformation")
				return (new EmployeeAddressInformation(this));
			return null;
		}

		public override EmployeeMiscellaneousInformation Get_EmployeeMiscellaneousInformationPtr(
			string omName)
		{
			if (omName == "MiscellaneousInformation")
				return (new EmployeeMiscellaneousInformation(this));
			return null;
		}

		public override EmployeeTaxInformation Get_EmployeeTaxInformationPtr(
			string omName)
		{
			if (omName == "TaxInformation")
				return (new EmployeeTaxInformation(this));
			return null;
		}

		public override EmployeeTaxCoreInformation Get_EmployeeTaxCoreInformationPtr(
			string omName)
		{
			if (omName == "TaxCoreInformation")
				return (new EmployeeTaxCoreInformation(this));
			return null;
		}

		public override EmployeeTaxMoreInformation Get_EmployeeTaxMoreInformationPtr(
			string omName)
		{
			if (omName == "TaxMoreInformation")
				return (new EmployeeTaxMoreInformation(this));
			return null;
		}

		public override EmployeeSocialInsuranceInformation Get_EmployeeSocialInsuranceInformationPtr(string omName)
		{
			// This factory expects "SocialInsurance", not "SocialInsuranceInformation". A caller
			// using the longer form gets null.
			if (omName == "SocialInsurance")
				return (new EmployeeSocialInsuranceInformation(this));
			return null;
		}

		public override EmployeeSocialInsuranceCoreInformation Get_EmployeeSocialInsuranceCoreInformationPtr(string omName)
		{
			if (omName == "SocialInsuranceCoreInformation")
				return (new EmployeeSocialInsuranceCoreInformation(this));
			return null;
		}



		public override EmployeeSocialInsuranceNotificationInformation Get_EmployeeSocialInsuranceNotificationInformationPtr(string omName)
		{
			if (omName == "SocialInsuranceNotificationInformation")
				return (new EmployeeSocialInsuranceNotificationInformation(this));
			return null;
		}


		public override EmployeeBankInformation Get_EmployeeBankInformationPtr(
			string omName)
		{
			if (omName == "BankInformation")
				return (new EmployeeBankInformation(this));
			return null;
		}

		public override EmployeeVacationInformation Get_EmployeeVacationInformationPtr(string omName)
		{
			if (omName == "VacationInformation")
				return (new EmployeeVacationInformation(this));
			return null;
		}

        public override EmployeeCompanyInformation Get_EmployeeCompanyInformationPtr(
            string omName)
        {
            if (omName == "CompanyInformation")
                return (new EmployeeCompanyInformation(this));
            return null;
        }

		public override EmployeeKorrFlagInformation Get_EmployeeKorrFlagInformationPtr(
			string omName)
		{
			if (omName == "KorrFlagInformation")
				return (new EmployeeKorrFlagInformation(this));
			return null;
		}

        public override EmployeeXKorrFlagInformation Get_EmployeeXKorrFlagInformationPtr(
            string omName)
        {
            if (omName == "XKorrFlagInformation")
                return (new EmployeeXKorrFlagInformation(this));
            return null;
        }

        public override EmployeeProfessionalAssociationInformation Get_ProfessionalAssociationInformationPtr(
            string omName)
        {
            if (omName == "ProfessionalAssociationInformation")
                return (new EmployeeProfessionalAssociationInformation(this));
            return null;
        }

		public override EmployeeWorkingtimeInformation Get_WorkingtimeInformationPtr(
			string omName)
		{
			if (omName == "WorkingtimeInformation")
				return (new EmployeeWorkingtimeInformation(this));
			return null;
		}

		/// <summary>
		/// Accepts "SocialInsuranceNo", the same key that maps to szSocialInsuranceNo in the string
		/// map.
		/// </summary>
		public override SocialInsuranceNoType Get_SocialInsuranceNoType(string omName)
		{
			if (omName == "SocialInsuranceNo")
				return (new SocialInsuranceNoType(this));
			return null;
		}

		/// <summary>
		/// These enum getters cast the raw number with no range check. A stored value that no
		/// member defines comes back as an undefined enum value rather than an error.
		/// </summary>
		public override GenderEnum Get_GenderEnum(string omName)
		{
			return (GenderEnum) Get_int8 (omName);
		}

        public override DenominationEnum Get_DenominationEnum(string omName)
		{
			// The mask clears the sign bit before the cast. For example, -1 becomes 2147483647,
			// and 0x80000005 becomes 5.
			return (DenominationEnum) (Get_long (omName) & 0x7fffffff);
		}

		public override TaxCategoryEnum Get_TaxCategoryEnum(string omName)
		{
			return (TaxCategoryEnum) Get_int8 (omName);
		}

		public override TaxTableEnum Get_TaxTableEnum(string omName)
		{
			return (TaxTableEnum) Get_int8 (omName);
        }

		public override PaymentTypeEnum Get_PaymentTypeEnum(string omName)
		{
			return (PaymentTypeEnum) Get_int8 (omName);
		}

		/// <summary>
		/// The social insurance key enums are read with Get_int, so they fit the int-mapped
		/// contribution group keys.
		/// </summary>
		public override AVKeyEnum Get_AVKeyEnum(string omName)
		{
			return (AVKeyEnum) Get_int (omName);
		}

		public override KVKeyEnum Get_KVKeyEnum(string omName)
		{
			return (KVKeyEnum) Get_int (omName);
		}

		public override PVKeyEnum Get_PVKeyEnum (string omName)
		{
			return (PVKeyEnum) Get_int (omName);
		}

		public override RVKeyEnum Get_RVKeyEnum(string omName)
		{
			return (RVKeyEnum) Get_int  (omName);
		}

		public override GleitzoneArtEnum Get_GleitzoneArtEnum(string omName)
		{
			return (GleitzoneArtEnum) Get_int8 (omName);
		}

		public override SocialInsuranceCategoryEnum Get_SocialInsuranceCategoryEnum(string omName)
		{
			return (SocialInsuranceCategoryEnum) Get_int8 (omName);
		}

		public override SpecialStatusEnum Get_SpecialStatus(string omName)
		{
			return (SpecialStatusEnum) Get_int (omName);
		}

		public override ChamberEnum Get_Chamber(string omName)
		{
			return (ChamberEnum) Get_int (omName);
		}

        /// <summary>
        /// Reads through Get_int8, which suits VortraegeFremdFirmaErfassen but not the bool key for
        /// the own company.
        /// </summary>
        public override VortraegeEnum Get_VortraegeFirmaErfassen(string omName)
        {
            return (VortraegeEnum) Get_int8(omName);
        }

		/// <summary>
		/// Binds a new row and rebuilds the four svkeys from it. Order matters here: the row must
		/// be stored before the Get_ calls below, because those calls read through GetRecordset.
		/// </summary>
		public void SetRecordset(CLxRecordset mPersRec)
		{
			_mPersRec = mPersRec;

			// "interne" Keys in eigene freigeben
			FreeSvKeys();

		
			// SvKey's erzeugen
			short kpraz_checked = Get_int ("ContributionGroupInternalKeyHealthInsurance");
			// The four internal group values arrive as short and are narrowed to sbyte below. They
			// need to lie within -128..127, since the unchecked cast keeps only the low byte; 200,
			// for example, turns into -56.
			short rpraz_checked = Get_int ("ContributionGroupInternalKeyPensionInsurance");
			short apraz_checked = Get_int ("ContributionGroupInternalKeyUnemploymentInsurance");
			short ppraz_checked = Get_int ("ContributionGroupInternalKeyCareInsurance");
            
			{
                // The Gleitzone key is built from one whole int column and not from group fields.
                int keraklv_checked = Get_long ("KPRAV_checked");
                _pSvKeyGleitzone = new CSVkey (keraklv_checked);

                // A default-constructed key receives its four group bytes from the Internal
                // columns read above.
                _pSvKey = new CSVkey();
                _pSvKey.kv_gr = (sbyte) kpraz_checked;
                _pSvKey.pv_gr = (sbyte) ppraz_checked;
                _pSvKey.rv_gr = (sbyte) rpraz_checked;
                _pSvKey.av_gr = (sbyte) apraz_checked;

				// Both Flexi keys are built from their long columns the same way as the Gleitzone
				// key.
				int FlexiKeyEigenkreis = Get_long ("FlexiKeyEigenkreis");
                _pSvKeyFlexiEigenkreis = new CSVkey (FlexiKeyEigenkreis);

                int FlexiKeyFremdkreis = Get_long ("FlexiKeyFremdkreis");
                _pSvKeyFlexiFremdkreis = new CSVkey (FlexiKeyFremdkreis);
            }


		}

		/// <summary>
		/// Disposes each key that exists and sets it to null. A second call then finds all four
		/// null and does nothing. SetRecordset calls this before it rebuilds, so replacing the row
		/// does not leave old keys undisposed.
		/// </summary>
		private void FreeSvKeys()
		{
			{
				if (_pSvKey != null) 
				{
					CSVkey pvKey = _pSvKey;
					pvKey.Dispose();
				}

				// Cleared outside the null check, so the field is null afterwards either way.
				_pSvKey = null;
			}

			{
				if (_pSvKeyGleitzone != null) 
				{
					CSVkey pvKey = _pSvKeyGleitzone;
					pvKey.Dispose();
				}

				_pSvKeyGleitzone = null;
			}
			{
				if (_pSvKeyFlexiEigenkreis != null) 
				{
					CSVkey pvKey = _pSvKeyFlexiEigenkreis;
					pvKey.Dispose();
				}
				_pSvKeyFlexiEigenkreis = null;
			}

			{
				if (_pSvKeyFlexiFremdkreis != null) 
				{
					CSVkey pvKey = _pSvKeyFlexiFremdkreis;
					pvKey.Dispose();
				}

				_pSvKeyFlexiFremdkreis = null;
			}
		}

        /// <summary>
        /// Only the disposing path frees the keys. A call with false does nothing here.
        /// </summary>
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
            // Dispose has already released the keys, so the object is removed from finalization.
            GC.SuppressFinalize(this);
        }

    }
}
