/*
 * Holds program-wide settings as static properties, which Program.Uruchom fills from the
 * configuration before any window opens and other code reads afterwards, for example ZWPozycje
 * with the branch id. It also tests barcode check digits.
 */
using System;
using System.Linq;

namespace SelroTro.Ogolne
{
    public enum SposobPodsumowania
    {
        OdNetto,
        OdBrutto
    }

    /// <summary>
    /// Ustawienia ogólne programu (z App.config) i wspólne funkcje.
    /// </summary>
    public static class CLOgolne
    {
        public static int AktualnieWybranaFilia { get; set; }
        public static int WalutaDomyslna { get; set; }
        public static SposobPodsumowania SposobPodsumowania { get; set; }
        public static Boolean KontrolaRegeneracji { get; set; }
        public static String SciezkaRaportow { get; set; } = "";

        public static String NazwaKomputera
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// Sprawdza cyfrę kontrolną (EAN/GTIN, modulo 10) kodu; litery na początku kodu są pomijane.
        /// </summary>
        public static Boolean PrzeliczSumeKontrolna(String kod)
        {
            String cyfry = new String(kod.SkipWhile(Char.IsLetter).ToArray());
            // A letter anywhere after the leading letters fails this test. At least one data digit
            // plus the check digit are required.
            if (cyfry.Length < 2 || !cyfry.All(Char.IsDigit)) return false;

            int suma = 0;
            // Weights alternate 3, 1, 3, ... starting from the digit next to the check digit.
            // Example: "AB123" gives the digits 123, so the sum is 2*3 + 1*1 = 7 and the expected
            // check digit is (10 - 7) % 10 = 3, which passes.
            for (int i = cyfry.Length - 2, waga = 3; i >= 0; i--, waga = 4 - waga)
            {
                suma += (cyfry[i] - '0') * waga;
            }
            return (10 - suma % 10) % 10 == cyfry[cyfry.Length - 1] - '0';
        }
    }
}
