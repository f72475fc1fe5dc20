/*
 * Adds text for an erase tooltip to a text box.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Pole filtra listy.</summary>
    public class FilterTextBox : TextBox
    {
        public string ToolTipEraseText { get; set; }
    }
}
