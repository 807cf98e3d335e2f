/*
 * Declares a data-access contract over payroll-related tables. For most tables it offers a Get
 * that returns a DataTable, a key-based Insert, an *All insert that takes a DataRow, an Update
 * that takes a DataRow plus a field name, and a key-based Delete. Callers read rows as DataTable
 * objects, edit DataRow values and hand a row back for writing. Mutating methods return an Int16
 * whose meaning is left to the implementation. Connection-level members of ILgAbstractDP, such as
 * company selection and raw SQL execution, are re-declared so they are reachable through this
 * type.
 */
using System;
using System.Data;
using LG_ERP;

namespace LG_ERP
{
    /// <summary>
    /// The new modifiers hide the matching ILgAbstractDP declarations when called through this
    /// interface. One public method with the same signature in an implementing class satisfies both
    /// the base and the hiding member.
    /// </summary>
    public interface LgRawTablesProvider : ILgAbstractDP
    {
        ILgAbstractDPItem Current();
        new void dispose();
        /// <summary>
        /// SetCompany and GetActualCompany are a setter and getter pair, so the selected company is
        /// state kept by the implementation between calls.
        /// </summary>
        new void SetCompany(int lCompany);
        new int GetActualCompany();
        /// <summary>
        /// One overload takes a company number explicitly. The other takes only command text and
        /// leaves any company context to the implementation.
        /// </summary>
        new bool ExecuteSQL(int lFirma, string szCommand);
        new bool ExecuteSQL(string szCommand);
        /// <summary>
        /// Returns an untyped pointer, so callers need an unsafe context. What the pointer refers
        /// to, and who releases it, is defined only by the implementation.
        /// </summary>
        new unsafe void* ExecuteSQLSelect(string szCommand);

        // MPers
        DataTable GetMPers(Int16 iStartJahr, Int16 iEndJahr, bool bolAll);
        /// <summary>
        /// Overloaded with the year-range form above, so a caller can ask for one accounting year
        /// or a span of years.
        /// </summary>
        DataTable GetMPers(Int16 iAbrechJahr, bool bolAll);
        Int16 InsertIntoMPers(int lMPersNr, int lMitarbeiterNr, DateTime dateAbrech);
        Int16 InsertIntoMPersAll(DataRow dtrRow);
        /// <summary>
        /// Pairs the edited DataRow with one field name. Every Update in this interface has this
        /// same shape.
        /// </summary>
        Int16 UpdateMPers(DataRow dtrRow, string szInternalFieldName);
        /// <summary>
        /// Identifies a row by five values, an employee number and three dates, while most tables
        /// here delete by a single number.
        /// </summary>
        Int16 DeleteFromMPers(int lMPersNr, int lMitarbeiter, DateTime datAbrech, DateTime datWritten, DateTime datFirma);

