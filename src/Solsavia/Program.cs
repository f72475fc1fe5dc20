/*
 * Starts the Windows Forms application. Uruchom reads the configuration into ZWBaza and CLOgolne,
 * logs in the configured user, registers the modules and builds the MM window. Main runs that
 * window only if one was built.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.Kontrahenci;
using SelroTro.ModulBazowy;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Models.Documents;
using SelroTro.PrzesunieciaMagazynowe;
using SelroTro.Zwrotnica;

namespace SelroTro
{
    public static class Program
    {
        [STAThread]
        public static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            // A null result, which follows the missing-document message, ends the program without
            // starting a message loop.
            FmModulBazowy okno = Uruchom(args);
            if (okno != null) Application.Run(okno);
        }

        /// <summary>
        /// Wczytuje ustawienia, loguje użytkownika, rejestruje moduły i tworzy okno MM:
        /// nowe, albo dla id dokumentu podanego w argumencie, zapisany dokument roboczy MM;
        /// null z komunikatem, gdy takiego dokumentu roboczego nie ma.
        /// </summary>
        public static FmModulBazowy Uruchom(String[] args)
        {
            // Settings come from the config file beside the executable's assembly. A missing key
            // makes the .Value access throw, and a malformed value makes Parse throw, so startup
            // stops before any window appears.
            Configuration konfiguracja = ConfigurationManager.OpenExeConfiguration(typeof(Program).Assembly.Location);
            KeyValueConfigurationCollection ustawienia = konfiguracja.AppSettings.Settings;
            // The connection string must be set before Zaloguj, which runs the first database
            // query.
            ZWBaza.Polaczenie = konfiguracja.ConnectionStrings.ConnectionStrings["Solsavia"].ConnectionString;
            CLOgolne.AktualnieWybranaFilia = Int32.Parse(ustawienia["Filia"].Value);
            CLOgolne.WalutaDomyslna = Int32.Parse(ustawienia["WalutaDomyslna"].Value);
            // Enum.Parse expects the member name, OdNetto or OdBrutto.
            CLOgolne.SposobPodsumowania = (SposobPodsumowania)Enum.Parse(typeof(SposobPodsumowania), ustawienia["SposobPodsumowania"].Value);
            CLOgolne.KontrolaRegeneracji = Boolean.Parse(ustawienia["KontrolaRegeneracji"].Value);
            CLOgolne.SciezkaRaportow = ustawienia["SciezkaRaportow"].Value;
            CLUzytkownik.Zaloguj(ustawienia["Uzytkownik"].Value);

            CLModuly.Zarejestruj(new FmArtykuly());
            CLModuly.Zarejestruj(new FmWyborKontr());
            CLModuly.Zarejestruj(new FmPrzesunieciaMag());

            // Without arguments a new document window opens; otherwise args[0] must be an integer
            // document id.
            if (args.Length == 0) return new FmPrzesunieciaMag(new object());
            CLDokumentSp dokument = CLDokumentSp.ZaladujDokument(Int32.Parse(args[0]));
            if (dokument != null) return new FmPrzesunieciaMag(dokument);
            new CLKomunikaty().Blad("Brak dokumentu roboczego MM o id " + args[0]);
            return null;
        }
    }
}
