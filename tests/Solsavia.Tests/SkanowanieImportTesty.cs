/*
 * Adds positions by scanned code and by importing a CSV file. It checks the messages for bad codes
 * and the error file written for rejected import lines. The scan panel's visibility is kept
 * between starts, so the scanning tests turn it on first. Importing fills in the file dialog and
 * then accepts the closing message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Solsavia.Tests.Pomocnik;

namespace Solsavia.Tests
{
    /// <summary>Pozycje dodawane skanem kodu kreskowego i importem pliku CSV.</summary>
    public class SkanowanieImportTesty : TestBazy
    {
        /// <summary>
        /// Clicks the toggle only when the panel is hidden, because the remembered setting may
        /// already show it and a click would then hide it.
        /// </summary>
        private static Form UruchomZeSkanowaniem()
        {
            Form okno = Uruchom();
            if (!Kontrolka<Panel>(okno, "panSkan").Visible) Przycisk(okno, "btSkanowanie").PerformClick();
            return okno;
        }

        [Fact]
        public void SkanKoduDodajePozycjeZIlosciaIPrzywracaPole()
        {
            Form okno = UruchomZeSkanowaniem();
            TextBox kod = Kontrolka<TextBox>(okno, "edKod");
            NumericUpDown ilosc = Kontrolka<NumericUpDown>(okno, "edIloscSkan");

            kod.Text = "5901234123457";
            ilosc.Value = 3;
            // Confirming empties the code field and resets the quantity to 1.
            Kontrolka<Button>(okno, "btZatwierdzSkan").PerformClick();
            Assert.Equal("", kod.Text);
            Assert.Equal(1m, ilosc.Value);

            kod.Text = "MP20000059";
            // Enter in the code field confirms just as the button does, here with the reset
            // quantity of 1.
            Zdarzenie(kod, "OnKeyPress", new KeyPressEventArgs('\r'));

            Assert.Equal(new[] { "BOS 0986424 3 98,00 294,00 67,62 361,62", "MAN W712 1 25,00 25,00 5,75 30,75" }, Wiersze(okno));
            okno.Close();
        }

        [Fact]
        public void BlednaSumaKontrolnaAlboNieznanyKodDajaKomunikat()
        {
            Form okno = UruchomZeSkanowaniem();
            TextBox kod = Kontrolka<TextBox>(okno, "edKod");

            Wykonaj(() =>
            {
                // The messages come in this order: the first, third and fourth codes fail the
                // checksum, while the second passes it but matches no article. Every code clears
                // the field.
                foreach (String zly in new[] { "5901234123458", "5901234123464", "MP2000005", "59012A4123457" })
                {
                    kod.Text = zly;
                    Kontrolka<Button>(okno, "btZatwierdzSkan").PerformClick();
                    Assert.Equal("", kod.Text);
                }
            }, OK);

            Assert.Equal(new[] { "Błędna suma kontrolna kodu", "Nie znaleziono artykułu o tym kodzie.", "Błędna suma kontrolna kodu",
                "Błędna suma kontrolna kodu" }, Komunikaty);
            Assert.Empty(Wiersze(okno));
            kod.Text = "123";
            // The clear button empties the field without adding anything.
            Kontrolka<Button>(okno, "btWyczyscSkan").PerformClick();
            Assert.Equal("", kod.Text);
            okno.Close();
        }

        private static void Importuj(Form okno, String plik)
        {
            Wykonaj(() => Przycisk(okno, "btImport").PerformClick(), dialog =>
            {
                // Declared as null first so the lambda can call itself. It lists every nested
                // control, each before its children.
                Func<Control, IEnumerable<Control>> wszystkie = null;
                wszystkie = c => c.Controls.Cast<Control>().SelectMany(d => new[] { d }.Concat(wszystkie(d)));
                // The first combo box not in DropDownList style is used as the file-name field.
                // Accepting the dialog runs the import, and OK answers the summary message.
                wszystkie(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = plik;
                ((Button)dialog.AcceptButton).PerformClick();
            }, OK);
        }

        [Fact]
        public void ImportCsvDodajePozycjeABledneWierszeZapisujeDoPliku()
        {
            Form okno = Uruchom();
            String plik = Path.Combine(Path.GetTempPath(), "mm_import.csv");
            // The lines cover a header, quoted fields with a decimal comma, too few fields, an
            // unknown article, a regenerated article, a bad quantity, an article without stock and
            // one valid line.
            File.WriteAllLines(plik, new[] { "prefiks;indeks;ilosc", "\"BOS\";\"0986424\";\"2,5\"", "MAN;W712", "XXX;YYY;1",
                "VAL;826704R;1", "CAS;5W30;abc", "NGK;BKR6E;1", "CAS;5W30;2" });

            Importuj(okno, plik);

            String bledy = Path.Combine(Path.GetTempPath(), "mm_import_bledy.csv");
            // Errors go to a file in the same folder as the import file, with _bledy added to its
            // name. The header line adds no error entry.
            Assert.Equal(new[] { "Import zakończony. Wygenerowano plik z błędami importu: " + bledy }, Komunikaty);
            Assert.Equal(new[] { "Błędny wiersz: MAN;W712", "Nie znaleziono artykułu: XXXYYY", "Regeneracje dodawane są automatycznie: VAL826704R",
                "Niepoprawna ilość dla artykułu: CAS5W30", "Brak artykułu na stanie: NGKBKR6E" }, File.ReadAllLines(bledy));
            // 2,5 × 98,00 = 245,00 net. Only the two valid lines become positions.
            Assert.Equal(new[] { "BOS 0986424 2,5 98,00 245,00 56,35 301,35", "CAS 5W30 2 30,00 60,00 4,80 64,80" }, Wiersze(okno));

            File.WriteAllLines(plik, new[] { "MAN;W712;1" });
            Importuj(okno, plik);
            // With no errors the message stops after its first sentence, and the new line joins
            // the two rows already there.
            Assert.Equal(new[] { "Import zakończony. " }, Komunikaty);
            Assert.Equal(3, Wiersze(okno).Length);
            okno.Close();
        }
    }
}
