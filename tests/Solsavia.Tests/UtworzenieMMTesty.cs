/*
 * Covers choosing the contractor, refusing an MM with a bad target, and booking an MM with its
 * stock, delivery and WZW print effects. It also covers keeping a draft that can be reopened by
 * its id. Kontrahent answers the contractor window, UstawDocelowy picks the target, and
 * ZaksiegujMM books two BOS pieces as the starting state for the tests that follow it.
 */
using System;
using System.Windows.Forms;
using SelroTro.Zwrotnica;
using Xunit;
using static Solsavia.Tests.Pomocnik;

namespace Solsavia.Tests
{
    /// <summary>Kontrahent, zatwierdzenie MM i ponowne otwarcie zachowanego dokumentu roboczego.</summary>
    public class UtworzenieMMTesty : TestBazy
    {
        /// <summary>
        /// Selects the row whose first column equals the short name and confirms with btOK instead
        /// of setting DialogResult directly.
        /// </summary>
        private static Action<Form> Kontrahent(String skrot)
        {
            return okno =>
            {
                foreach (ListViewItem item in Kontrolka<ListView>(okno, "lvKontrahenci").Items) item.Selected = item.Text == skrot;
                Kontrolka<Button>(okno, "btOK").PerformClick();
            };
        }

        private static void UstawDocelowy(Form okno, int filia, int magazyn)
        {
            // The branch is set first because changing it reloads the warehouse list, which would
            // discard a warehouse chosen earlier.
            Kontrolka<ComboBox>(okno, "cbFiliaDocelowa").SelectedValue = filia;
            Kontrolka<ComboBox>(okno, "cbMagazynDocelowy").SelectedValue = magazyn;
        }

