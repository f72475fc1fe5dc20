/*
 * Base window for program modules. It holds a module's descriptive data, a shared icon dictionary
 * and the current contractor context. Before Load handlers run, it calls a hook that subclasses
 * can override to set their parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Okno bazowe modułów: dane modułu (nazwa, ikona, skrót) i kontekst kontrahenta.
    /// </summary>
    public partial class FmModulBazowy : Form
    {
        /// <summary>
        /// Static and shared by all modules; it holds one blank 16×16 bitmap under its single key.
        /// </summary>
        public static readonly Dictionary<String, Image> ListaIkon = new Dictionary<String, Image>
        {
            { "Przesuniecia_mag", new Bitmap(16, 16) }
        };

        public CLKomunikaty Teksty { get; set; }
        public String Nazwa { get; set; }
        public String Opis { get; set; }
        public String Wersja { get; set; }
        public Boolean Instalacja { get; set; }
        public String TypModulu { get; set; }
        public Image Ikona { get; set; }
        public String Kod { get; set; }
        public Boolean MultiStart { get; set; }
        public Keys SkrotKlawiszowy { get; set; }
        public Int32 KontrId { get; private set; }

        public FmModulBazowy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawia kontrahenta dokumentu i pokazuje jego skrót w tytule okna.
        /// </summary>
        public void UstawKontekstKontrahenta(int kontrId, String skrot)
        {
            KontrId = kontrId;
            // The title becomes "Nazwa - skrot" and replaces any earlier title, such as the
            // description that the subclasses set.
            Text = Nazwa + " - " + skrot;
        }

        protected virtual void UstawParametrModulu()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // The hook runs before base.OnLoad, so anything set in an override is ready when Load
            // event handlers fire.
            UstawParametrModulu();
            base.OnLoad(e);
        }
    }
}
