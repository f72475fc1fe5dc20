using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Zapytania o artykuły: kody kreskowe, stany magazynu i dostawy.
    /// </summary>
    public class ZWArtykul
    {
        /// <summary>
        /// Zwraca "prefiks|indeks" artykułu o podanym kodzie kreskowym albo "|", gdy go nie ma.
        /// </summary>
        public String ZwrocPrefiksIndeksKodKreskowy(String kod)
        {
            DataTable tabela = ZWBaza.Pobierz(
                "SELECT a.prefiks, a.indeks FROM kody_kreskowe k JOIN artykuly a ON a.art_id = k.art_id WHERE k.kod = @p0",
                kod);
            if (tabela.Rows.Count == 0) return "|";
            return tabela.Rows[0]["prefiks"] + "|" + tabela.Rows[0]["indeks"];
        }

        /// <summary>
        /// Wszystkie artykuły ze stanem rzeczywistym (całkowity - rezerwacja - WZ) w magazynie filii;
        /// dla zestawu liczba pełnych zestawów, jakie dają stany jego składowych.
        /// </summary>
        public DataTable ZwrocArtykulyMagazynu(int filiaId, int nrMagazynu)
        {
            return ZWBaza.Pobierz(
                @"SELECT a.art_id, a.prefiks, a.indeks, a.nazwa,
                         CASE WHEN a.rodzaj = 'Z' THEN
                             COALESCE((SELECT MIN(FLOOR(COALESCE(s.stan_calkowity - s.stan_rezerwacji - s.stan_wz, 0) / sz.ilosc))
                                       FROM skladowe_zestawu sz
                                       LEFT JOIN stany s ON s.art_id = sz.art_id AND s.filia_id = @p0 AND s.nr_magazynu = @p1
                                       WHERE sz.zestaw_id = a.art_id), 0)
                         ELSE COALESCE(st.stan_calkowity - st.stan_rezerwacji - st.stan_wz, 0) END AS stan
                  FROM artykuly a
                  LEFT JOIN stany st ON st.art_id = a.art_id AND st.filia_id = @p0 AND st.nr_magazynu = @p1
                  ORDER BY a.prefiks, a.indeks",
                filiaId, nrMagazynu);
        }

        /// <summary>
        /// Dostawy artykułu w magazynie filii, z których coś zostało; najstarsze pierwsze.
        /// </summary>
        public DataTable ZwrocDostawy(int artId, int filiaId, int nrMagazynu)
        {
            return ZWBaza.Pobierz(
                @"SELECT poz_id, data, ilosc_pozostala, cena_zakupu FROM dostawy
                  WHERE art_id = @p0 AND filia_id = @p1 AND nr_magazynu = @p2 AND ilosc_pozostala > 0
                  ORDER BY data, poz_id",
                artId, filiaId, nrMagazynu);
        }

        /// <summary>
        /// Zwraca poz_id dostawy powiązanej z pozycją dokumentu albo 0.
        /// </summary>
        public int ZwrocDostawePozycji(int pozId)
        {
            DataTable tabela = ZWBaza.Pobierz("SELECT poz_id_dostawy FROM pozycje WHERE poz_id = @p0", pozId);
            if (tabela.Rows.Count == 0 || tabela.Rows[0]["poz_id_dostawy"] == DBNull.Value) return 0;
            return Convert.ToInt32(tabela.Rows[0]["poz_id_dostawy"]);
        }
    }
}
