/*
 * Monatswerte takes a snapshot of one employee's payroll figures for a single billing month.
 * Initialize(Employee) stores the employee and then reads period values and their annual running
 * totals from its miscellaneous and vacation information into fields. After that call, no shown
 * member reads from the employee again. Each ExactFloat getter hands out a new copy of a cached
 * value, so callers can't change the cached state. Two free-text lines are split into up to four
 * shorter lines, and Dispose releases the ExactFloat fields the object owns.
 */
using System;

/// <summary>
/// Implements IDisposable because it holds many ExactFloat instances that it creates itself and
/// must release. Callers should dispose it once they have read the values they need.
/// </summary>
class Monatswerte : IDisposable
{
    /// <summary>
    /// Source of all cached values; it is read only during Initialize and is not disposed by this
    /// class.
    /// </summary>
    protected Employee _employee;
    /// <summary>
    /// Set to true only as the last step of Initialize. IsKorrektur and IsLStJahresAusgleich return
    /// false while it is false.
    /// </summary>
    protected bool _isInitialized;

    /// <summary>
    /// Date of the billing month; AbrechDate, AbrechDateYear and AbrechDateMonth read it directly.
    /// </summary>
    protected DateTime _dateAbrech;
    /// <summary>
    /// Only used by IsKorrektur, which compares it with _dateAbrech.
    /// </summary>
    protected DateTime _dateWritten;

    /// <summary>
    /// Most figures come as a pair: the value for the month and a SumAnnually running total. The
    /// fields are readonly and created here, so they are never null and Initialize overwrites them
    /// in place with op_Assign.
    /// </summary>
    protected readonly ExactFloat _bruttoGesamt = new ExactFloat();
    protected readonly ExactFloat _bruttoGesamtSumAnnually = new ExactFloat();
    protected readonly ExactFloat _netto = new ExactFloat();
    protected readonly ExactFloat _nettoSumAnnually = new ExactFloat();
    protected readonly ExactFloat _auszahlung = new ExactFloat();
    protected readonly ExactFloat _auszahlungSumAnnually = new ExactFloat();
    protected readonly ExactFloat _korrekturen = new ExactFloat();
    protected readonly ExactFloat _korrekturenSumAnnually = new ExactFloat();
    protected readonly ExactFloat _vorschuss = new ExactFloat();
    protected readonly ExactFloat _vorschussSumAnnually = new ExactFloat();
    protected readonly ExactFloat _vacationRemainingPreviousYear = new ExactFloat();
    protected readonly ExactFloat _vacationEntitlement = new ExactFloat();
    protected readonly ExactFloat _vacationTaken = new ExactFloat();
    protected readonly ExactFloat _vacationTakenSumAnnually = new ExactFloat();
    /// <summary>
    /// Stored as a plain int taken directly from GetRestKrank, unlike the ExactFloat figures.
    /// </summary>
    protected int _krankRest;
    protected readonly ExactFloat _vwl = new ExactFloat();
    protected readonly ExactFloat _vwlSumAnnually = new ExactFloat();
    protected readonly ExactFloat _dv = new ExactFloat();
    protected readonly ExactFloat _dvSumAnnually = new ExactFloat();
    protected readonly ExactFloat _bav = new ExactFloat();
    protected readonly ExactFloat _bavSumAnnually = new ExactFloat();
    protected readonly ExactFloat _kindergeld = new ExactFloat();
    protected readonly ExactFloat _kindergeldSumAnnually = new ExactFloat();
    protected readonly ExactFloat _Versorgung = new ExactFloat();
    protected readonly ExactFloat _VersorgungEZM = new ExactFloat();
    protected readonly ExactFloat _VersorgungSumAnnually = new ExactFloat();
    protected readonly ExactFloat _VersorgungEZMSumAnnually = new ExactFloat();
    protected readonly ExactFloat _StBruttoEZ3 = new ExactFloat();
    protected readonly ExactFloat _Guenstiger3Brutto = new ExactFloat();
    protected readonly ExactFloat _StBruttoEZ3SumAnnually = new ExactFloat();
    protected readonly ExactFloat _Guenstiger3BruttoSumAnnually = new ExactFloat();
    protected readonly ExactFloat _PensionStFrei = new ExactFloat();
    protected readonly ExactFloat _PensionStFreiSumAnnually = new ExactFloat();
    protected readonly ExactFloat _VerpflegungStFrei = new ExactFloat();
    protected readonly ExactFloat _VerpflegungStFreiSumAnnually = new ExactFloat();
    protected readonly ExactFloat _DoppeltStFrei = new ExactFloat();
    protected readonly ExactFloat _DoppeltStFreiSumAnnually = new ExactFloat();
    protected readonly ExactFloat _AltersteilzeitAufstockung = new ExactFloat();
    protected readonly ExactFloat _AltersteilzeitAufstockungSumAnnually = new ExactFloat();
    protected readonly ExactFloat _Fahrgeld = new ExactFloat();
    protected readonly ExactFloat _FahrgeldSumAnnually = new ExactFloat();
    protected readonly ExactFloat _FahrgeldStFrei = new ExactFloat();
    protected readonly ExactFloat _FahrgeldStFreiSumAnnually = new ExactFloat();
    protected readonly ExactFloat _Kurzarbeit = new ExactFloat();
    protected readonly ExactFloat _KurzarbeitSumAnnually = new ExactFloat();
    protected readonly ExactFloat _ZuMutterschaft = new ExactFloat();
    protected readonly ExactFloat _ZuMutterschaftSumAnnually = new ExactFloat();

