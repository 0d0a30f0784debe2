-- Tabelle lette da DALNERIA - Docu Trophy (solo le colonne che il programma usa)

CREATE TABLE FISIDB_trofei_comitati (
    id_comitato INT,
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    denominazione NVARCHAR(200)
);

CREATE TABLE view_lista_trofei (
    stagione INT,
    id_settore INT,
    descrizione NVARCHAR(100),
    id INT,
    ultimo_aggiornamento DATETIME
);

CREATE TABLE final_classifiche_trofei (
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    denominazione NVARCHAR(200),
    categoria NVARCHAR(50),
    sesso NVARCHAR(1),
    posizione_classifica_trofeo INT,
    codicefisi NVARCHAR(20),
    cognome NVARCHAR(100),
    nome NVARCHAR(100),
    data_nascita DATE,
    cod_affiliazione NVARCHAR(10),
    acronimo_societa NVARCHAR(50),
    somma_punteggio FLOAT,
    somma_scarto FLOAT,
    risultato FLOAT
);

CREATE TABLE final_classifiche_societa (
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    denominazione NVARCHAR(200),
    posizione_classifica_trofeo_societa INT,
    cod_affiliazione NVARCHAR(10),
    acronimo_societa NVARCHAR(50),
    risultato FLOAT
);

CREATE TABLE final_classifiche_gare (
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    data_inizio_gara DATE,
    luogo NVARCHAR(100),
    organizzatore NVARCHAR(100),
    id_perfsn INT,
    codex NVARCHAR(10),
    categorie NVARCHAR(50),
    specialita NVARCHAR(50),
    sequenza_gara INT,
    posizione INT,
    codicefisi NVARCHAR(20),
    cognome NVARCHAR(100),
    nome NVARCHAR(100),
    sesso NVARCHAR(1),
    data_nascita DATE,
    cod_affiliazione NVARCHAR(10),
    acronimo_societa NVARCHAR(50),
    punteggio FLOAT
);

CREATE TABLE final_classifiche_gare_societa (
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    id_perfsn INT,
    sequenza_gara INT,
    cod_affiliazione NVARCHAR(10),
    acronimo_societa NVARCHAR(50),
    punteggio_societa FLOAT
);

CREATE TABLE final_somma_specialita_inTrofei (
    stagione INT,
    id_settore INT,
    id_trofeo INT,
    denominazione NVARCHAR(200),
    specialita NVARCHAR(50),
    categoria NVARCHAR(50),
    sesso NVARCHAR(1),
    codicefisi NVARCHAR(20),
    cognome NVARCHAR(100),
    nome NVARCHAR(100),
    data_nascita DATE,
    acronimo_societa NVARCHAR(50),
    siglacomitato NVARCHAR(10),
    somma_punteggio FLOAT
);
