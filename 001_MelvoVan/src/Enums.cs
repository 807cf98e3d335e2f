// The enums of the data model and of the reports. Where the data model reads a stored key
// number (K13, R7, P16, A11 ...), the member's value is that number. Members that the two report
// parts spell differently for one meaning share one value.

public enum GenderEnum
{
    Male = 0
}

public enum DenominationEnum
{
    None = 0,
    Keine = 0
}

public enum TaxCategoryEnum
{
    NormaleBesteuerung = 0,
    Pauschalversteuerung = 1,
    GrenzgaengerMitP = 2,
    FreieEingabe = 3
}

public enum TaxTableEnum
{
    Fixed = 0,
    AllgemeineTabelleMonatlichAB2011_EinstufigMitFaktor = 1
}

public enum CurrencyEnum
{
    Cent = 0
}

public enum PaymentTypeEnum
{
}

public enum eBAVVertragsForm_t
{
    BAV_Vertragsform_Unidirektional = 0
}

public enum eBAVBeitragszahlung_t
{
    eBAVBeitragzahlung_Monatlich = 1
}

public enum eBAVSteuer_t
{
    BAV_Markierung_Regelbesteuerung = 4
}

public enum FiscalTreatmentEnum
{
    NotTreated = 0
}

public enum TaxCoveredByEnum
{
    WithHoldingTax = 0
}

public enum SupplyingPayEnum
{
    CompanyBased = 0
}

public enum PensionEnum
{
    Table = 0
}

public enum ChurchTaxCappingEnum
{
}

public enum PayTypeCategoryEnum
{
    Normal = 0,
    OneTime = 1,
    NonMonetary = 2,
    TaxFree = 3
}

public enum PayTypeInsuranceEnum
{
}

public enum PayTypeTaxEnum
{
}

public enum PayTypeSFNAdditionEnum
{
}

// The voluntary and private members take the stored keys that SocialInsuranceItem.IsFreiwilligKV and
// HealthInsuranceBasicItem.NameKVStandardized ("privat": 9, 14) name. ZuschussKVArt pairs 7/8 and
// 17/18; the renderer posts 8 and 18 and writes no block for 7 and 17: Firmenzahler, Selbstzahler.
// HealthInsuranceContributionRateItem.ContributionRate prints rate F for 13 and 41 (H, the higher
// rate, for 2), and IsFreiwilligPV lacks both: Ermaessigt. Chosen here, as no code gives them: Erhoeht
// on 17/18 (Kinderlos in care), OhneKrankengeld on 19/40, Privat on 42/43 (no rate printed, as in
// PVKeyEnum), Selbstzahler on a pair's lower key. Eleven members, twelve keys: 14, which no renderer
// posts, keeps none.
public enum KVKeyEnum
{
    K0 = 0,
    K1 = 1,
    K2 = 2,
    K3 = 3,
    K4 = 4,
    K5 = 5,
    K6 = 6,
    K7 = 7,
    K8 = 8,
    K9 = 9,
    K13 = 13,
    K15 = 15,
    K16 = 16,
    K17 = 17,
    K18 = 18,
    K19 = 19,
    K40 = 40,
    K41 = 41,
    K42 = 42,
    K43 = 43,
    KeinBeitrag = K0,
    AllgemeinerBeitragssatz = K1,
    ErmaessigterBeitragssatz = K2,
    ErhoehterBeitragssatz = K3,
    AllgemeinerBeitragssatzMit5000DM = K4,
    AllgemeinerBeitragssatzMit5250DM = K5,
    AltersteilzeitOhneAnspruchAufUmrechnung = K6,
    AllgemeinerBeitragssatzOhneAnteilFuerKuZ = 100,
    FreiwilligVersichertFirmenzahler = 101,
    PauschalbeitragGeringfuegigBeschaeftigte = 102,
    PauschalbeitragPrivathaushalt = 103,
    AllgemeinerBeitragssatzGleitzone = 104,
    ErmaessigterBeitragssatzGleitzone = 105,
    ErhoehterBeitragssatzGleitzone = 106,
    AltersteilzeitGleitzone = 107,
    BefreitKeinBeitrag = 108,
    FreiwilligVersichert = 109,
    BefreitAusbilderNichtPflichtversichert = 110,
    BefreitAltersteilzeitFalschVorZugang = 111,
    BefreitAltersteilzeitManuell = 112,
    FreiwilligFirmenzahler = K8,
    FreiwilligSelbstzahler = K7,
    Privat = K9,
    FreiwilligFirmenzahlerErmaessigt = K41,
    FreiwilligSelbstzahlerErmaessigt = K13,
    FreiwilligFirmenzahlerErhoeht = K18,
    FreiwilligSelbstzahlerErhoeht = K17,
    FreiwilligFirmenzahlerOhneKrankengeld = K40,
    FreiwilligSelbstzahlerOhneKrankengeld = K19,
    PrivatErmaessigt = K42,
    PrivatErhoeht = K43
}

