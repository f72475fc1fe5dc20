/*
 * Lists the active warehouses of the current branch that the user may use. The permission is given
 * by an enum value whose name is sent as the permission code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>Magazyny bieżącej filii dostępne dla zalogowanego użytkownika.</summary>
    public static class MagazynyDostepne
    {
        public enum UprawnienieMagazyn
        {
            WszystkieDokumenty
        }

        /// <summary>Nr → nazwa aktywnych magazynów, do których użytkownik ma dane uprawnienie (administrator: wszystkich).</summary>
        public static Dictionary<int, String> ZwrocMagazynyNazwa(Boolean sprawdzUprawnienia, UprawnienieMagazyn uprawnienie)
        {
            Dictionary<int, String> magazyny = new Dictionary<int, String>();
            // UzytIdLubAdmin is passed with the flag and the permission name, here
            // "WszystkieDokumenty", and ZWMagazyn applies them in its query.
            DataTable dane = new ZWMagazyn().ZwrocDaneMagazynow(CLUzytkownik.Uzytkownik.UzytIdLubAdmin,
                CLOgolne.AktualnieWybranaFilia, sprawdzUprawnienia, uprawnienie.ToString());
            foreach (DataRow r in dane.Rows)
            {
                CLMagazyn magazyn = new CLMagazyn(r);
                // Inactive warehouses are left out here, after the query, so a warehouse the user
                // may use but that is inactive never appears.
                if (magazyn.Aktywny) magazyny[magazyn.NrMagazynu] = magazyn.Nazwa;
            }
            return magazyny;
        }
    }
}
