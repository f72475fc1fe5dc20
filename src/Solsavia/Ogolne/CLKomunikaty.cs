/*
 * Holds the program's texts by number and shows modal message boxes for errors, warnings,
 * information and yes/no questions. The numbered overloads look up a text and pass it to the
 * string overloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Teksty programu według numerów i okna komunikatów.
    /// </summary>
    public class CLKomunikaty
    {
        /// <summary>
        /// Static and shared by every instance, so a module's Teksty object holds no texts of its
        /// own.
        /// </summary>
        private static readonly Dictionary<int, String> teksty = new Dictionary<int, String>
        {
            { 109, "Zamknij" },
            { 136, "Wartość" },
            { 140, "Prefiks" },
            { 141, "Indeks" },
            { 187, "Data wystawienia" },
            { 189, "netto" },
            { 234, "Ilość" },
            { 239, "Netto" },
            { 241, "VAT" },
            { 242, "Brutto" },
            { 243, "Cena netto" },
            { 373, "Drukuj uwagi" },
            { 439, "Magazyn źródłowy" },
            { 440, "Magazyn docelowy" },
            { 565, "Brak artykułu na stanie" },
            { 655, "Lp." },
            { 661, "Czy usunąć pozycje?" },
            { 699, "Błąd dodawania pozycji" },
            { 700, "Błąd zmiany pozycji" },
            { 701, "Błąd usuwania pozycji" },
            { 711, "Magazyn źródłowy i docelowy muszą być różne" },
            { 1329, "Czy wydrukować WZW?" },
            { 1430, "Import zakończony. {0}" },
            { 1431, "Utwórz MM" },
            { 1432, "Czy utworzyć dokument MM?" },
            { 1456, "Błędna suma kontrolna kodu" },
            { 1457, "Nie znaleziono artykułu o tym kodzie." }
        };

        public String ZwrocTekst(int nr)
        {
            // An unknown number throws KeyNotFoundException, and so do the numbered message
            // methods.
            return teksty[nr];
        }

        public void Blad(int nr)
        {
            Blad(ZwrocTekst(nr));
        }

        public void Blad(String tekst)
        {
            // Blocks until the user closes the box; the title and icon are fixed for each kind of
            // message.
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void Uwaga(int nr)
        {
            Uwaga(ZwrocTekst(nr));
        }

        public void Uwaga(String tekst)
        {
            MessageBox.Show(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Informacja(String tekst)
        {
            MessageBox.Show(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult Pytanie(int nr)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(ZwrocTekst(nr), "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
