using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    /// <summary>Cienka linia: kontrolka, która rysuje tylko swój kolor tła.</summary>
    public class kLinia : Control
    {
    }
}
