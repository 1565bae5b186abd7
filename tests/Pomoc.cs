/*
 * Shared test helpers: direct SQL against the test database configured by environment variables,
 * creation of users, and creation of the connection file through the real Nastaveni form. Dialogy
 * polls Application.OpenForms with a WinForms timer and runs one queued step per matching form.
 * This lets modal dialogs opened by the code under test be answered while that code blocks. Test
 * parallelization is turned off, so tests never run concurrently against the shared database,
 * connection file and open forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkladEvidence.Tests
{
    /// <summary>
    /// Společné pomůcky testů: testovací databáze (SKLAD_DB, ISC_USER, ISC_PASSWORD z run.sh),
    /// odpovídání na dialogy a přístup k prvkům formulářů.
    /// </summary>
    internal static class Pomoc
    {
        internal static readonly string Dtb = Application.StartupPath + "/SkladEvidence.dtb";
        /// <summary>
        /// The log file that Zalogovano reads, located through the appdata environment variable.
        /// </summary>
        internal static readonly string Log = Environment.GetEnvironmentVariable("appdata") + "/SkladEvidence/SkladEvidence.log";
        internal static readonly string Db = Environment.GetEnvironmentVariable("SKLAD_DB");
        internal static readonly string Uzivatel = Environment.GetEnvironmentVariable("ISC_USER");
        internal static readonly string Heslo = Environment.GetEnvironmentVariable("ISC_PASSWORD");

        /// <summary>Util bez konstruktoru (bez dialogů), jen pro Sifr a Desifr</summary>
        internal static readonly Util Sifra = (Util)FormatterServices.GetUninitializedObject(typeof(Util));

        internal static DataTable Sql(string sql, params object[] hodnoty)
        {
            using (FbConnection con = new FbConnection(new FbConnectionStringBuilder { DataSource = "localhost", Database = Db, UserID = Uzivatel, Password = Heslo }.ToString()))
            using (FbCommand cmd = new FbCommand(sql, con))
            using (FbDataAdapter da = new FbDataAdapter(cmd))
            {
                for (int i = 0; i < hodnoty.Length; i++) cmd.Parameters.AddWithValue("@p" + i, hodnoty[i]);
                DataTable tab = new DataTable();
                da.Fill(tab);
                return tab;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        internal static object Hodnota(string sql, params object[] hodnoty) => Sql(sql, hodnoty).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

        /// <summary>Nový uživatel v tuzivatele, vrací jeho id</summary>
        internal static int NovyUzivatel(string login, string heslo, string admin, string stanice)
        {
            // The next id is max(id) + 1, which gives 1 on an empty table.
            int id = Convert.ToInt32(Hodnota("select coalesce(max(id), 0) + 1 from tuzivatele"));
            // The password is stored in the same encoded form the application writes, through
            // Sifra.Sifr.
            Sql("insert into tuzivatele (id, login, heslo, b_admin, b_stanice) values (@p0, @p1, @p2, @p3, @p4)", id, login, Sifra.Sifr(heslo), admin, stanice);
            return id;
        }

        /// <summary>
        /// Searches all nested controls; Single throws if the name is missing or appears twice,
        /// which fails the test.
        /// </summary>
        internal static T Prvek<T>(Control frm, string jmeno) where T : Control => (T)frm.Controls.Find(jmeno, true).Single();

        internal static void Vypln(Control frm, params string[] jmenoHodnota)
        {
            // Arguments come in name/value pairs; an odd count throws an index error on the last
            // name.
            for (int i = 0; i < jmenoHodnota.Length; i += 2) Prvek<Control>(frm, jmenoHodnota[i]).Text = jmenoHodnota[i + 1];
        }

        internal static void Klik(Control frm, string jmeno) => Prvek<Button>(frm, jmeno).PerformClick();

        /// <summary>Parametry testovací databáze do formuláře Nastaveni</summary>
        internal static void VyplnPripojeni(Nastaveni frm) => Vypln(frm, "tbServer", "localhost", "tbCesta", Db, "tbUziv", Uzivatel, "tbHeslo", Heslo);

        /// <summary>Soubor SkladEvidence.dtb pro testovací databázi, zapsaný formulářem Nastaveni</summary>
        internal static void UlozDtb()
        {
            // Sifra is passed because UlozDtb calls Sifr; the form is never shown, only its text
            // boxes are filled.
            using (Nastaveni frm = new Nastaveni(Sifra))
            {
                VyplnPripojeni(frm);
                frm.UlozDtb();
            }
        }

        /// <summary>Spuštění Util tak, jak ho spouští program (s SkladEvidence.dtb), s přihlášením</summary>
        internal static Util Prihlas(string login = "admin", string heslo = "admin")
        {
            UlozDtb();
            // new Util() shows the Login dialog modally; the queued step answers it, and Hotovo
            // checks that the step was consumed before util is returned.
            using (Dialogy d = new Dialogy(Login(login, heslo)))
            {
                Util util = new Util();
                Assert.True(d.Hotovo);
                return util;
            }
        }

        /// <summary>
        /// A step inspects a candidate form and returns the action to run, or null when the form is
        /// not a T, so Dialogy keeps waiting.
        /// </summary>
        internal static Func<Form, Action> Krok<T>(Action<T> akce) where T : Form => f => f is T t ? () => akce(t) : (Action)null;

        internal static Func<Form, Action> Login(string login, string heslo) =>
            Krok<Login>(f => { Vypln(f, "tbLogin", login, "tbHeslo", heslo); Klik(f, "btnOK"); });

        /// <summary>Odpověď na MessageBox (pod Mono je to formulář MessageBoxForm)</summary>
        internal static Func<Form, Action> Zprava(DialogResult odpoved = DialogResult.OK) =>
            f => f.GetType().Name == "MessageBoxForm" ? () => f.DialogResult = odpoved : (Action)null;

        /// <summary>Výběr souboru v dialogu OpenFileDialog pod Mono (titulek Open), až dialog načte složku</summary>
        internal static Func<Form, Action> Soubor(string cesta) =>
            f => f.Text == "Open" && f.Controls.OfType<ListView>().Single().Items.Count > 0 ? () => { f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = cesta; f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick(); } : (Action)null;

        /// <summary>Co se během akce zapsalo do SkladEvidence.log</summary>
        internal static string Zalogovano(Action akce)
        {
            // Remembers the log length before the action so only newly appended text is returned;
            // a missing log counts as length 0.
            long od = File.Exists(Log) ? new FileInfo(Log).Length : 0;
            akce();
            using (FileStream fs = File.OpenRead(Log))
            using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(1250)))
            {
                // Positioning the stream before the reader's first read makes ReadToEnd start at
                // the old end of the file.
                fs.Position = od;
                return sr.ReadToEnd();
            }
        }

        internal static void Cekej(Func<bool> podminka)
        {
            // Pumps messages while waiting so UI events can make the condition true; after 30 s
            // the assertion fails the test.
            DateTime konec = DateTime.Now.AddSeconds(30);
            while (!podminka())
            {
                Assert.True(DateTime.Now < konec, "čekání vypršelo");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Odpovídá postupně na dialogy, které program otevře: každý krok počká na svůj formulář.
    /// Po 30 s zavře, co zůstalo otevřené, aby test neuvízl.
    /// </summary>
    internal class Dialogy : IDisposable
    {
        /// <summary>
        /// Steps are consumed strictly in order: only the head step is offered each form.
        /// </summary>
        private readonly Queue<Func<Form, Action>> kroky;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it keeps firing while a modal dialog's
        /// message loop runs.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly DateTime konec = DateTime.Now.AddSeconds(30);

        internal Dialogy(params Func<Form, Action>[] pKroky)
        {
            kroky = new Queue<Func<Form, Action>>(pKroky);
            timer.Tick += Tick;
            timer.Start();
        }

        internal bool Hotovo => kroky.Count == 0;

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                // Past the deadline every visible modal form is cancelled, so a test cannot hang
                // on an unanswered dialog.
                if (DateTime.Now > konec && f.Modal) f.DialogResult = DialogResult.Cancel;
                // Example: with the queue [Login step], a visible Main form yields null and is
                // skipped, while the Login form yields an action that is dequeued and posted.
                Action akce = kroky.Count > 0 ? kroky.Peek()(f) : null;
                if (akce == null) continue;
                kroky.Dequeue();
                f.BeginInvoke(akce);   // mimo Tick: Mono během Tick časovač nespouští
                // At most one step runs per tick, so the next step waits for a later tick and for
                // the form that step expects.
                return;
            }
        }

        public void Dispose()
        {
            // Disposing stops the timer; unconsumed steps are dropped, which callers detect with
            // Hotovo.
            timer.Dispose();
        }
    }
}
