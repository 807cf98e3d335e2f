-- Sample rows for Lohnabrechnung, Lohnjournal, LohnjournalJahr, Lohnkonto and Personalstammblatt:
-- Firma 1 with a branch office, two employees in November 2026 with their month's and year's
-- values, pay items, department, cost centre, funds, the state's rate, a GUV and a BAV contract.
INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', NULL, '12345678');
INSERT INTO LX_FIRMA_ADRESSE VALUES (1, 'Hauptstr.', '5a', '10115', 'Berlin', 11);
INSERT INTO LG_FIRMA VALUES (1, 0, 0, 2026, 1, 0, 0, 0);
INSERT INTO LX_FINAMT VALUES (1, 1, '11/222/33333');
INSERT INTO LX_BSTAETTE VALUES (1, 'Werk Nord', NULL, 'WN', '87654321', 1);
INSERT INTO LX_BSTAETTE_ADRESSE VALUES (1, 'Ring', '1', '24103', 'Kiel', 1);
INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName, szStrasse, szHausnummer, szPlz, szOrt,
    datBirthDate, datEintritt, szNationalitaet, szBezBeruf, szSocialInsuranceNo, iPersonGroup, iStKlasse, dUrlaubsAnspruch, euctOutGesamtBrutto, euctSumGesamtBrutto, euctOutStBrutto, euctSumStBrutto, euctOutLSt, euctSumLSt,
    euctOutSolZ, euctSumSolZ, euctOutKiStBeide, euctSumKiStBeide, euctOutKVAN, euctSumKVANGesamt, euctOutRVAN, euctSumRVANGesamt,
    euctOutAVAN, euctSumAVANGesamt, euctOutPVAN, euctSumPVANGesamt, euctOutSVAN, euctSumSVANGesamt, euctOutSVAGMonatlich, euctSumSVAGMonatlich, euctOutKVBrutto, euctOutRVBrutto, euctOutNettoVerdienst, euctSumNettoVerdienst,
    euctOutAuszahlung, euctSumAuszahlung, lID_BStaette, iBeschBundesland, lKVNr, lRVNr, lAVNr, lPVNr, lU1U2Kasse, euctOutRVAbzug) VALUES
    (1, 7, '2026-11-30', '2026-11-30', 'P7', 'Muster', 'Erika', 'Lindenweg', '3', '24103', 'Kiel', '1985-04-12', '2020-01-01', 'deutsch', 'Kauffrau', '12120485M003', 101, 1, 30,
     3000, 33000, 3000, 33000, 400, 4400, 0, 0, 36, 396, 255, 2805, 279, 3069, 39, 429, 51, 561, 624, 6864, 624, 6864, 3000, 3000, 1752, 19272, 1752, 19272, 1, 1, 1, 1, 1, 1, 1, 0),
    (2, 8, '2026-11-30', '2026-11-30', 'P8', 'Beispiel', 'Max', 'Hafenstr.', '9', '24103', 'Kiel', '1990-09-30', '2024-03-01', 'deutsch', 'Lagerist', '12300990B012', 101, 3, 28,
     2000, 22000, 2000, 22000, 60, 660, 0, 0, 0, 0, 170, 1870, 186, 2046, 26, 286, 34, 374, 416, 4576, 416, 4576, 2000, 2000, 1524, 16764, 1524, 16764, 1, 1, 2, 2, 2, 2, 1, 25);
INSERT INTO LG_ABRECH (lID_Mitarbeiter, dateAbrech, lLohnKey, szName, LGdmpfBetrag, dStdZahl, dmpfStdSatz) VALUES
    (7, '2026-11-30', 100, 'Gehalt', 3000, 0, 0),
    (8, '2026-11-30', 300, 'Stundenlohn', 2000, 160, 12.5);
INSERT INTO LX_GRUPPE VALUES (1, 7, 'Vertrieb', 'VT');
INSERT INTO LX_MIT_KOSTENSTELLE VALUES (8, 10);
INSERT INTO LX_KOSTENSTELLE VALUES (10, 'Zentrale', 'ZE');
INSERT INTO LXG_KRANKENKASSE (lID_Krankenkasse, szName, szKurzName) VALUES (1, 'AOK Nord', 'AOK'), (2, 'Barmer', 'BEK');
INSERT INTO LXG_KKASSE_ADRESSE (lID_Besitzer, szOrt) VALUES (1, 'Kiel'), (2, 'Wuppertal');
INSERT INTO LXG_KKASSE_BANKKONTO (lID_Besitzer, szBankName) VALUES (1, 'Förde Bank'), (2, 'Wupper Bank');
INSERT INTO LXG_KSATZ_BEITRAG (lID_Besitzer, datGueltigAb, prozKVG, dBZ_PV) VALUES (1, '2025-01-01', 14.6, 3.4), (1, '2026-01-01', 14.6, 3.6), (2, '2026-01-01', 14.6, 3.6);
INSERT INTO Bula (iBuLaNr, dateAb, prozGUVPauschLSt) VALUES (1, '2026-01-01', 6);
INSERT INTO GUV (lMPersNr, lID_GUVVertrag, euctPauschLSt, SumEuctPauschLSt, SumEuctSoli, SumEuctKiStEv) VALUES (1, 1, 20, 220, 12.1, 13.2);
INSERT INTO BAV (lMPersNr, szEmpfaenger, szVertrag, euctAGZuschuss, euctUeberweisung) VALUES (1, 'Pensionskasse', 'V-1', 50, 150);