    /// <summary>
    /// Raw texts as read from the employee; the ZusTxtZ getters return the split pieces below, not
    /// these.
    /// </summary>
    protected string _txtZusatzZ1;
    protected string _txtZusatzZ2;
    /// <summary>
    /// Filled by ZusTxtHelper: Z1Tmp and Z2Tmp come from _txtZusatzZ1, Z3Tmp and Z4Tmp from
    /// _txtZusatzZ2.
    /// </summary>
    protected string _txtZusatzZ1Tmp;
    protected string _txtZusatzZ2Tmp;
    protected string _txtZusatzZ3Tmp;
    protected string _txtZusatzZ4Tmp;

    /// <summary>
    /// Raw flag from the employee; IsLStJahresAusgleich also requires the billing month to be
    /// December before reporting it.
    /// </summary>
    protected bool _isLStJahresAusgleich;

    /// <summary>
    /// Needs _employee to be set first, which is why the public overload assigns it before calling
    /// this; with a null _employee the first line throws a NullReferenceException. Values are read
    /// one at a time, so an exception part way leaves earlier fields updated and later ones
    /// unchanged.
    /// </summary>
    protected void Initialize()
    {
        // Dates are read first because the other values don't depend on them and IsKorrektur needs
        // both.
        _dateAbrech = _employee.GetMiscellaneousInformation().GetDateAbrech();
        _dateWritten = _employee.GetMiscellaneousInformation().GetDateWritten();

        {
            // The getter fills tmp through the ref parameter. op_Assign copies its value into the
            // field, and the using block then disposes the temporary. Each block has its own
            // braces so the name tmp can be reused throughout the method.
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutGesamtBrutto(ref tmp);
            using (tmp)
            {
                _bruttoGesamt.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumGesamtBrutto(ref tmp);
            using (tmp)
            {
                _bruttoGesamtSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutNettoVerdienst(ref tmp);
            using (tmp)
            {
                _netto.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumNettoVerdienst(ref tmp);
            using (tmp)
            {
                _nettoSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutAuszahlung(ref tmp);
            using (tmp)
            {
                _auszahlung.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumAuszahlung(ref tmp);
            using (tmp)
            {
                _auszahlungSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutKorrekturen(ref tmp);
            using (tmp)
            {
                _korrekturen.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumKorrekturen(ref tmp);
            using (tmp)
            {
                _korrekturenSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutVorschuss(ref tmp);
            using (tmp)
            {
                _vorschuss.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumVorschuss(ref tmp);
            using (tmp)
            {
                _vorschussSumAnnually.op_Assign(tmp);
            }
        }

        {
            // Vacation figures come from GetVacationInformation instead of the miscellaneous
            // information, but they follow the same copy-then-dispose pattern.
            ExactFloat tmp = null;
            _employee.GetVacationInformation().GetRestUrlaubAusVorjah(ref tmp);
            using (tmp)
            {
                _vacationRemainingPreviousYear.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetVacationInformation().GetUrlaubsAnspruch(ref tmp);
            using (tmp)
            {
                _vacationEntitlement.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetVacationInformation().GetOutUrlaubstage(ref tmp);
            using (tmp)
            {
                _vacationTaken.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetVacationInformation().GetSumUrlaubstage(ref tmp);
            using (tmp)
            {
                _vacationTakenSumAnnually.op_Assign(tmp);
            }
        }

        // The remaining sick count is read as an int and kept without conversion.
        _krankRest = _employee.GetVacationInformation().GetRestKrank();

        _txtZusatzZ1 = _employee.GetMiscellaneousInformation().GetZusTxtZ1(); 
        _txtZusatzZ2 = _employee.GetMiscellaneousInformation().GetZusTxtZ2();

        // Splitting has to happen after both texts are read. Each call turns one raw text into two
        // lines, giving four lines in total.
        ZusTxtHelper(_txtZusatzZ1, out _txtZusatzZ1Tmp, out _txtZusatzZ2Tmp);
        ZusTxtHelper(_txtZusatzZ2, out _txtZusatzZ3Tmp, out _txtZusatzZ4Tmp);

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutVWLUeberw(ref tmp);
            using (tmp)
            {
                _vwl.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumVWLUeberw(ref tmp);
            using (tmp)
            {
                _vwlSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutDV(ref tmp);
            using (tmp)
            {
                _dv.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumDV(ref tmp);
            using (tmp)
            {
                _dvSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutBavSumUeberweisung(ref tmp);
            using (tmp)
            {
                _bav.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumBavSumUeberweisung(ref tmp);
            using (tmp)
            {
                _bavSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutKindergeld(ref tmp);
            using (tmp)
            {
                _kindergeld.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumKindergeld(ref tmp);
            using (tmp)
            {
                _kindergeldSumAnnually.op_Assign(tmp);
            }
        }

        // This flag is cached here and only combined with the December check when
        // IsLStJahresAusgleich is called.
        _isLStJahresAusgleich = _employee.GetMiscellaneousInformation().GetLStJahresAusgleich();

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutVersorgung(ref tmp);
            using (tmp)
            {
                _Versorgung.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutVersorgungEZM(ref tmp);
            using (tmp)
            {
                _VersorgungEZM.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumVersorgung(ref tmp);
            using (tmp)
            {
                _VersorgungSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumVersorgungEZM(ref tmp);
            using (tmp)
            {
                _VersorgungEZMSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutPensionStFrei(ref tmp);
            using (tmp)
            {
                _PensionStFrei.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumPensionStFrei(ref tmp);
            using (tmp)
            {
                _PensionStFreiSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutVerpflegungStFrei(ref tmp);
            using (tmp)
            {
                _VerpflegungStFrei.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumVerpflegungStFrei(ref tmp);
            using (tmp)
            {
                _VerpflegungStFreiSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutDoppeltStFrei(ref tmp);
            using (tmp)
            {
                _DoppeltStFrei.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumDoppeltStFrei(ref tmp);
            using (tmp)
            {
                _DoppeltStFreiSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutAltersteilzeitAufstockung(ref tmp);
            using (tmp)
            {
                _AltersteilzeitAufstockung.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumAltersteilzeitAufstockung(ref tmp);
            using (tmp)
            {
                _AltersteilzeitAufstockungSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutFahrgeld(ref tmp);
            using (tmp)
            {
                _Fahrgeld.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumFahrgeld(ref tmp);
            using (tmp)
            {
                _FahrgeldSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutFahrgeldStFrei(ref tmp);
            using (tmp)
            {
                _FahrgeldStFrei.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumFahrgeldStFrei(ref tmp);
            using (tmp)
            {
                _FahrgeldStFreiSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutKurzarbeit(ref tmp);
            using (tmp)
            {
                _Kurzarbeit.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumKurzarbeit(ref tmp);
            using (tmp)
            {
                _KurzarbeitSumAnnually.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetOutZuMutterschaft(ref tmp);
            using (tmp)
            {
                _ZuMutterschaft.op_Assign(tmp);
            }
        }

        {
            ExactFloat tmp = null;
            _employee.GetMiscellaneousInformation().GetSumZuMutterschaft(ref tmp);
            using (tmp)
            {
                _ZuMutterschaftSumAnnually.op_Assign(tmp);
            }
        }

        // Set last so that an exception in any step above leaves the object reported as not
        // initialized.
        _isInitialized = true;
    }

    /// <summary>
    /// Public entry point. Calling it again with another employee replaces every cached value in
    /// place and keeps the same ExactFloat field instances.
    /// </summary>
    public void Initialize(Employee employee)
    {
        _employee = employee;
        Initialize();
    }

    /// <summary>
    /// Not guarded by _isInitialized; before Initialize it returns default(DateTime).
    /// </summary>
    public DateTime AbrechDate()
    {
        return _dateAbrech;
    }

    public int AbrechDateYear()
    {
        return _dateAbrech.Year;
    }

    public int AbrechDateMonth()
    {
        return _dateAbrech.Month;
    }

    /// <summary>
    /// Reports a correction when the write date differs both from the billing date and from the
    /// billing date shifted back exactly 100 years. If _dateWritten equals
    /// _dateAbrech.AddYears(-100), the method returns false just as it does for equal dates.
    /// </summary>
    public bool IsKorrektur()
    {
        if (_isInitialized)
        {
            // Both comparisons must be unequal; a match on either one makes the result false.
            return (_dateAbrech != _dateWritten && _dateAbrech.AddYears(-100) != _dateWritten);
        }

        return false;
    }

    /// <summary>
    /// True only when the employee flag is set and the billing month is 12; for any other month the
    /// flag is ignored.
    /// </summary>
    public bool IsLStJahresAusgleich()
    {
        if (_isInitialized)
        {
            if (_isLStJahresAusgleich && _dateAbrech.Month == 12)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Each getter of this form assigns a new ExactFloat built from the cached field to h. The
    /// class keeps no reference to it, so the caller owns it and should dispose it.
    /// </summary>
    public void BruttoGesamt(ref ExactFloat h)
    {
        h = new ExactFloat(_bruttoGesamt);
    }

    public void BruttoGesamtSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_bruttoGesamtSumAnnually);
    }

    public void Netto(ref ExactFloat h)
    {
        h = new ExactFloat(_netto);
    }

    public void NettoSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_nettoSumAnnually);
    }

    public void Auszahlung(ref ExactFloat h)
    {
        h = new ExactFloat(_auszahlung);
    }

    /// <summary>
    /// Converts the cached monthly payout between currencies instead of returning it. With isEuro
    /// true, Util.EuroToDM is applied; otherwise Util.DMToEuro is used.
    /// </summary>
    public void AuszahlungAndere(ref ExactFloat h, bool isEuro)
    {
        using (ExactFloat tmp = new ExactFloat(0.0))
        {
            // The conversion works on a double, so the ExactFloat value passes through double
            // precision before it is converted.
            double d = _auszahlung.ToDouble();

            if (isEuro)
            {
                tmp.op_Assign(Util.EuroToDM(d));
            }
            else
            {
                tmp.op_Assign(Util.DMToEuro(d));
            }

            // h gets its own copy because tmp is disposed when the using block ends.
            h = new ExactFloat(tmp);
        }
    }

    public void AuszahlungSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_auszahlungSumAnnually);
    }

    public void Korrekturen(ref ExactFloat h)
    {
        h = new ExactFloat(_korrekturen);
    }

    public void KorrekturenSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_korrekturenSumAnnually);
    }

    public void VacationRemainingPreviousYear(ref ExactFloat h)
    {
        h = new ExactFloat(_vacationRemainingPreviousYear);
    }

    public void VacationEntitlement(ref ExactFloat h)
    {
        h = new ExactFloat(_vacationEntitlement);
    }

    public void VacationTaken(ref ExactFloat h)
    {
        h = new ExactFloat(_vacationTaken);
    }

    public void VacationTakenSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_vacationTakenSumAnnually);
    }

    /// <summary>
    /// Returns the cached int; it is 0 before Initialize because int fields default to zero.
    /// </summary>
    public int RestKrank()
    {
        return _krankRest;
    }

    public void Vwl(ref ExactFloat h)
    {
        h = new ExactFloat(_vwl);
    }

    public void VwlSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_vwlSumAnnually);
    }

    public void Dv(ref ExactFloat h)
    {
        h = new ExactFloat(_dv);
    }

    public void DvSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_dvSumAnnually);
    }

    public void Bav(ref ExactFloat h)
    {
        h = new ExactFloat(_bav);
    }

    public void BavSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_bavSumAnnually);
    }

    public void Kindergeld(ref ExactFloat h)
    {
        h = new ExactFloat(_kindergeld);
    }

    public void KindergeldSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_kindergeldSumAnnually);
    }

    public void Vorschuss(ref ExactFloat h)
    {
        h = new ExactFloat(_vorschuss);
    }

    public void VorschussSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_vorschussSumAnnually);
    }

    public void Versorgung(ref ExactFloat h)
    {
        h = new ExactFloat(_Versorgung);
    }

    public void VersorgungEZM(ref ExactFloat h)
    {
        h = new ExactFloat(_VersorgungEZM);
    }

    public void VersorgungSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_VersorgungSumAnnually);
    }

    public void VersorgungEZMSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_VersorgungEZMSumAnnually);
    }

    public void StBruttoEZ3(ref ExactFloat h)
    {
        h = new ExactFloat(_StBruttoEZ3);
    }

    public void Guenstiger3Brutto(ref ExactFloat h)
    {
        h = new ExactFloat(_Guenstiger3Brutto);
    }

    public void StBruttoEZ3SumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_StBruttoEZ3SumAnnually);
    }

    public void Guenstiger3BruttoSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_Guenstiger3BruttoSumAnnually);
    }

    public void PensionStFrei(ref ExactFloat h)
    {
        h = new ExactFloat(_PensionStFrei);
    }

    public void PensionStFreiSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_PensionStFreiSumAnnually);
    }

    public void VerpflegungStFrei(ref ExactFloat h)
    {
        h = new ExactFloat(_VerpflegungStFrei);
    }

    public void VerpflegungStFreiSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_VerpflegungStFreiSumAnnually);
    }

    public void DoppeltStFrei(ref ExactFloat h)
    {
        h = new ExactFloat(_DoppeltStFrei);
    }

    public void DoppeltStFreiSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_DoppeltStFreiSumAnnually);
    }

    public void AltersteilzeitAufstockung(ref ExactFloat h)
    {
        h = new ExactFloat(_AltersteilzeitAufstockung);
    }

    public void AltersteilzeitAufstockungSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_AltersteilzeitAufstockungSumAnnually);
    }

    public void Fahrgeld(ref ExactFloat h)
    {
        h = new ExactFloat(_Fahrgeld);
    }

    public void FahrgeldSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_FahrgeldSumAnnually);
    }

    public void FahrgeldStFrei(ref ExactFloat h)
    {
        h = new ExactFloat(_FahrgeldStFrei);
    }

    public void FahrgeldStFreiSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_FahrgeldStFreiSumAnnually);
    }

    public void Kurzarbeit(ref ExactFloat h)
    {
        h = new ExactFloat(_Kurzarbeit);
    }

    public void KurzarbeitSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_KurzarbeitSumAnnually);
    }

    public void ZuMutterschaft(ref ExactFloat h)
    {
        h = new ExactFloat(_ZuMutterschaft);
    }

    public void ZuMutterschaftSumAnnually(ref ExactFloat h)
    {
        h = new ExactFloat(_ZuMutterschaftSumAnnually);
    }

    /// <summary>
    /// Returns the first line split from the first text; it is null before Initialize and empty if
    /// that text was null.
    /// </summary>
    public string ZusTxtZ1()
    {
        return _txtZusatzZ1Tmp;
    }

    public string ZusTxtZ2()
    {
        return _txtZusatzZ2Tmp;
    }

    public string ZusTxtZ3()
    {
        return _txtZusatzZ3Tmp;
    }

    /// <summary>
    /// Fourth line, taken from the second part of the second text. It is empty when that text is
    /// null or shorter than 49 characters.
    /// </summary>
    public string ZusTxtZ4()
    {
        return _txtZusatzZ4Tmp;
    }

    /// <summary>
    /// Splits textIn into two lines. The text stays whole if it is shorter than 49 characters.
    /// Otherwise it is split at the rightmost space before index 49, and the space is dropped. With
    /// no such space it is cut in half, and the second part is limited to 48 characters in every
    /// split case.
    /// </summary>
    protected void ZusTxtHelper(string textIn, out string textOut1, out string textOut2)
    {
        // Both outputs start empty, so a null textIn yields two empty strings and a short text
        // leaves textOut2 empty.
        textOut1 = textOut2 = "";

        if (textIn != null)
        {
            // Example: a 30-character text goes entirely into textOut1 and textOut2 stays empty.
            if (textIn.Length < 49)
            {
                textOut1 = textIn;
            }
            else if (textIn.Length > 0)
            {
                // i holds the last space found, or -1; index is the position where the next
                // backward search starts.
                int i = -1;
                int index = textIn.Length - 1;

                if (index > -1)
                {
                    do
                    {
                        // LastIndexOf searches from index toward the start, so each pass finds the
                        // next space to the left.
                        i = textIn.LastIndexOf(' ', index);

                        if (i > -1)
                        {
                            // The first space found below 49 wins. The first line then has at most
                            // 48 characters, because the split drops the space itself.
                            if (i < 49)
                            {
                                break;
                            }

                            // A space at position 49 or later is too far right, so the search
                            // resumes one character to its left.
                            index = i - 1;
                        }
                    }
                    while (index > -1 && i > -1);
                }

                // Example: for a 60-character text whose only spaces are at 30 and 55, the search
                // skips 55, stops at 30, and gives 30 characters and 29 characters.
                if (i > -1)
                {
                    textOut1 = textIn.Substring(0, i);
                    textOut2 = textIn.Substring(i + 1);
                }
                else
                {
                    // No space before index 49, so the text is cut at Length / 2. Example: 120
                    // characters without spaces become two 60-character halves, and the check
                    // below then cuts the second half to 48.
                    textOut1 = textIn.Substring(0, textIn.Length / 2);
                    textOut2 = textIn.Substring(textIn.Length / 2);
                }

                // Only the second line is limited here; the space-based split already keeps the
                // first line within 48 characters.
                if (textOut2.Length > 48)
                {
                    textOut2 = textOut2.Substring(0, 48);
                }
            }
        }
    }

    /// <summary>
    /// Follows the standard dispose pattern so that derived classes can override it. Managed
    /// ExactFloat fields are released only when disposing is true.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
            }
            finally
            {
                // Fields are disposed in the reverse order of their declaration. _employee is not
                // included because this class doesn't own it.
                _ZuMutterschaftSumAnnually.Dispose();
                _ZuMutterschaft.Dispose();
                _KurzarbeitSumAnnually.Dispose();
                _Kurzarbeit.Dispose();
                _FahrgeldStFreiSumAnnually.Dispose();
                _FahrgeldStFrei.Dispose();
                _FahrgeldSumAnnually.Dispose();
                _Fahrgeld.Dispose();
                _AltersteilzeitAufstockungSumAnnually.Dispose();
                _AltersteilzeitAufstockung.Dispose();
                _DoppeltStFreiSumAnnually.Dispose();
                _DoppeltStFrei.Dispose();
                _VerpflegungStFreiSumAnnually.Dispose();
                _VerpflegungStFrei.Dispose();
                _PensionStFreiSumAnnually.Dispose();
                _PensionStFrei.Dispose();
                _Guenstiger3BruttoSumAnnually.Dispose();
                _StBruttoEZ3SumAnnually.Dispose();
                _Guenstiger3Brutto.Dispose();
                _StBruttoEZ3.Dispose();
                _VersorgungEZMSumAnnually.Dispose();
                _VersorgungSumAnnually.Dispose();
                _VersorgungEZM.Dispose();
                _Versorgung.Dispose();
                _kindergeldSumAnnually.Dispose();
                _kindergeld.Dispose();
                _bavSumAnnually.Dispose();
                _bav.Dispose();
                _dvSumAnnually.Dispose();
                _dv.Dispose();
                _vwlSumAnnually.Dispose();
                _vwl.Dispose();
                _vacationTakenSumAnnually.Dispose();
                _vacationTaken.Dispose();
                _vacationEntitlement.Dispose();
                _vacationRemainingPreviousYear.Dispose();
                _vorschussSumAnnually.Dispose();
                _vorschuss.Dispose();
                _korrekturenSumAnnually.Dispose();
                _korrekturen.Dispose();
                _auszahlungSumAnnually.Dispose();
                _auszahlung.Dispose();
                _nettoSumAnnually.Dispose();
                _netto.Dispose();
                _bruttoGesamtSumAnnually.Dispose();
                _bruttoGesamt.Dispose();
            }
        }
    }

    /// <summary>
    /// Releases the owned fields and tells the garbage collector that no finalizer needs to run for
    /// this instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
