using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Zaznaczone wiersze listy (liczone z wierszy, także przed utworzeniem uchwytu); indeks poza zakresem daje null.</summary>
    public class ContainerListViewSelectedItemCollection
    {
        private readonly ListView lista;

        internal ContainerListViewSelectedItemCollection(ListView lista)
        {
            this.lista = lista;
        }

        private IEnumerable<ContainerListViewItem> Zaznaczone => lista.Items.Cast<ContainerListViewItem>().Where(p => p.Selected);

        public int Count => Zaznaczone.Count();

        public ContainerListViewItem this[int indeks] => Zaznaczone.ElementAtOrDefault(indeks);
    }
}
