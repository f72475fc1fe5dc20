/*
 * Gives the grid line choices for ContainerListView.
 */
namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Linie siatki listy.</summary>
    public enum GridLines
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
