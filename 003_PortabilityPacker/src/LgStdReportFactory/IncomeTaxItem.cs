/*
 * Captures a set of ExactFloat amounts, codes and strings read from one Employee and serves them
 * back through getters. The public Initialize stores the employee and date and runs the protected
 * Initialize, which pulls every value from GetTaxInformation().GetTaxCoreInformation() or
 * GetMiscellaneousInformation() into protected fields. It then runs
 * BruttoSteuerKorrekturVorjahrGesamt to fill the one total that is built by summing. Until
 * Initialize runs, every getter returns the field initializers rather than employee data. Each
 * ExactFloat getter builds a new instance for the caller to dispose, and Dispose(true) disposes
 * every ExactFloat field the class owns.
 */
using System;

namespace LgStdReportFactory
{
    /// <summary>
    /// Holds its figures as fields rather than re-reading the employee, so every getter returns the
    /// values seen at the last Initialize call, even if the Employee changes afterwards.
    /// </summary>
    class IncomeTaxItem : IDisposable
    {
        /// <summary>
        /// Set only by the public Initialize. The protected Initialize dereferences it on every
        /// line, so calling that overload first throws NullReferenceException.
        /// </summary>
        protected Employee _employee;
        protected DateTime _date;

        /// <summary>
        /// Becomes true only at the very end of the protected Initialize, so an exception from any
        /// getter partway through leaves it false.
        /// </summary>
        protected bool _isInitialized = false;

        /// <summary>
        /// The readonly ExactFloat fields are created once at construction and never replaced;
        /// Initialize writes into them through op_Assign, and Dispose(true) disposes each one. The
        /// plain-named field of each group gets the GetOut... value and the SumAnnually one gets
        /// the GetSum... value.
        /// </summary>
        protected readonly ExactFloat _bruttoSteuer = new ExactFloat();
        protected readonly ExactFloat _bruttoSteuerSumAnnually = new ExactFloat();
        protected readonly ExactFloat _bruttoSteuerEZ = new ExactFloat();
        protected readonly ExactFloat _bruttoSteuerGesamtSumMonthly = new ExactFloat();
        protected readonly ExactFloat _bruttoSteuerGesamtSumAnnually = new ExactFloat();
        /// <summary>
        /// Unlike the neighbouring fields, this total is not fetched directly;
        /// BruttoSteuerKorrekturVorjahrGesamt rebuilds it by summing thirteen indexed values.
        /// </summary>
        protected readonly ExactFloat _bruttoSteuerKorrAusVorjahrGesamt = new ExactFloat();
        /// <summary>
        /// Filled only when BruttoSteuerKorrekturFolgejahrGesamt is called; neither Initialize
        /// overload calls it.
        /// </summary>
        protected readonly ExactFloat _bruttoSteuerKorrAnFolgejahrGesamt = new ExactFloat();
        protected readonly ExactFloat _bruttoSteuerKorrAnFolgemonatVortrag = new ExactFloat();

        /// <summary>
        /// The defaults (category FreieEingabe, class 1, flag 0) are what the getters report before
        /// Initialize runs; TaxKlasseAsString then yields "F".
        /// </summary>
        protected TaxCategoryEnum _taxCategory = TaxCategoryEnum.FreieEingabe;
        protected int _taxKlasse = 1;
        /// <summary>
        /// Kept as 0 or 1 rather than bool; Initialize maps the core getter's true to 1 and false
        /// to 0.
        /// </summary>
        protected int _scheinNur630 = 0;

        protected readonly ExactFloat _taxKinderFrei = new ExactFloat();

        protected DenominationEnum _denomination = DenominationEnum.Keine;
        protected DenominationEnum _denominationSpouse = DenominationEnum.Keine;

        protected int _verheiratet = 0;

        /// <summary>
        /// Consulted only by TaxTableAsString, and only when the category is NormaleBesteuerung.
        /// </summary>
        protected TaxTableEnum _taxTable = TaxTableEnum.AllgemeineTabelleMonatlichAB2011_EinstufigMitFaktor;

        /// <summary>
        /// The two monthly and two annual amounts are paired so that the ...Diff getters can return
        /// the first of each pair minus the second.
        /// </summary>
        protected readonly ExactFloat _taxFreeAmountMonthly = new ExactFloat();
        protected readonly ExactFloat _taxFreeAmountMonthly2 = new ExactFloat();
        protected readonly ExactFloat _taxFreeAmountAnnually = new ExactFloat();
        protected readonly ExactFloat _taxFreeAmountAnnually2 = new ExactFloat();

        /// <summary>
        /// Besides its own getter, this code picks the GrenzLandAsString text and decides whether
        /// TaxKlasseAsString appends the class number after "G".
        /// </summary>
        protected int _taxGrenzland = 0;
        protected readonly ExactFloat _grenzLStMind = new ExactFloat();
        protected readonly ExactFloat _grenzPauLSt = new ExactFloat();

