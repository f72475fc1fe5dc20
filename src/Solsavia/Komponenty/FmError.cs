/*
 * Shows an error window with a message and the exception's full text, including its stack trace; a
 * null exception leaves the text box empty.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    /// <summary>Okno błędu: komunikat i treść wyjątku.</summary>
    public partial class FmError : Form
    {
        public FmError(string komunikat, Exception wyjatek, Form wlasciciel)
        {
            InitializeComponent();
            lbKomunikat.Text = komunikat;
            edWyjatek.Text = wyjatek?.ToString();
            Owner = wlasciciel;
        }
    }
}
