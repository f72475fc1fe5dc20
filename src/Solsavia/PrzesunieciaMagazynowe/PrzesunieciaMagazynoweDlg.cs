/*
 * Builds and edits one warehouse-to-warehouse movement document whose record lives in the database
 * for the whole time the form is open. The new-document constructor creates that record at once,
 * with zero totals, and locks it; the other constructor loads an existing one. Items come from the
 * article picker, the barcode scan panel or a CSV import, and each is written to the database
 * through ZWPozycje before it appears in clvPozycje. PrzeliczDokument then rebuilds the row
 * numbers and totals from the list text. btUtworzMM saves the header with those totals.
 * FormClosing deletes the record when the list is empty; otherwise it stores the target branch and
 * warehouse and releases the lock. _materialMovementId and the selected source warehouse in
 * cbMagazynZrodlo are the state that nearly every method reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SelroTro.ModulBazowy;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.Dtos;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Models.Documents;
using SelroTro.Utils;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Artykuly;
using SelroTro.Kontrahenci;

namespace SelroTro.PrzesunieciaMagazynowe
{
    public partial class FmPrzesunieciaMag : FmModulBazowy
    {
        /// <summary>
        /// Created on the first click of btArtykul and then kept, so later picks reopen the same
        /// article window instead of building a new one.
        /// </summary>
        private FmArtykuly fmArt; /// okno artykulow
        /// <summary>
        /// Set to true in the new-document constructor when ZablokujDokumentDoEdycji returns a
        /// non-empty string.
        /// </summary>
        private Boolean blokada; /// blokada dokumentu do edycji
        /// <summary>
        /// Database id of the document being edited. Every position call (create, edit, delete,
        /// load) uses it, and the save in btUtworzMM overwrites it with the id that save returns.
        /// </summary>
        private int _materialMovementId;
        /// <summary>
        /// Holds the scanned code only while WeryfikujArtykul runs, after any leading marker has
        /// been stripped; it is reset to an empty string after each attempt.
        /// </summary>
        private String kod_kreskowy;
        /// <summary>
        /// Source branch, captured once when the form is constructed; used for the new record, for
        /// the article window and for the source-branch label.
        /// </summary>
        int filia_id = CLOgolne.AktualnieWybranaFilia;

        /// <summary>
        /// Starts as true because the designer lays panSkan out visible, with panLista below it;
        /// btSkanowanie_Click flips it together with the layout change.
        /// </summary>
        private Boolean panSkanWidoczny = true;

        /// <summary>
        /// Fills only module metadata (name, code, icon, shortcut). Both constructors reach it: the
        /// parameterless one directly, the others through KonstruktorGlowny.
        /// </summary>
        private void KonstruktorModulu()
        {
            Teksty = new CLKomunikaty();

            Nazwa = "Przesuniecia magazynowe";
            Opis = "Przesuniecia magazynowe";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";

            Ikona = ListaIkon["Przesuniecia_mag"];

            Kod = "MMP";
            MultiStart = true;
            SkrotKlawiszowy = Keys.F7;
        }

        /// <summary>
        /// Builds no controls, because InitializeComponent is not called here; only the module
        /// properties get set.
        /// </summary>
        public FmPrzesunieciaMag()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// The order matters: InitializeComponent must come first because every later step touches
        /// controls. UstawUprawnienia must follow StworzTabelePozycji because it hides columns by
        /// KolumnyMM index, and those columns exist only after they are added.
        /// </summary>
        public void KonstruktorGlowny()
        {
            InitializeComponent();
            KonstruktorModulu();
            this.Text = Nazwa;
            
            WypelnijCombo();
            StworzTabelePozycji();
            PrzypiszTeksty();
            UstawUprawnienia();
        }

        /// <summary>
        /// The toolbar editing buttons depend on the "MMN" right. The price labels, summary boxes
        /// and price columns depend on "PRC", so without it only the count and quantity totals are
        /// visible.
        /// </summary>
        private void UstawUprawnienia()
        {
            btKontrahent.Enabled = CLAkcja.SprawdzPrawo("MMN");
            btArtykul.Enabled = CLAkcja.SprawdzPrawo("MMN");
            btImport.Enabled = CLAkcja.SprawdzPrawo("MMN");
            btEdytuj.Enabled = CLAkcja.SprawdzPrawo("MMN");
            btUsun.Enabled = CLAkcja.SprawdzPrawo("MMN");
            btUsunWszystko.Enabled = CLAkcja.SprawdzPrawo("MMN");
            lbNettoPLNOpis.Visible = CLAkcja.SprawdzPrawo("PRC");
            lbVatPLNOpis.Visible = CLAkcja.SprawdzPrawo("PRC");
            lbBruttoPLNOpis.Visible = CLAkcja.SprawdzPrawo("PRC");
            edNettoPLN.Visible = CLAkcja.SprawdzPrawo("PRC");
            edVatPLN.Visible = CLAkcja.SprawdzPrawo("PRC");
            edBruttoPLN.Visible = CLAkcja.SprawdzPrawo("PRC");
            // These indexes are valid only because StworzTabelePozycji adds the columns in exactly
            // the KolumnyMM order.
            clvPozycje.Columns[(int)KolumnyMM.Netto].Visible = CLAkcja.SprawdzPrawo("PRC");
            clvPozycje.Columns[(int)KolumnyMM.Wartosc].Visible = CLAkcja.SprawdzPrawo("PRC");
            clvPozycje.Columns[(int)KolumnyMM.Vat].Visible = CLAkcja.SprawdzPrawo("PRC");
            clvPozycje.Columns[(int)KolumnyMM.Brutto].Visible = CLAkcja.SprawdzPrawo("PRC");

        }


        /// <summary>
        /// Okno wywoływane do utworzenia nowego dokumentu MM mamy
        /// </summary>
        /// <param name="o"></param>
        public FmPrzesunieciaMag(object o)
        {
            // Constructor for a brand-new document: it creates the database record immediately and
            // locks it for editing.
            KonstruktorGlowny();
            // Shows today's date as a short date; the header saved below does not take this
            // label's text.
            edDataWystawienia.Text = DateTime.Now.ToShortDateString();
            ZWDokument zwrotDok=new ZWDokument();
            // Creates the record with zero totals, empty notes, the current branch and the target
            // branch that WypelnijCombo selected. The cast of SelectedValue to Int32 needs that
            // combo to be populated by this point.
            _materialMovementId = zwrotDok.ZapiszNowyDokumentMM(0,0,CLOgolne.WalutaDomyslna, 1,0,0,"",'N',CLUzytkownik.Uzytkownik.Uzyt_id,1,1,0,true,false,'N',"",filia_id,(Int32)cbFiliaDocelowa.SelectedValue,(Int32)CLOgolne.SposobPodsumowania,false).MaterialMovementId;
            // Any non-empty reply from the lock call marks the document as blocked.
            if (zwrotDok.ZablokujDokumentDoEdycji(_materialMovementId, "M", CLUzytkownik.Uzytkownik.Uzyt_id) != "") blokada = true;
            // The source branch short name is looked up by filia_id in the id-to-short-name
            // dictionary.
            edFiliaZrodlowa.Text = CLListaFilii.ZwrocSlownikIdSkrot()[filia_id];

        }

        /// <summary>
        /// Konstruktor formy dla MM.
        /// </summary>
        /// <param name="dok"></param>
        public FmPrzesunieciaMag(CLDokumentBase dok)
        {
            // Constructor for an existing document: it builds the UI, then loads the header and
            // positions.
            KonstruktorGlowny();

            WypelnijDaneMM(dok);
        }

        private void WypelnijDaneMM(CLDokumentBase document)
        {
            // The explicit cast means any CLDokumentBase that is not a CLDokumentSp throws
            // InvalidCastException here.
            var dok = (CLDokumentSp)document;

            _materialMovementId = dok.DokId;
            // A contractor is loaded only when the document has one (KontrId not zero); the
            // toolbar button's checked state then marks that a contractor is set.
            if (dok.KontrId != 0)
            {
                var kontr = CLKontrahent.ZaladujKontrahenta(dok.KontrId);
                UstawKontekstKontrahenta(kontr.Kontr_id, kontr.Skrot);
                btKontrahent.Checked = true;
            }
            // These assignments run after KonstruktorGlowny, so they overwrite the designer
            // placeholders.
            edDataWystawienia.Text = dok.DataWystawienia.ToShortDateString();
            edUwagi.Text = dok.Uwagi;
            // Setting edUwagi.Text on the line above already fires edUwagi_TextChanged, which
            // ticks the box whenever notes exist; this line then replaces that with the document's
            // stored flag ("T" means checked).
            chbDrukujUwagi.Checked = dok.DrukowanieUwag == "T";
            // The source branch label comes from the form's filia_id field, not from the loaded
            // document.
            edFiliaZrodlowa.Text = CLListaFilii.ZwrocSlownikIdSkrot()[filia_id];
            // Runs after WypelnijCombo, so the combos already hold their data sources and can take
            // the stored values.
            PobierzFiliaMagazynDocelowy();

            // Passing false skips reselection, because nothing is selected yet on first load.
            OdswiezPozycje(false);
        }

        /// <summary>
        /// Restores the saved target branch and warehouse. When the id is not positive, or nothing
        /// is stored, the combos keep the defaults WypelnijCombo chose.
        /// </summary>
        private void PobierzFiliaMagazynDocelowy()
        {
            if (_materialMovementId <= 0)
            {
                return;
            }

            MMFiliaMagazynDocelowyDto daneMagazynDocelowy = new ZWDokument().ZwrocMMFilieMagazynDocelowy(_materialMovementId);

            if (daneMagazynDocelowy == null)
            {
                return;
            }

            // The branch must be set first: changing it fires
            // cbFiliaDocelowa_SelectedIndexChanged, which reloads cbMagazynDocelowy for that
            // branch, and only then can the warehouse number be found in it.
            cbFiliaDocelowa.SelectedValue = daneMagazynDocelowy.FiliaId;
            cbMagazynDocelowy.SelectedValue = daneMagazynDocelowy.NrMagazynu;
        }

        /// <summary>
        /// Zaladuje zawartosc MM i wstawi na listę
        /// </summary>
        private void OdswiezPozycje(Boolean zapamietaj)
        {
            // zapisz zaznaczoną pozycję
            Int32 zaznaczony_art_id = 0;
            // Remembers the article id of the first selected row so the same article can be
            // reselected after the list is rebuilt.
            if (clvPozycje.SelectedItems.Count > 0) zaznaczony_art_id = ((CLArtykul)clvPozycje.SelectedItems[0].Tag).Art_id;

            // pobierz pozycje
            DataTable poz = new ZWDokument().ZaladujPozycjeDokumentu(_materialMovementId, "M|A","T");
            // BeginUpdate/EndUpdate wrap the clear and refill so the list does not redraw once per
            // row.
            clvPozycje.BeginUpdate();
            clvPozycje.Items.Clear();
            foreach (DataRow row in poz.Rows)
            {
                // Each article is reloaded for the current source warehouse, so the prices shown
                // reflect that warehouse's current FIFO purchase price, not the price the position
                // was saved with.
                CLArtykul a = CLArtykul.ZwrocArtykul(Int32.Parse(row["art_id"].ToString()), KontrId, CLOgolne.WalutaDomyslna, true, (int)cbMagazynZrodlo.SelectedValue);
                // A non-zero poz_id makes DodajArtykul skip the database insert and only build the
                // row and recompute the totals; no delivery is passed, so the FIFO price is always
                // used here.
                DodajArtykul(a, Decimal.Parse(row["ilosc"].ToString()), Int32.Parse(row["poz_id"].ToString()), null);
            }
            clvPozycje.EndUpdate();

            // sprawdza czy trzeba zaznaczyć pozycję
            if (zapamietaj)
            {
                // Selects the first row with the remembered article id; when the same article
                // appears twice, only the earlier row is selected.
                foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                    if (((CLArtykul)item.Tag).Art_id == zaznaczony_art_id)
                    {
                        clvPozycje.SetItemSelected(item, true, true, true);
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// Przypisuje teksty z zasobów do poszczególnych pozycji tłumaczeń
        /// </summary>
        private void PrzypiszTeksty()
        {
            // Replaces the designer texts with localized texts from Teksty and ProfiResource.
            lbDataWystawienia.Text = Teksty.ZwrocTekst(187);
            lbIloscOpis.Text = Teksty.ZwrocTekst(234);
            lbNettoPLNOpis.Text = Teksty.ZwrocTekst(239);
            lbVatPLNOpis.Text = Teksty.ZwrocTekst(241);
            lbBruttoPLNOpis.Text = Teksty.ZwrocTekst(242);
            lbUwagi.Text = ProfiResource.Uwagi;
            chbDrukujUwagi.Text = Teksty.ZwrocTekst(373);

            lbMagazynDocelowy.Text = Teksty.ZwrocTekst(440);
            lbMagazynZrodlo.Text = Teksty.ZwrocTekst(439);

            btUtworzMM.Text = Teksty.ZwrocTekst(1431);
            btZamknij.Text = Teksty.ZwrocTekst(109);
        }
        /// <summary>
        /// Tworzy tabelę pozycji na liscie
        /// Konfiguruje sortowanie 
        /// </summary>
        private void StworzTabelePozycji()
        {
            // Columns are added in KolumnyMM order (Lp, Prefiks, Indeks, Nazwa, Ilosc, Netto,
            // Wartosc, Vat, Brutto), because every SubItems and Columns access casts that enum to
            // an index.
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(655), 50, ContentAlignment.BottomLeft);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleLeft);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(141), 100, ContentAlignment.MiddleLeft);
            clvPozycje.Columns.Add(ProfiResource.Nazwa, 200, ContentAlignment.MiddleLeft);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(243), 120, ContentAlignment.MiddleRight);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(136) + " " + Teksty.ZwrocTekst(189), 120, ContentAlignment.MiddleRight);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(241), 100, ContentAlignment.MiddleRight);
            clvPozycje.Columns.Add(Teksty.ZwrocTekst(242), 120, ContentAlignment.MiddleRight);

            // The Lp column is pinned to 50 pixels so the user cannot resize it.
            clvPozycje.Columns[(int)KolumnyMM.Lp].MinimumWidth = 50;
            clvPozycje.Columns[(int)KolumnyMM.Lp].MaximumWidth = 50;
            // Typed sort keys make the numeric columns sort by value instead of as text, so 10
            // sorts after 9.
            clvPozycje.Columns[(int)KolumnyMM.Lp].SortDataType = SortDataType.Integer;
            clvPozycje.Columns[(int)KolumnyMM.Prefiks].SortDataType = SortDataType.String;
            clvPozycje.Columns[(int)KolumnyMM.Indeks].SortDataType = SortDataType.String;
            clvPozycje.Columns[(int)KolumnyMM.Nazwa].SortDataType = SortDataType.String;
            clvPozycje.Columns[(int)KolumnyMM.Ilosc].SortDataType = SortDataType.Decimal;
            clvPozycje.Columns[(int)KolumnyMM.Netto].SortDataType = SortDataType.Decimal;
            clvPozycje.Columns[(int)KolumnyMM.Wartosc].SortDataType = SortDataType.Decimal;
            clvPozycje.Columns[(int)KolumnyMM.Vat].SortDataType = SortDataType.Decimal;
            clvPozycje.Columns[(int)KolumnyMM.Brutto].SortDataType = SortDataType.Decimal;
            // The list starts sorted by Lp, which PrzeliczDokument fills as 1..n.
            clvPozycje.Sort((int)KolumnyMM.Lp, true, true);
        }
        /// <summary>
        /// Wypełnia combobox magazynów źródłowych i filii docelowych.
        /// </summary>
        private void WypelnijCombo()
        {
            // The source combo is bound only when at least one warehouse is available to the user
            // for all document kinds.
            if (MagazynyDostepne.ZwrocMagazynyNazwa(true, MagazynyDostepne.UprawnienieMagazyn.WszystkieDokumenty).Count!=0)
            {
                // BindingSource over a dictionary: Key is the warehouse number, read through
                // SelectedValue; Value is the name shown.
                cbMagazynZrodlo.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(true, MagazynyDostepne.UprawnienieMagazyn.WszystkieDokumenty), null);
                cbMagazynZrodlo.DisplayMember = "Value";
                cbMagazynZrodlo.ValueMember = "Key";
            }
            if (CLListaFilii.ZwrocSlownikIdSkrot().Count != 0)
            {
                cbFiliaDocelowa.DataSource = new BindingSource(CLListaFilii.ZwrocSlownikIdSkrot(), null);
                cbFiliaDocelowa.DisplayMember = "Value";
                cbFiliaDocelowa.ValueMember = "Key";
                // Called by hand so that cbMagazynDocelowy is filled for the branch selected at
                // start; the handler ignores its arguments, so nulls are fine.
                cbFiliaDocelowa_SelectedIndexChanged(null, null);
            }

            // With no source warehouse the form still opens, but saving and the whole toolbar are
            // disabled after the message.
            if (cbMagazynZrodlo.Items.Count == 0)
            {
                MessageBox.Show("Brak uprawnien do obsługi magazynów");
                btUtworzMM.Enabled = false;
                toolStrip1.Enabled = false;
            }
        }
        /// <summary>
        /// Otworzenie okna wyboru artykułu w celu dodania go do MM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btArtykul_Click(object sender, EventArgs e)
        {

            // Created lazily, then reused on later clicks.
            if (fmArt == null) fmArt = new FmArtykuly(new object());
            fmArt.Tag = CLModuly.ListaModulow["Artykuly"];
            // Limits the article window to the source branch and the currently selected source
            // warehouse; Wybor_Enter on the next line is set each time before the dialog opens.
            fmArt.UstawMagazynFilie(filia_id, (Int32)cbMagazynZrodlo.SelectedValue);
            fmArt.Wybor_Enter = true;
            if (fmArt.ShowDialog() != DialogResult.OK) return;
            // false selects the dialog path in WybranyArtykul, which asks for quantity and
            // delivery, as opposed to the scan path.
            WybranyArtykul(fmArt.ZwrocWybranyArtykul(), false);
        }
        /// <summary>
        /// Dodaje artykuł do pozycji dokumentu
        /// </summary>
        /// <param name="art"></param>
        private void DodajArtykul(CLArtykul art, Decimal ilosc, Int32 pid, FmWlasciwosciPozycji.WybranaDostawa dostawa)
        {
            /// ustaw separator dziesietny
            NumberFormatInfo numFormat = (NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            // A cloned culture with "." as decimal separator is used only to parse the quantity
            // returned by StworzPozycjeMM, after commas are replaced; "2,5" and "2.5" both become
            // 2.5 whatever the UI culture is.
            numFormat.NumberDecimalSeparator = ".";
            ZWPozycje pzw = new ZWPozycje();

            // Dostawa określa pierwszeństwo, w przeciwnym wypadku użyj wartości ważonej magazynu.
            Decimal cena = dostawa == null ? art.Magazyny[(int)cbMagazynZrodlo.SelectedValue].CenaZakupuFIFO : dostawa.cenaZakupu;

            /// dodaj artykul do bazy
            Int32 pz_pozycji = pid;
            // For existing positions (pid not 0) the quantity passed in is shown unchanged, and no
            // regeneration row is added because idRegen stays 0.
            Decimal ilosc_poz = ilosc;
            Int32 idRegen = 0;
            // A zero position id means this is a new item, so it is inserted into the database
            // first.
            if (pz_pozycji == 0)
            {
                /// wywal na bazę nowy artykuł
                String ret = pzw.StworzPozycjeMM(_materialMovementId, art.Art_id, (int)cbMagazynZrodlo.SelectedValue, ilosc, cena, art.NrStawkiVat, CLUzytkownik.Uzytkownik.Uzyt_id);
                // The insert reply is checked for "BLAD", then "BRAK"; either one shows its error
                // and returns before any row is built, so the list stays in step with the
                // database.
                if (ret.IndexOf("BLAD") != -1)
                {
                    Teksty.Blad(699);
                    return;
                }
                if (ret.IndexOf("BRAK") != -1)
                {
                    Teksty.Blad(565);
                    return;
                }
                // On success the reply is pipe-separated: position id, quantity actually booked,
                // regeneration id. For example "57|2,5|0" gives position 57, quantity 2.5 and no
                // regeneration. The row shows the booked quantity, not the quantity requested.
                String[] rets = ret.Split(new Char[] { '|' });
                pz_pozycji = Convert.ToInt32(rets[0]);
                ilosc_poz = Convert.ToDecimal(rets[1].Replace(',', '.'), numFormat);
                idRegen = Convert.ToInt32(rets[2]);

                // Przypisz do dostawy

                if (dostawa != null)
                {
                    // A failed delivery link only shows an error window; the position stays in the
                    // database and is still added to the list.
                    try
                    {
                        pzw.AktualizujPowiazaniePozycjiZDostawa(pz_pozycji, dostawa.pozIdDostawy,
                        CLUzytkownik.Uzytkownik.Uzyt_id);
                    }
                    catch (Exception e)
                    {
                        new FmError("Błąd przypisania dostawy", e, this).ShowDialog();
                    }
                }
            }

            // Net value is the unit price times quantity, and VAT is the rate percentage from
            // StawkiVat applied to it. For example 12.50 × 4 = 50.00, and at a 23 rate 50.00 × 23
            // / 100 = 11.50.
            Decimal netto = cena * ilosc_poz;
            Decimal vat = netto * (StawkiVat.ZwrocWartoscVat()[art.NrStawkiVat] / 100);

            /// stworz liste
            ZbudujWiersz(art, cena, netto, vat, pz_pozycji, ilosc_poz);

            // A positive regeneration id from the insert adds a second row for the article's
            // Regeneracja_id. It shares the same position id and quantity but uses its own FIFO
            // price and VAT rate.
            if (idRegen > 0) // jeszcze regenerat
            {
                // Currency is passed as 0 here, unlike the main article, which was loaded with the
                // default currency.
                CLArtykul regen = CLArtykul.ZwrocArtykul(art.Regeneracja_id, KontrId, 0, true, (int)cbMagazynZrodlo.SelectedValue);
                cena = regen.Magazyny[(int)cbMagazynZrodlo.SelectedValue].CenaZakupuFIFO;
                netto = cena * ilosc_poz;
                vat = netto * (StawkiVat.ZwrocWartoscVat()[regen.NrStawkiVat] / 100);
                ZbudujWiersz(regen, cena, netto, vat, pz_pozycji, ilosc_poz);
            }
            /// przelicz wszystko.
            PrzeliczDokument();
        }
        /// <summary>
        /// Zbuduj wiersz na liście artykułów
        /// </summary>
        private void ZbudujWiersz(CLArtykul art, Decimal cena, Decimal netto, Decimal wartVat, Int32 poz_id, Decimal ilosc_poz)
        {
            // Lp is left blank here and filled by PrzeliczDokument. Tag (the article) and Id (the
            // position id) are what the edit, delete and reselect code read back later.
            ContainerListViewItem item = clvPozycje.Items.Add("");
            item.Tag = art;
            item.Id = poz_id;
            item.SubItems[(Int32)KolumnyMM.Prefiks].Text = art.Prefiks;
            item.SubItems[(Int32)KolumnyMM.Indeks].Text = art.Indeks;
            item.SubItems[(Int32)KolumnyMM.Nazwa].Text = art.Nazwa;
            item.SubItems[(Int32)KolumnyMM.Ilosc].Text = ilosc_poz.ToString();
            // In "### ### ##0.00" the spaces are literal characters and the "." is the culture's
            // decimal separator. PrzeliczDokument and btUtworzMM parse these texts back with
            // Decimal.Parse, so any change of format must stay parseable in the current culture.
            item.SubItems[(Int32)KolumnyMM.Netto].Text = cena.ToString("### ### ##0.00");
            item.SubItems[(Int32)KolumnyMM.Wartosc].Text = netto.ToString("### ### ##0.00");
            item.SubItems[(Int32)KolumnyMM.Vat].Text = wartVat.ToString("### ### ##0.00");
            item.SubItems[(Int32)KolumnyMM.Brutto].Text = (netto + wartVat).ToString("### ### ##0.00");
        }
        /// <summary>
        /// Przelicza dane sumaryczne dokumentu.
        /// </summary>
        private void PrzeliczDokument()
        {
            // Totals are rebuilt from the displayed text of every row, so regeneration rows count
            // as separate positions and their values are included.
            Int32 nr = 0;
            Decimal ilosc;
            Decimal wartNetPos, wartVatPos, wartBrutPos;
            Decimal nettoSum = 0, ilosc_sum = 0, vatSum = 0, bruttoSum = 0;

            foreach (ContainerListViewItem item in clvPozycje.Items)
            {
                nr++;
                ilosc = Decimal.Parse(item.SubItems[(Int32)KolumnyMM.Ilosc].Text);
                wartNetPos = Decimal.Parse(item.SubItems[(Int32)KolumnyMM.Wartosc].Text);
                wartVatPos = Decimal.Parse(item.SubItems[(Int32)KolumnyMM.Vat].Text);
                // Gross per row is recomputed as net + VAT rather than read from the Brutto
                // column.
                wartBrutPos = wartNetPos + wartVatPos;

                item.SubItems[(Int32)KolumnyMM.Lp].Text = Convert.ToString(nr);
                ilosc_sum += ilosc;
                nettoSum += wartNetPos;
                vatSum += wartVatPos;
                bruttoSum += wartBrutPos;
            }
            // The summary boxes take the count, quantity sum and value sums; btUtworzMM later
            // parses the net and VAT boxes for the saved header.
            edLiczbaPozycji.Text = Convert.ToString(nr);
            edIlosc.Text = ilosc_sum.ToString();
            edNettoPLN.Text = nettoSum.ToString("### ### ##0.00");
            edVatPLN.Text = vatSum.ToString("### ### ##0.00");
            edBruttoPLN.Text = bruttoSum.ToString("### ### ##0.00");

            /// zapewnij że wiersz jest zaznaczony
            if (clvPozycje.Items.Count != 0 && clvPozycje.SelectedItems.Count == 0)
            {
                // When the list is not empty and nothing is selected, the first visible row gets
                // selected, so Delete and Enter always have a target.
                clvPozycje.FirstVisibleItem.Selected = true;
            }
        }
        /// <summary>
        /// usuwa pozycję z MM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUsun_Click(object sender, EventArgs e)
        {
            ZWPozycje pzw = new ZWPozycje();

            // Only the first selected row is handled, even with multi-select on.
            if (clvPozycje.SelectedItems[0] == null) return;

            Int32 idPozycji = clvPozycje.SelectedItems[0].Id;
            CLArtykul art = (clvPozycje.SelectedItems[0].Tag as CLArtykul);
            // The regeneration id is taken before the row is removed, so its paired row can be
            // found and removed afterwards.
            Int32 idRegen = art.Regeneracja_id;

            // With regeneration control on, a 'K' row that another row points to through
            // Regeneracja_id cannot be deleted on its own; the method then returns without any
            // message.
            if (CLOgolne.KontrolaRegeneracji && art.Rodzaj == 'K')
            {
                foreach (ContainerListViewItem item in this.clvPozycje.Items)
                    if (item.Tag is CLArtykul)
                        if (((CLArtykul)item.Tag).Regeneracja_id == art.Art_id)
                        {
                            return;
                        }
            }

            Decimal ilosc = Decimal.Parse(clvPozycje.SelectedItems[0].SubItems[(Int32)KolumnyMM.Ilosc].Text);
            Int32 numMagazynu = (Int32)cbMagazynZrodlo.SelectedValue;
            // The removal entry has the form "positionId|articleId|quantity", for example
            // "57|1203|2", the same format PrepareEntriesListForDeletion builds.
            String[] pozycje = new String[] {idPozycji + "|" + art.Art_id + "|" + ilosc};

            if (Teksty.Pytanie(661) != DialogResult.Yes) return; /// wyjdź bez komunikatu
            // On a database failure the error is shown and the list is left as it was.
            if (!pzw.UsunPozycjeMM(pozycje, numMagazynu))
            {
                Teksty.Blad(701);
                return;
            }
            // The row is removed from the list only after the database call succeeds.
            clvPozycje.Items.Remove(clvPozycje.SelectedItems[0]);

            // Only the first row whose article equals the deleted article's regeneration is
            // removed from the list; no separate database call is made for it here.
            if (idRegen > 0) // regeneraty
            {
                foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                    if (item.Tag is CLArtykul && ((CLArtykul)item.Tag).Art_id == idRegen)
                    {
                        clvPozycje.Items.Remove(item);
                        break;
                    }
                }
            }

            PrzeliczDokument();
        }

        private void btUsunWszystko_Click(object sender, EventArgs e)
        {
            CleanUpEntries();
        }

        private void CleanUpEntries()
        {
            // With no entries, nothing happens and no question is asked.
            List<string> entriesList = PrepareEntriesListForDeletion();
            if (entriesList.IsNotEmpty())
            {
                // The same confirmation text as for deleting a single item.
                if (Teksty.Pytanie(661) != DialogResult.Yes) //tutaj zachowujemy sie tak jak dla pojedynczego
                {
                    return; 
                }

                ZWPozycje pzw = new ZWPozycje();
                int numMagazynu = (Int32)cbMagazynZrodlo.SelectedValue;
                // All entries go to the database in one call; on failure the list is left
                // untouched.
                if (!pzw.UsunPozycjeMM(entriesList.ToArray(), numMagazynu))
                {
                    Teksty.Blad(701);
                    return;
                }
                // The whole list is cleared, including the 'K' rows that were left out of the
                // entries.
                clvPozycje.Items.Clear();
                PrzeliczDokument();
            }
        }

        private List<String> PrepareEntriesListForDeletion()
        {
            List<string> entriesList = new List<string>();
            foreach (ContainerListViewItem item in clvPozycje.Items)
            {
                CLArtykul art = (item.Tag as CLArtykul);

                // Mirrors the single-delete rule: a 'K' row referenced by any other row's
                // Regeneracja_id is left out; every other row is added.
                Boolean usuwanieRegenerat = false;
                if (CLOgolne.KontrolaRegeneracji && art.Rodzaj == 'K')
                {
                    foreach (ContainerListViewItem itemToCheck in this.clvPozycje.Items)
                        if (itemToCheck.Tag is CLArtykul)
                            if (((CLArtykul)itemToCheck.Tag).Regeneracja_id ==
                                art.Art_id)
                            {
                                usuwanieRegenerat = true;
                                break;
                            }
                }

                if (usuwanieRegenerat == false)
                {
                    // The quantity comes from the displayed text, which ZbudujWiersz wrote with
                    // the default ToString.
                    Decimal ilosc = Decimal.Parse(item.SubItems[(Int32)KolumnyMM.Ilosc].Text);

                    entriesList.Add(item.Id + "|" + art.Art_id + "|" + ilosc);
                }
            }

            return entriesList;
        }

        /// <summary>
        /// powoduje utworzenie MM i zapisanie go na bazie, zapisuje podstawowe informacje o dokumencie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUtworzMM_Click(object sender, EventArgs e)
        {
            ZWDokument zwrotDok = new ZWDokument();
            //Proba utworzenia MM - nie ma zadnych pozycji na liscie
            if (clvPozycje.Items.Count == 0)
            {
                // With no positions the form only closes, and FormClosing then deletes the empty
                // document record.
                this.Close(); 
                return;
            }

            // Both warehouses must be selected; cbMagazynDocelowy stays empty when the target
            // branch has no active warehouse.
            if (cbMagazynZrodlo.SelectedValue == null || cbMagazynDocelowy.SelectedValue == null)
            {
                Teksty.Uwaga("Brak wybranego magazynu");
                return;
            }

            // The source and target warehouse numbers must differ.
            if ((int)cbMagazynZrodlo.SelectedValue == (int)cbMagazynDocelowy.SelectedValue)
            {
                Teksty.Uwaga(711);
                return;
            }

            Boolean wydrukujWZW = false;
            if (Teksty.Pytanie(1432) != DialogResult.Yes) return;
            // The second question is asked only to users holding the "WZW" right, and only after
            // the main confirmation.
            if (CLAkcja.SprawdzPrawo("WZW") && Teksty.Pytanie(1329) == DialogResult.Yes) wydrukujWZW = true;

            // The edit lock is released before saving; if the save fails later, the form stays
            // open with the lock already released.
            zwrotDok.ZwolnijDokumentDoEdycji(_materialMovementId, "M", false, 0);
            Char asystent = 'N';
            // asystent mirrors the print choice as 'T' or 'N'.
            if (wydrukujWZW) asystent = 'T';

            // Prices for all listed articles are refreshed before the header is written.
            AktualizujCenyPzw();

            try
            {
                // The same save routine as the constructor, now with the existing id, the totals
                // parsed from the summary boxes, the notes, both warehouses and the final flag set
                // to true; the id it returns replaces _materialMovementId.
                _materialMovementId = zwrotDok.ZapiszNowyDokumentMM(_materialMovementId,KontrId,CLOgolne.WalutaDomyslna, 1, Decimal.Parse(edNettoPLN.Text), Decimal.Parse(edVatPLN.Text), edUwagi.Text, (chbDrukujUwagi.Checked ? 'T' : 'N'), CLUzytkownik.Uzytkownik.Uzyt_id, (int)cbMagazynZrodlo.SelectedValue, (int)cbMagazynDocelowy.SelectedValue, 0.0M, false, wydrukujWZW, asystent, CLOgolne.NazwaKomputera, filia_id, (Int32)cbFiliaDocelowa.SelectedValue, (Int32)CLOgolne.SposobPodsumowania,true).MaterialMovementId;
            }
            catch (Exception ex) { Teksty.Blad(ex.Message); return; }

            // Close still raises FormClosing, which saves the target again and releases the lock,
            // because the list is not empty.
            this.DialogResult = DialogResult.OK; //zabezpiecza przed pytaniem o zapis
            this.Close();
        }

        private void clvPozycje_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and Enter on the list both lead to editing.
            btEdytuj_Click(null, null);
        }

        private void btKontrahent_Click(object sender, EventArgs e)
        {
            // The title is reset to Opis, and the button is unchecked before the dialog, so it
            // stays unchecked if the user cancels.
            this.Text = Opis;
            btKontrahent.Checked = false;
            FmWyborKontr fmKon = new FmWyborKontr(0);
            fmKon.Tag = CLModuly.ListaModulow["Kontrahent"];
            if (fmKon.ShowDialog() == DialogResult.OK)
            {
                // The chosen contractor is reloaded in full by id before it is used.
                CLKontrahent kon = CLKontrahent.ZaladujKontrahenta(fmKon.ZwrocWybranegoKontrahenta().Kontr_id);
                UstawKontekstKontrahenta(kon.Kontr_id, kon.Skrot);
                btKontrahent.Checked = true;
            }
        }

        private void FmPrzesunieciaMag_FormClosing(object sender, FormClosingEventArgs e)
        {
            ZWDokument zwrotMgr = new ZWDokument();

            // usuń, jeżeli nie ma pozycji
            if (clvPozycje.Items.Count == 0)
            {
                // Any close with an empty list deletes the document record, whatever path led to
                // the close.
                zwrotMgr.UsunDokumentMM(_materialMovementId, CLUzytkownik.Uzytkownik.Uzyt_id);
            }
            else
            {
                // Target branch and warehouse are stored only when both are selected.
                if (cbFiliaDocelowa.SelectedValue != null && cbMagazynDocelowy.SelectedValue != null)
                {
                    Int32 filiaId;
                    // When the text cannot be parsed, TryParse leaves the value at 0, and 0 is
                    // what gets stored.
                    Int32.TryParse(cbFiliaDocelowa.SelectedValue.ToString(), out filiaId);

                    Int32 numMagazynu;
                    Int32.TryParse(cbMagazynDocelowy.SelectedValue.ToString(), out numMagazynu);

                    zwrotMgr.ZapiszFilieMagazynDocelowy(_materialMovementId, filiaId, numMagazynu);
                }

                // Releases the edit lock taken in the constructor.
                zwrotMgr.ZwolnijDokumentDoEdycji(_materialMovementId, "M", false, 0);
            }

            // Saves the scan panel state as "1" or "0" under SkanMM; FmPrzesunieciaMag_Shown reads
            // it back.
            CLConfig.ZapiszKlucz("SkanMM", (panSkan.Visible ? "1" : "0"));
        }

        private void FmPrzesunieciaMag_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form; F3 and F2 open the contractor and article pickers, and those
            // two are marked handled.
            if (e.KeyCode == Keys.Escape) btZamknij_Click(null, null);
            if (e.KeyCode == Keys.F3)
            {
                btKontrahent_Click(null, null);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                btArtykul_Click(null, null);
                e.Handled = true;
            }
        }

        private void clvPozycje_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter edits the selected row and Delete removes it, matching the toolbar buttons.
            if (e.KeyCode == Keys.Return) clvPozycje_DoubleClick(null, null);
            if (e.KeyCode == Keys.Delete) btUsun_Click(null, null);
        }

        /// <summary>
        /// Wczytuje magazyny docelowe wybranej filii.
        /// </summary>
        private void cbFiliaDocelowa_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 filiaID = 0;
            ZWMagazyn mgrMag = new ZWMagazyn();
            // Only a SelectedValue that parses as an integer triggers a reload; otherwise the
            // target warehouse combo keeps its old contents.
            if (Int32.TryParse(cbFiliaDocelowa.SelectedValue.ToString(), out filiaID))
            {
                // Loads the warehouses of the chosen branch that are visible to the user, or to
                // the admin.
                WczytajMagazynyFili(mgrMag.ZwrocDaneMagazynow(CLUzytkownik.Uzytkownik.UzytIdLubAdmin, filiaID, true, MagazynyDostepne.UprawnienieMagazyn.WszystkieDokumenty.ToString()));
            }
        }

        private void WczytajMagazynyFili(DataTable dane)
        {
            // The old binding is cleared first; when the branch has no active warehouse, the combo
            // stays empty.
            cbMagazynDocelowy.DataSource = null;
            Dictionary<Int32, String> magazyny = new Dictionary<int, string>();
            foreach (DataRow row in dane.Rows)
            {
                CLMagazyn magazyn = new CLMagazyn(row);

                if (magazyn.Aktywny)
                {
                    // Keyed by warehouse number, so a duplicate number keeps the last name;
                    // inactive warehouses are skipped.
                    magazyny[magazyn.NrMagazynu] = magazyn.Nazwa;
                }
            }

            if (magazyny.Count != 0)
            {
                cbMagazynDocelowy.DataSource = new BindingSource(magazyny, null);
                cbMagazynDocelowy.DisplayMember = "Value";
                cbMagazynDocelowy.ValueMember = "Key";

            }
        }

        protected override void UstawParametrModulu()
        {
        }

        private void btEdytuj_Click(object sender, EventArgs e)
        {
            // Edits only the first selected row; with nothing selected it does nothing.
            if (clvPozycje.SelectedItems.Count == 0) return;

            ContainerListViewItem item = clvPozycje.SelectedItems[0];
            CLArtykul art = (CLArtykul)item.Tag;

            // Regeneration rows are not editable while regeneration control is on.
            if (CLOgolne.KontrolaRegeneracji && art.Rodzaj == 'K') // nie można edytować regeneratu
            {
                return;
            }

            // The position id and the old quantity are taken from the row, and both are passed on
            // to the database edit.
            Int32 pozId = item.Id;
            Decimal ilosc = Decimal.Parse(item.SubItems[(Int32)KolumnyMM.Ilosc].Text);

            // pobierz aktualny artykuł
            art = CLArtykul.ZwrocArtykul(art.Art_id, KontrId, 0, true, art.NrMagazynu);

            // The position dialog starts with the current quantity and position id; cancelling it
            // leaves everything unchanged.
            FmWlasciwosciPozycji wlasnosc = new FmWlasciwosciPozycji(art, ilosc, pozId);
            if (wlasnosc.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The delivery may be null, in which case the source warehouse FIFO price is used.
            var dostawa = wlasnosc.ZwrocDaneDostawy();

            Decimal nowaIlosc = wlasnosc.ZwrocAktualnaIlosc();

            // Dostawa określa pierwszeństwo, w przeciwnym wypadku użyj wartości ważonej magazynu.
            Decimal cena = dostawa == null ? art.Magazyny[(int)cbMagazynZrodlo.SelectedValue].CenaZakupuFIFO : dostawa.cenaZakupu;

            ZWPozycje pzw = new ZWPozycje();
            // The old and new quantities go in together. pozId is passed by ref, so the id may
            // change, and the value written back is the one linked to the delivery below.
            if (!pzw.EdytujPozycjeMM(_materialMovementId, ref pozId, art.Art_id, (int)cbMagazynZrodlo.SelectedValue, ilosc, nowaIlosc, cena, art.NrStawkiVat, CLUzytkownik.Uzytkownik.Uzyt_id))
            {
                Teksty.Blad(700);
                return;
            }



            // The list is rebuilt from the database before the delivery link is made, and the
            // rebuilt rows show the FIFO price, not the delivery price.
            OdswiezPozycje(false);
            // Przypisz do dostawy

            if (dostawa != null)
            {
                try
                {
                    pzw.AktualizujPowiazaniePozycjiZDostawa(pozId,
                        dostawa.pozIdDostawy,
                        CLUzytkownik.Uzytkownik.Uzyt_id);
                }
                catch (Exception msg)
                {
                    new FmError("Błąd przypisania dostawy", msg, this).ShowDialog();
                }
            }


            return;
        }

        private void edUwagi_TextChanged(object sender, EventArgs e)
        {
            // The print-notes box follows the notes text: ticked when it is non-empty, cleared
            // when it is empty.
            if (edUwagi.Text.Length != 0)
            {
                chbDrukujUwagi.Checked = true;
            }
            else
                chbDrukujUwagi.Checked = false;
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki CSV (*.csv)|*.csv";
            dialog.RestoreDirectory = true;
            // The dialog starts in the reports folder when one is configured.
            if (CLOgolne.SciezkaRaportow != "") dialog.InitialDirectory = CLOgolne.SciezkaRaportow;

            if (dialog.ShowDialog() != DialogResult.OK) return;

            List<String> bledy = new List<string>();
            ZWPozycje mgrP = new ZWPozycje();
            StreamReader plik = new StreamReader(dialog.FileName, Encoding.Default);

            while (plik.EndOfStream == false)
            {
                // Quotes are removed from each line before it is split.
                string line = plik.ReadLine().Replace("\"", "");
                // Any line containing "prefiks", in any case, is skipped as the header.
                if (line.ToLower().IndexOf("prefiks") != -1) continue; // pomin naglowek z pliku

                // The format is prefix;index;quantity. Prefix and index are joined for the lookup,
                // so "ABC;123;4" looks up "ABC123" with quantity 4.
                string[] fields = line.Split(new char[] { ';' });

                // Lines with fewer than three fields go to the error list, and the import
                // continues.
                if (fields.Length < 3)
                {
                    bledy.Add("Błędny wiersz: " + line);
                    continue;
                }

                // A null result, meaning the article was not found, is logged as an error and the
                // line is skipped.
                CLArtykul art = CLArtykul.ZwrocArtykul(fields[0] + fields[1], 0, 0, true, (int)cbMagazynZrodlo.SelectedValue);
                if (art == null)
                {
                    bledy.Add("Nie znaleziono artykułu: " + fields[0] + fields[1]);
                    continue;
                }

                // Regeneration articles are refused, because they are added together with their
                // base article.
                if (CLOgolne.KontrolaRegeneracji && art.Rodzaj == 'K') // nie można edytować regeneratu
                {
                    bledy.Add("Regeneracje dodawane są automatycznie: " + fields[0] + fields[1]);
                    continue;
                }

                Decimal ilosc;
                try
                {
                    // The quantity is parsed with the current culture; a failure is logged and the
                    // line skipped.
                    ilosc = Convert.ToDecimal(fields[2]);
                }
                catch { bledy.Add("Niepoprawna ilość dla artykułu: " + fields[0] + fields[1]); continue; }

                // The position is inserted straight into the database, using the article's own
                // warehouse FIFO price. Only a "BRAK" reply is logged; rows appear when
                // OdswiezPozycje rebuilds the list at the end.
                if (mgrP.StworzPozycjeMM(_materialMovementId, art.Art_id, (int)cbMagazynZrodlo.SelectedValue, ilosc, art.Magazyny[art.NrMagazynu].CenaZakupuFIFO, art.NrStawkiVat, CLUzytkownik.Uzytkownik.Uzyt_id).IndexOf("BRAK") != -1)
                {
                    bledy.Add("Brak artykułu na stanie: " + fields[0] + fields[1]);
                    continue;
                }

            }
            plik.Close();

            if (bledy.Count > 0)
            {
                // The error file sits next to the input with "_bledy" added, so "dane.csv" gives
                // "dane_bledy.csv"; an existing file of that name is overwritten.
                string plikBledow = Path.Combine(Path.GetDirectoryName(dialog.FileName),
                    Path.GetFileNameWithoutExtension(dialog.FileName) + "_bledy" + Path.GetExtension(dialog.FileName));
                StreamWriter outf = new StreamWriter(
                    plikBledow,
                    false, Encoding.Default);
                foreach (string line in bledy)
                    outf.WriteLine(line);
                outf.Close();
                // Both outcomes use the same message text, with the error file path filled in only
                // when errors exist.
                Teksty.Uwaga(String.Format(Teksty.ZwrocTekst(1430), "Wygenerowano plik z błędami importu: " + plikBledow));
            }
            else
                Teksty.Informacja(String.Format(Teksty.ZwrocTekst(1430), ""));

            // Rebuilds the list from the database, so the imported positions appear and the totals
            // are recomputed.
            OdswiezPozycje(false);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btSkanowanie_Click(object sender, EventArgs e)
        {
            // Hiding moves the list up to the panel's top and grows it by the panel height plus an
            // 8-pixel gap; showing reverses this. With top 90 and height 65, hiding gives the list
            // top 90 and height 342 + 73 = 415; showing gives top 163 and height 342.
            if (panSkanWidoczny)
            {
                panSkan.Visible = false;
                panLista.Top = panSkan.Top;
                panLista.Height += panSkan.Height + 8;
                panSkanWidoczny = false;
            }
            else
            {
                panSkan.Visible = true;
                panLista.Top = panSkan.Top + panSkan.Height + 8;
                panLista.Height -= (panSkan.Height + 8);
                // Focus returns to the code box so scanning can continue at once.
                ActiveControl = edKod;
                panSkanWidoczny = true;
            }
        }

        private void FmPrzesunieciaMag_Shown(object sender, EventArgs e)
        {
            // Any saved value other than "1" hides the scan panel when the form first appears.
            if (CLConfig.OdczytajWartosc("SkanMM") != "1") btSkanowanie_Click(null, null);
        }

        private void edKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the code box runs the same verification as the confirm button.
            if (e.KeyChar == '\r') WeryfikujArtykul();
        }

        private void btZatwierdzSkan_Click(object sender, EventArgs e)
        {
            WeryfikujArtykul();
        }

        private void btWyczyscSkan_Click(object sender, EventArgs e)
        {
            edKod.Clear();
            kod_kreskowy = "";
        }

        private void WeryfikujArtykul()
        {
            kod_kreskowy = edKod.Text;
            // Only a code that passes the checksum test, made on its uppercase form, is looked up;
            // any other code shows a warning.
            if (CLOgolne.PrzeliczSumeKontrolna(kod_kreskowy.ToUpper()))
            {
                // A leading "MP", in any case, drops two characters; otherwise a leading "PBR",
                // case-sensitive, drops three. For example "mp12345" becomes "12345".
                if (kod_kreskowy.ToUpper().Substring(0, 2) == "MP")
                {
                    kod_kreskowy = kod_kreskowy.Substring(2);
                }
                else
                    if (kod_kreskowy.StartsWith("PBR"))
                    {
                        kod_kreskowy = kod_kreskowy.Substring(3);
                    }

                ZWArtykul mgrA = new ZWArtykul();
                // The lookup returns "prefix|index"; a bare "|" means no article has this code,
                // and the warning is shown.
                String prefiksIndeks = mgrA.ZwrocPrefiksIndeksKodKreskowy(kod_kreskowy);
                if (prefiksIndeks == "|")
                {
                    Teksty.Uwaga(1457);
                }
                else
                {
                    // The pipe is removed, so the article is looked up by its joined prefix and
                    // index, as the import does.
                    var art = CLArtykul.ZwrocArtykul(prefiksIndeks.Replace("|", ""),
                        KontrId, CLOgolne.WalutaDomyslna, true,
                        (int)cbMagazynZrodlo.SelectedValue);

                    WybranyArtykul(art, true);
                }
            }
            else
                Teksty.Uwaga(1456);

            // Whatever the outcome, the quantity goes back to 1, the code box is cleared and
            // refocused for the next scan.
            edIloscSkan.Value = 1;
            edKod.Clear();
            kod_kreskowy = "";
            ActiveControl = edKod;
        }

        private void AktualizujCenyPzw()
        {
            // Collects the NrMotoNet of every row that carries an article, regeneration rows
            // included; duplicates are kept.
            var nrMotonet = new List<string>();
            foreach (ContainerListViewItem item in clvPozycje.Items)
            {
                CLArtykul art = (item.Tag as CLArtykul);
                if (art == null) continue;

                nrMotonet.Add(art.NrMotoNet);
            }

            CLDokumentSp.AktualizujCenyPzw(nrMotonet.ToArray());
        }

        private void WybranyArtykul(CLArtykul art, Boolean skan)
        {
            FmWlasciwosciPozycji.WybranaDostawa dostawa = null;

            // Available stock is total minus reserved minus the WZ quantity in the article's own
            // warehouse; for example 10 − 3 − 2 = 5. Zero or less is refused before any dialog
            // opens.
            var stanRzeczywisty = art.Magazyny[art.NrMagazynu].StanCalkowity
                - art.Magazyny[art.NrMagazynu].StanRezerwacji
                - art.Magazyny[art.NrMagazynu].StanWZ;

            if (stanRzeczywisty <= 0)
            {
                Teksty.Uwaga(565);
                return;
            }

            decimal ilosc = 0;
            // A scan uses the spinner quantity and no delivery; otherwise the position dialog asks
            // for quantity and an optional delivery, starting from quantity 0 and position 0.
            if (skan) { ilosc = edIloscSkan.Value; }
            else
            {
                FmWlasciwosciPozycji wl = new FmWlasciwosciPozycji(art, 0, 0);
                if (wl.ShowDialog() != DialogResult.OK) { return; }

                dostawa = wl.ZwrocDaneDostawy();

                ilosc = wl.ZwrocAktualnaIlosc();
             }

            // The source warehouse combo is disabled once an item is added, keeping later price
            // and stock lookups on the warehouse the positions were booked from.
            cbMagazynZrodlo.Enabled = false;
            FmProgressMaly progress = new FmProgressMaly();
            progress.Pokaz();
            // A set ('Z') is added as one position per component, with the quantity scaled: 2 sets
            // × 3 pieces per set gives 6 pieces. Every component gets the same delivery.
            if (art.Rodzaj == 'Z') // zestaw
            {
                foreach (CLSkladowaZestawu sz in art.ListaSkladowychZestawu)
                {
                    DodajArtykul(sz.Artykul, ilosc * sz.Ilosc, 0, dostawa);
                }
            }
            else
                DodajArtykul(art, ilosc, 0, dostawa); // zwykła pozycja
            ZwrocZaznaczonaPozycje();
            
            progress.Zamknij();
        }

        /// <summary>
        /// Zwraca aktualnie zaznaczona pozycje
        /// </summary>
        /// <returns></returns>
        private Int32 ZwrocZaznaczonaPozycje()
        {
            // Returns the position id of the first selected row, or 0 when no row is selected.
            Int32 pozycja = 0;
            if (clvPozycje != null)
            {
                if (clvPozycje.SelectedItems.Count > 0)
                {
                    pozycja = clvPozycje.SelectedItems[0].Id;
                }
            }
            return pozycja;
        }
    }
}
