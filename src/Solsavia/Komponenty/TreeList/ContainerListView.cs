/*
 * Gives a details-view list where whole rows are selected and the selection stays visible after
 * focus is lost. The list also sorts its rows once by a column, as text or as numbers. The
 * Columns, Items and SelectedItems wrappers replace the base collections and cast rows and columns
 * to the Container types. Rows must therefore be ContainerListViewItem and columns
 * ContainerListViewColumnHeader. Clicking a header sorts by that column and flips the order on the
 * next click, using the order kept on the header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Lista w widoku szczegółów z kolumnami typowanymi do sortowania.</summary>
    public class ContainerListView : ListView
    {
        private GridLines linieSiatki;

        public ContainerListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            // These members hide the base ones with `new`, so code that holds the control as a
            // plain ListView still reaches the base collections.
            Columns = new ContainerListViewColumnHeaderCollection(this);
            Items = new ContainerListViewItemCollection(this);
            SelectedItems = new ContainerListViewSelectedItemCollection(this);
        }

        public new ContainerListViewColumnHeaderCollection Columns { get; }
        public new ContainerListViewItemCollection Items { get; }
        public new ContainerListViewSelectedItemCollection SelectedItems { get; }

        public Color BackColorAlternating { get; set; }
        public int DefaultItemHeight { get; set; }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public FilterTextBox FilterTextBox { get; set; }
        public Color GridLineColor { get; set; }
        public bool InactiveColors { get; set; }
        public bool MultipleColumnSort { get; set; }
        public int RozmiarStrony { get; set; }
        public bool Stronicowanie { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public int VScrollBarValue { get; set; }

        public bool AllowMultiSelect
        {
            get { return MultiSelect; }
            set { MultiSelect = value; }
        }

        public new GridLines GridLines
        {
            get { return linieSiatki; }
            set
            {
                linieSiatki = value;
                // The base control has only on or off, so Horizontal, Vertical and Both all turn
                // on the same full grid; only the enum value is kept here.
                base.GridLines = value != GridLines.None;
            }
        }

        /// <summary>
        /// Returns TopItem, or the first row when TopItem is null, or null for an empty list.
        /// </summary>
        public ContainerListViewItem FirstVisibleItem =>
            (ContainerListViewItem)(TopItem ?? (base.Items.Count > 0 ? base.Items[0] : null));

        public void SetItemSelected(ContainerListViewItem pozycja, bool zaznaczona, bool fokus, bool pokaz)
        {
            pozycja.Selected = zaznaczona;
            if (fokus) pozycja.Focused = true;
            if (pokaz) pozycja.EnsureVisible();
        }

        /// <summary>Jednorazowo układa obecne wiersze według kolumny; dodane później nie są sortowane.</summary>
        public void Sort(int kolumna, bool rosnaco, bool ustawKolumne)
        {
            var naglowek = Columns[kolumna];
            if (ustawKolumne) naglowek.InternalSortOrder = rosnaco ? SortOrder.Ascending : SortOrder.Descending;

            // Selection is read before the rows are cleared and set again after they are re-added,
            // so the marked rows stay marked after sorting.
            var wiersze = base.Items.Cast<ContainerListViewItem>().ToArray();
            var zaznaczone = wiersze.Where(w => w.Selected).ToArray();
            Func<ContainerListViewItem, string> tekst = w => w.SubItems[kolumna].Text;
            // Non-text columns are parsed as decimals in the current culture, so "1 200,5" sorts
            // after "99"; text that does not parse counts as 0.
            var uporzadkowane = naglowek.SortDataType == SortDataType.String
                ? Uporzadkuj(wiersze, tekst, StringComparer.CurrentCulture, rosnaco)
                : Uporzadkuj(wiersze, w => Liczba(tekst(w)), Comparer<decimal>.Default, rosnaco);

            BeginUpdate();
            base.Items.Clear();
            base.Items.AddRange(uporzadkowane);
            foreach (var w in zaznaczone) w.Selected = true;
            EndUpdate();
        }

        /// <summary>Kliknięcie nagłówka sortuje według kolumny; kolejne kliknięcie odwraca kolejność.</summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            var naglowek = Columns[e.Column];
            // InternalSortOrder None or Descending gives ascending, and Ascending gives
            // descending; a Sort call with ustawKolumne false leaves the header state unchanged
            // for the next click.
            if (!naglowek.OmitDefaultSortColumnClick) Sort(e.Column, naglowek.InternalSortOrder != SortOrder.Ascending, true);
        }

        private static ContainerListViewItem[] Uporzadkuj<T>(ContainerListViewItem[] wiersze, Func<ContainerListViewItem, T> klucz, IComparer<T> porownanie, bool rosnaco)
        {
            // OrderBy and OrderByDescending are stable, so rows with equal keys keep their earlier
            // relative order.
            return (rosnaco ? wiersze.OrderBy(klucz, porownanie) : wiersze.OrderByDescending(klucz, porownanie)).ToArray();
        }

        private static decimal Liczba(string tekst)
        {
            decimal wartosc;
            return decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc) ? wartosc : 0;
        }
    }
}
