/*
 * Caches the base information of a BAV item in fields and serves it through getters.
 * Initialize(BAV) stores the item and reads each value once from its GetBaseInformation() result,
 * so later changes to the item are not seen by the getters. Money amounts live in five ExactFloat
 * fields that this object owns and releases in Dispose, while the getters hand out new instances.
 * Three enum fields also have AsString methods that turn their numeric codes into German labels.
 */
using System;

internal class BAVBasicItem : IDisposable {
    protected BAV _dpitemBAV;
    protected bool _isInitialized;
    protected string _empfaenger;
    protected string _vertragsNr;
    protected string _bankname;
    protected string _kontoNr;
    /// <summary>
    /// These ExactFloat fields are readonly, so Initialize overwrites their values through
    /// op_Assign instead of replacing the objects, and Dispose releases them.
    /// </summary>
    protected readonly ExactFloat _AGZuschuss = new ExactFloat();
    protected readonly ExactFloat _ueberweisung = new ExactFloat();
    protected readonly ExactFloat _steuerfreiBis = new ExactFloat();
    protected readonly ExactFloat _SVFreiBis = new ExactFloat();
    protected readonly ExactFloat _pauschBis = new ExactFloat();
    protected int _auszahlungsart;
    protected int _blz;
    protected bool _vertragVor01_05;
    protected eBAVVertragsForm_t _vertragsform;
    protected eBAVBeitragszahlung_t _beitragszahlungArt;
    protected eBAVSteuer_t _steuerArt;
    /// <summary>
    /// Requires _dpitemBAV to be set first, which the public overload does.
    /// </summary>
    protected void Initialize() {
        _empfaenger = _dpitemBAV.GetBaseInformation().GetEmpfaenger();
        _vertragsNr = _dpitemBAV.GetBaseInformation().GetVertragsNr();
        _bankname = _dpitemBAV.GetBaseInformation().GetBankname();
        _kontoNr = _dpitemBAV.GetBaseInformation().GetKontoNr();
        // Each amount is fetched into a temporary through a ref parameter, its value is assigned
        // to the owned field, and then the temporary is disposed, so the cached field stays its
        // own instance.
        ExactFloat ex1 = default(ExactFloat);
        _dpitemBAV.GetBaseInformation().GetAGZuschuss(ref ex1);
        _AGZuschuss.op_Assign(ex1);
        ex1.Dispose();
        ExactFloat ex2 = default(ExactFloat);
        _dpitemBAV.GetBaseInformation().GetUeberweisung(ref ex2);
        _ueberweisung.op_Assign(ex2);
        ex2.Dispose();
        ExactFloat ex3 = default(ExactFloat);
        _dpitemBAV.GetBaseInformation().GetSteuerfreiBis(ref ex3);
        _steuerfreiBis.op_Assign(ex3);
        ex3.Dispose();
        ExactFloat ex4 = default(ExactFloat);
        _dpitemBAV.GetBaseInformation().GetSVFreiBis(ref ex4);
        _SVFreiBis.op_Assign(ex4);
        ex4.Dispose();
        ExactFloat ex5 = default(ExactFloat);
        _dpitemBAV.GetBaseInformation().GetPauschBis(ref ex5);
        _pauschBis.op_Assign(ex5);
        ex5.Dispose();
        _auszahlungsart = _dpitemBAV.GetBaseInformation().GetAuszahlungsArt();
        _blz = _dpitemBAV.GetBaseInformation().GetBLZ();
        _vertragVor01_05 = _dpitemBAV.GetBaseInformation().GetVertragVor01_05();
        _vertragsform = _dpitemBAV.GetBaseInformation().GetVertragsform();
        _beitragszahlungArt = _dpitemBAV.GetBaseInformation().GetBeitragszahlungArt();
        _steuerArt = _dpitemBAV.GetBaseInformation().GetSteuerArt();
        // Set only after every value has been read, so if a getter call throws, the flag stays
        // false while earlier fields may already hold new values.
        _isInitialized = true;
    }
    public void Initialize(BAV dpitemBAV) {
        _dpitemBAV = dpitemBAV;
        Initialize();
    }
    /// <summary>
    /// Before Initialize, the string getters return null and the int, bool and enum getters return
    /// zero or false, which are the field defaults.
    /// </summary>
    public string Empfaenger() {
        return _empfaenger;
    }
    public string VertragsNr() {
        return _vertragsNr;
    }
    public string Bankname() {
        return _bankname;
    }
    public string KontoNr() {
        return _kontoNr;
    }
    /// <summary>
    /// Gives the caller a new ExactFloat built from the field instead of the field itself, so the
    /// caller can dispose it without releasing the cached value.
    /// </summary>
    public void AGZuschuss(ref ExactFloat h) {
        h = new ExactFloat(_AGZuschuss);
    }
    public void Ueberweisung(ref ExactFloat h) {
        h = new ExactFloat(_ueberweisung);
    }
    public void SteuerfreiBis(ref ExactFloat h) {
        h = new ExactFloat(_steuerfreiBis);
    }
    public void SVFreiBis(ref ExactFloat h) {
        h = new ExactFloat(_SVFreiBis);
    }
    public void PauschBis(ref ExactFloat h) {
        h = new ExactFloat(_pauschBis);
    }
    public int AuszahlungsArt() {
        return _auszahlungsart;
    }
    public int BLZ() {
        return _blz;
    }
    public bool VertragVor01_05() {
        return _vertragVor01_05;
    }
    public eBAVVertragsForm_t Vertragsform() {
        return _vertragsform;
    }
    public string VertragsformAsString() {
        // Subtracting one maps codes 1 to 5 onto cases 0 to 4. For example, code 3 gives case 2,
        // Pensionsfonds. Code 0 becomes -1 and, like any code above 5, falls through to the empty
        // string.
        switch ((int) _vertragsform - 1) {
            case 0:
                return "Direktversicherung";
            case 1:
                return "Pensionskasse";
            case 2:
                return "Pensionsfonds";
            case 3:
                return "Direktzusage";
            case 4:
                return "Unterstützungskasse";
            default:
                return "";
        }
    }
    public eBAVBeitragszahlung_t BeitragszahlungArt() {
        return _beitragszahlungArt;
    }
    public string BeitragszahlungArtAsString() {
        eBAVBeitragszahlung_t e = _beitragszahlungArt;
        // Code 1 gives laufend and code 2 gives Einmalzahlung. Any other code, including the
        // default 0, gives an empty string.
        if (1 == (int) e) {
            return "laufend";
        }
        return 2 == (int) e ? "Einmalzahlung" : "";
    }
    public eBAVSteuer_t SteuerArt() {
        return _steuerArt;
    }
    public string SteuerArtAsString() {
        // Uses the same shift by one, so codes 1 to 4 select the four labels. For example, code 4
        // gives case 3, steuerpflichtig. All other codes give an empty string.
        switch ((int) _steuerArt - 1) {
            case 0:
                return "steuerfrei";
            case 1:
                return "pauschal AG";
            case 2:
                return "pauschal AN";
            case 3:
                return "steuerpflichtig";
            default:
                return "";
        }
    }
    protected virtual void Dispose(bool disposing) {
        // When disposing is false, nothing is released. The fields are released only on the
        // explicit Dispose path.
        if (!disposing) {
            return;
        }
        _pauschBis.Dispose();
        _SVFreiBis.Dispose();
        _steuerfreiBis.Dispose();
        _ueberweisung.Dispose();
        _AGZuschuss.Dispose();
    }
    public void Dispose() {
        Dispose(true);
        // Tells the runtime not to finalize this object, since its ExactFloat fields have already
        // been released.
        GC.SuppressFinalize(this);
    }
}
