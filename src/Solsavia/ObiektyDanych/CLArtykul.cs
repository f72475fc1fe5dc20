/*
 * Loads an article by id or by prefix plus index, with stock for every warehouse of the current
 * branch. A single query joins the article with each warehouse and that warehouse's stock row.
 * Stock that is missing reads as zero. For a set (rodzaj 'Z'), the parts are loaded one by one
 * through the same lookup. The set's stock in each warehouse is then replaced by the number of
 * whole sets the parts allow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Artykuł ze stanami we wszystkich magazynach bieżącej filii.
    /// </summary>
    public class CLArtykul
    {
        public int Art_id { get; private set; }
        public String Prefiks { get; private set; }
        public String Indeks { get; private set; }
        public String Nazwa { get; private set; }
        public int NrStawkiVat { get; private set; }
        public Char Rodzaj { get; private set; }
        public int Regeneracja_id { get; private set; }
        public String NrMotoNet { get; private set; }
        /// <summary>Magazyn, dla którego załadowano artykuł.</summary>
        public int NrMagazynu { get; private set; }
        public Dictionary<int, CLStanMagazynowy> Magazyny { get; } = new Dictionary<int, CLStanMagazynowy>();
        public List<CLSkladowaZestawu> ListaSkladowychZestawu { get; } = new List<CLSkladowaZestawu>();

        public static CLArtykul ZwrocArtykul(int artId, int kontrId, int waluta, Boolean zeStanami, int nrMagazynu)
        {
            return Zaladuj("a.art_id = @p0", artId, nrMagazynu);
        }

        /// <summary>Artykuł po prefiksie i indeksie zapisanych razem, bez separatora.</summary>
        public static CLArtykul ZwrocArtykul(String prefiksIndeks, int kontrId, int waluta, Boolean zeStanami, int nrMagazynu)
        {
            // Matches the two columns joined together, so prefix "AB" with index "12" matches
            // "AB12".
            return Zaladuj("a.prefiks || a.indeks = @p0", prefiksIndeks, nrMagazynu);
        }

        private static CLArtykul Zaladuj(String warunek, Object klucz, int nrMagazynu)
        {
            int filia = CLOgolne.AktualnieWybranaFilia;
            // The CROSS JOIN gives one row per warehouse of the branch even without stock, and the
            // LEFT JOIN then leaves the stock columns null; a branch with no warehouses, or no
            // matching article, gives no rows and null.
            DataTable dane = ZWBaza.Pobierz(
                "SELECT a.*, m.nr_magazynu AS magazyn, s.stan_calkowity, s.stan_rezerwacji, s.stan_wz, s.cena_zakupu_fifo " +
                "FROM artykuly a CROSS JOIN magazyny m " +
                "LEFT JOIN stany s ON s.art_id = a.art_id AND s.filia_id = m.filia_id AND s.nr_magazynu = m.nr_magazynu " +
                "WHERE " + warunek + " AND m.filia_id = @p1", klucz, filia);
            if (dane.Rows.Count == 0) return null;

            // The article fields repeat in every row, so the first row is enough for them.
            DataRow r = dane.Rows[0];
            CLArtykul art = new CLArtykul
            {
                Art_id = (int)r["art_id"],
                Prefiks = (String)r["prefiks"],
                Indeks = (String)r["indeks"],
                Nazwa = (String)r["nazwa"],
                NrStawkiVat = (int)r["nr_stawki_vat"],
                Rodzaj = r["rodzaj"].ToString()[0],
                Regeneracja_id = r["regeneracja_id"] as int? ?? 0,
                NrMotoNet = (String)r["nr_motonet"],
                NrMagazynu = nrMagazynu
            };
            foreach (DataRow s in dane.Rows)
            {
                // Keyed by warehouse number; a null stock column reads as 0 through the same `as
                // decimal?` pattern.
                art.Magazyny[(int)s["magazyn"]] = new CLStanMagazynowy
                {
                    StanCalkowity = s["stan_calkowity"] as decimal? ?? 0,
                    StanRezerwacji = s["stan_rezerwacji"] as decimal? ?? 0,
                    StanWZ = s["stan_wz"] as decimal? ?? 0,
                    CenaZakupuFIFO = s["cena_zakupu_fifo"] as decimal? ?? 0
                };
            }

            // Part loading needs Art_id and the Magazyny keys, so it runs only after the article
            // has been built.
            if (art.Rodzaj == 'Z') art.ZaladujSkladowe();
            return art;
        }

        /// <summary>
        /// Składowe zestawu; stanem zestawu jest liczba pełnych zestawów, które dają stany składowych.
        /// </summary>
        private void ZaladujSkladowe()
        {
            foreach (DataRow r in ZWBaza.Pobierz("SELECT art_id, ilosc FROM skladowe_zestawu WHERE zestaw_id = @p0", Art_id).Rows)
            {
                ListaSkladowychZestawu.Add(new CLSkladowaZestawu
                {
                    Artykul = ZwrocArtykul((int)r["art_id"], 0, 0, true, NrMagazynu),
                    Ilosc = (decimal)r["ilosc"]
                });
            }
            foreach (int nr in Magazyny.Keys.ToList())
            {
                // The set's entry is replaced, so its reservation, WZ and FIFO price become 0 and
                // only the total is kept.
                Magazyny[nr] = new CLStanMagazynowy
                {
                    StanCalkowity = ListaSkladowychZestawu.Count == 0 ? 0 : ListaSkladowychZestawu.Min(sz => Math.Floor(
                        (sz.Artykul.Magazyny[nr].StanCalkowity - sz.Artykul.Magazyny[nr].StanRezerwacji - sz.Artykul.Magazyny[nr].StanWZ) / sz.Ilosc))
                };
            }
        }
    }

    /// <summary>Stan artykułu w jednym magazynie.</summary>
    public class CLStanMagazynowy
    {
        public decimal StanCalkowity { get; set; }
        public decimal StanRezerwacji { get; set; }
        public decimal StanWZ { get; set; }
        public decimal CenaZakupuFIFO { get; set; }
    }

    /// <summary>Składowa zestawu: artykuł i jego ilość w jednym zestawie.</summary>
    public class CLSkladowaZestawu
    {
        public CLArtykul Artykul { get; set; }
        public decimal Ilosc { get; set; }
    }
}
