/*
 * Wraps a ListView's rows so that rows are added as ContainerListViewItem objects with one field
 * per column.
 */
using System.Collections;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Wiersze listy ContainerListView; nowy wiersz ma po jednym polu na kolumnę.</summary>
    public class ContainerListViewItemCollection : IEnumerable
    {
        private readonly ListView lista;

        internal ContainerListViewItemCollection(ListView lista)
        {
            this.lista = lista;
        }

        public int Count => lista.Items.Count;

        public ContainerListViewItem Add(string tekst)
        {
            var pozycja = new ContainerListViewItem(tekst);
            // Pads the row to the current column count, for example 4 columns give 3 empty
            // subitems after the main text, so Sort can index SubItems by column; columns added
            // later are not padded.
            for (int i = 1; i < lista.Columns.Count; i++)
                pozycja.SubItems.Add("");
            lista.Items.Add(pozycja);
            return pozycja;
        }

        public void Remove(ContainerListViewItem pozycja)
        {
            lista.Items.Remove(pozycja);
        }

        public void Clear()
        {
            lista.Items.Clear();
        }

        /// <summary>
        /// Enumerates the base rows, so anything added directly to the base list appears here too.
        /// </summary>
        public IEnumerator GetEnumerator() => lista.Items.GetEnumerator();
    }
}
