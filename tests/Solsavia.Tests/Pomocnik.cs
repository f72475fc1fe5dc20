using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solsavia.Tests
{
    /// <summary>Każdy test zaczyna na świeżej bazie.</summary>
    public abstract class TestBazy
    {
        /// <summary>
        /// xUnit creates a new instance for every test method, so this constructor reloads the
        /// database before each test. The assembly attribute above runs tests one at a time because
        /// they all share one database.
        /// </summary>
        protected TestBazy()
        {
            Pomocnik.NowaBaza();
        }
    }

    /// <summary>
    /// Start programu na świeżej bazie danych startowych i odpowiadanie na okna modalne.
    /// </summary>
    public static class Pomocnik
    {
        public static readonly List<String> Komunikaty = new List<String>();

        private static readonly String exe = typeof(Program).Assembly.Location;

        /// <summary>Ładuje od nowa schemat i dane startowe.</summary>
        public static void NowaBaza()
        {
            // The connection string is read from the program's own config file, so tests hit the
            // same database the program uses.
            ZWBaza.Polaczenie = ConfigurationManager.OpenExeConfiguration(exe).ConnectionStrings.ConnectionStrings["Solsavia"].ConnectionString;
            String katalog = Path.Combine(Path.GetDirectoryName(exe), "baza");
            // Dropping the public schema with CASCADE removes every table before the schema and
            // start data are reloaded. The schema script runs before the data script.
            ZWBaza.Zmien("DROP SCHEMA public CASCADE; CREATE SCHEMA public;" +
                File.ReadAllText(Path.Combine(katalog, "schemat.sql")) + File.ReadAllText(Path.Combine(katalog, "dane.sql")));
        }

        /// <summary>Uruchamia program tak jak Main, jako podany użytkownik, i pokazuje okno (null: program nie otworzył okna).</summary>
        public static Form Uruchom(String uzytkownik = "admin", params String[] args)
        {
            Configuration konfiguracja = ConfigurationManager.OpenExeConfiguration(exe);
            // This is written to the program's config file on disk, so the chosen user stays there
            // until the next call overwrites it.
            konfiguracja.AppSettings.Settings["Uzytkownik"].Value = uzytkownik;
            konfiguracja.Save();
            Form okno = null;
            // Any modal form shown during startup is answered with Yes.
            Wykonaj(() => okno = Program.Uruchom(args), Tak);
            okno?.Show();
            // Lets pending window messages run before the test reads or drives controls.
            Application.DoEvents();
            return okno;
        }

        public static Object Wartosc(String sql, params Object[] parametry)
        {
            using (ZWBaza baza = new ZWBaza()) return baza.Wartosc(sql, parametry);
        }

        public static T Kontrolka<T>(Form okno, String nazwa) where T : Control
        {
            // Searches nested controls too. Throws if no control has that name.
            return (T)okno.Controls.Find(nazwa, true)[0];
        }

        public static ToolStripItem Przycisk(Form okno, String nazwa)
        {
            return Kontrolka<ToolStrip>(okno, "toolStrip1").Items[nazwa];
        }

        /// <summary>Wywołuje chronioną metodę zdarzenia kontrolki, np. OnKeyDown, tak jak robi to WinForms.</summary>
        public static void Zdarzenie(Control kontrolka, String metoda, EventArgs e)
        {
            // Inherited protected methods are found too. An exception thrown by the handler
            // arrives wrapped in TargetInvocationException.
            kontrolka.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new Object[] { e });
        }

        /// <summary>W oknie artykułów zaznacza artykuł (prefiks + indeks) i wybiera go dwuklikiem.</summary>
        public static Action<Form> Artykul(String prefiksIndeks)
        {
            return okno =>
            {
                ListView lista = Kontrolka<ListView>(okno, "lvArtykuly");
                // Matches the first column plus subitem 1, e.g. "BOS" + "0986424" = "BOS0986424".
                // Every other row is deselected.
                foreach (ListViewItem item in lista.Items) item.Selected = item.Text + item.SubItems[1].Text == prefiksIndeks;
                Zdarzenie(lista, "OnDoubleClick", EventArgs.Empty);
            };
        }

        /// <summary>We właściwościach pozycji wpisuje ilość, zaznacza dostawę (nr wiersza, -1: żadna) i zatwierdza.</summary>
        public static Action<Form> Pozycja(decimal ilosc, int dostawa = -1)
        {
            return okno =>
            {
                Kontrolka<NumericUpDown>(okno, "edIlosc").Value = ilosc;
                ListView dostawy = Kontrolka<ListView>(okno, "lvDostawy");
                // The default -1 matches no row index, so no delivery stays selected.
                foreach (ListViewItem item in dostawy.Items) item.Selected = item.Index == dostawa;
                okno.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Dodaje pozycję przez okno artykułów i właściwości pozycji.</summary>
        public static void Dodaj(Form okno, String prefiksIndeks, decimal ilosc, int dostawa = -1)
        {
            // Three answers, in order: the article picker, the position properties, then any
            // further dialog.
            Wykonaj(() => Przycisk(okno, "btArtykul").PerformClick(), Artykul(prefiksIndeks), Pozycja(ilosc, dostawa));
        }

        /// <summary>Wiersze listy pozycji: prefiks, indeks, ilość, cena netto, wartość, VAT, brutto.</summary>
        public static String[] Wiersze(Form okno)
        {
            // Subitem 3 is skipped. A row reads e.g. "BOS 0986424 1 105,00 105,00 24,15 129,15".
            return Kontrolka<ContainerListView>(okno, "clvPozycje").Items.Cast<ContainerListViewItem>()
                .Select(i => String.Join(" ", new[] { 1, 2, 4, 5, 6, 7, 8 }.Select(k => i.SubItems[k].Text.Trim()))).ToArray();
        }

        public static void Tak(Form okno)
        {
            okno.DialogResult = DialogResult.Yes;
        }

        public static void Nie(Form okno)
        {
            okno.DialogResult = DialogResult.No;
        }

        public static void OK(Form okno)
        {
            okno.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wykonuje akcję; kolejne okna modalne, które się w niej pojawią, dostają kolejne odpowiedzi
        /// (ostatnia służy też wszystkim dalszym). Teksty okien komunikatów trafiają do Komunikaty.
        /// </summary>
        public static int Wykonaj(Action akcja, params Action<Form>[] odpowiedzi)
        {
            // Cleared on every call, so it holds only the texts from this action.
            Komunikaty.Clear();
            HashSet<Form> obsluzone = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread while a modal ShowDialog loop pumps
            // messages. That lets it answer dialogs opened inside akcja.
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // Takes the newest visible modal form that has not been answered yet. A form still
                // open on a later tick is not answered twice.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !obsluzone.Contains(f));
                if (okno == null) return;
                obsluzone.Add(okno);
                // Only forms with this private field have their text recorded. Other dialogs are
                // answered without adding to Komunikaty.
                FieldInfo tekst = okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (tekst != null) Komunikaty.Add((String)tekst.GetValue(okno));
                // The n-th answered form gets answer n-1, capped at the last one. With answers (A,
                // B), the third dialog also gets B. At least one answer is needed if any dialog
                // appears.
                odpowiedzi[Math.Min(obsluzone.Count - 1, odpowiedzi.Length - 1)](okno);
            };
            zegar.Start();
            try { akcja(); }
            finally { zegar.Stop(); zegar.Dispose(); }
            // The count of answered modal forms. A result of 0 proves no dialog was shown.
            return obsluzone.Count;
        }
    }
}
