-- Sample rows for MeldebescheinigungAN and Gegenstandswerte: two employees of Firma 1 in
-- November 2026, their social-insurance notifications and a non-cash benefit each.
INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName) VALUES (7, 7, '2026-11-30', '2026-11-30', 'P7', 'Muster', 'Erika');
INSERT INTO MPers (lMPersNr, lMitarbeiter, dateAbrech, datWritten, szPersNr, szLastName, szSurName) VALUES (8, 8, '2026-11-30', '2026-11-30', 'P8', 'Beispiel', 'Max');
INSERT INTO LG_SVMELDUNG (lMeldeNr, lMitarbeiter, dateAbrech, datErzeugung, szGrund1, szPersGruppe1, szVon1, szBis1, szBrutto1, szKV1, szRV1, szAV1, szPV1, bStorno, lKK_BetriebsNr) VALUES
    (1, 7, '2026-01-31', '2026-02-03', '10', '101', '01012026', '', '', '1', '1', '1', '1', 0, 1234567),
    (2, 7, '2026-11-30', '2026-12-02', '30', '101', '01012026', '30112026', '38500', '1', '1', '1', '1', 0, 1234567),
    (3, 8, '2026-03-31', '2026-04-02', '10', '109', '01032026', '', '', '6', '5', '0', '0', 0, 9876543),
    (4, 8, '2026-04-30', '2026-05-04', '10', '109', '01032026', '', '', '6', '5', '0', '0', 1, 9876543);
INSERT INTO LG_ABRECH (lID_Abrech, lID_Mitarbeiter, dateAbrech, lLohnKey, ulBasis, szName, LGdmpfBetrag, GWVdmpfBetrag) VALUES
    (1, 7, '2026-11-30', 100, 0, 'Gehalt', 3200, 0),
    (2, 7, '2026-11-30', 300, 2, 'Dienstwagen', 0, 470),
    (3, 8, '2026-11-30', 310, 2, 'Jobticket', 0, 49);
