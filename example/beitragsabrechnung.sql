-- Sample rows for Beitragsabrechnung (and its variants) and Beitragsabrechnung (Versorgungswerke):
-- branch office 1 of Firma 1, the funds 101 and 102, two employees in November 2026.
INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', NULL, '12345678');
INSERT INTO LX_BSTAETTE VALUES (1, 'Werk Nord', NULL, NULL, '11111111', 0);
INSERT INTO LX_BSTAETTE_ADRESSE VALUES (1, 'Hafenstr.', '1', '24103', 'Kiel', 1);
INSERT INTO Bula (iBuLaNr, dateAb, szName, fNbl, prozRV, prozAV, prozPV) VALUES (1, '2026-01-01', 'Schleswig-Holstein', 0, 18.6, 2.6, 3.6);
INSERT INTO LXG_KRANKENKASSE VALUES (101, 'AOK Nord', 'AOK', '10100000', 0, 1, 'G101', NULL, NULL), (102, 'TK', 'TK', '10200000', 0, 1, 'G102', NULL, NULL);
INSERT INTO LXG_KKASSE_ADRESSE (lID_Besitzer, szOrt) VALUES (101, 'Kiel'), (102, 'Hamburg');
INSERT INTO LXG_KKASSE_BANKKONTO (lID_Besitzer, szBankName) VALUES (101, 'Bank A'), (102, 'Bank B');
INSERT INTO BStaettenBeitrKto VALUES (1, 1, 101, 'K-101', 0, 0, 0, 0), (2, 1, 102, 'K-102', 0, 0, 0, 0);
-- Contribution rate periods and one levy period (U1/U2 refund and rate in slot 0) of fund 101.
INSERT INTO LXG_KSATZ_BEITRAG (lID_Besitzer, datGueltigAb, prozKVG, prozKVH, prozKVF) VALUES (101, '2025-01-01', 14.6, 14.0, 14.6), (101, '2026-01-01', 14.6, 14.0, 14.6);
INSERT INTO KassenUml (lID_Besitzer, datGueltigAb, prozU1Erstattung1, prozU1Satz1, prozU2Erstattung1, prozU2Satz1) VALUES (101, '2026-01-01', 80, 1.6, 100, 0.44);
INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szLastName, szSurName, szPersNr, lID_BStaette, iPersonGroup,
    iContributionGroupInternalKeyHealthInsurance, iContributionGroupKeyHealthInsurance, iContributionGroupInternalKeyPensionInsurance, iContributionGroupKeyPensionInsurance,
    iContributionGroupInternalKeyUnemploymentInsurance, iContributionGroupKeyUnemploymentInsurance, iContributionGroupInternalKeyCareInsurance, iContributionGroupKeyCareInsurance,
    lKVNr, lRVNr, lAVNr, lPVNr, euctOutSVBrutto, euctOutSVBruttoInklSVFrei, euctOutKVBrutto, euctOutRVBrutto, euctOutAVBrutto, euctOutPVBrutto,
    euctOutKVAG, euctOutKVAN, euctOutRVAG, euctOutRVAN, euctOutAVAG, euctOutAVAN, euctOutPVAG, euctOutPVAN, dOutKVTage, dOutRVTage, dOutAVTage, dOutPVTage) VALUES
    (1, 7, '2026-11-30', '2026-11-30', 'Muster', 'Erika', 'P7', 1, 101, 1, 1, 1, 1, 1, 1, 1, 1, 101, 101, 101, 101, 3200, 3200, 3200, 3200, 3200, 3200,
        233.60, 233.60, 297.60, 297.60, 41.60, 41.60, 57.60, 57.60, 30, 30, 30, 30),
    (2, 8, '2026-11-30', '2026-11-30', 'Beispiel', 'Max', 'P8', 1, 101, 1, 1, 1, 1, 1, 1, 1, 1, 102, 102, 102, 102, 2500, 2500, 2500, 2500, 2500, 2500,
        182.50, 182.50, 232.50, 232.50, 32.50, 32.50, 45.00, 45.00, 30, 30, 30, 30);
-- October of employee 7 as reported then (flagged for a later notice) and its new version, stored under
-- the written date 100 years back: Restbeitragsschuld.
INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szLastName, szSurName, szPersNr, lID_BStaette, iPersonGroup,
    iContributionGroupInternalKeyHealthInsurance, iContributionGroupKeyHealthInsurance, lKVNr, euctOutSVBrutto, euctOutKVBrutto, euctOutKVAG, euctOutKVAN, dOutKVTage, iXKorrFlag10) VALUES
    (3, 7, '2026-10-31', '2026-10-31', 'Muster', 'Erika', 'P7', 1, 101, 1, 1, 101, 3000, 3000, 219.00, 219.00, 31, 1),
    (4, 7, '2026-10-31', '1926-10-31', 'Muster', 'Erika', 'P7', 1, 101, 1, 1, 101, 3200, 3200, 233.60, 233.60, 31, 0);
