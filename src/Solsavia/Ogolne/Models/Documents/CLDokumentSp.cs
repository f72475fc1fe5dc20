using System;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne.Models.Documents
{
    /// <summary>Nagłówek dokumentu MM.</summary>
    public class CLDokumentSp : CLDokumentBase
    {
        /// <summary>
        /// KontrId is 0 when the kontr_id column is NULL, and the dialog treats 0 as "no
        /// contractor".
        /// </summary>
        public int KontrId { get; set; }
        public DateTime DataWystawienia { get; set; }
        public String Uwagi { get; set; }
        /// <summary>"T" albo "N".</summary>
        public String DrukowanieUwag { get; set; }

        /// <summary>Ładuje roboczy (niezaksięgowany) dokument MM o podanym id; null, gdy go nie ma.</summary>
        public static CLDokumentSp ZaladujDokument(int dokId)
        {
            // Only a type 'M' row that is still in the buffer matches, so a posted document, a
            // document of another type and a missing id all return null.
            DataTable dane = ZWBaza.Pobierz("SELECT kontr_id, data_wystawienia, uwagi, drukowanie_uwag FROM dokumenty " +
                "WHERE dok_id = @p0 AND typ = 'M' AND bufor", dokId);
            if (dane.Rows.Count == 0) return null;

            DataRow r = dane.Rows[0];
            return new CLDokumentSp
            {
                DokId = dokId,
                KontrId = r["kontr_id"] as int? ?? 0,
                DataWystawienia = (DateTime)r["data_wystawienia"],
                Uwagi = r["uwagi"].ToString(),
                DrukowanieUwag = r["drukowanie_uwag"].ToString()
            };
        }

        /// <summary>
        /// Odświeża cenę zakupu FIFO stanów artykułów o podanych numerach MotoNet ceną ich najstarszej
        /// dostawy z pozostałą ilością w tym samym magazynie.
        /// </summary>
        public static void AktualizujCenyPzw(String[] nrMotoNet)
        {
            // COALESCE keeps the current FIFO price when no delivery has stock left, so the price
            // is never set to NULL. Deliveries on the same date are ordered by poz_id, so the same
            // delivery is always chosen.
            ZWBaza.Zmien("UPDATE stany s SET cena_zakupu_fifo = COALESCE((SELECT d.cena_zakupu FROM dostawy d " +
                "WHERE d.art_id = s.art_id AND d.filia_id = s.filia_id AND d.nr_magazynu = s.nr_magazynu AND d.ilosc_pozostala > 0 " +
                "ORDER BY d.data, d.poz_id LIMIT 1), s.cena_zakupu_fifo) " +
                "WHERE s.art_id IN (SELECT art_id FROM artykuly WHERE nr_motonet = ANY(@p0))", (Object)nrMotoNet);
        }
    }
}
