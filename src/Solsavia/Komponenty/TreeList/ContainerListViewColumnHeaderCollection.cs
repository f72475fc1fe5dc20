/*
 * Wraps a ListView's columns so that the columns are read and added as
 * ContainerListViewColumnHeader objects.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Kolumny listy ContainerListView.</summary>
    public class ContainerListViewColumnHeaderCollection
    {
        private readonly ListView.ColumnHeaderCollection kolumny;

        internal ContainerListViewColumnHeaderCollection(ListView lista)
        {
            kolumny = lista.Columns;
        }

        public int Count => kolumny.Count;

        /// <summary>
        /// Casts each column, so a plain ColumnHeader added straight to the base list throws
        /// InvalidCastException here.
        /// </summary>
        public ContainerListViewColumnHeader this[int indeks] => (ContainerListViewColumnHeader)kolumny[indeks];

        public ContainerListViewColumnHeader Add(string tekst, int szerokosc, ContentAlignment wyrownanie)
        {
            // ContentAlign is set in the initializer, so TextAlign follows it before the column
            // joins the list.
            var kolumna = new ContainerListViewColumnHeader { Text = tekst, Width = szerokosc, ContentAlign = wyrownanie };
            kolumny.Add(kolumna);
            return kolumna;
        }
    }
}
