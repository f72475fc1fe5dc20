/*
 * Defines a list row that carries an integer Id beside its texts.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Wiersz listy z identyfikatorem pozycji.</summary>
    public class ContainerListViewItem : ListViewItem
    {
        public ContainerListViewItem(string tekst) : base(tekst)
        {
        }

        public int Id { get; set; }
    }
}
