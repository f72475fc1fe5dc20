-- Dane startowe
INSERT INTO filie VALUES (1, 'KRAKÓW'), (2, 'WROCŁAW');

-- numer magazynu jest jeden w całej firmie (MM porównuje same numery)
INSERT INTO magazyny VALUES
    (1, 1, 'Magazyn główny', true),
    (1, 2, 'Sklep', true),
    (1, 3, 'Magazyn stary', false),
    (2, 4, 'Magazyn główny', true),
    (2, 5, 'Hurtownia', true),
    (2, 6, 'Magazyn stary', false);

INSERT INTO uzytkownicy VALUES (1, 'admin', true), (2, 'jan', false);
INSERT INTO prawa VALUES (1, 'MMN'), (1, 'PRC'), (1, 'WZW');
INSERT INTO uprawnienia_magazynow VALUES
    (1, 1, 1, 'WszystkieDokumenty'), (1, 1, 2, 'WszystkieDokumenty');

INSERT INTO kontrahenci VALUES (1, 'AUTO-PART'), (2, 'MOTOSERWIS');

INSERT INTO stawki_vat VALUES (1, 23), (2, 8), (3, 0);

INSERT INTO artykuly VALUES
    (3, 'VAL', '826704R', 'Regenerat sprzęgła', 1, 'K', NULL, 'MN1003'),
    (1, 'BOS', '0986424', 'Klocki hamulcowe przód', 1, 'T', NULL, 'MN1001'),
    (2, 'VAL', '826704', 'Sprzęgło komplet', 1, 'T', 3, 'MN1002'),
    (5, 'MAN', 'W712', 'Filtr oleju', 1, 'T', NULL, 'MN1005'),
    (6, 'CAS', '5W30', 'Olej 5W30 1L', 2, 'T', NULL, 'MN1006'),
    (4, 'ZES', 'SERWIS1', 'Zestaw serwisowy', 1, 'Z', NULL, 'MN1004'),
    (7, 'NGK', 'BKR6E', 'Świeca zapłonowa', 1, 'T', NULL, 'MN1007');

INSERT INTO skladowe_zestawu VALUES (4, 5, 1), (4, 6, 2);

INSERT INTO kody_kreskowe VALUES ('5901234123457', 1), ('20000059', 5);

INSERT INTO stany VALUES
    (1, 1, 1, 10, 2, 1, 98.00),
    (2, 1, 1, 5, 0, 0, 450.00),
    (3, 1, 1, 5, 0, 0, 50.00),
    (5, 1, 1, 20, 0, 0, 25.00),
    (6, 1, 1, 30, 0, 0, 30.00),
    (1, 2, 5, 3, 0, 0, 99.00);

INSERT INTO dostawy (art_id, filia_id, nr_magazynu, data, ilosc_pozostala, cena_zakupu) VALUES
    (1, 1, 1, '2026-01-10', 4, 95.00),
    (1, 1, 1, '2026-03-05', 6, 105.00),
    (2, 1, 1, '2026-02-01', 5, 450.00),
    (3, 1, 1, '2026-02-01', 5, 50.00),
    (5, 1, 1, '2026-02-15', 20, 25.00),
    (6, 1, 1, '2026-02-15', 30, 30.00);
