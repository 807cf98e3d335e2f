-- Tables the data model reads (SQLite). Dates are 'yyyy-MM-dd' text, flags 0/1, amounts REAL.

-- Company (MelvoVan.LgCompanyProviderImpl)
CREATE TABLE LX_FIRMA (
    lID_Firma INTEGER PRIMARY KEY,
    szName TEXT,
    szName2 TEXT,
    szBetriebsnr TEXT
);

CREATE TABLE LX_FIRMA_ADRESSE (
    lID_Besitzer INTEGER,
    szStrasse TEXT,
    szHausnummer TEXT,
    szPlz TEXT,
    szOrt TEXT,
    lID_Bundesland INTEGER
);

CREATE TABLE LG_FIRMA (
    lID_Firma INTEGER PRIMARY KEY,
    lEuro1 INTEGER,
    lEuro2 INTEGER,
    lAbJahr INTEGER,
    lAbMonat INTEGER,
    bIstTestfirma INTEGER,
    bAltersteilzeit INTEGER,
    bKurzarbeit INTEGER
);

CREATE TABLE LX_FINAMT (
    lID_Besitzer INTEGER,
    lID_FinAmtTyp INTEGER,
    szSteuerNr TEXT
);
