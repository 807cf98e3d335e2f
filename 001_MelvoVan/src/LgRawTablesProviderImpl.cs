using System;
using System.Collections.Specialized;
using System.Data;
using LG_ERP;

/// <summary>
/// Raw, per-company access to the payroll tables (LG_ERP.LgRawTablesProvider).
/// </summary>
internal partial class LgRawTablesProviderImpl : LgRawTablesProvider, IDisposable
{
    private const string NotYet = "Data: the RawTables provider";

    private unsafe CLxDatabase* _database;
    private unsafe kt* _spFwApplication;
    private ListDictionary _lstCompanyOwner;

    public unsafe LgRawTablesProviderImpl(CLxDatabase* database, kt* spFwApplication, ListDictionary lstCompanyOwner)
    {
        _database = database;
        _spFwApplication = spFwApplication;
        _lstCompanyOwner = lstCompanyOwner;
    }

    public virtual bool IsOpen() => throw new NotImplementedException(NotYet);
    public virtual ILgAbstractDPItem GetRelated(ILgDPUniqueID parentID) => throw new NotImplementedException(NotYet);
    public virtual bool Next() => throw new NotImplementedException(NotYet);
    public virtual bool HasMoreData() => throw new NotImplementedException(NotYet);

    public virtual ILgAbstractDPItem Current() => throw new NotImplementedException(NotYet);
    public virtual void dispose() => Dispose();
    public virtual void SetCompany(int lCompany) => throw new NotImplementedException(NotYet);
    public virtual int GetActualCompany() => throw new NotImplementedException(NotYet);
    public virtual bool ExecuteSQL(int lFirma, string szCommand) => throw new NotImplementedException(NotYet);
    public virtual bool ExecuteSQL(string szCommand) => throw new NotImplementedException(NotYet);
    public virtual unsafe void* ExecuteSQLSelect(string szCommand) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMPers(Int16 iStartJahr, Int16 iEndJahr, bool bolAll) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMPers(Int16 iAbrechJahr, bool bolAll) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoMPers(int lMPersNr, int lMitarbeiterNr, DateTime dateAbrech) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoMPersAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateMPers(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromMPers(int lMPersNr, int lMitarbeiter, DateTime datAbrech, DateTime datWritten, DateTime datFirma) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetKassen() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassen(int lKasseAdrNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateKassen(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromKassen(int lKasseAdrNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetKassenAdressen() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenAdressen(int lKasseNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenAdressenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateKassenAdressen(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromKassenAdressen(int lKasseNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetKassenBeitr() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenBeitr(int lKasseBeitrNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateKassenBeitr(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenBeitrAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromKassenBeitr(int lKasseBeitrNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetKassenUml() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenUml(int lKasseUmlNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoKassenUmlAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateKassenUml(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromKassenUml(int lKasseUmlNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBula() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBula(Int16 iBuLaNr, DateTime dateAb) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBulaAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBula(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBula(Int16 iBuLaNr, DateTime dateAb) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetFirmen() => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateFirmen(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetEuroWerte(Int16 iAbrechJahr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoEuroWerte(int lMPersNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoEuroWerteAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateEuroWerte(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromEuroWerte(int lMPersNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetEuroSummen(Int16 iAbrechJahr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoEuroSummen(int lMPersNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoEuroSummenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateEuroSummen(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromEuroSummen(int lMPersNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBNachwPool(Int16 iAbrechJahr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBNachwPool(int lBNachwPoolNr, DateTime dateAbrech) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBNachwPoolAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBNachwPool(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBNachwPool(int lBNachwPoolNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetLohnarten() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoLohnarten(int lLohnkey, DateTime datAb) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoLohnartenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateLohnarten(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromLohnarten(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBStaetten() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaetten(int lNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBStaetten(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBStaetten(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBStaettenAdressen() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenAdressen(int lNr, int lBesitzer, int lAdressTyp) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenAdressenAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBStaettenAdressen(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBStaettenAdressen(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBStaettenBeitrKto() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenBeitrKto(int lNr, int lBetriebsstaette, int lKasse, int lAuszahlungsart) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenBeitrKtoAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBStaettenBeitrKto(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBStaettenBeitrKto(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetBStaettenBeitrKtoUmlWahl() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenBeitrKtoUmlWahl(int lNr, int lBeitrKto) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoBStaettenBeitrKtoUmlWahlAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateBStaettenBeitrKtoUmlWahl(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromBStaettenBeitrKtoUmlWahl(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetAnDTA() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoAnDTA(int lNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoAnDTAAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateAnDTA(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromAnDTA(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetLand() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoLand(UInt16 uiKey) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoLandAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateLand(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromLand(UInt16 uiKey) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetAbrech(Int16 iStartJahr, Int16 iEndJahr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoAbrech(int lNr, int lMitarbeiterNr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoAbrechAll(DataRow dtrRow) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateAbrech(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromAbrech(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMelde(Int16 iStartJahr, Int16 iEndJahr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMelde(Int16 iAbrechJahr) => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoMelde(int lMeldeNr, int lMitarbeiterNr, DateTime dateAbrech) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateMelde(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromMelde(int lMeldeNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMeldedaten() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoMeldedaten(int lNr, int lMitarbeiterNr, DateTime dateAbrech, DateTime dateMonat) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateMeldedaten(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromMeldedaten(int lNr) => throw new NotImplementedException(NotYet);
    public virtual DataTable GetMeldedatum() => throw new NotImplementedException(NotYet);
    public virtual Int16 InsertIntoMeldedatum(int lMitarbeiterNr, DateTime dateAb) => throw new NotImplementedException(NotYet);
    public virtual Int16 UpdateMeldedatum(DataRow dtrRow, string szInternalFieldName) => throw new NotImplementedException(NotYet);
    public virtual Int16 DeleteFromMeldedatum(int lMitarbeiterNr) => throw new NotImplementedException(NotYet);

    /// <summary>
    /// The database and the application belong to the factory's host; only the pointers are dropped.
    /// </summary>
    public unsafe void Dispose()
    {
        _database = null;
        _spFwApplication = null;
        _lstCompanyOwner = null;
    }
}
