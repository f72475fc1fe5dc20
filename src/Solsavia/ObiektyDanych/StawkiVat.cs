/*
 * Loads VAT rates from the database into a dictionary from rate number to percent value.
 */
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public static class StawkiVat
    {
        /// <summary>Numer stawki → wartość w procentach.</summary>
        public static Dictionary<int, decimal> ZwrocWartoscVat()
        {
            Dictionary<int, decimal> stawki = new Dictionary<int, decimal>();
            foreach (DataRow r in ZWBaza.Pobierz("SELECT nr, wartosc FROM stawki_vat").Rows)
                stawki[(int)r["nr"]] = (decimal)r["wartosc"];
            return stawki;
        }
    }
}
