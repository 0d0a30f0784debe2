-- Righe di esempio per lo stand-in di SQL Server (non sono dati reali)

INSERT INTO FISIDB_trofei_comitati VALUES
(1, 2025, 1, 91, 'Trofeo Valbella 2025'),
(1, 2026, 1, 101, 'Trofeo Valbella'),
(1, 2026, 1, 102, 'Coppa Pelbe'),
(1, 2026, 2, 201, 'Trofeo Fondo Valbella'),
(2, 2019, 1, 901, 'Trofeo di un altro comitato');

INSERT INTO view_lista_trofei VALUES
(2025, 1, 'Sci Alpino', 91, '2025-03-30 20:00:00'),
(2026, 1, 'Sci Alpino', 101, '2026-11-30 18:00:00'),
(2026, 1, 'Sci Alpino', 102, NULL),
(2026, 2, 'Sci Nordico', 201, '2026-11-02 09:30:00');

INSERT INTO final_classifiche_trofei VALUES
(2026, 1, 101, 'Trofeo Valbella', '02_allievi', 'M', 2, 'FN005', 'NERI', 'PAOLO', '2010-02-11', 'A002', 'SCP', 150, 10, 140),
(2026, 1, 101, 'Trofeo Valbella', '01_ragazzi', 'F', 2, 'FN002', 'verdi', 'giulia', '2012-07-21', 'A002', 'SCP', 160.5, 0, 160.5),
(2026, 1, 101, 'Trofeo Valbella', '01_ragazzi', 'M', 1, 'FN003', 'BIANCHI', 'LUCA', '2012-01-30', 'A001', 'SCV', 190, 0, 190),
(2026, 1, 101, 'Trofeo Valbella', '01_ragazzi', 'F', 1, 'FN001', 'ROSSI', 'ANNA', '2012-03-14', 'A001', 'SCV', 210, 20, 190),
(2026, 1, 101, 'Trofeo Valbella', '02_allievi', 'F', 1, 'FN004', 'GALLI', 'SARA', '2010-05-09', 'A001', 'SCV', 200, 0, 200),
(2026, 1, 101, 'Trofeo Valbella', '02_allievi', 'M', 1, 'FN006', 'MORO', 'ANDREA', '2010-09-17', 'A001', 'SCV', 180, 0, 180),
(2026, 1, 102, 'Coppa Pelbe', '01_ragazzi', 'M', 1, 'FN003', 'BIANCHI', 'LUCA', '2012-01-30', 'A001', 'SCV', 100, 0, 100);

INSERT INTO final_classifiche_societa VALUES
(2026, 1, 101, 'Trofeo Valbella', 1, 'A001', 'SCV', 760),
(2026, 1, 101, 'Trofeo Valbella', 2, 'A002', 'SCP', 300.5),
(2026, 1, 102, 'Coppa Pelbe', 1, 'A001', 'SCV', 100);

INSERT INTO final_classifiche_gare VALUES
(2026, 1, 101, '2026-01-18', 'Valbella', 'SC Valbella', 5001, 'ITA0101', '01_ragazzi', 'Slalom Gigante', 1, 1, 'FN001', 'ROSSI', 'ANNA', 'F', '2012-03-14', 'A001', 'SCV', 100),
(2026, 1, 101, '2026-01-18', 'Valbella', 'SC Valbella', 5001, 'ITA0101', '01_ragazzi', 'Slalom Gigante', 1, 2, 'FN002', 'VERDI', 'GIULIA', 'F', '2012-07-21', 'A002', 'SCP', 80),
(2026, 1, 101, '2026-02-08', 'Pelbe', 'SC Pelbe', 5002, 'ITA0102', '01_ragazzi', 'Slalom Speciale', 2, 1, 'FN001', 'ROSSI', 'ANNA', 'F', '2012-03-14', 'A001', 'SCV', 110),
(2026, 1, 101, '2026-01-18', 'Valbella', 'SC Valbella', 5001, 'ITA0101', '02_allievi', 'Slalom Gigante', 1, 1, 'FN004', 'GALLI', 'SARA', 'F', '2010-05-09', 'A001', 'SCV', 100);

INSERT INTO final_classifiche_gare_societa VALUES
(2026, 1, 101, 5001, 1, 'A002', 'SCP', 80),
(2026, 1, 101, 5001, 1, 'A001', 'SCV', 200),
(2026, 1, 101, 5002, 2, 'A001', 'SCV', 110);

INSERT INTO final_somma_specialita_inTrofei VALUES
(2026, 1, 101, 'Trofeo Valbella', 'Slalom Gigante', '01_ragazzi', 'F', 'FN002', 'VERDI', 'GIULIA', '2012-07-21', 'SCP', 'VAL', 80),
(2026, 1, 101, 'Trofeo Valbella', 'Slalom Gigante', '01_ragazzi', 'F', 'FN001', 'ROSSI', 'ANNA', '2012-03-14', 'SCV', 'VAL', 100),
(2026, 1, 101, 'Trofeo Valbella', 'Slalom Speciale', '01_ragazzi', 'F', 'FN001', 'ROSSI', 'ANNA', '2012-03-14', 'SCV', 'VAL', 110),
(2026, 1, 101, 'Trofeo Valbella', 'Slalom Gigante', '02_allievi', 'F', 'FN004', 'GALLI', 'SARA', '2010-05-09', 'SCV', 'VAL', 100),
(2026, 1, 101, 'Trofeo Valbella', 'Slalom Speciale', '01_ragazzi', 'M', 'FN003', 'BIANCHI', 'LUCA', '2012-01-30', 'SCV', 'VAL', 95);