        protected readonly ExactFloat _lohnsteuer = new ExactFloat();
        protected readonly ExactFloat _lohnsteuerSumAnnually = new ExactFloat();
        protected readonly ExactFloat _lohnsteuerEZ = new ExactFloat();
        protected readonly ExactFloat _lohnsteuerGesamtSumMonthly = new ExactFloat();
        protected readonly ExactFloat _lohnsteuerGesamtSumAnnually = new ExactFloat();

        protected readonly ExactFloat _kirchensteuer = new ExactFloat();
        protected readonly ExactFloat _kirchensteuerSumAnnually = new ExactFloat();
        protected readonly ExactFloat _kirchensteuerEZ = new ExactFloat();
        protected readonly ExactFloat _kirchensteuerGesamtSumMonthly = new ExactFloat();
        protected readonly ExactFloat _kirchensteuerGesamtSumAnnually = new ExactFloat();

        protected readonly ExactFloat _solZ = new ExactFloat();
        protected readonly ExactFloat _solZSumAnnually = new ExactFloat();
        protected readonly ExactFloat _solZEZ = new ExactFloat();
        protected readonly ExactFloat _solZGesamtSumMonthly = new ExactFloat();
        protected readonly ExactFloat _solZGesamtSumAnnually = new ExactFloat();

        /// <summary>
        /// Filled from the GetOutStAbzuege... and GetSumStAbzuegeGesamt getters of the core
        /// information object.
        /// </summary>
        protected readonly ExactFloat _abzugSteuer = new ExactFloat();
        protected readonly ExactFloat _abzugSteuerEZ = new ExactFloat();
        protected readonly ExactFloat _abzugSteuerSum = new ExactFloat();
        protected readonly ExactFloat _abzugSteuerSumSumAnnually = new ExactFloat();

        /// <summary>
        /// Both values come from GetMiscellaneousInformation, not from the core tax information.
        /// </summary>
        protected readonly ExactFloat _steuertage = new ExactFloat();
        protected readonly ExactFloat _steuertageSumAnnually = new ExactFloat();

        /// <summary>
        /// The AN and AG groups each hold three current amounts, with their SumAnnually
        /// counterparts declared below in a different order.
        /// </summary>
        protected readonly ExactFloat _pauschaleLohnsteuerAN = new ExactFloat();
        protected readonly ExactFloat _pauschalerSolZAN = new ExactFloat();
        protected readonly ExactFloat _pauschaleKiStBeideAN = new ExactFloat();
        protected readonly ExactFloat _pauschaleLohnsteuerAG = new ExactFloat();
        protected readonly ExactFloat _pauschalerSolZAG = new ExactFloat();
        protected readonly ExactFloat _pauschaleKiStAG = new ExactFloat();

        protected readonly ExactFloat _pauschaleLohnsteuerAGSumAnnually = new ExactFloat();
        protected readonly ExactFloat _pauschalerSolZAGSumAnnually = new ExactFloat();
        protected readonly ExactFloat _pauschaleKiStAGSumAnnually = new ExactFloat();
        protected readonly ExactFloat _pauschaleLohnsteuerANSumAnnually = new ExactFloat();
        protected readonly ExactFloat _pauschalerSolZANSumAnnually = new ExactFloat();
        protected readonly ExactFloat _pauschaleKiStBeideANSumAnnually = new ExactFloat();

        protected readonly ExactFloat _PauschaleBezuegeBrutto = new ExactFloat();
        protected readonly ExactFloat _PauschaleBezuegeBruttoSumAnnually = new ExactFloat();

        protected readonly ExactFloat _MinijobBrutto = new ExactFloat();
        protected readonly ExactFloat _LohnsteuerMinijobAN = new ExactFloat();
        protected readonly ExactFloat _LohnsteuerMinijobAG = new ExactFloat();
        protected readonly ExactFloat _MinijobBruttoSumAnnually = new ExactFloat();
        protected readonly ExactFloat _LohnsteuerMinijobANSumAnnually = new ExactFloat();
        protected readonly ExactFloat _LohnsteuerMinijobAGSumAnnually = new ExactFloat();

        protected readonly ExactFloat _kammerbeitrag = new ExactFloat();
        protected readonly ExactFloat _kammerbeitragSumAnnually = new ExactFloat();

        protected readonly ExactFloat _BezugSteuerfrei = new ExactFloat();
        protected readonly ExactFloat _AbzugSteuerfrei = new ExactFloat();
        protected readonly ExactFloat _BezugSteuerfreiSumAnnually = new ExactFloat();
        protected readonly ExactFloat _AbzugSteuerfreiSumAnnually = new ExactFloat();

        protected readonly ExactFloat _StBruttoEZ3 = new ExactFloat();
        protected readonly ExactFloat _Guenstiger3Brutto = new ExactFloat();
        protected readonly ExactFloat _StBruttoEZ3SumAnnually = new ExactFloat();
        protected readonly ExactFloat _Guenstiger3BruttoSumAnnually = new ExactFloat();

