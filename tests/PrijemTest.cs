/*
 * Drives the Prijem receipt form against the test database. Each test logs in, inserts a uniquely
 * named supplier and two goods, and shows the form. The tests then fill rows and press buttons.
 * They check the stored quantities, the text written to tprijem, the history grid, error messages
 * in the log, and that no database connection stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class PrijemTest : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Prihlas and the inserts in the
        /// constructor run once per test.
        /// </summary>
        private readonly Prijem frm = new Prijem(Prihlas());
        /// <summary>
        /// The TickCount suffix keeps names distinct from rows left by earlier runs in the same
        /// database.
        /// </summary>
        private readonly string Dodavatel = "Dodavatel " + Environment.TickCount;
        private readonly string Zbozi1 = "Přijímané 1 " + Environment.TickCount;
        private readonly string Zbozi2 = "Přijímané 2 " + Environment.TickCount;

        public PrijemTest()
        {
            Sql("insert into tdodavatele (id, nazev) values (@p0, @p1)", Environment.TickCount, Dodavatel);
            Sql("insert into tzbozi (nazev, popis, cena, mnozstvi) values (@p0, '', 1, 5)", Zbozi1);
            Sql("insert into tzbozi (nazev, popis, cena, mnozstvi) values (@p0, '', 1, 10)", Zbozi2);
            frm.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Konec is set before Close, the same order Main uses when it shuts down its children.
            frm.Konec = true;
            frm.Close();
        }

        /// <summary>
        /// Fills row i's goods combo and price box by name, then sets the quantity control's Value.
        /// </summary>
        private void Radek(int i, string zbozi, int mnozstvi, string cena)
        {
            Vypln(frm, "cbZbozi" + i, zbozi, "tbCena" + i, cena);
            Prvek<NumericUpDown>(frm, "nuMnozstvi" + i).Value = mnozstvi;
        }

        [Fact]
        public void PrijemPricteMnozstviZapiseDodavateleAPrijemAVycistiFormular()
        {
            Assert.Contains(Dodavatel, Prvek<ComboBox>(frm, "cbDodavatel").Items.Cast<string>());
            Assert.Contains(Zbozi1, Prvek<ComboBox>(frm, "cbZbozi0").Items.Cast<string>());

            Vypln(frm, "cbDodavatel", Dodavatel);
            Radek(0, Zbozi1, 3, "30");
            Klik(frm, "btnPridej");
            Radek(1, Zbozi2, 500, "40");
            Klik(frm, "btnOK");

            // Worked numbers: Zbozi1 starts at 5 and receives 3, giving 8; Zbozi2 starts at 10 and
            // receives 500, giving 510. Ordering by nazev puts 1 before 2, and each row's
            // dodavatel becomes the supplier.
            Assert.Equal(new object[] { 8, Dodavatel, 510, Dodavatel },
                Sql("select mnozstvi, dodavatel from tzbozi where nazev in (@p0, @p1) order by nazev", Zbozi1, Zbozi2).Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));
            // The receipt is a single string in which each row appears as "Zboží: … Množství: …
            // Cena: …" followed by " | ".
            Assert.Equal($"Zboží: {Zbozi1} Množství: 3 Cena: 30 | Zboží: {Zbozi2} Množství: 500 Cena: 40 | ",
                Hodnota("select prijem from tprijem where dodavatel = @p0", Dodavatel));
            // After saving, the supplier is cleared and rows beyond row 0 are removed.
            Assert.Equal("", Prvek<ComboBox>(frm, "cbDodavatel").Text);
            Assert.Empty(frm.Controls.Find("cbZbozi1", true));

            using (Dialogy d = new Dialogy(Krok<PrijemHistorie>(f =>
            {
                DataGridView gr = Prvek<DataGridView>(f, "gr");
                Assert.Contains(gr.Rows.Cast<DataGridViewRow>(), r => Dodavatel.Equals(r.Cells["dodavatel"].Value) && r.Cells["prijem"].Value.ToString().StartsWith("Zboží: " + Zbozi1) && r.Cells["kdyzmenil"].Value.ToString() != "");
                f.Close();
            })))
            {
                Klik(frm, "btnHistorie");
                Assert.True(d.Hotovo);
            }
        }

        /// <summary>Spojení do testovací databáze mimo dotaz samotný, bez spojení čekajících v poolu</summary>
        private static object Spojeni()
        {
            // Clearing the pools first closes idle pooled connections, so the count reflects only
            // connections still held open.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
            // Counts user attachments other than the connection running this query.
            return Hodnota("select count(*) from mon$attachments where mon$system_flag = 0 and mon$attachment_id <> current_connection");
        }

        [Fact]
        public void PrijemPoChybeVRadkuPricteKeSkutecnemuStavuSkladuJednouAZavreSpojeni()
        {
            // 20 + 3 + 4 = 27: the empty goods in row 1 makes the first OK fail, and the expected
            // total shows that nothing from that attempt was added twice.
            Sql("update tzbozi set mnozstvi = 20 where nazev = @p0", Zbozi1);
            object spojeni = Spojeni();

            Vypln(frm, "cbDodavatel", Dodavatel);
            Radek(0, Zbozi1, 3, "30");
            Klik(frm, "btnPridej");
            // Row 1 has empty goods, so the first OK reports an error in a MessageBox that Zprava
            // dismisses.
            Radek(1, "", 4, "40");
            using (new Dialogy(Zprava())) Klik(frm, "btnOK");
            Vypln(frm, "cbZbozi1", Zbozi1);
            Klik(frm, "btnOK");

            Assert.Equal(27, Hodnota("select mnozstvi from tzbozi where nazev = @p0", Zbozi1));
            Assert.Equal($"Zboží: {Zbozi1} Množství: 3 Cena: 30 | Zboží: {Zbozi1} Množství: 4 Cena: 40 | ",
                Hodnota("select prijem from tprijem where dodavatel = @p0", Dodavatel));
            // Equal counts before and after show that neither the failed save nor the successful
            // one left a connection open.
            Assert.Equal(spojeni, Spojeni());
        }

        [Fact]
        public void PrazdnyDodavatelNeboZboziHlasiChybuZrusitAStornoUbirajiRadky()
        {
            Radek(0, Zbozi1, 3, "");
            // With no supplier chosen, OK must log the supplier error; Zalogovano captures only
            // the text appended during the click.
            Assert.Contains("Dodavatel musí být zadán.", Zalogovano(() => { using (new Dialogy(Zprava())) Klik(frm, "btnOK"); }));

            Vypln(frm, "cbDodavatel", Dodavatel);
            Klik(frm, "btnPridej");
            Klik(frm, "btnPridej");
            Radek(2, Zbozi2, 2, "");
            // Removing row 1 shifts row 2 up: its goods appear in cbZbozi1, and cbZbozi2 no longer
            // exists.
            Klik(frm, "btnZrusit1");
            Assert.Equal(Zbozi2, Prvek<ComboBox>(frm, "cbZbozi1").Text);
            Assert.Empty(frm.Controls.Find("cbZbozi2", true));

            Vypln(frm, "cbZbozi0", "");
            Assert.Contains("zboží musí být zadáno.", Zalogovano(() => { using (new Dialogy(Zprava())) Klik(frm, "btnOK"); }));
            // count(*) comes back as a 64-bit value, hence 0L; no receipt was written by the
            // failed attempts.
            Assert.Equal(0L, Hodnota("select count(*) from tprijem where dodavatel = @p0", Dodavatel));

            // Storno clears the supplier and removes the extra rows without saving.
            Klik(frm, "btnStorno");
            Assert.Equal("", Prvek<ComboBox>(frm, "cbDodavatel").Text);
            Assert.Empty(frm.Controls.Find("cbZbozi1", true));
        }
    }
}
