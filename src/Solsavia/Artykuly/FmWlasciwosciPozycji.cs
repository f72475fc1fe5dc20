using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    /// <summary>
    /// Właściwości pozycji: ilość i dostawa, z której pochodzi towar.
    /// </summary>
    public partial class FmWlasciwosciPozycji : Form
    {
        /// <summary>
        /// Dostawa wybrana dla pozycji.
        /// </summary>
        public class WybranaDostawa
        {
            public decimal cenaZakupu;
            public int pozIdDostawy;
        }

        /// <param name="art">artykuł załadowany dla magazynu pozycji</param>
        /// <param name="ilosc">ilość pozycji; 0 dla nowej (podpowiada 1)</param>
        /// <param name="pozId">istniejąca pozycja (jej dostawa jest zaznaczona) albo 0</param>
        public FmWlasciwosciPozycji(CLArtykul art, decimal ilosc, int pozId)
        {
            InitializeComponent();
            lbArtykul.Text = art.Prefiks + " " + art.Indeks + " - " + art.Nazwa;
            edIlosc.Value = ilosc > 0 ? ilosc : 1;
            WypelnijDostawy(art, pozId);
        }

        private void WypelnijDostawy(CLArtykul art, int pozId)
        {
            ZWArtykul zwArt = new ZWArtykul();
            int pozIdDostawy = pozId > 0 ? zwArt.ZwrocDostawePozycji(pozId) : 0;
            foreach (DataRow wiersz in zwArt.ZwrocDostawy(art.Art_id, CLOgolne.AktualnieWybranaFilia, art.NrMagazynu).Rows)
            {
                WybranaDostawa dostawa = new WybranaDostawa
                {
                    cenaZakupu = Convert.ToDecimal(wiersz["cena_zakupu"]),
                    pozIdDostawy = Convert.ToInt32(wiersz["poz_id"])
                };
                ListViewItem item = lvDostawy.Items.Add(Convert.ToDateTime(wiersz["data"]).ToShortDateString());
                item.SubItems.Add(Convert.ToDecimal(wiersz["ilosc_pozostala"]).ToString("0.###"));
                item.SubItems.Add(dostawa.cenaZakupu.ToString("0.00"));
                item.Tag = dostawa;
                item.Selected = dostawa.pozIdDostawy == pozIdDostawy;
            }
        }

        public decimal ZwrocAktualnaIlosc()
        {
            return edIlosc.Value;
        }

        /// <summary>
        /// Zaznaczona dostawa albo null, gdy żadna nie jest zaznaczona.
        /// </summary>
        public WybranaDostawa ZwrocDaneDostawy()
        {
            if (lvDostawy.SelectedItems.Count == 0) return null;
            return (WybranaDostawa)lvDostawy.SelectedItems[0].Tag;
        }
    }
}
