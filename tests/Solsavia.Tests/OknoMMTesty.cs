/*
 * Checks what opening a new MM does: the draft document it creates, the branch and warehouse
 * lists, the price columns and buttons under full and emptied rights, and the refusal for a user
 * without warehouse rights. It also covers removing an empty draft on close, the remembered scan
 * panel and the print-notes checkbox. Each test starts on a fresh database through TestBazy,
 * starts the program with Uruchom, finds controls by name with Pomocnik and closes the window at
 * the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;
using Xunit;
using static Solsavia.Tests.Pomocnik;

namespace Solsavia.Tests
{
    /// <summary>Otwarcie nowego MM, uprawnienia, zamknięcie, panel skanowania i uwagi.</summary>
    public class OknoMMTesty : TestBazy
    {
        /// <summary>
        /// Uses GetItemText so each entry is compared by the text the list shows, not by the item
        /// object itself.
        /// </summary>
        private static String[] Teksty(ComboBox lista)
        {
            return lista.Items.Cast<Object>().Select(lista.GetItemText).ToArray();
        }

        [Fact]
        public void NoweMMZakladaZablokowanyDokumentRoboczyIPokazujeMagazyny()
        {
            Form okno = Uruchom();

            // Opening the window is enough to insert one unapproved document of type M, locked by
            // user id 1.
            Assert.Equal(1L, Wartosc("SELECT count(*) FROM dokumenty WHERE typ = 'M' AND NOT zatwierdzony AND blokada_uzyt_id = 1"));
            Assert.Equal(DateTime.Now.ToShortDateString(), Kontrolka<Label>(okno, "edDataWystawienia").Text);
            Assert.Equal("KRAKÓW", Kontrolka<Label>(okno, "edFiliaZrodlowa").Text);
            Assert.Equal(new[] { "Magazyn główny", "Sklep" }, Teksty(Kontrolka<ComboBox>(okno, "cbMagazynZrodlo")));
            Assert.Equal(new[] { "KRAKÓW", "WROCŁAW" }, Teksty(Kontrolka<ComboBox>(okno, "cbFiliaDocelowa")));
            Assert.Equal(new[] { "Magazyn główny", "Sklep" }, Teksty(Kontrolka<ComboBox>(okno, "cbMagazynDocelowy")));
            ContainerListView lista = Kontrolka<ContainerListView>(okno, "clvPozycje");
            Assert.Equal(new[] { "Lp.", "Prefiks", "Indeks", "Nazwa", "Ilość", "Cena netto", "Wartość netto", "VAT", "Brutto" },
                Enumerable.Range(0, 9).Select(i => lista.Columns[i].Text));
            Assert.True(Przycisk(okno, "btArtykul").Enabled);
            // Column 5 is Cena netto. With the rights from the startup data, prices and the PLN
            // total are shown, the opposite of the test that deletes all rights.
            Assert.True(lista.Columns[5].Visible && Kontrolka<TextBox>(okno, "edNettoPLN").Visible);
            okno.Close();
        }

        [Fact]
        public void ZmianaFiliiDocelowejWczytujeJejAktywneMagazyny()
        {
            Form okno = Uruchom();

            // Index 1 is WROCŁAW, as the first test's branch list shows. Changing it replaces the
            // target warehouse list, here with Hurtownia in place of Sklep.
            Kontrolka<ComboBox>(okno, "cbFiliaDocelowa").SelectedIndex = 1;

            Assert.Equal(new[] { "Magazyn główny", "Hurtownia" }, Teksty(Kontrolka<ComboBox>(okno, "cbMagazynDocelowy")));
            okno.Close();
        }

        [Fact]
        public void BezPrawMMNiPRCEdycjaJestWylaczonaAWartosciUkryte()
        {
            // Emptying prawa removes every right, so all six edit buttons must be disabled and
            // price columns 5 to 8 and the PLN totals hidden.
            ZWBaza.Zmien("DELETE FROM prawa");
            Form okno = Uruchom();

            foreach (String przycisk in new[] { "btKontrahent", "btArtykul", "btImport", "btEdytuj", "btUsun", "btUsunWszystko" })
                Assert.False(Przycisk(okno, przycisk).Enabled, przycisk);
            ContainerListView lista = Kontrolka<ContainerListView>(okno, "clvPozycje");
            Assert.All(new[] { 5, 6, 7, 8 }, i => Assert.False(lista.Columns[i].Visible));
            Assert.All(new[] { "edNettoPLN", "edVatPLN", "edBruttoPLN", "lbNettoPLNOpis" }, n => Assert.False(Kontrolka<Control>(okno, n).Visible));
            okno.Close();
        }

        [Fact]
        public void UzytkownikBezUprawnienDoMagazynowDostajeKomunikatIWylaczoneOkno()
        {
            // Komunikaty holds the message shown during start-up because Uruchom wraps the start
            // in Wykonaj. The window still opens, but its create button and toolbar are disabled.
            Form okno = Uruchom("jan");

            Assert.Equal(new[] { "Brak uprawnien do obsługi magazynów" }, Komunikaty);
            Assert.False(Kontrolka<Button>(okno, "btUtworzMM").Enabled);
            Assert.False(Kontrolka<ToolStrip>(okno, "toolStrip1").Enabled);
            okno.Close();
        }

        [Fact]
        public void ZamkniecieBezPozycjiUsuwaDokumentRoboczy()
        {
            Form okno = Uruchom();
            Kontrolka<Button>(okno, "btZamknij").PerformClick();
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM dokumenty"));

            // The second start checks the Escape path. KeyPreview lets the form's OnKeyDown see
            // the key, which hides the window and also deletes the empty draft.
            okno = Uruchom();
            Assert.True(okno.KeyPreview);
            Zdarzenie(okno, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.False(okno.Visible);
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM dokumenty"));
        }

        [Fact]
        public void WidocznoscPaneluSkanowaniaJestZapamietanaDoNastepnegoStartu()
        {
            Form okno = Uruchom();
            Boolean widoczny = Kontrolka<Panel>(okno, "panSkan").Visible;
            // One click flips the panel's visibility. The next start shows the flipped state, so
            // the setting outlives the window.
            Przycisk(okno, "btSkanowanie").PerformClick();
            Assert.NotEqual(widoczny, Kontrolka<Panel>(okno, "panSkan").Visible);
            okno.Close();

            okno = Uruchom();
            Assert.NotEqual(widoczny, Kontrolka<Panel>(okno, "panSkan").Visible);
            okno.Close();
        }

        [Fact]
        public void WpisanieUwagZaznaczaDrukowanieUwagAWyczyszczenieOdznacza()
        {
            Form okno = Uruchom();
            TextBox uwagi = Kontrolka<TextBox>(okno, "edUwagi");
            CheckBox drukuj = Kontrolka<CheckBox>(okno, "chbDrukujUwagi");

            // Any text checks the print-notes box, and clearing the text unchecks it.
            uwagi.Text = "Pilne";
            Assert.True(drukuj.Checked);
            uwagi.Text = "";
            Assert.False(drukuj.Checked);
            okno.Close();
        }
    }
}
