/*
 * Shows a small "please wait" window that paints at once while a long operation runs on the UI
 * thread.
 */
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    /// <summary>Małe okno "Proszę czekać..." na czas dłuższej operacji.</summary>
    public partial class FmProgressMaly : Form
    {
        public FmProgressMaly()
        {
            InitializeComponent();
        }

        public void Pokaz()
        {
            // Show, Refresh and DoEvents in that order let the window paint before the caller's
            // work blocks the message loop.
            Show();
            Refresh();
            Application.DoEvents();
        }

        public void Zamknij()
        {
            // Dispose after Close means the instance cannot be shown again, so each wait needs a
            // new window.
            Close();
            Dispose();
        }
    }
}
