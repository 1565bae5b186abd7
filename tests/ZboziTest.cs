/*
 * Tests the Zbozi goods form end to end. Tests insert rows straight into tzbozi, open the form and
 * select grid rows by name. They then click buttons and check both the controls and the database.
 * Modal message boxes and file dialogs are answered by a Dialogy script, and their texts are
 * captured by Zalogovano. Each test opens at most one shared form through Otevri, which Dispose
 * closes after setting Konec. Rights checks use separate forms, logged in as users created in the
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class ZboziTest : IDisposable
    {
        private readonly Util util = Prihlas();
        private Zbozi frm;

        /// <summary>
        /// Show plus DoEvents lets the form load and fill its grid before the test reads it;
        /// keeping it in frm lets Dispose close it.
        /// </summary>
        private Zbozi Otevri(Util pUtil)
        {
            frm = new Zbozi(pUtil);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private DataGridView Gr => Prvek<DataGridView>(frm, "gr");

        /// <summary>
        /// Grid names are listed in display order; the ordering checks and Vyber rely on this.
        /// </summary>
        private string[] Nazvy => Gr.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["nazev"].Value).ToArray();

        private void Vyber(string nazev)
        {
            // Setting CurrentCell moves the selection as a click would, and DoEvents lets the
            // selection handlers fill the edit fields. An unknown name gives index -1 and the
            // indexer throws.
            Gr.CurrentCell = Gr["nazev", Array.IndexOf(Nazvy, nazev)];
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the new id from the insert's returning clause; the description is built from the
        /// name, e.g. "Seznam B" gets "popis Seznam B".
        /// </summary>
        private static int NoveZbozi(string nazev, int cena = 10, int mnozstvi = 5) =>
            (int)Hodnota("insert into tzbozi (nazev, popis, cena, mnozstvi) values (@p0, @p1, @p2, @p3) returning id", nazev, "popis " + nazev, cena, mnozstvi);

        public void Dispose()
        {
            if (frm == null) return;
            // Only the form opened through Otevri is closed here; forms created inside a test are
            // disposed by their own using blocks.
            frm.Konec = true;
            frm.Close();
        }

        [Fact]
        public void SeznamJePodleNazvuVybranyRadekPlniPoleAF5Obnovi()
        {
            NoveZbozi("Seznam B", 20, 7);
            NoveZbozi("Seznam A");
            Otevri(util);
            // "Seznam B" is inserted first, so finding "Seznam A" ahead of it shows the list is
            // sorted by name, not by insertion.
            Assert.True(Array.IndexOf(Nazvy, "Seznam A") < Array.IndexOf(Nazvy, "Seznam B"));

            Vyber("Seznam B");
            Assert.Equal(new[] { "Seznam B", "popis Seznam B", "20", "7" },
                new[] { "tbNazev", "tbPopis", "tbCena", "nuMnozstvi" }.Select(n => Prvek<Control>(frm, n).Text));

            // This row is inserted after the form loaded, so it appears only if F5 reloads the
            // list.
            NoveZbozi("Seznam C");
            // F5 tak, jak ho dostane mřížka s fokusem
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Gr, new object[] { Message.Create(Gr.Handle, 0x0100, (IntPtr)Keys.F5, IntPtr.Zero) });
            Assert.Contains("Seznam C", Nazvy);
        }

        [Fact]
        public void VlozeniKontrolujePravoAPoleAUloziMnozstviDesitkove()
        {
            // The last two flags are N, so this user has neither admin nor station rights;
            // inserting must be refused and the OK button stays hidden.
            NovyUzivatel("bezprav", "x", "N", "N");
            using (Zbozi bezPrav = new Zbozi(Prihlas("bezprav", "x")))
            {
                bezPrav.Show();
                using (new Dialogy(Zprava()))
                    Assert.Contains("Vkládat zboží může administrátor, nebo správa stanice.", Zalogovano(() => Klik(bezPrav, "btnVlozit")));
                Assert.False(Prvek<Button>(bezPrav, "btnOK").Visible);
            }

            Otevri(util);
            Klik(frm, "btnVlozit");
            string log = Zalogovano(() =>
            {
                // Two messages are scripted: the first OK with empty fields reports the missing
                // name, and the second, after the name is filled, reports the missing price.
                using (new Dialogy(Zprava(), Zprava()))
                {
                    Klik(frm, "btnOK");
                    Vypln(frm, "tbNazev", "Vložené");
                    Klik(frm, "btnOK");
                }
            });
            Assert.Contains("Název zboží musí být zadán.", log);
            Assert.Contains("Cena zboží musí být zadána.", log);

            Vypln(frm, "tbCena", "15");
            NumericUpDown nu = Prvek<NumericUpDown>(frm, "nuMnozstvi");
            // The value is typed as text and focus then moves away, which commits it to the
            // control's value as a user's typing would; the stored 70 checks this.
            nu.Focus();
            nu.Text = "70";
            Prvek<TextBox>(frm, "tbNazev").Focus();
            Application.DoEvents();
            Klik(frm, "btnOK");

            Assert.Equal(70, Hodnota("select mnozstvi from tzbozi where nazev = @p0", "Vložené"));
            Assert.Equal("Vložené", Gr.CurrentRow.Cells["nazev"].Value);
        }

        [Fact]
        public void UpravaUloziZmenuStarouVerziDoHistorieAStornoVratiHodnoty()
        {
            // Quantity 620 is never edited, so the later check shows only the price changed.
            int id = NoveZbozi("Upravované", 10, 620);
            Otevri(util);
            Vyber("Upravované");
            Klik(frm, "btnUpravit");
            Vypln(frm, "tbCena", "99");
            Klik(frm, "btnOK");
            Assert.Equal(new object[] { 99, 620 }, Sql("select cena, mnozstvi from tzbozi where id = @p0", id).Rows[0].ItemArray);
            // tzbozihis holds the version before the edit, so it has the old price 10 while tzbozi
            // has 99.
            Assert.Equal(10, Hodnota("select cena from tzbozihis where id = @p0", id));

            Klik(frm, "btnUpravit");
            Vypln(frm, "tbCena", "1");
            // Storno must restore the fields from the saved row, showing 99 instead of the typed
            // 1, and leave the database untouched.
            Klik(frm, "btnStorno");
            Assert.Equal("99", Prvek<TextBox>(frm, "tbCena").Text);
            Assert.Equal(99, Hodnota("select cena from tzbozi where id = @p0", id));
        }

        [Fact]
        public void ZruseneZboziZmiziZeSeznamuAUkazeSeMeziZrusenymi()
        {
            int id = NoveZbozi("Rušené");
            Otevri(util);
            Vyber("Rušené");
            // Answering Yes confirms cancellation; the row then leaves tzbozi, yet the chbZrusene
            // view still lists it.
            using (new Dialogy(Zprava(DialogResult.Yes)))
                Klik(frm, "btnZrusit");
            Assert.DoesNotContain("Rušené", Nazvy);
            Assert.Equal(0L, Hodnota("select count(*) from tzbozi where id = @p0", id));

            Prvek<CheckBox>(frm, "chbZrusene").Checked = true;
            Application.DoEvents();
            Assert.Contains("Rušené", Nazvy);
        }

        [Fact]
        public void HistorieUkazeVsechnyVerzeOdNejnovejsiSDodavatelem()
        {
            int id = NoveZbozi("Historické", 1);
            // Two updates after the insert give three versions priced 1, 2 and 3, each with its
            // own supplier. The pause separates them in time before they are listed newest first.
            for (int cena = 2; cena <= 3; cena++)
            {
                Thread.Sleep(10);
                Sql("update tzbozi set cena = @p0, dodavatel = @p1 where id = @p2", cena, "Dodavatel " + cena, id);
            }
            Otevri(util);
            Vyber("Historické");
            Klik(frm, "btnHistorie");
            // Expected order is 3, 2, 1: the current row first, then older versions.
            Assert.Equal(new object[] { 3, 2, 1 }, Gr.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cena"].Value));
            Assert.Equal("Dodavatel 3", Gr["dodavatel", 0].Value);
            Assert.True(Gr.Columns["dodavatel"].Visible);

            Klik(frm, "btnZavritHist");
            // Closing history returns the grid to the goods list with the item shown once.
            Assert.Equal(1, Nazvy.Count(n => n == "Historické"));
        }

        [Fact]
        public void NahraniZboziJenProAdminaNahradiVseZeSouboruCp1250()
        {
            NoveZbozi("Před nahráním");
            string slozka = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string soubor = Path.Combine(slozka, "zbozi.csv");
            // The lines mix ';' and ',' separators with quoted fields, so "M6; pozink" must stay
            // one field and "300" must lose its quotes.
            File.WriteAllLines(soubor, new[] { "Šroub;\"M6; pozink\";5;100", "Matice,M6,2,\"300\"" }, System.Text.Encoding.GetEncoding(1250));

            // A station user without admin rights must be refused the import.
            NovyUzivatel("stanice", "x", "N", "A");
            using (Zbozi stanice = new Zbozi(Prihlas("stanice", "x")))
            {
                stanice.Show();
                using (new Dialogy(Zprava()))
                    Assert.Contains("Číselníky může nahrávat jen administrátor.", Zalogovano(() => Klik(stanice, "btnNahrad")));
            }

            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());   // jako v Application.Run
            Otevri(util);
            // dialog se otevře ve složce jen se souborem: při tvorbě náhledů obrázků Mono po OK uvázne
            ((OpenFileDialog)typeof(Zbozi).GetField("openDlg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).InitialDirectory = slozka;
            // Each import answers the file dialog with the CSV and dismisses one result message.
            // Cekej waits until both are used, as they may still be pending when the click
            // returns.
            string Nahraj() => Zalogovano(() =>
            {
                using (Dialogy d = new Dialogy(Soubor(soubor), Zprava()))
                {
                    Klik(frm, "btnNahrad");
                    Cekej(() => d.Hotovo);
                }
            });
            string log = Nahraj();
            Assert.Contains("se úspěšně nahrálo do databáze", log);
            // Ordered by id, only the two file rows remain, so "Před nahráním" was replaced and
            // file order was kept.
            System.Data.DataTable tab = Sql("select nazev, popis, cena, mnozstvi from tzbozi order by id");
            Assert.Equal(new object[] { "Šroub", "M6; pozink", 5, 100, "Matice", "M6", 2, 300 }, tab.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));

            // A non-numeric price makes the import report errors, and the count stays 2, so a
            // failed import leaves the previous data in place.
            File.WriteAllLines(soubor, new[] { "Vadné;x;není číslo;1" });
            log = Nahraj();
            Assert.Contains("došlo k chybám", log);
            Assert.Equal(2L, Hodnota("select count(*) from tzbozi"));
        }
    }
}
