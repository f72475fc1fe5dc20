/*
 * Reads the branches from the database into a dictionary from id to short name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public static class CLListaFilii
    {
        /// <summary>Id filii → skrót, według id.</summary>
        public static Dictionary<int, String> ZwrocSlownikIdSkrot()
        {
            Dictionary<int, String> filie = new Dictionary<int, String>();
            foreach (DataRow r in ZWBaza.Pobierz("SELECT filia_id, skrot FROM filie ORDER BY filia_id").Rows)
                filie[(int)r["filia_id"]] = (String)r["skrot"];
            return filie;
        }
    }
}
