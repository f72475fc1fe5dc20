/*
 * Adds, edits and deletes MM positions while keeping stan_rezerwacji in the source warehouse of
 * the current branch in step with them. Each method runs in one ZWBaza transaction.
 * StanRzeczywisty locks the stock row with FOR UPDATE before checking it, and Rezerwuj shifts the
 * reservation by a signed amount. An article with a regenerate gets a child position that points
 * to its parent through poz_id_nadrzednej, and adding, editing and deleting the parent repeat the
 * change on that child.
 */
using System;
using System.Data;
using System.Globalization;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Pozycje dokumentu MM z rezerwacją stanu w magazynie źródłowym bieżącej filii.
    /// Artykuł z regeneracją ma pozycję podrzędną regeneratu o tej samej ilości.
    /// </summary>
    public class ZWPozycje
    {
        /// <summary>
        /// Dodaje pozycję na tyle, na ile pozwala stan rzeczywisty, i rezerwuje ją.
        /// Zwraca "pozId|ilosc|pozIdRegeneratu", "BRAK" przy braku stanu albo "BLAD ..." przy błędzie bazy.
        /// </summary>
        public String StworzPozycjeMM(int dokId, int artId, int nrMagazynu, decimal ilosc, decimal cena, int nrStawkiVat, int uzytId)
        {
            try
            {
                using (ZWBaza baza = new ZWBaza())
                {
                    decimal stan = StanRzeczywisty(baza, artId, nrMagazynu);
                    // Returning inside the using rolls back the transaction, so nothing is written
                    // when there is no real stock.
                    if (stan <= 0) return "BRAK";

                    // The position is cut to the available stock: asking for 10 with 4 in stock
                    // adds 4, and the returned string reports 4.
                    decimal iloscPozycji = Math.Min(ilosc, stan);
                    int pozId = (int)baza.Wartosc("INSERT INTO pozycje (dok_id, art_id, nr_magazynu, ilosc, cena, nr_stawki_vat) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5) RETURNING poz_id", dokId, artId, nrMagazynu, iloscPozycji, cena, nrStawkiVat);
                    Rezerwuj(baza, artId, nrMagazynu, iloscPozycji);

                    int pozIdRegeneratu = 0;
                    Object regeneracja = baza.Wartosc("SELECT regeneracja_id FROM artykuly WHERE art_id = @p0", artId);
                    if (regeneracja != null)
                    {
                        // The regenerate row gets the same quantity, its own VAT rate and the
                        // source FIFO price, or 0 when no stock row exists. Its reservation is not
                        // checked against stock.
                        pozIdRegeneratu = (int)baza.Wartosc(
                            "INSERT INTO pozycje (dok_id, art_id, nr_magazynu, ilosc, cena, nr_stawki_vat, poz_id_nadrzednej) " +
                            "SELECT @p0, a.art_id, @p2, @p3, COALESCE(s.cena_zakupu_fifo, 0), a.nr_stawki_vat, @p4 FROM artykuly a " +
                            "LEFT JOIN stany s ON s.art_id = a.art_id AND s.filia_id = @p5 AND s.nr_magazynu = @p2 " +
                            "WHERE a.art_id = @p1 RETURNING poz_id",
                            dokId, regeneracja, nrMagazynu, iloscPozycji, pozId, CLOgolne.AktualnieWybranaFilia);
                        Rezerwuj(baza, (int)regeneracja, nrMagazynu, iloscPozycji);
                    }

                    baza.Zatwierdz();
                    // The invariant culture keeps a dot as the decimal separator, for example
                    // "123|2.5|0" when there is no regenerate.
                    return pozId + "|" + iloscPozycji.ToString(CultureInfo.InvariantCulture) + "|" + pozIdRegeneratu;
                }
            }
            catch (Exception e)
            {
                // The using has already rolled back by the time this runs, so a failed call leaves
                // no partial position.
                return "BLAD " + e.Message;
            }
        }

        /// <summary>
        /// Zmienia ilość, cenę i stawkę pozycji i przesuwa rezerwację (także regeneratu);
        /// false, gdy stan rzeczywisty nie pozwala na zwiększenie ilości.
        /// </summary>
        public Boolean EdytujPozycjeMM(int dokId, ref int pozId, int artId, int nrMagazynu, decimal staraIlosc, decimal nowaIlosc,
            decimal cena, int nrStawkiVat, int uzytId)
        {
            using (ZWBaza baza = new ZWBaza())
            {
                // The given id may be the parent's id for a regenerate row. This resolves it to
                // the row of artId, and the ref parameter passes the resolved id back.
                pozId = (int)baza.Wartosc(Pozycja("SELECT poz_id"), pozId, artId);
                decimal roznica = nowaIlosc - staraIlosc;
                // Only the difference is checked against stock: raising 5 to 8 needs at least 3 in
                // real stock. Lowering gives a negative difference, which Rezerwuj then releases.
                if (roznica > StanRzeczywisty(baza, artId, nrMagazynu)) return false;

                baza.Wykonaj("UPDATE pozycje SET ilosc = @p1, cena = @p2, nr_stawki_vat = @p3 WHERE poz_id = @p0 AND dok_id = @p4",
                    pozId, nowaIlosc, cena, nrStawkiVat, dokId);
                Rezerwuj(baza, artId, nrMagazynu, roznica);
                // Child regenerate rows take the new quantity too, and each returned article has
                // its reservation moved by the same difference.
                foreach (DataRow regenerat in baza.Tabela("UPDATE pozycje SET ilosc = @p1 WHERE poz_id_nadrzednej = @p0 RETURNING art_id",
                    pozId, nowaIlosc).Rows)
                {
                    Rezerwuj(baza, (int)regenerat["art_id"], nrMagazynu, roznica);
                }
                baza.Zatwierdz();
                return true;
            }
        }

        /// <summary>
        /// Usuwa pozycje ("pozId|artId|ilosc") z ich regeneratami i zwalnia ich rezerwacje.
        /// </summary>
        public Boolean UsunPozycjeMM(String[] pozycje, int nrMagazynu)
        {
            try
            {
                using (ZWBaza baza = new ZWBaza())
                {
                    foreach (String pozycja in pozycje)
                    {
                        String[] pola = pozycja.Split('|');
                        // Only the first two fields are read. The released quantities come from
                        // the deleted rows, not from the string.
                        int pozId = Int32.Parse(pola[0]);
                        int artId = Int32.Parse(pola[1]);
                        // Children must be deleted first, because they are selected through the
                        // parent row, which would no longer be found once it is gone.
                        foreach (DataRow regenerat in baza.Tabela("DELETE FROM pozycje WHERE poz_id_nadrzednej IN (" + Pozycja("SELECT poz_id") +
                            ") RETURNING art_id, ilosc", pozId, artId).Rows)
                        {
                            Rezerwuj(baza, (int)regenerat["art_id"], nrMagazynu, -(decimal)regenerat["ilosc"]);
                        }
                        foreach (DataRow usunieta in baza.Tabela(Pozycja("DELETE") + " RETURNING ilosc", pozId, artId).Rows)
                        {
                            Rezerwuj(baza, artId, nrMagazynu, -(decimal)usunieta["ilosc"]);
                        }
                    }
                    baza.Zatwierdz();
                    return true;
                }
            }
            catch (Exception)
            {
                // Any parse or database error rolls back the whole batch, so either every listed
                // position is removed or none is.
                return false;
            }
        }

        public void AktualizujPowiazaniePozycjiZDostawa(int pozId, int pozIdDostawy, int uzytId)
        {
            // Zatwierdz in ZWDokument later subtracts the position quantity from this delivery's
            // remaining amount.
            ZWBaza.Zmien("UPDATE pozycje SET poz_id_dostawy = @p1 WHERE poz_id = @p0", pozId, pozIdDostawy);
        }

        /// <summary>
        /// Pozycja artykułu @p1 o id @p0 albo podrzędna pozycji @p0: wiersz regeneratu dodany w tym oknie ma id pozycji nadrzędnej.
        /// </summary>
        private static String Pozycja(String polecenie)
        {
            return polecenie + " FROM pozycje WHERE (poz_id = @p0 OR poz_id_nadrzednej = @p0) AND art_id = @p1";
        }

        private static decimal StanRzeczywisty(ZWBaza baza, int artId, int nrMagazynu)
        {
            // A missing stock row gives null and therefore 0. FOR UPDATE holds the row until the
            // transaction ends, so a concurrent call for the same row waits.
            return baza.Wartosc("SELECT stan_calkowity - stan_rezerwacji - stan_wz FROM stany " +
                "WHERE art_id = @p0 AND filia_id = @p1 AND nr_magazynu = @p2 FOR UPDATE",
                artId, CLOgolne.AktualnieWybranaFilia, nrMagazynu) as decimal? ?? 0;
        }

        private static void Rezerwuj(ZWBaza baza, int artId, int nrMagazynu, decimal ilosc)
        {
            // A positive amount reserves stock and a negative one releases it; if there is no
            // stock row, nothing changes.
            baza.Wykonaj("UPDATE stany SET stan_rezerwacji = stan_rezerwacji + @p3 WHERE art_id = @p0 AND filia_id = @p1 AND nr_magazynu = @p2",
                artId, CLOgolne.AktualnieWybranaFilia, nrMagazynu, ilosc);
        }
    }
}
