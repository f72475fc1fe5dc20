/*
 * Keeps workstation settings as key=value lines in a text file under the user's application data
 * folder. Every read loads the whole file again, and every write rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Lokalne ustawienia stanowiska (plik klucz=wartość w katalogu danych użytkownika).
    /// </summary>
    public static class CLConfig
    {
        private static readonly String plik = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solsavia", "ustawienia.txt");

        private static Dictionary<String, String> Wczytaj()
        {
            if (!File.Exists(plik)) return new Dictionary<String, String>();
            // Splits each line at the first '=', so a value may itself contain '='; lines without
            // '=' are skipped.
            return File.ReadAllLines(plik).Select(l => l.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
        }

        public static String OdczytajWartosc(String klucz)
        {
            String wartosc;
            // A missing key or a missing file gives an empty string, never null.
            return Wczytaj().TryGetValue(klucz, out wartosc) ? wartosc : "";
        }

        public static void ZapiszKlucz(String klucz, String wartosc)
        {
            Dictionary<String, String> ustawienia = Wczytaj();
            ustawienia[klucz] = wartosc;
            // The folder is created before the first write, and lines without '=' are dropped when
            // the file is rewritten.
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            File.WriteAllLines(plik, ustawienia.Select(p => p.Key + "=" + p.Value));
        }
    }
}
