-- Sample rows for the example: one company (Firma 1).
INSERT INTO LX_FIRMA VALUES (1, 'Muster GmbH', NULL, '12345678');
INSERT INTO LX_FIRMA_ADRESSE VALUES (1, 'Hauptstr.', '5a', '10115', 'Berlin', 11);
INSERT INTO LG_FIRMA VALUES (1, 0, 0, 2026, 1, 0, 0, 0);
INSERT INTO LX_FINAMT VALUES (1, 1, '11/222/33333');
