/*
 * Defines a list column that keeps a full content alignment, a sort type and flags used by
 * ContainerListView. It maps the alignment to the column's text alignment. Hiding a column sets
 * its width to 0, and showing it again restores the saved width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Kolumna listy: wyrównanie, typ sortowania i ukrywanie (szerokość 0).</summary>
    public class ContainerListViewColumnHeader : ColumnHeader
    {
        private ContentAlignment wyrownanie = ContentAlignment.MiddleLeft;
        private bool widoczna = true;
        private int szerokoscPrzedUkryciem;

        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public SortDataType SortDataType { get; set; }
        public object CustomSortTag { get; set; }
        public SortOrder InternalSortOrder { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }

        public ContentAlignment ContentAlign
        {
            get { return wyrownanie; }
            set
            {
                wyrownanie = value;
                // ContentAlignment values are bit flags, so MiddleRight matches the right-hand
                // mask and gives Right, while TopLeft matches neither mask and gives Left.
                if ((value & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                    TextAlign = HorizontalAlignment.Right;
                else if ((value & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                    TextAlign = HorizontalAlignment.Center;
                else
                    TextAlign = HorizontalAlignment.Left;
            }
        }

        public bool Visible
        {
            get { return widoczna; }
            set
            {
                // The early return stops a second hide from saving width 0 over the real width; a
                // new column is already visible, so showing it again does nothing.
                if (widoczna == value) return;
                widoczna = value;
                if (value)
                {
                    Width = szerokoscPrzedUkryciem;
                }
                else
                {
                    szerokoscPrzedUkryciem = Width;
                    Width = 0;
                }
            }
        }
    }
}
