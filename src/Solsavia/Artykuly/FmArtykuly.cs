using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    /// <summary>
    /// Moduł artykułów: okno wyboru artykułu ze stanem rzeczywistym w magazynie filii.
    /// </summary>
    public partial class FmArtykuly : FmModulBazowy
    {
        private int filiaId;
        private int nrMagazynu;

        /// <summary>
        /// Enter na liście lub dwuklik wybiera artykuł i zamyka okno.
        /// </summary>
        public bool Wybor_Enter { get; set; }

        private void KonstruktorModulu()
        {
            Nazwa = "Artykuly";
            Opis = "Artykuły";
        }

        public FmArtykuly()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// Okno wyboru artykułu; lista ładuje się przy każdym pokazaniu okna.
        /// </summary>
        public FmArtykuly(object o)
        {
            InitializeComponent();
            KonstruktorModulu();
            Text = Opis;
        }

        public void UstawMagazynFilie(int filiaId, int nrMagazynu)
        {
            this.filiaId = filiaId;
            this.nrMagazynu = nrMagazynu;
        }

        /// <summary>
        /// Zaznaczony artykuł załadowany dla magazynu okna albo null.
        /// </summary>
        public CLArtykul ZwrocWybranyArtykul()
        {
            if (lvArtykuly.SelectedItems.Count == 0) return null;
            return CLArtykul.ZwrocArtykul((int)lvArtykuly.SelectedItems[0].Tag, 0, CLOgolne.WalutaDomyslna, true, nrMagazynu);
        }

        /// <summary>
        /// Przy każdym pokazaniu: wynik poprzedniego wyboru jest kasowany (Mono go nie zeruje,
        /// a zamknięcie krzyżykiem by go zwróciło), a lista ładowana od nowa.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                DialogResult = DialogResult.None;
                WypelnijListe();
            }
            base.OnVisibleChanged(e);
        }

        private void WypelnijListe()
        {
            lvArtykuly.BeginUpdate();
            lvArtykuly.Items.Clear();
            foreach (DataRow wiersz in new ZWArtykul().ZwrocArtykulyMagazynu(filiaId, nrMagazynu).Rows)
            {
                ListViewItem item = new ListViewItem(new String[] {
                    wiersz["prefiks"].ToString(),
                    wiersz["indeks"].ToString(),
                    wiersz["nazwa"].ToString(),
                    Convert.ToDecimal(wiersz["stan"]).ToString("0.###") });
                item.Tag = Convert.ToInt32(wiersz["art_id"]);
                lvArtykuly.Items.Add(item);
            }
            lvArtykuly.EndUpdate();
            if (lvArtykuly.Items.Count > 0)
            {
                lvArtykuly.Items[0].Selected = true;
                lvArtykuly.Items[0].Focused = true;
            }
            ActiveControl = lvArtykuly;
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            if (lvArtykuly.SelectedItems.Count == 0) return;
            DialogResult = DialogResult.OK;
        }

        private void lvArtykuly_DoubleClick(object sender, EventArgs e)
        {
            if (Wybor_Enter) btWybierz_Click(null, null);
        }

        private void lvArtykuly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && Wybor_Enter)
            {
                e.Handled = true;
                btWybierz_Click(null, null);
            }
        }
    }
}