        /// <summary>
        /// The plain-typed values below are copied by assignment in Initialize and need no
        /// disposal.
        /// </summary>
        protected int _NrFA = 0;
        protected string _NameFA = "";
        protected string _GemeindeFA = "";
        protected DateTime _StfrBeschDat;
        protected string _StfrFinanzamt = "";
        protected string _StfrSteuerNr = "";
        protected int _AGS = 0;
        protected bool _kiStKappung = false;

        /// <summary>
        /// Short codes read straight from the core information; PauKiStAsString and PauLStAsString
        /// turn the known codes into text.
        /// </summary>
        protected short _pauKiSt = 0;
        protected short _pauLSt = 0;
        protected short _tax_0an1ag = 0;

        protected bool _isGrossbuchstabeS = false;

        /// <summary>
        /// Reads every stored value from _employee, which must already be set. A single temporary,
        /// casVal, is passed by ref to each getter, handed to op_Assign on the target field, and
        /// disposed before the next getter reuses it. Because of that disposal, each fetched
        /// temporary lives only for its own assignment. Plain values (enums, ints, strings, dates,
        /// bool, short) are assigned directly.
        /// </summary>
        protected void Initialize()
        {
            // Starts as the type's default; each core getter fills it through the ref parameter
            // before it is used.
            ExactFloat casVal = default(ExactFloat);

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStBrutto(ref casVal);
            _bruttoSteuer.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumStBrutto(ref casVal);
            _bruttoSteuerSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStBruttoEZGesamt(ref casVal);
            _bruttoSteuerEZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStBruttoGesamt(ref casVal);
            _bruttoSteuerGesamtSumMonthly.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetMiscellaneousInformation().GetSumStBruttoGesamt(ref casVal);
            _bruttoSteuerGesamtSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            // Korrekturen siehe weiter unten!

            _taxCategory = _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxCategory();

            _taxKlasse = _employee.GetTaxInformation().GetTaxCoreInformation().GetStKlasse();
            // Converts the bool to the 0/1 int the field and ScheinNur630() use.
            _scheinNur630 = _employee.GetTaxInformation().GetTaxCoreInformation().GetScheinNur630() ? 1 : 0;

            _employee.GetTaxInformation().GetTaxCoreInformation().GetChildBenefits(ref casVal);
            _taxKinderFrei.op_Assign(casVal);
            casVal.Dispose();

            _denomination = _employee.GetTaxInformation().GetTaxCoreInformation().GetDenomination();
            _denominationSpouse = _employee.GetTaxInformation().GetTaxCoreInformation().GetDenominationSpouse();

            _verheiratet = _employee.GetTaxInformation().GetTaxCoreInformation().GetLedigVerh();

            _taxTable = _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxTable();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxFreeAmount_Monthly(ref casVal);
            _taxFreeAmountMonthly.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxFreeAmount_Monthly_2(ref casVal);
            _taxFreeAmountMonthly2.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxFreeAmount_Annually(ref casVal);
            _taxFreeAmountAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetTaxFreeAmount_Annually_2(ref casVal);
            _taxFreeAmountAnnually2.op_Assign(casVal);
            casVal.Dispose();

            _taxGrenzland = _employee.GetTaxInformation().GetTaxCoreInformation().GetGrenzland();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetGrenzLStMind(ref casVal);
            _grenzLStMind.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetGrenzPauLSt(ref casVal);
            _grenzPauLSt.op_Assign(casVal);
            casVal.Dispose();

            // The next three groups follow the same five-step pattern as the brutto group:
            // current, annual sum, EZ, Gesamt current, and Gesamt annual sum.
            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLSt(ref casVal);
            _lohnsteuer.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLSt(ref casVal);
            _lohnsteuerSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStEZGesamt(ref casVal);
            _lohnsteuerEZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStGesamt(ref casVal);
            _lohnsteuerGesamtSumMonthly.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLStGesamt(ref casVal);
            _lohnsteuerGesamtSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKiStBeide(ref casVal);
            _kirchensteuer.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumKiStBeide(ref casVal);
            _kirchensteuerSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKiStBeideEZGesamt(ref casVal);
            _kirchensteuerEZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKiStBeideGesamt(ref casVal);
            _kirchensteuerGesamtSumMonthly.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumKiStBeideGesamt(ref casVal);
            _kirchensteuerGesamtSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutSolZ(ref casVal);
            _solZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumSolZ(ref casVal);
            _solZSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutSolZEZGesamt(ref casVal);
            _solZEZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutSolZGesamt(ref casVal);
            _solZGesamtSumMonthly.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumSolZGesamt(ref casVal);
            _solZGesamtSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStAbzuege(ref casVal);
            _abzugSteuer.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStAbzuegeEZ(ref casVal);
            _abzugSteuerEZ.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStAbzuegeGesamt(ref casVal);
            _abzugSteuerSum.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumStAbzuegeGesamt(ref casVal);
            _abzugSteuerSumSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetMiscellaneousInformation().GetOutSteuertage(ref casVal);
            _steuertage.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetMiscellaneousInformation().GetSumSteuertage(ref casVal);
            _steuertageSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            // Fills the field behind BruttoSteuerKorrekturFolgemonatVortrag; this is the only
            // correction value fetched directly instead of being summed.
            _employee.GetMiscellaneousInformation().GetBruttoKorrVort(ref casVal);
            _bruttoSteuerKorrAnFolgemonatVortrag.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStPauAN(ref casVal);
            _pauschaleLohnsteuerAN.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutSolZPauAN(ref casVal);
            _pauschalerSolZAN.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKiStBeidePauAN(ref casVal);
            _pauschaleKiStBeideAN.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStPauAG(ref casVal);
            _pauschaleLohnsteuerAG.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutSolZPauAG(ref casVal);
            _pauschalerSolZAG.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKiStPauAG(ref casVal);
            _pauschaleKiStAG.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLStPauAG(ref casVal);
            _pauschaleLohnsteuerAGSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumSolZPauAG(ref casVal);
            _pauschalerSolZAGSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumKiStPauAG(ref casVal);
            _pauschaleKiStAGSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLStPauAN(ref casVal);
            _pauschaleLohnsteuerANSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumSolZPauAN(ref casVal);
            _pauschalerSolZANSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumKiStBeidePauAN(ref casVal);
            _pauschaleKiStBeideANSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutKammerbeitrag(ref casVal);
            _kammerbeitrag.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumKammerbeitrag(ref casVal);
            _kammerbeitragSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutBezugSteuerfrei(ref casVal);
            _BezugSteuerfrei.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutAbzugSteuerfrei(ref casVal);
            _AbzugSteuerfrei.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumBezugSteuerfrei(ref casVal);
            _BezugSteuerfreiSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumAbzugSteuerfrei(ref casVal);
            _AbzugSteuerfreiSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutPauSummeBetrag(ref casVal);
            _PauschaleBezuegeBrutto.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumPauSummeBetrag(ref casVal);
            _PauschaleBezuegeBruttoSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutBKSSummeBetrag(ref casVal);
            _MinijobBrutto.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStBKSAN(ref casVal);
            _LohnsteuerMinijobAN.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutLStBKSAG(ref casVal);
            _LohnsteuerMinijobAG.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumBKSSummeBetrag(ref casVal);
            _MinijobBruttoSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLStBKSAN(ref casVal);
            _LohnsteuerMinijobANSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumLStBKSAG(ref casVal);
            _LohnsteuerMinijobAGSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutStBruttoEZ3(ref casVal);
            _StBruttoEZ3.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetOutGuenstiger3Brutto(ref casVal);
            _Guenstiger3Brutto.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumStBruttoEZ3(ref casVal);
            _StBruttoEZ3SumAnnually.op_Assign(casVal);
            casVal.Dispose();

            _employee.GetTaxInformation().GetTaxCoreInformation().GetSumGuenstiger3Brutto(ref casVal);
            _Guenstiger3BruttoSumAnnually.op_Assign(casVal);
            casVal.Dispose();

            // Codes, names, a date and a flag read by value; the string getters return these
            // strings exactly as stored.
            _NrFA = _employee.GetTaxInformation().GetTaxCoreInformation().GetNrFA();
            _NameFA = _employee.GetTaxInformation().GetTaxCoreInformation().GetNameFA();
            _GemeindeFA = _employee.GetTaxInformation().GetTaxCoreInformation().GetGemeindeFA();
            _StfrBeschDat = _employee.GetTaxInformation().GetTaxCoreInformation().GetStfrBeschDat();
            _StfrFinanzamt = _employee.GetTaxInformation().GetTaxCoreInformation().GetNameStfrFinanzamt();
            _StfrSteuerNr = _employee.GetTaxInformation().GetTaxCoreInformation().GetStfrSteuerNr();
            _AGS = _employee.GetTaxInformation().GetTaxCoreInformation().GetAGS();
            _kiStKappung = _employee.GetTaxInformation().GetTaxCoreInformation().GetKiStKappung();

            _pauKiSt = _employee.GetTaxInformation().GetTaxCoreInformation().GetPauKiSt();
            _pauLSt = _employee.GetTaxInformation().GetTaxCoreInformation().GetPauLSt();
            _tax_0an1ag = _employee.GetTaxInformation().GetTaxCoreInformation().GetTax_0AN1AG();

            // Reached only when none of the getters above throws.
            _isInitialized = true;
        }

