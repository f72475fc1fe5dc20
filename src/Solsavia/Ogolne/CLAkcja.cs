/*
 * Checks whether the logged-in user holds a right with a given code.
 */
using System;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Prawa zalogowanego użytkownika do akcji.
    /// </summary>
    public static class CLAkcja
    {
        public static Boolean SprawdzPrawo(String kod)
        {
            // True when at least one matching row exists for the user's id and the code.
            return ZWBaza.Pobierz("SELECT 1 FROM prawa WHERE uzyt_id = @p0 AND kod = @p1",
                CLUzytkownik.Uzytkownik.Uzyt_id, kod).Rows.Count > 0;
        }
    }
}
