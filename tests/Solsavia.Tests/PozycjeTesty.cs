/*
 * Adds, edits, sorts and deletes MM positions through the same dialogs a user opens. It checks the
 * shown rows, the totals and stan_rezerwacji in warehouse 1 of branch 1. Dodaj answers the article
 * window and then the position properties window, and Wiersze turns each list row into prefix,
 * index, quantity and money columns. Regenerated articles and sets bring extra rows, and the tests
 * follow how edits and deletes of those rows move the reservation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using Xunit;
using static Solsavia.Tests.Pomocnik;

namespace Solsavia.Tests
{
    /// <summary>Dodawanie, edycja i usuwanie pozycji MM z rezerwacją stanu.</summary>
    public class PozycjeTesty : TestBazy
    {
        /// <summary>
        /// Reads the reservation in source warehouse 1 of branch 1. The value comes back as a
        /// decimal, so asserts compare it with literals such as 9m.
        /// </summary>
        private static Object Rezerwacja(int artId)
        {
            return Wartosc("SELECT stan_rezerwacji FROM stany WHERE art_id = @p0 AND filia_id = 1 AND nr_magazynu = 1", artId);
        }

        private static ContainerListView Lista(Form okno)
        {
            return Kontrolka<ContainerListView>(okno, "clvPozycje");
        }

        private static void Zaznacz(Form okno, int wiersz)
        {
            // Copies the rows to an array, then clears every selection, so exactly one row ends up
            // selected.
            ContainerListViewItem[] wiersze = Lista(okno).Items.Cast<ContainerListViewItem>().ToArray();
            foreach (ContainerListViewItem w in wiersze) w.Selected = false;
            wiersze[wiersz].Selected = true;
        }

        [Fact]
        public void DodanieArtykuluRezerwujeStanRzeczywistyIPrzeliczaSumy()
        {
            Form okno = Uruchom();

            // The first row takes one piece from delivery row 1. The second asks for 10 without a
            // delivery.
            Dodaj(okno, "BOS0986424", 1, 1);
            Dodaj(okno, "BOS0986424", 10);

            // cena z dostawy, potem cena FIFO magazynu 98,00 za tyle, ile zostało ze stanu rzeczywistego 10 - 2 - 1 = 7
            Assert.Equal(new[] { "BOS 0986424 1 105,00 105,00 24,15 129,15", "BOS 0986424 6 98,00 588,00 135,24 723,24" }, Wiersze(okno));
            Assert.Equal("693,00", Kontrolka<TextBox>(okno, "edNettoPLN").Text.Trim());
            Assert.Equal("852,39", Kontrolka<TextBox>(okno, "edBruttoPLN").Text.Trim());
            // Reservation trace: 2 reserved in the startup data, plus 1 and 6 from the two rows,
            // gives 9. The first row leaves 7 - 1 = 6 for the second. Totals: 105,00 + 588,00 =
            // 693,00 net and 129,15 + 723,24 = 852,39 gross. Once a row exists, the source
            // warehouse can no longer be changed.
            Assert.Equal(9m, Rezerwacja(1));
            Assert.False(Kontrolka<ComboBox>(okno, "cbMagazynZrodlo").Enabled);
            okno.Close();
        }

        [Fact]
        public void ArtykulZRegeneracjaIZestawDodajaPozycjePodrzedne()
        {
            Form okno = Uruchom();

            Dodaj(okno, "VAL826704", 1, 0);
            Dodaj(okno, "ZESSERWIS1", 2);

            // VAL826704 brings its regenerated row VAL 826704R at 50,00. The set ZESSERWIS1
            // appears only as its component rows: 2 × MAN W712 and 4 × CAS 5W30 for two sets.
            Assert.Equal(new[] {
                "VAL 826704 1 450,00 450,00 103,50 553,50", "VAL 826704R 1 50,00 50,00 11,50 61,50",
                "MAN W712 2 25,00 50,00 11,50 61,50", "CAS 5W30 4 30,00 120,00 9,60 129,60" }, Wiersze(okno));
            // The regenerated position (art 3) points at the VAL position (art 2) through
            // poz_id_nadrzednej. The VAL position stores poz_id 3 of the delivery chosen as row 0.
            Assert.Equal(1L, Wartosc("SELECT count(*) FROM pozycje p JOIN pozycje n ON n.poz_id = p.poz_id_nadrzednej WHERE p.art_id = 3 AND n.art_id = 2"));
            Assert.Equal(3, Wartosc("SELECT poz_id_dostawy FROM pozycje WHERE art_id = 2"));
            Assert.Equal(1m, Rezerwacja(3));
            Assert.Equal(4m, Rezerwacja(6));
            okno.Close();
        }

        [Fact]
        public void BrakStanuAlboAnulowanieNieDodajePozycji()
        {
            Form okno = Uruchom();

            // Responses go in order: Artykul answers the article window and OK answers the
            // no-stock message, so no properties window appears.
            Wykonaj(() => Przycisk(okno, "btArtykul").PerformClick(), Artykul("NGKBKR6E"), OK);
            Assert.Equal(new[] { "Brak artykułu na stanie" }, Komunikaty);
            // Cancelling the article window, or the properties window after an article is chosen,
            // adds nothing and leaves the source warehouse selectable.
            Wykonaj(() => Przycisk(okno, "btArtykul").PerformClick(), f => f.DialogResult = DialogResult.Cancel);
            Wykonaj(() => Przycisk(okno, "btArtykul").PerformClick(), Artykul("BOS0986424"), f => f.DialogResult = DialogResult.Cancel);

            Assert.Empty(Wiersze(okno));
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM pozycje"));
            Assert.True(Kontrolka<ComboBox>(okno, "cbMagazynZrodlo").Enabled);
            okno.Close();
        }

        [Fact]
        public void EdycjaZmieniaIloscDostaweIRezerwacje()
        {
            Form okno = Uruchom();
            Dodaj(okno, "BOS0986424", 2);

            // Editing to 3 pieces from delivery row 1 makes the reservation 2 from the startup
            // data + 3 = 5, with the row priced at 98,00.
            Wykonaj(() => Przycisk(okno, "btEdytuj").PerformClick(), Pozycja(3, 1));

            Assert.Equal(new[] { "BOS 0986424 3 98,00 294,00 67,62 361,62" }, Wiersze(okno));
            Assert.Equal(5m, Rezerwacja(1));
            Assert.Equal(2, Wartosc("SELECT poz_id_dostawy FROM pozycje"));

            // A double click also opens editing. 20 pieces fails with a message, and OK answers
            // it; the stored quantity stays 3.
            Wykonaj(() => Zdarzenie(Lista(okno), "OnDoubleClick", EventArgs.Empty), Pozycja(20), OK);
            Assert.Equal(new[] { "Błąd zmiany pozycji" }, Komunikaty);
            Assert.Equal(3m, Wartosc("SELECT ilosc FROM pozycje"));
            okno.Close();
        }

        [Fact]
        public void RegeneratuNieMoznaEdytowaniUsunacPrzyRodzicu()
        {
            Form okno = Uruchom();
            Dodaj(okno, "VAL826704", 1);
            ContainerListView lista = Lista(okno);
            ContainerListViewItem[] wiersze = lista.Items.Cast<ContainerListViewItem>().ToArray();
            wiersze[0].Selected = false;
            // Only the regenerated row, second in the list, is selected. Neither edit nor Delete
            // opens any modal window, so Wykonaj reports 0 handled windows.
            lista.SetItemSelected(wiersze[1], true, true, true);

            Assert.Equal(0, Wykonaj(() => Przycisk(okno, "btEdytuj").PerformClick(), OK));
            Assert.Equal(0, Wykonaj(() => Zdarzenie(lista, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Tak));
            Assert.Equal(2, Wiersze(okno).Length);
            okno.Close();
        }

        [Fact]
        public void BezKontroliRegeneracjiWierszRegeneratuZmieniaIUsuwaTylkoSiebie()
        {
            Form okno = Uruchom();
            // With the regeneration check off, the regenerated row can be deleted and edited on
            // its own without touching its parent.
            CLOgolne.KontrolaRegeneracji = false;
            Dodaj(okno, "VAL826704", 2);
            // Removing everything first shows that both articles start with a reservation of 0.
            Wykonaj(() => Przycisk(okno, "btUsunWszystko").PerformClick(), Tak);
            Assert.Equal(0m, Rezerwacja(2));
            Assert.Equal(0m, Rezerwacja(3));

            Dodaj(okno, "VAL826704", 2);
            Zaznacz(okno, 1);
            Wykonaj(() => Przycisk(okno, "btUsun").PerformClick(), Tak);
            // Deleting only the regenerated row leaves VAL at 2 pieces: reservation 2 for art 2
            // and 0 for art 3.
            Assert.Equal(new[] { "VAL 826704 2 450,00 900,00 207,00 1 107,00" }, Wiersze(okno));
            Assert.Equal(2m, Rezerwacja(2));
            Assert.Equal(0m, Rezerwacja(3));

            Dodaj(okno, "VAL826704", 1);
            Zaznacz(okno, 2);
            Wykonaj(() => Przycisk(okno, "btEdytuj").PerformClick(), Pozycja(3));
            // In poz_id order the positions are the first VAL (2 pieces), the new VAL (1 piece)
            // and its regenerated row, now 3. So art 2 reserves 2 + 1 = 3 and art 3 reserves 3,
            // while the edited row's parent keeps quantity 1.
            Assert.Equal("2:2 2:1 3:3", Wartosc("SELECT string_agg(art_id || ':' || ilosc, ' ' ORDER BY poz_id) FROM pozycje"));
            Assert.Equal(3m, Rezerwacja(2));
            Assert.Equal(3m, Rezerwacja(3));
            okno.Close();
        }

        [Fact]
        public void KlikniecieNaglowkaSortujeWierszeWedlugTypuKolumnyAPonowneOdwraca()
        {
            Form okno = Uruchom();
            Dodaj(okno, "BOS0986424", 3);
            Dodaj(okno, "MANW712", 18);
            Dodaj(okno, "CAS5W30", 4);
            // After one click on the given column header, returns the prefix and quantity of each
            // row, which are fields 0 and 2 of each Wiersze line.
            Func<int, String[]> kliknij = kolumna =>
            {
                Zdarzenie(Lista(okno), "OnColumnClick", new ColumnClickEventArgs(kolumna));
                return Wiersze(okno).Select(w => w.Split(' ')[0] + w.Split(' ')[2]).ToArray();
            };

            // Column 4 is Ilość and sorts as numbers, 3 < 4 < 18, where text order would put 18
            // first. A second click on the same column reverses the order. Column 3 sorts by
            // article name.
            Assert.Equal(new[] { "BOS3", "CAS4", "MAN18" }, kliknij(4));
            Assert.Equal(new[] { "MAN18", "CAS4", "BOS3" }, kliknij(4));
            Assert.Equal(new[] { "MAN18", "BOS3", "CAS4" }, kliknij(3));
            okno.Close();
        }

        [Fact]
        public void UsuniecieRodzicaUsuwaRegeneratIZwalniaRezerwacje()
        {
            Form okno = Uruchom();
            Dodaj(okno, "VAL826704", 1);

            // Answering Nie to the delete question keeps both rows. Tak then removes VAL together
            // with its regenerated row and frees both reservations.
            Wykonaj(() => Przycisk(okno, "btUsun").PerformClick(), Nie);
            Assert.Equal(2, Wiersze(okno).Length);

            Wykonaj(() => Przycisk(okno, "btUsun").PerformClick(), Tak);
            Assert.Equal(new[] { "Czy usunąć pozycje?" }, Komunikaty);
            Assert.Empty(Wiersze(okno));
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM pozycje"));
            Assert.Equal(0m, Rezerwacja(2));
            Assert.Equal(0m, Rezerwacja(3));
            Assert.Equal("0", Kontrolka<TextBox>(okno, "edLiczbaPozycji").Text);
            okno.Close();
        }

        [Fact]
        public void UsunWszystkoUsuwaPozycjeIZwalniaRezerwacje()
        {
            Form okno = Uruchom();
            Dodaj(okno, "VAL826704", 1);
            Dodaj(okno, "BOS0986424", 2);

            Wykonaj(() => Przycisk(okno, "btUsunWszystko").PerformClick(), Tak);

            Assert.Empty(Wiersze(okno));
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM pozycje"));
            // Art 1 returns to the 2 pieces reserved in the startup data, so only the reservations
            // made by positions are released.
            Assert.Equal(2m, Rezerwacja(1));
            Assert.Equal(0m, Rezerwacja(3));
            okno.Close();
        }
    }
}
