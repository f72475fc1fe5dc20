/*
 * Builds a warehouse from one row of the warehouses table.
 */
using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>Magazyn filii (wiersz tabeli magazyny).</summary>
    public class CLMagazyn
    {
        public int NrMagazynu { get; private set; }
        public String Nazwa { get; private set; }
        public Boolean Aktywny { get; private set; }

        public CLMagazyn(DataRow wiersz)
        {
            // Direct casts mean each column must hold exactly int, string or bool; a null value
            // throws InvalidCastException.
            NrMagazynu = (int)wiersz["nr_magazynu"];
            Nazwa = (String)wiersz["nazwa"];
            Aktywny = (bool)wiersz["aktywny"];
        }
    }
}