        [Fact]
        public void WyborKontrahentaUstawiaTytulAAnulowanieOdznaczaPrzycisk()
        {
            Form okno = Uruchom();
            ToolStripButton przycisk = (ToolStripButton)Przycisk(okno, "btKontrahent");

            Wykonaj(() => przycisk.PerformClick(), Kontrahent("MOTOSERWIS"));
            Assert.Equal("Przesuniecia magazynowe - MOTOSERWIS", okno.Text);
            Assert.True(przycisk.Checked);

            // F3 opens the contractor window just as the button does. Cancelling it removes the
            // contractor from the title and unchecks the button.
            Wykonaj(() => Zdarzenie(okno, "OnKeyDown", new KeyEventArgs(Keys.F3)), f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal("Przesuniecia magazynowe", okno.Text);
            Assert.False(przycisk.Checked);
            okno.Close();
        }

        [Fact]
        public void UtworzMMBezPozycjiZamykaOknoAZlyMagazynDajeKomunikat()
        {
            Form okno = Uruchom();
            // With no positions, the button only closes the window and removes the draft.
            Kontrolka<Button>(okno, "btUtworzMM").PerformClick();
            Assert.False(okno.Visible);
            Assert.Equal(0L, Wartosc("SELECT count(*) FROM dokumenty"));

            okno = Uruchom();
            Dodaj(okno, "BOS0986424", 1);
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), OK);
            Kontrolka<ComboBox>(okno, "cbMagazynDocelowy").SelectedIndex = -1;
            // With no target warehouse selected, creation is refused with a message and the
            // document stays unapproved.
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), OK);
            Assert.Equal(new[] { "Brak wybranego magazynu" }, Komunikaty);
            Assert.Equal(false, Wartosc("SELECT zatwierdzony FROM dokumenty"));
            okno.Close();
        }

        [Fact]
        public void UtworzMMKsiegujeDokumentPrzenosiStanyIZlecaWydrukWZW()
        {
            Form okno = Uruchom();
            Dodaj(okno, "BOS0986424", 2, 0);
            Dodaj(okno, "VAL826704", 1);
            Wykonaj(() => Przycisk(okno, "btKontrahent").PerformClick(), Kontrahent("AUTO-PART"));
            Kontrolka<TextBox>(okno, "edUwagi").Text = "Pilne";
            // Target 1/1 is the source warehouse itself, so the first attempt is refused.
            UstawDocelowy(okno, 1, 1);
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), OK);
            Assert.Equal(new[] { "Magazyn źródłowy i docelowy muszą być różne" }, Komunikaty);
            UstawDocelowy(okno, 2, 5);

            // Tak answers both questions: creating the MM and printing WZW.
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), Tak);

            Assert.Equal(new[] { "Czy utworzyć dokument MM?", "Czy wydrukować WZW?" }, Komunikaty);
            Assert.False(okno.Visible);
            // Net trace: 2 × 95,00 from delivery row 0, plus VAL 450,00 and its regenerated row
            // 50,00, gives 690,00, and VAT of 23% gives 158,70. The note Pilne set drukowanie_uwag
            // to T.
            Assert.Equal("MM/1/" + DateTime.Now.Year + " 1 Pilne T 690.00 158.70 2 5 t",
                Wartosc("SELECT concat_ws(' ', numer, kontr_id, uwagi, drukowanie_uwag, netto, vat, filia_docelowa, nr_magazynu_docelowego, " +
                "zatwierdzony) FROM dokumenty"));
            // In warehouse 1 of branch 1, only the startup reservations remain: 2 for art 1 and 0
            // for arts 2 and 3. Each article also has a row in warehouse 5 of branch 2.
            Assert.Equal("1/1/1: 8 2 95.00, 1/2/5: 5 0 99.00, 2/1/1: 4 0 450.00, 2/2/5: 1 0 450.00, 3/1/1: 4 0 50.00, 3/2/5: 1 0 50.00",
                Wartosc("SELECT string_agg(concat(art_id, '/', filia_id, '/', nr_magazynu, ': ', stan_calkowity, ' ', stan_rezerwacji, ' ', " +
                "cena_zakupu_fifo), ', ' ORDER BY art_id, filia_id, nr_magazynu) FROM stany WHERE art_id IN (1, 2, 3)"));
            Assert.Equal(2m, Wartosc("SELECT ilosc_pozostala FROM dostawy WHERE poz_id = 1"));
            // The print order is stored in wydruki together with Environment.MachineName.
            Assert.Equal("WZW " + Environment.MachineName, Wartosc("SELECT typ || ' ' || komputer FROM wydruki"));
        }

        /// <summary>Księguje MM dwóch sztuk BOS z magazynu głównego KRAKOWA do magazynu WROCŁAWIA.</summary>
        private static void ZaksiegujMM(int magazynDocelowy)
        {
            // The callers check only the database after booking.
            Form okno = Uruchom();
            Dodaj(okno, "BOS0986424", 2);
            UstawDocelowy(okno, 2, magazynDocelowy);
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), Tak);
        }

        [Fact]
        public void MMDoMagazynuGlownegoInnejFiliiKsiegujeSie()
        {
            // Booking into warehouse 4 of branch 2 approves the document and shows the two pieces
            // as that warehouse's total stock.
            ZaksiegujMM(4);

            Assert.Equal(true, Wartosc("SELECT zatwierdzony FROM dokumenty"));
            Assert.Equal(2m, Wartosc("SELECT stan_calkowity FROM stany WHERE art_id = 1 AND filia_id = 2 AND nr_magazynu = 4"));
        }

        [Fact]
        public void ZNumeruOtwieraSieTylkoDokumentRoboczy()
        {
            ZaksiegujMM(5);
            String dokId = Wartosc("SELECT dok_id FROM dokumenty").ToString();

            // Both the booked document's id and an id that does not exist return no window and
            // give the same message, which includes the passed id.
            foreach (String id in new[] { dokId, "999" })
            {
                Assert.Null(Uruchom("admin", id));
                Assert.Equal(new[] { "Brak dokumentu roboczego MM o id " + id }, Komunikaty);
            }
            // The failed starts created no document, so only the booked number is left.
            Assert.Equal("MM/1/" + DateTime.Now.Year, Wartosc("SELECT string_agg(numer, ' ') FROM dokumenty"));
        }

        [Fact]
        public void ZamkniecieZPozycjamiZachowujeDokumentKtoryOtwieraSieZNumeru()
        {
            Form okno = Uruchom();
            Dodaj(okno, "BOS0986424", 2);
            UstawDocelowy(okno, 2, 5);
            // Answering Nie leaves the draft unapproved, and closing a window that has positions
            // keeps it.
            Wykonaj(() => Kontrolka<Button>(okno, "btUtworzMM").PerformClick(), Nie);
            okno.Close();

            // concat_ws skips NULL, so a cleared lock gives "2 5 " from the trailing empty string.
            // A lock still held by user 1 would give "2 5 1 ".
            Assert.Equal("2 5 ", Wartosc("SELECT concat_ws(' ', filia_docelowa, nr_magazynu_docelowego, blokada_uzyt_id, '') FROM dokumenty"));
            // kontrahenta i uwagi dokumentu roboczego zapisuje poza tym oknem edycja dokumentu
            ZWBaza.Zmien("UPDATE dokumenty SET kontr_id = 2, uwagi = 'Do sprawdzenia', drukowanie_uwag = 'N'");
            // Starting with the document id reopens the draft. It loads contractor 2 into the
            // title, the notes, print flag N as unchecked, the target and the position priced at
            // 98,00.
            okno = Uruchom("admin", Wartosc("SELECT dok_id FROM dokumenty").ToString());

            Assert.Equal("Przesuniecia magazynowe - MOTOSERWIS", okno.Text);
            Assert.True(((ToolStripButton)Przycisk(okno, "btKontrahent")).Checked);
            Assert.Equal("Do sprawdzenia", Kontrolka<TextBox>(okno, "edUwagi").Text);
            Assert.False(Kontrolka<CheckBox>(okno, "chbDrukujUwagi").Checked);
            Assert.Equal(2, Kontrolka<ComboBox>(okno, "cbFiliaDocelowa").SelectedValue);
            Assert.Equal(5, Kontrolka<ComboBox>(okno, "cbMagazynDocelowy").SelectedValue);
            Assert.Equal(new[] { "BOS 0986424 2 98,00 196,00 45,08 241,08" }, Wiersze(okno));
            okno.Close();
        }
    }
}
