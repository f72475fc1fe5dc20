/*
 * Saves and approves the headers of MM warehouse-transfer documents, and manages their edit locks,
 * deletion, target warehouse and position lists. Each public method opens its own ZWBaza
 * transaction, either directly or through Pobierz and Zmien, so each call commits or rolls back as
 * a unit. Approval shares the transaction of the header save, so numbering, stock moves and
 * delivery updates either all succeed or none do.
 */
using System;
using System.Data;
using SelroTro.MotoDB.Dtos;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Nagłówki dokumentów MM: zapis, zatwierdzenie, blokady i usuwanie.
    /// </summary>
    public class ZWDokument
    {
        /// <summary>
        /// Dla dokId = 0 wstawia nagłówek roboczy MM; w przeciwnym razie zapisuje nagłówek, a przy zatwierdz
        /// zatwierdza dokument: nadaje numer, przenosi stany pozycji z magazynu źródłowego do docelowego
        /// i zdejmuje ilości z powiązanych dostaw.
        /// </summary>
        public MMZapisanyDto ZapiszNowyDokumentMM(int dokId, int kontrId, int waluta, decimal kurs, decimal netto, decimal vat,
            String uwagi, Char drukowanieUwag, int uzytId, int nrMagazynu, int nrMagazynuDocelowego, decimal rabat,
            Boolean bufor, Boolean wydrukujWZW, Char asystent, String komputer, int filiaId, int filiaDocelowa,
            int sposobPodsumowania, Boolean zatwierdz)
        {
            using (ZWBaza baza = new ZWBaza())
            {
                // One array serves both statements, so each index must match its @p number in the
                // SQL. @p0 is the document id, which the INSERT does not use. A contractor id of 0
                // is stored as NULL.
                Object[] naglowek = { dokId, kontrId == 0 ? (Object)null : kontrId, waluta, kurs, netto, vat, uwagi, drukowanieUwag,
                    uzytId, nrMagazynu, nrMagazynuDocelowego, rabat, bufor, wydrukujWZW, asystent, komputer, filiaId, filiaDocelowa,
                    sposobPodsumowania };
                if (dokId == 0)
                {
                    // The new id comes back through RETURNING and is then used for approval and
                    // for the returned DTO.
                    dokId = (int)baza.Wartosc(
                        "INSERT INTO dokumenty (typ, kontr_id, waluta, kurs, netto, vat, uwagi, drukowanie_uwag, uzyt_id, nr_magazynu, " +
                        "nr_magazynu_docelowego, rabat, bufor, wydruk_wzw, asystent, komputer, filia_id, filia_docelowa, sposob_podsumowania) " +
                        "VALUES ('M', @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18) " +
                        "RETURNING dok_id", naglowek);
                }
                else
                {
                    baza.Wykonaj(
                        "UPDATE dokumenty SET kontr_id = @p1, waluta = @p2, kurs = @p3, netto = @p4, vat = @p5, uwagi = @p6, " +
                        "drukowanie_uwag = @p7, uzyt_id = @p8, nr_magazynu = @p9, nr_magazynu_docelowego = @p10, rabat = @p11, " +
                        "bufor = @p12, wydruk_wzw = @p13, asystent = @p14, komputer = @p15, filia_id = @p16, filia_docelowa = @p17, " +
                        "sposob_podsumowania = @p18 WHERE dok_id = @p0", naglowek);
                }

                // Without zatwierdz the header is only saved as a working document.
                if (zatwierdz) Zatwierdz(baza, dokId, filiaId, nrMagazynu, filiaDocelowa, nrMagazynuDocelowego, wydrukujWZW, komputer);
                baza.Zatwierdz();
            }
            return new MMZapisanyDto { MaterialMovementId = dokId };
        }

        private static void Zatwierdz(ZWBaza baza, int dokId, int filiaId, int nrMagazynu, int filiaDocelowa,
            int nrMagazynuDocelowego, Boolean wydrukujWZW, String komputer)
        {
            // The number has the form MM/n/year, where n is one more than the count of approved MM
            // documents in the same branch and issue year. The subquery sees the table as it was
            // before this UPDATE, so the document itself is not counted. With four earlier
            // approved documents, this one becomes MM/5/ followed by the year.
            baza.Wykonaj(
                "UPDATE dokumenty d SET zatwierdzony = true, numer = 'MM/' || (SELECT count(*) + 1 FROM dokumenty x " +
                "WHERE x.typ = 'M' AND x.zatwierdzony AND x.filia_id = d.filia_id " +
                "AND date_part('year', x.data_wystawienia) = date_part('year', d.data_wystawienia)) " +
                "|| '/' || date_part('year', d.data_wystawienia) WHERE dok_id = @p0", dokId);
            // Quantities are summed per article over all positions, regenerate rows included. Each
            // sum is taken off both the total stock and the reservation that ZWPozycje placed when
            // the positions were added.
            baza.Wykonaj(
                "UPDATE stany s SET stan_calkowity = s.stan_calkowity - p.ilosc, stan_rezerwacji = s.stan_rezerwacji - p.ilosc " +
                "FROM (SELECT art_id, sum(ilosc) AS ilosc FROM pozycje WHERE dok_id = @p0 GROUP BY art_id) p " +
                "WHERE s.art_id = p.art_id AND s.filia_id = @p1 AND s.nr_magazynu = @p2", dokId, filiaId, nrMagazynu);
            // An article with no stock row in the target warehouse gets a new row, with the
            // highest position price as its FIFO purchase price. An existing row only has its
            // total increased.
            baza.Wykonaj(
                "INSERT INTO stany (art_id, filia_id, nr_magazynu, stan_calkowity, cena_zakupu_fifo) " +
                "SELECT art_id, @p1, @p2, sum(ilosc), max(cena) FROM pozycje WHERE dok_id = @p0 GROUP BY art_id " +
                "ON CONFLICT (art_id, filia_id, nr_magazynu) DO UPDATE SET stan_calkowity = stany.stan_calkowity + excluded.stan_calkowity",
                dokId, filiaDocelowa, nrMagazynuDocelowego);
            // Positions without a linked delivery fall into a NULL group, which matches no
            // delivery because NULL never equals poz_id.
            baza.Wykonaj(
                "UPDATE dostawy d SET ilosc_pozostala = d.ilosc_pozostala - p.ilosc " +
                "FROM (SELECT poz_id_dostawy, sum(ilosc) AS ilosc FROM pozycje WHERE dok_id = @p0 GROUP BY poz_id_dostawy) p " +
                "WHERE d.poz_id = p.poz_id_dostawy", dokId);
            if (wydrukujWZW) baza.Wykonaj("INSERT INTO wydruki (dok_id, typ, komputer) VALUES (@p0, 'WZW', @p1)", dokId, komputer);
        }

        /// <summary>Blokuje dokument dla użytkownika; zwraca "" gdy blokada jest jego, inaczej login tego, kto go blokuje.</summary>
        public String ZablokujDokumentDoEdycji(int dokId, String typ, int uzytId)
        {
            using (ZWBaza baza = new ZWBaza())
            {
                // FOR UPDATE locks the document row until this transaction ends. A NULL lock makes
                // the inequality NULL, so no row is returned and the lock is taken; a lock already
                // held by the same user also returns no row.
                String blokujacy = (String)baza.Wartosc(
                    "SELECT u.login FROM dokumenty d JOIN uzytkownicy u ON u.uzyt_id = d.blokada_uzyt_id " +
                    "WHERE d.dok_id = @p0 AND d.blokada_uzyt_id <> @p1 FOR UPDATE OF d", dokId, uzytId);
                // Returning here disposes the uncommitted transaction, which releases the row lock
                // without changing anything.
                if (blokujacy != null) return blokujacy;
                baza.Wykonaj("UPDATE dokumenty SET blokada_uzyt_id = @p2 WHERE dok_id = @p0 AND typ = @p1", dokId, typ, uzytId);
                baza.Zatwierdz();
                return "";
            }
        }

        /// <summary>Zdejmuje blokadę dokumentu; przy tylkoWlasna tylko blokadę danego użytkownika.</summary>
        public void ZwolnijDokumentDoEdycji(int dokId, String typ, Boolean tylkoWlasna, int uzytId)
        {
            // With tylkoWlasna false, NOT @p2 is true, so the lock is cleared whoever holds it.
            ZWBaza.Zmien("UPDATE dokumenty SET blokada_uzyt_id = NULL WHERE dok_id = @p0 AND typ = @p1 " +
                "AND (NOT @p2 OR blokada_uzyt_id = @p3)", dokId, typ, tylkoWlasna, uzytId);
        }

        /// <summary>Usuwa niezatwierdzony dokument MM, chyba że blokuje go inny użytkownik.</summary>
        public void UsunDokumentMM(int dokId, int uzytId)
        {
            // An approved document, or one locked by another user, stays in place. The affected
            // row count is discarded, so the caller is not told.
            ZWBaza.Zmien("DELETE FROM dokumenty WHERE dok_id = @p0 AND typ = 'M' AND NOT zatwierdzony " +
                "AND (blokada_uzyt_id IS NULL OR blokada_uzyt_id = @p1)", dokId, uzytId);
        }

        public MMFiliaMagazynDocelowyDto ZwrocMMFilieMagazynDocelowy(int dokId)
        {
            DataTable dane = ZWBaza.Pobierz("SELECT filia_docelowa, nr_magazynu_docelowego FROM dokumenty " +
                "WHERE dok_id = @p0 AND filia_docelowa IS NOT NULL AND nr_magazynu_docelowego IS NOT NULL", dokId);
            // Returns null when the document is missing or either target field is empty.
            if (dane.Rows.Count == 0) return null;
            return new MMFiliaMagazynDocelowyDto
            {
                FiliaId = (int)dane.Rows[0]["filia_docelowa"],
                NrMagazynu = (int)dane.Rows[0]["nr_magazynu_docelowego"]
            };
        }

        public void ZapiszFilieMagazynDocelowy(int dokId, int filiaId, int nrMagazynu)
        {
            ZWBaza.Zmien("UPDATE dokumenty SET filia_docelowa = @p1, nr_magazynu_docelowego = @p2 WHERE dok_id = @p0",
                dokId, filiaId, nrMagazynu);
        }

        /// <summary>
        /// Pozycje dokumentu (poz_id, art_id, ilosc) o typie z listy typów rozdzielonych '|';
        /// regeneracje (pozycje podrzędne) tylko przy zRegeneracjami = "T".
        /// </summary>
        public DataTable ZaladujPozycjeDokumentu(int dokId, String typy, String zRegeneracjami)
        {
            // Example: typy "M|W" becomes the text array {M, W} for ANY. Any value of
            // zRegeneracjami other than "T" hides rows that have a parent position.
            return ZWBaza.Pobierz("SELECT p.poz_id, p.art_id, p.ilosc FROM pozycje p JOIN dokumenty d ON d.dok_id = p.dok_id " +
                "WHERE p.dok_id = @p0 AND d.typ = ANY(@p1) AND (@p2 OR p.poz_id_nadrzednej IS NULL) ORDER BY p.poz_id",
                dokId, typy.Split('|'), zRegeneracjami == "T");
        }
    }
}
