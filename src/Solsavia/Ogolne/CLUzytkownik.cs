using System;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Zalogowany użytkownik.
    /// </summary>
    public class CLUzytkownik
    {
        public static CLUzytkownik Uzytkownik { get; private set; }

        public int Uzyt_id { get; private set; }
        public String Login { get; private set; }
        public Boolean Admin { get; private set; }

        /// <summary>0 dla administratora (bez ograniczeń), w przeciwnym razie id użytkownika.</summary>
        public int UzytIdLubAdmin
        {
            get { return Admin ? 0 : Uzyt_id; }
        }

        /// <summary>
        /// Ładuje użytkownika o podanym loginie jako zalogowanego.
        /// </summary>
        public static void Zaloguj(String login)
        {
            DataTable dane = ZWBaza.Pobierz("SELECT uzyt_id, admin FROM uzytkownicy WHERE login = @p0", login);
            if (dane.Rows.Count == 0) throw new ArgumentException("Nieznany użytkownik: " + login);

            Uzytkownik = new CLUzytkownik
            {
                Uzyt_id = (int)dane.Rows[0]["uzyt_id"],
                Login = login,
                Admin = (bool)dane.Rows[0]["admin"]
            };
        }
    }
}