        // Kassen - Krankenkassen
        DataTable GetKassen();
        Int16 InsertIntoKassen(int lKasseAdrNr);
        Int16 InsertIntoKassenAll(DataRow dtrRow);
        Int16 UpdateKassen(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromKassen(int lKasseAdrNr);

        // KassenAdressen - Krankenkassen Adressen
        DataTable GetKassenAdressen();
        Int16 InsertIntoKassenAdressen(int lKasseNr);
        Int16 InsertIntoKassenAdressenAll(DataRow dtrRow);
        Int16 UpdateKassenAdressen(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromKassenAdressen(int lKasseNr);

        // KassenBeitr - Sozialversicherungsbeitraege
        DataTable GetKassenBeitr();
        Int16 InsertIntoKassenBeitr(int lKasseBeitrNr);
        Int16 UpdateKassenBeitr(DataRow dtrRow, string szInternalFieldName);
        Int16 InsertIntoKassenBeitrAll(DataRow dtrRow);
        Int16 DeleteFromKassenBeitr(int lKasseBeitrNr);

        // KassenUml - Kassenumlagen
        DataTable GetKassenUml();
        Int16 InsertIntoKassenUml(int lKasseUmlNr);
        Int16 InsertIntoKassenUmlAll(DataRow dtrRow);
        Int16 UpdateKassenUml(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromKassenUml(int lKasseUmlNr);

        // Bula
        DataTable GetBula();
        /// <summary>
        /// Bula rows are keyed by number plus valid-from date, and both are required again to
        /// delete.
        /// </summary>
        Int16 InsertIntoBula(Int16 iBuLaNr, DateTime dateAb);
        Int16 InsertIntoBulaAll(DataRow dtrRow);
        Int16 UpdateBula(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBula(Int16 iBuLaNr, DateTime dateAb);

        // Firmen
        DataTable GetFirmen();
        /// <summary>
        /// Firmen is only readable and updatable through this interface; no insert or delete is
        /// declared.
        /// </summary>
        Int16 UpdateFirmen(DataRow dtrRow, string szInternalFieldName);

        // Euro Werte
        DataTable GetEuroWerte(Int16 iAbrechJahr);
        Int16 InsertIntoEuroWerte(int lMPersNr);
        Int16 InsertIntoEuroWerteAll(DataRow dtrRow);
        Int16 UpdateEuroWerte(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromEuroWerte(int lMPersNr);

        // Euro Summen
        DataTable GetEuroSummen(Int16 iAbrechJahr);
        Int16 InsertIntoEuroSummen(int lMPersNr);
        Int16 InsertIntoEuroSummenAll(DataRow dtrRow);
        Int16 UpdateEuroSummen(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromEuroSummen(int lMPersNr);

        // BNachwPool
        DataTable GetBNachwPool(Int16 iAbrechJahr);
        Int16 InsertIntoBNachwPool(int lBNachwPoolNr, DateTime dateAbrech);
        Int16 InsertIntoBNachwPoolAll(DataRow dtrRow);
        Int16 UpdateBNachwPool(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBNachwPool(int lBNachwPoolNr);

        // Lohnarten
        DataTable GetLohnarten();
        Int16 InsertIntoLohnarten(int lLohnkey, DateTime datAb);
        Int16 InsertIntoLohnartenAll(DataRow dtrRow);
        Int16 UpdateLohnarten(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromLohnarten(int lNr);

        // BStaetten
        DataTable GetBStaetten();
        Int16 InsertIntoBStaetten(int lNr);
        Int16 InsertIntoBStaettenAll(DataRow dtrRow);
        Int16 UpdateBStaetten(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBStaetten(int lNr);

        // BStaettenAdressen
        DataTable GetBStaettenAdressen();
        /// <summary>
        /// Besides its number, a new row needs an owner and an address type.
        /// </summary>
        Int16 InsertIntoBStaettenAdressen(int lNr, int lBesitzer, int lAdressTyp);
        Int16 InsertIntoBStaettenAdressenAll(DataRow dtrRow);
        Int16 UpdateBStaettenAdressen(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBStaettenAdressen(int lNr);

        // BStaettenBeitrKto
        DataTable GetBStaettenBeitrKto();
        /// <summary>
        /// A contribution account row links a site, a fund and a payout type, all fixed when it is
        /// inserted.
        /// </summary>
        Int16 InsertIntoBStaettenBeitrKto(int lNr, int lBetriebsstaette, int lKasse, int lAuszahlungsart);
        Int16 InsertIntoBStaettenBeitrKtoAll(DataRow dtrRow);
        Int16 UpdateBStaettenBeitrKto(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBStaettenBeitrKto(int lNr);

        // BStaettenBeitrKtoUmlWahl
        DataTable GetBStaettenBeitrKtoUmlWahl();
        Int16 InsertIntoBStaettenBeitrKtoUmlWahl(int lNr, int lBeitrKto);
        Int16 InsertIntoBStaettenBeitrKtoUmlWahlAll(DataRow dtrRow);
        Int16 UpdateBStaettenBeitrKtoUmlWahl(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromBStaettenBeitrKtoUmlWahl(int lNr);

        // ANDTA
        DataTable GetAnDTA();
        Int16 InsertIntoAnDTA(int lNr);
        Int16 InsertIntoAnDTAAll(DataRow dtrRow);
        Int16 UpdateAnDTA(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromAnDTA(int lNr);

        // Land
        DataTable GetLand();
        /// <summary>
        /// Land is the only table here keyed by an unsigned 16-bit value.
        /// </summary>
        Int16 InsertIntoLand(UInt16 uiKey);
        Int16 InsertIntoLandAll(DataRow dtrRow);
        Int16 UpdateLand(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromLand(UInt16 uiKey);

        // Abrech - Abrechnung
        DataTable GetAbrech(Int16 iStartJahr, Int16 iEndJahr);
        Int16 InsertIntoAbrech(int lNr, int lMitarbeiterNr);
        Int16 InsertIntoAbrechAll(DataRow dtrRow);
        Int16 UpdateAbrech(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromAbrech(int lNr);

        // Melde
        DataTable GetMelde(Int16 iStartJahr, Int16 iEndJahr);
        /// <summary>
        /// Melde, Meldedaten and Meldedatum have no *All insert, so new rows can only be created
        /// from their key values.
        /// </summary>
        DataTable GetMelde(Int16 iAbrechJahr);
        Int16 InsertIntoMelde(int lMeldeNr, int lMitarbeiterNr, DateTime dateAbrech);
        Int16 UpdateMelde(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromMelde(int lMeldeNr);

        // Meldedaten
        DataTable GetMeldedaten();
        Int16 InsertIntoMeldedaten(int lNr, int lMitarbeiterNr, DateTime dateAbrech, DateTime dateMonat);
        Int16 UpdateMeldedaten(DataRow dtrRow, string szInternalFieldName);
        Int16 DeleteFromMeldedaten(int lNr);

        // Meldedatum
        DataTable GetMeldedatum();
        Int16 InsertIntoMeldedatum(int lMitarbeiterNr, DateTime dateAb);
        Int16 UpdateMeldedatum(DataRow dtrRow, string szInternalFieldName);
        /// <summary>
        /// Deletion takes only the employee number, although insertion also takes a date.
        /// </summary>
        Int16 DeleteFromMeldedatum(int lMitarbeiterNr);
    }
}