public enum RVKeyEnum
{
    R0 = 0,
    R1 = 1,
    R2 = 2,
    R3 = 3,
    R4 = 4,
    R5 = 5,
    R6 = 6,
    R7 = 7,
    R9 = 9,
    R10 = 10,
    R11 = 11,
    R12 = 12,
    R17 = 17,
    R18 = 18,
    R19 = 19,
    BefreitKeinBeitrag = R0,
    GeringfuegigEntlohntBeschaeftigt = R7,
    AllgemeinerBeitragssatz = 100,
    SVTageAusHilfstaeigkeitNichtGesetzlichKrankenversichert = 101,
    AllgemeinerBeitragssatzAltersteilzeit = 102,
    AllgemeinerBeitragssatzKurzarbeit = 103,
    AllgemeinerBeitragssatzGleitzone = 104,
    AllgemeinerBeitragssatzPraktikant = 105,
    AllgemeinerBeitragssatzStoerfall = 106,
    Schwerhoerige = 107,
    HalberBeitragssatz = 108,
    HalberBeitragssatzGleitzone = 109,
    MinderbemittelteWerktaetige = 110,
    KeineRentenversicherungspflicht = 111,
    PauschalbeitragGeringfuegigBeschaeftigte = 112,
    BefreitVersorgungswerk = 113,
    BefreitVersorgungswerkFreiwillig = 114
}

public enum AVKeyEnum
{
    A0 = 0,
    A1 = 1,
    A2 = 2,
    A11 = 11,
    OHNE = A0,
    KeinBeitrag = A0,
    NormaleBeitragspflicht = 100,
    EntrichtungPauschalbeitrag = 101,
    KeinBeitragEntrichtungPauschalbeitrag = 102
}

// The voluntary and private members take the keys of SocialInsuranceItem.IsFreiwilligPV, one each.
// ZuschussPVArt pairs 7/8 and 17/18; the renderer posts 8 and 18, not 7 and 17: Firmenzahler,
// Selbstzahler. Chosen here, as no code gives them: Kinderlos on 17/18, Privat on 42/43 (for which
// ContributionRate prints no rate, as for the private 9), Freiwillig on 19/40, plain on the lower key.
public enum PVKeyEnum
{
    P0 = 0,
    P1 = 1,
    P2 = 2,
    P8 = 8,
    P9 = 9,
    P10 = 10,
    P14 = 14,
    P15 = 15,
    P16 = 16,
    P18 = 18,
    P19 = 19,
    P40 = 40,
    P42 = 42,
    P43 = 43,
    KeinBeitrag = P0,
    Mutterschutz = P9,
    BefreiungAusschliesslichGeringfuegigBeschaeftigtePreAus2013 = P16,
    BefreiungAusschliesslichGeringfuegigBeschaeftigtePostAb2013 = P10,
    AllgemeinerBeitragssatz = 100,
    AllgemeinerBeitragssatzMit5000DM = 101,
    AllgemeinerBeitragssatzOhneAnteilFuerKuZ = 102,
    AllgemeinerBeitragssatzMit5250DM = 103,
    BefreiungAusschliesslichGeringfuegigBeschaeftigtePreAb2004 = 104,
    HalberBeitragssatz = 105,
    HalberBeitragssatzGleitzone = 106,
    AllgemeinerBeitragssatzGleitzone = 107,
    BeitragszuschlagKinderlose = 108,
    BeitragszuschlagKinderloseGleitzone = 109,
    Freiwillig = P19,
    FreiwilligFirmenzahler = P8,
    FreiwilligSelbstzahler = 7,
    Privat = P42,
    PrivatZuschlag = P43,
    FreiwilligKinderlos = P40,
    FreiwilligFirmenzahlerKinderlos = P18,
    FreiwilligSelbstzahlerKinderlos = 17
}

public enum GleitzoneArtEnum
{
    Keine = 0,
    NotInComboEnum = 1,
    Unbekannt = 1
}

public enum SocialInsuranceCategoryEnum
{
}

public enum HealthInsuranceTypeEnum
{
    INSTYPE_VERSORGUNGSTRAEGER = 1
}

public enum SpecialStatusEnum
{
}

public enum ChamberEnum
{
}

public enum VortraegeEnum
{
}

public enum BnPoolTypeEnum
{
}

public enum FlexiStatus
{
}

public enum AagErstattungArt
{
    U1 = 1,
    PAUSCHAL = 2,
    AAG_ERSTATTUNGSART_BRUTTOLOHNZAHLUNGEN = 3
}

public enum OstWestEnum
{
    West = 0,
    Ost = 1
}

public enum BlockTypeEnum
{
    NORMAL = 0,
    NULLIERUNG = 1,
    Korrektur = 1,
    StorniertAufrechnung = 1,
    KORREKTUR = 2,
    CORRECTION = 2,
    Original = 3,
    FehlerAufrechnungGetarnt = 3,
    Storno = 4,
    StorniertZustPgAnfang = 4
}

public enum BeitragTypeEnum
{
    Normal = 0,
    Stornierung = 1,
    Storniert = 1,
    Vormonat = 1,
    Nachberechnung = 2,
    Kurzarbeit = 2,
    KUG = 2,
    Praktikant = 3,
    Praktikanten = 3
}

public enum BlockFlavorEnum
{
    DEFAULT = 0,
    Vorspann = 1,
    Kurzarbeit = 1,
    Storno = 2,
    Praktikant = 2
}

public enum BlockFehlerEnum
{
    KeinFehler = 0,
    NoFehler = 0,
    TriggerAtzFehler = 1,
    ATZ = 1,
    TERM_5008 = 1,
    Altersteilzeit = 1,
    ZeitraumFehler = 2,
    Atypische = 2
}

public enum EmployeeBAXmlRendererMode
{
    Normal = 0,
    UmlageOnly = 1
}

namespace LgStdObjectModel
{
    public enum FusionMode
    {
        CURRENT_DAY = 0,
        FIXED_DATE = 1
    }
}