        /// <summary>
        /// Entry point for callers: stores the employee and date, loads all fetched fields, then
        /// computes the summed value that needs a loop. Calling it again reloads every field from
        /// the new employee, since each op_Assign overwrites the field's previous value.
        /// </summary>
        public void Initialize(Employee employee, DateTime date)
        {
            _employee = employee;
            _date = date;

            // Must come after _employee is assigned, because every fetch dereferences it.
            this.Initialize();

            // The call runs only to fill _bruttoSteuerKorrAusVorjahrGesamt; the copy it returns is
            // disposed at once because callers read the field later through the same method.
            ExactFloat casVal = default(ExactFloat);
            BruttoSteuerKorrekturVorjahrGesamt(ref casVal);
            casVal.Dispose();
        }

        /// <summary>
        /// The pattern for the ExactFloat getters: casVal is overwritten with a newly constructed
        /// ExactFloat built from the field. Whatever casVal held before is not disposed here, so
        /// the caller disposes both the old value and the returned one, as Initialize does.
        /// </summary>
        public void BruttoSteuer(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuer);
        }

        public void BruttoSteuerSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuerSumAnnually);
        }

        public void BruttoSteuerEZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuerEZ);
        }

        public void BruttoSteuerGesamtSumMonthly(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuerGesamtSumMonthly);
        }

        public void BruttoSteuerGesamtSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuerGesamtSumAnnually);
        }

        /// <summary>
        /// Recomputes the total on every call instead of caching it: it resets the field, adds the
        /// value for each index from 13 down to 1, then returns a new ExactFloat built from the
        /// field. For example, if index 12 yields 100, index 3 yields -20 and all others yield 0,
        /// the field and the result are 80.
        /// </summary>
        public void BruttoSteuerKorrekturVorjahrGesamt(ref ExactFloat casVal)
        {
            ExactFloat casVal2 = default(ExactFloat);

            // The reset matters because the method runs once inside Initialize and again on every
            // caller request; without it each call would add to the previous total.
            _bruttoSteuerKorrAusVorjahrGesamt.op_Assign(0.0);

            // Passes indices 13, 12, ..., 1, which is thirteen calls; index 0 is never requested.
            for (int i = 13; i > 0; i--)
            {
                _employee.GetMiscellaneousInformation().GetBruttoKorrAusVorjahr(ref casVal2, i);
                _bruttoSteuerKorrAusVorjahrGesamt.op_AdditionAssignment(casVal2);
                // The temporary is disposed on every pass, before the next call fills it.
                casVal2.Dispose();
            }

            // Returned only after the loop, so the caller always receives the full sum.
            casVal = new ExactFloat(_bruttoSteuerKorrAusVorjahrGesamt);
        }

        /// <summary>
        /// Same reset, loop over indices 13 to 1 and return as BruttoSteuerKorrekturVorjahrGesamt,
        /// but against GetBruttoKorrAnFolgejahr. Because Initialize never calls it,
        /// _bruttoSteuerKorrAnFolgejahrGesamt stays as constructed until this method first runs.
        /// </summary>
        public void BruttoSteuerKorrekturFolgejahrGesamt(ref ExactFloat casVal)
        {
            ExactFloat casVal2 = default(ExactFloat);

            _bruttoSteuerKorrAnFolgejahrGesamt.op_Assign(0.0);

            for (int i = 13; i > 0; i--)
            {
                _employee.GetMiscellaneousInformation().GetBruttoKorrAnFolgejahr(ref casVal2, i);
                _bruttoSteuerKorrAnFolgejahrGesamt.op_AdditionAssignment(casVal2);
                casVal2.Dispose();
            }

            casVal = new ExactFloat(_bruttoSteuerKorrAnFolgejahrGesamt);
        }

        /// <summary>
        /// Returns the value fetched from GetBruttoKorrVort during Initialize; unlike the two
        /// methods above it does no summing.
        /// </summary>
        public void BruttoSteuerKorrekturFolgemonatVortrag(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_bruttoSteuerKorrAnFolgemonatVortrag);
        }

        /// <summary>
        /// Returns "Allgemeine" or "Besondere" only for NormaleBesteuerung; every other category
        /// gives "Keine" whatever the table. For example, NormaleBesteuerung with any table other
        /// than AllgemeineTabelleMonatlichAB2011_EinstufigMitFaktor yields "Besondere".
        /// </summary>
        public string TaxTableAsString()
        {
            string tableAsString;
            if (_taxCategory == TaxCategoryEnum.NormaleBesteuerung)
            {
                tableAsString = (_taxTable == TaxTableEnum.AllgemeineTabelleMonatlichAB2011_EinstufigMitFaktor)
                                                                        ? "Allgemeine"
                                                                        : "Besondere";
            }
            else
            {
                tableAsString = "Keine";
            }
            return tableAsString;
        }

        public void TaxFreeAmountMonthly(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_taxFreeAmountMonthly);
        }

        public void TaxFreeAmountMonthly2(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_taxFreeAmountMonthly2);
        }

        /// <summary>
        /// Passes the monthly amount and its second value to ExactFloat.op_Subtraction in that
        /// order, so casVal receives the first minus the second; with 500 and 200 the result is
        /// 300. It writes into casVal through op_Subtraction rather than constructing a new
        /// ExactFloat from a field.
        /// </summary>
        public void TaxFreeAmountMonthlyDiff(ref ExactFloat casVal)
        {
            ExactFloat.op_Subtraction(ref casVal, _taxFreeAmountMonthly, _taxFreeAmountMonthly2);
        }

        public void TaxFreeAmountAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_taxFreeAmountAnnually);
        }

        public void TaxFreeAmountAnnually2(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_taxFreeAmountAnnually2);
        }

        /// <summary>
        /// Annual counterpart of TaxFreeAmountMonthlyDiff: the annual amount minus its second
        /// value, written into casVal.
        /// </summary>
        public void TaxFreeAmountAnnuallyDiff(ref ExactFloat casVal)
        {
            ExactFloat.op_Subtraction(ref casVal, _taxFreeAmountAnnually, _taxFreeAmountAnnually2);
        }

        /// <summary>
        /// Builds a short label from the category, combined with the class number, Grenzland code
        /// or flag. NormaleBesteuerung with class 3 gives "3"; Pauschalversteuerung gives "P";
        /// GrenzgaengerMitP gives "G4" for class 4 when Grenzland is 1 and plain "G" for any other
        /// Grenzland; FreieEingabe gives "FB" when the flag is non-zero and "F" otherwise. A
        /// category with no case keeps the empty string.
        /// </summary>
        public string TaxKlasseAsString()
        {
            string taxKlasse = "";

            switch (_taxCategory)
            {
                case TaxCategoryEnum.NormaleBesteuerung:
                    // The "0" format writes the integer without padding or separators, e.g. 3
                    // becomes "3".
                    taxKlasse = _taxKlasse.ToString("0");
                    break;
                case TaxCategoryEnum.Pauschalversteuerung:
                    taxKlasse = "P";
                    break;
                case TaxCategoryEnum.GrenzgaengerMitP:
                    // Only Grenzland code 1 gets the class number appended.
                    if (_taxGrenzland == 1)
                    {
                        taxKlasse = string.Format("G{0}", _taxKlasse);
                    }
                    else
                    {
                        taxKlasse = "G";
                    }
                    break;
                case TaxCategoryEnum.FreieEingabe:
                    if (_scheinNur630 != 0)
                    {
                        taxKlasse = "FB";
                    }
                    else
                    {
                        taxKlasse = "F";
                    }
                    break;
            }

            return taxKlasse;
        }

        /// <summary>
        /// Raw accessors for the values the ...AsString methods format; they return the stored
        /// value unchanged.
        /// </summary>
        public TaxCategoryEnum TaxCategory()
        {
            return _taxCategory;
        }

        public int TaxKlasse()
        {
            return _taxKlasse;
        }

        public int ScheinNur630()
        {
            return _scheinNur630;
        }

        /// <summary>
        /// This getter and the ones that follow it up to LohnsteuerMinijobAGSumAnnually each hand
        /// out a new ExactFloat built from one field, with the same caller ownership as
        /// BruttoSteuer.
        /// </summary>
        public void Lohnsteuer(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_lohnsteuer);
        }

        public void LohnsteuerSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_lohnsteuerSumAnnually);
        }

        public void LohnsteuerEZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_lohnsteuerEZ);
        }

        public void LohnsteuerGesamtSumMonthly(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_lohnsteuerGesamtSumMonthly);
        }

        public void LohnsteuerGesamtSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_lohnsteuerGesamtSumAnnually);
        }

        public void Kirchensteuer(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kirchensteuer);
        }

        public void KirchensteuerSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kirchensteuerSumAnnually);
        }

        public void KirchensteuerEZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kirchensteuerEZ);
        }

        public void KirchensteuerGesamtSumMonthly(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kirchensteuerGesamtSumMonthly);
        }

        public void KirchensteuerGesamtSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kirchensteuerGesamtSumAnnually);
        }

        public void SolZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_solZ);
        }

        public void SolZSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_solZSumAnnually);
        }

        public void SolZEZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_solZEZ);
        }

        public void SolZGesamtSumMonthly(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_solZGesamtSumMonthly);
        }

        public void SolZGesamtSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_solZGesamtSumAnnually);
        }

        public void SteuerAbzug(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_abzugSteuer);
        }

        public void SteuerAbzugEZ(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_abzugSteuerEZ);
        }

        public void SteuerAbzugSum(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_abzugSteuerSum);
        }

        public void SteuerAbzugSumSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_abzugSteuerSumSumAnnually);
        }

        /// <summary>
        /// Returns the raw code; GrenzLandAsString maps it to text.
        /// </summary>
        public int GrenzLand()
        {
            return _taxGrenzland;
        }

        /// <summary>
        /// Codes 0, 1 and 2 each have their own text; any other value, negative ones included,
        /// gives "Unbekannt".
        /// </summary>
        public string GrenzLandAsString()
        {
            switch (_taxGrenzland)
            {
                case 0: return "andere Staaten";
                case 1: return "Belgien";
                case 2: return "Schweiz";
                default: return "Unbekannt";
            }
        }

        /// <summary>
        /// The two Grenz amounts are fetched from the core information and returned whatever the
        /// category or Grenzland code.
        /// </summary>
        public void GrenzLStMind(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_grenzLStMind);
        }

        public void GrenzPauLSt(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_grenzPauLSt);
        }

        /// <summary>
        /// Both Steuertage values are fetched as ExactFloat and returned like amounts, not as
        /// integers.
        /// </summary>
        public void Steuertage(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_steuertage);
        }

        public void SteuertageSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_steuertageSumAnnually);
        }

        /// <summary>
        /// The AN getters come first here, but their fields are declared AN then AG while the
        /// annual sums are declared AG first; each getter still reads its own field.
        /// </summary>
        public void PauschaleLohnsteuerAN(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleLohnsteuerAN);
        }

        public void PauschalerSolZAN(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschalerSolZAN);
        }

        public void PauschaleKiStBeideAN(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleKiStBeideAN);
        }

        public void PauschaleLohnsteuerANSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleLohnsteuerANSumAnnually);
        }

        public void PauschalerSolZANSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschalerSolZANSumAnnually);
        }

        public void PauschaleKiStBeideANSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleKiStBeideANSumAnnually);
        }

        public void PauschaleLohnsteuerAG(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleLohnsteuerAG);
        }

        public void PauschalerSolZAG(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschalerSolZAG);
        }

        public void PauschaleKiStAG(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleKiStAG);
        }

        public void PauschaleLohnsteuerAGSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleLohnsteuerAGSumAnnually);
        }

        public void PauschalerSolZAGSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschalerSolZAGSumAnnually);
        }

        public void PauschaleKiStAGSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_pauschaleKiStAGSumAnnually);
        }

        /// <summary>
        /// Kammerbeitrag, the steuerfrei pairs and the later groups use the same
        /// current/SumAnnually pairing as the fields they read.
        /// </summary>
        public void Kammerbeitrag(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kammerbeitrag);
        }

        public void KammerbeitragSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_kammerbeitragSumAnnually);
        }

        public void BezugSteuerfrei(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_BezugSteuerfrei);
        }

        public void AbzugSteuerfrei(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_AbzugSteuerfrei);
        }

        public void BezugSteuerfreiSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_BezugSteuerfreiSumAnnually);
        }

        public void AbzugSteuerfreiSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_AbzugSteuerfreiSumAnnually);
        }

        public void PauschaleBezuegeBrutto(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_PauschaleBezuegeBrutto);
        }

        public void PauschaleBezuegeBruttoSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_PauschaleBezuegeBruttoSumAnnually);
        }

        public void MinijobBrutto(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_MinijobBrutto);
        }

        public void LohnsteuerMinijobAN(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_LohnsteuerMinijobAN);
        }

        public void LohnsteuerMinijobAG(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_LohnsteuerMinijobAG);
        }

        public void MinijobBruttoSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_MinijobBruttoSumAnnually);
        }

        public void LohnsteuerMinijobANSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_LohnsteuerMinijobANSumAnnually);
        }

        public void LohnsteuerMinijobAGSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_LohnsteuerMinijobAGSumAnnually);
        }

        /// <summary>
        /// The EZ3 and Guenstiger3 values keep separate current and annual fields; these getters do
        /// no combining or difference.
        /// </summary>
        public void StBruttoEZ3(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_StBruttoEZ3);
        }

        public void Guenstiger3Brutto(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_Guenstiger3Brutto);
        }

        public void StBruttoEZ3SumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_StBruttoEZ3SumAnnually);
        }

        public void Guenstiger3BruttoSumAnnually(ref ExactFloat casVal)
        {
            casVal = new ExactFloat(_Guenstiger3BruttoSumAnnually);
        }

        /// <summary>
        /// The Finanzamt-related getters return the values captured by Initialize; strings default
        /// to "" and the date to default(DateTime) until then.
        /// </summary>
        public int NrFA()
        {
            return _NrFA;
        }

        public string NameFA()
        {
            return _NameFA;
        }

        public string GemeindeFA()
        {
            return _GemeindeFA;
        }

        public DateTime StfrBeschDat()
        {
            return _StfrBeschDat;
        }

        public string StfrFinanzamt()
        {
            return _StfrFinanzamt;
        }

        public string StfrSteuerNr()
        {
            return _StfrSteuerNr;
        }

        public int AGS()
        {
            return _AGS;
        }

        public bool KiStKappung()
        {
            return _kiStKappung;
        }

        public short PauKiSt()
        {
            return _pauKiSt;
        }

        /// <summary>
        /// Codes 0, 4 and 6 have text; any other code falls through to the empty string.
        /// </summary>
        public string PauKiStAsString()
        {
            switch (_pauKiSt)
            {
                case 0: return "pauschale Kirchensteuer";
                case 4: return "normale Kirchensteuer";
                case 6: return "keine pauschale Kirchensteuer";
            }

            return "";
        }

        public short PauLSt()
        {
            return _pauLSt;
        }

        /// <summary>
        /// Codes 0, 1, 2 and 5 have text. Codes 3 and 4 break out of the switch on purpose and,
        /// like unlisted codes, give the empty string.
        /// </summary>
        public string PauLStAsString()
        {
            switch (_pauLSt)
            {
                case 0: return "Geringfügig";
                case 1: return "Kurzfristig";
                case 2: return "Land- und Forstwirtschaft";
                case 3: break;
                case 4: break;
                case 5: return "Mini-Job";
            }

            return "";
        }

        /// <summary>
        /// Returns the short code from GetTax_0AN1AG unchanged; nothing in this code formats or
        /// checks it.
        /// </summary>
        public short Tax_0AN1AG()
        {
            return _tax_0an1ag;
        }

        /// <summary>
        /// Returns the int from GetLedigVerh as stored; no text mapping is provided for it.
        /// </summary>
        public int LedigVerheiratet()
        {
            return _verheiratet;
        }




        #region Unused stuff

        public void Unused()
        {
        }

        #endregion
















        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: with true it disposes every ExactFloat field, roughly in the
        /// reverse of their declaration order; with false it does nothing. The fields are readonly
        /// and never replaced, so each field's instance is the one created at construction.
        /// </summary>
        protected virtual void Dispose(bool disposesAll)
        {
            if (disposesAll)
            {
                // dispose of managed resources:
                _Guenstiger3BruttoSumAnnually.Dispose();
                _StBruttoEZ3SumAnnually.Dispose();
                _Guenstiger3Brutto.Dispose();
                _StBruttoEZ3.Dispose();
                _AbzugSteuerfreiSumAnnually.Dispose();
                _BezugSteuerfreiSumAnnually.Dispose();
                _AbzugSteuerfrei.Dispose();
                _BezugSteuerfrei.Dispose();
                _kammerbeitragSumAnnually.Dispose();
                _kammerbeitrag.Dispose();
                _LohnsteuerMinijobAGSumAnnually.Dispose();
                _LohnsteuerMinijobANSumAnnually.Dispose();
                _MinijobBruttoSumAnnually.Dispose();
                _LohnsteuerMinijobAG.Dispose();
                _LohnsteuerMinijobAN.Dispose();
                _MinijobBrutto.Dispose();
                _PauschaleBezuegeBruttoSumAnnually.Dispose();
                _PauschaleBezuegeBrutto.Dispose();
                _pauschaleKiStBeideANSumAnnually.Dispose();
                _pauschalerSolZANSumAnnually.Dispose();
                _pauschaleLohnsteuerANSumAnnually.Dispose();
                _pauschaleKiStAGSumAnnually.Dispose();
                _pauschalerSolZAGSumAnnually.Dispose();
                _pauschaleLohnsteuerAGSumAnnually.Dispose();
                _pauschaleKiStAG.Dispose();
                _pauschalerSolZAG.Dispose();
                _pauschaleLohnsteuerAG.Dispose();
                _pauschaleKiStBeideAN.Dispose();
                _pauschalerSolZAN.Dispose();
                _pauschaleLohnsteuerAN.Dispose();
                _steuertageSumAnnually.Dispose();
                _steuertage.Dispose();
                _abzugSteuerSumSumAnnually.Dispose();
                _abzugSteuerSum.Dispose();
                _abzugSteuerEZ.Dispose();
                _abzugSteuer.Dispose();
                _solZGesamtSumAnnually.Dispose();
                _solZGesamtSumMonthly.Dispose();
                _solZEZ.Dispose();
                _solZSumAnnually.Dispose();
                _solZ.Dispose();
                _kirchensteuerGesamtSumAnnually.Dispose();
                _kirchensteuerGesamtSumMonthly.Dispose();
                _kirchensteuerEZ.Dispose();
                _kirchensteuerSumAnnually.Dispose();
                _kirchensteuer.Dispose();
                _lohnsteuerGesamtSumAnnually.Dispose();
                _lohnsteuerGesamtSumMonthly.Dispose();
                _lohnsteuerEZ.Dispose();
                _lohnsteuerSumAnnually.Dispose();
                _lohnsteuer.Dispose();
                _grenzPauLSt.Dispose();
                _grenzLStMind.Dispose();
                _taxFreeAmountAnnually2.Dispose();
                _taxFreeAmountAnnually.Dispose();
                _taxFreeAmountMonthly2.Dispose();
                _taxFreeAmountMonthly.Dispose();
                _taxKinderFrei.Dispose();
                _bruttoSteuerKorrAnFolgemonatVortrag.Dispose();
                _bruttoSteuerKorrAnFolgejahrGesamt.Dispose();
                _bruttoSteuerKorrAusVorjahrGesamt.Dispose();
                _bruttoSteuerGesamtSumAnnually.Dispose();
                _bruttoSteuerGesamtSumMonthly.Dispose();
                _bruttoSteuerEZ.Dispose();
                _bruttoSteuerSumAnnually.Dispose();
                _bruttoSteuer.Dispose();
            }
        }

        /// <summary>
        /// Runs the full disposal, then calls GC.SuppressFinalize so the runtime will not run a
        /// finalizer for this object. Getters must not be used afterwards, because their fields
        /// have been disposed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
