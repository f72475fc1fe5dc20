/*
 * Loads contractors as id and short name, either one by id or all sorted by short name. Both paths
 * build objects through the same row mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Kontrahent: identyfikator i skrót nazwy.
    /// </summary>
    public class CLKontrahent
    {
        public int Kontr_id { get; set; }
        public String Skrot { get; set; }

        /// <summary>
        /// Kontrahent o podanym id albo null, gdy go nie ma.
        /// </summary>
        public static CLKontrahent ZaladujKontrahenta(int id)
        {
            DataTable tabela = ZWBaza.Pobierz("SELECT kontr_id, skrot FROM kontrahenci WHERE kontr_id = @p0", id);
            // Returns null when no row matches; otherwise it maps only the first row.
            return tabela.Rows.Count == 0 ? null : ZWiersza(tabela.Rows[0]);
        }

        /// <summary>
        /// Wszyscy kontrahenci według skrótu.
        /// </summary>
        public static List<CLKontrahent> ZwrocKontrahentow()
        {
            List<CLKontrahent> lista = new List<CLKontrahent>();
            // The order comes from the query, so the list and the selection window follow short
            // names alphabetically.
            foreach (DataRow wiersz in ZWBaza.Pobierz("SELECT kontr_id, skrot FROM kontrahenci ORDER BY skrot").Rows)
            {
                lista.Add(ZWiersza(wiersz));
            }
            return lista;
        }

        private static CLKontrahent ZWiersza(DataRow wiersz)
        {
            return new CLKontrahent
            {
                Kontr_id = Convert.ToInt32(wiersz["kontr_id"]),
                Skrot = wiersz["skrot"].ToString()
            };
        }
    }
}
