-- Schemat bazy modułu przesunięć magazynowych (MM)
CREATE TABLE filie (
    filia_id integer PRIMARY KEY,
    skrot varchar(20) NOT NULL
);

CREATE TABLE magazyny (
    filia_id integer NOT NULL REFERENCES filie,
    nr_magazynu integer NOT NULL,
    nazwa varchar(60) NOT NULL,
    aktywny boolean NOT NULL DEFAULT true,
    PRIMARY KEY (filia_id, nr_magazynu)
);

CREATE TABLE uzytkownicy (
    uzyt_id integer PRIMARY KEY,
    login varchar(30) NOT NULL UNIQUE,
    admin boolean NOT NULL DEFAULT false
);

CREATE TABLE prawa (
    uzyt_id integer NOT NULL REFERENCES uzytkownicy,
    kod varchar(10) NOT NULL,
    PRIMARY KEY (uzyt_id, kod)
);

CREATE TABLE uprawnienia_magazynow (
    uzyt_id integer NOT NULL REFERENCES uzytkownicy,
    filia_id integer NOT NULL,
    nr_magazynu integer NOT NULL,
    uprawnienie varchar(40) NOT NULL,
    PRIMARY KEY (uzyt_id, filia_id, nr_magazynu, uprawnienie),
    FOREIGN KEY (filia_id, nr_magazynu) REFERENCES magazyny
);

CREATE TABLE kontrahenci (
    kontr_id integer PRIMARY KEY,
    skrot varchar(40) NOT NULL
);

CREATE TABLE stawki_vat (
    nr integer PRIMARY KEY,
    wartosc numeric(5,2) NOT NULL
);

CREATE TABLE artykuly (
    art_id integer PRIMARY KEY,
    prefiks varchar(10) NOT NULL,
    indeks varchar(30) NOT NULL,
    nazwa varchar(100) NOT NULL,
    nr_stawki_vat integer NOT NULL REFERENCES stawki_vat,
    rodzaj char(1) NOT NULL DEFAULT 'T',
    regeneracja_id integer REFERENCES artykuly,
    nr_motonet varchar(30) NOT NULL,
    UNIQUE (prefiks, indeks)
);

CREATE TABLE skladowe_zestawu (
    zestaw_id integer NOT NULL REFERENCES artykuly,
    art_id integer NOT NULL REFERENCES artykuly,
    ilosc numeric NOT NULL,
    PRIMARY KEY (zestaw_id, art_id)
);

CREATE TABLE kody_kreskowe (
    kod varchar(30) PRIMARY KEY,
    art_id integer NOT NULL REFERENCES artykuly
);

CREATE TABLE stany (
    art_id integer NOT NULL REFERENCES artykuly,
    filia_id integer NOT NULL,
    nr_magazynu integer NOT NULL,
    stan_calkowity numeric NOT NULL DEFAULT 0,
    stan_rezerwacji numeric NOT NULL DEFAULT 0,
    stan_wz numeric NOT NULL DEFAULT 0,
    cena_zakupu_fifo numeric(12,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (art_id, filia_id, nr_magazynu),
    FOREIGN KEY (filia_id, nr_magazynu) REFERENCES magazyny
);

CREATE TABLE dostawy (
    poz_id serial PRIMARY KEY,
    art_id integer NOT NULL REFERENCES artykuly,
    filia_id integer NOT NULL,
    nr_magazynu integer NOT NULL,
    data date NOT NULL,
    ilosc_pozostala numeric NOT NULL,
    cena_zakupu numeric(12,2) NOT NULL,
    FOREIGN KEY (filia_id, nr_magazynu) REFERENCES magazyny
);

CREATE TABLE dokumenty (
    dok_id serial PRIMARY KEY,
    typ char(1) NOT NULL,
    numer varchar(30),
    filia_id integer NOT NULL REFERENCES filie,
    filia_docelowa integer REFERENCES filie,
    nr_magazynu integer NOT NULL,
    nr_magazynu_docelowego integer,
    kontr_id integer REFERENCES kontrahenci,
    data_wystawienia timestamp NOT NULL DEFAULT now(),
    uwagi text NOT NULL DEFAULT '',
    drukowanie_uwag char(1) NOT NULL DEFAULT 'N',
    netto numeric(14,2) NOT NULL DEFAULT 0,
    vat numeric(14,2) NOT NULL DEFAULT 0,
    waluta integer NOT NULL,
    kurs numeric(10,4) NOT NULL DEFAULT 1,
    uzyt_id integer NOT NULL REFERENCES uzytkownicy,
    rabat numeric(14,2) NOT NULL DEFAULT 0,
    bufor boolean NOT NULL DEFAULT true,
    wydruk_wzw boolean NOT NULL DEFAULT false,
    asystent char(1) NOT NULL DEFAULT 'N',
    komputer varchar(60) NOT NULL DEFAULT '',
    sposob_podsumowania integer NOT NULL DEFAULT 0,
    zatwierdzony boolean NOT NULL DEFAULT false,
    blokada_uzyt_id integer REFERENCES uzytkownicy
);

CREATE TABLE pozycje (
    poz_id serial PRIMARY KEY,
    dok_id integer NOT NULL REFERENCES dokumenty ON DELETE CASCADE,
    art_id integer NOT NULL REFERENCES artykuly,
    nr_magazynu integer NOT NULL,
    ilosc numeric NOT NULL,
    cena numeric(12,2) NOT NULL,
    nr_stawki_vat integer NOT NULL REFERENCES stawki_vat,
    poz_id_dostawy integer REFERENCES dostawy,
    poz_id_nadrzednej integer REFERENCES pozycje ON DELETE CASCADE
);

CREATE TABLE wydruki (
    dok_id integer NOT NULL REFERENCES dokumenty,
    typ varchar(10) NOT NULL,
    komputer varchar(60) NOT NULL
);
