/*
 * Shows a window for choosing a contractor. It lists every contractor by short name, with the
 * contractor objects kept in the row tags. It can preselect one contractor by id and returns the
 * one selected after OK or a double click.
 */
using System;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;

namespace SelroTro.Kontrahenci
{
    /// <summary>
    /// Moduł kontrahentów: okno wyboru kontrahenta.
    /// </summary>
    public partial class FmWyborKontr : FmModulBazowy
    {
        /// <summary>
        /// Sets only the module's name and description; the parameterless constructor calls just
        /// this, without building any controls.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = "Kontrahent";
            Opis = "Wybór kontrahenta";
        }

        public FmWyborKontr()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// Okno wyboru kontrahenta; kontrId (gdy > 0) jest zaznaczony.
        /// </summary>
        public FmWyborKontr(int kontrId)
        {
            InitializeComponent();
            KonstruktorModulu();
            Text = Opis;

            foreach (CLKontrahent kontr in CLKontrahent.ZwrocKontrahentow())
            {
                ListViewItem item = lvKontrahenci.Items.Add(kontr.Skrot);
                item.Tag = kontr;
                // With kontrId 0 or negative nothing is preselected; a match is also focused, so
                // the keyboard starts on that row.
                if (kontrId > 0 && kontr.Kontr_id == kontrId)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
        }

        /// <summary>
        /// Zaznaczony kontrahent albo null.
        /// </summary>
        public CLKontrahent ZwrocWybranegoKontrahenta()
        {
            // Returns the first selected contractor, or null when no row is selected.
            if (lvKontrahenci.SelectedItems.Count == 0) return null;
            return (CLKontrahent)lvKontrahenci.SelectedItems[0].Tag;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing, so the window stays open and the result
            // stays unset.
            if (lvKontrahenci.SelectedItems.Count == 0) return;
            DialogResult = DialogResult.OK;
        }

        private void lvKontrahenci_DoubleClick(object sender, EventArgs e)
        {
            // A double click always acts like OK, with the same check for a selection.
            btOK_Click(null, null);
        }
    }
}
