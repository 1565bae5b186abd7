/*
 * Tests how Util starts up. With no connection file it shows a message, the Nastaveni form and two
 * logins, then writes the file. With an existing file it asks only for a login. With a damaged
 * file it falls back to the first-run path. A wrong password or unknown login is refused until a
 * valid one is entered. Each test scripts the expected modal dialogs through Dialogy before the
 * Util constructor runs, and checks Hotovo to confirm every scripted step was used.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class SpusteniTest
    {
        /// <summary>Bez SkladEvidence.dtb: zpráva, Nastaveni a dvakrát Login (jak je volá Util)</summary>
        private static Dialogy PrvniSpusteni() => new Dialogy(Zprava(),
            Krok<Nastaveni>(f => { VyplnPripojeni(f); Klik(f, "btnOK"); }), Login("admin", "admin"), Login("admin", "admin"));

        [Fact]
        public void PrvniSpusteniZadaParametryAUlozeDtb()
        {
            // Deleting the file forces the first-run path; otherwise Util would read an earlier
            // file and skip Nastaveni, leaving scripted steps unused.
            File.Delete(Dtb);
            Util util;
            using (Dialogy d = PrvniSpusteni())
            {
                util = new Util();
                Assert.True(d.Hotovo);
            }

            Assert.True(util.ClsUziv.bAdmin);
            DataSet ds = new DataSet();
            ds.ReadXml(Dtb);
            DataRow r = ds.Tables["dtb"].Rows[0];
            Assert.Equal(new[] { "localhost", Db, Uzivatel }, new[] { r["server"], r["cesta"], r["uziv"] });
            // The stored password must differ from the plain text yet decrypt through Desifr to
            // the original, so the file does not hold it readable.
            Assert.NotEqual(Heslo, r["heslo"]);
            Assert.Equal(Heslo, util.Desifr((string)r["heslo"]));
        }

        [Fact]
        public void DalsiSpusteniCteDtbAZadaJenPrihlaseni()
        {
            Util util = Prihlas();
            Assert.Equal("admin", util.ClsUziv.sLogin);
        }

        [Fact]
        public void PoskozenyDtbVedeNaZadaniParametru()
        {
            // This is valid XML without the expected table, so Util logs the missing table and
            // then runs the same dialog sequence as a first start.
            File.WriteAllText(Dtb, "<SkladEvidence><jine>x</jine></SkladEvidence>");
            string log = Zalogovano(() =>
            {
                using (Dialogy d = PrvniSpusteni())
                {
                    new Util();
                    Assert.True(d.Hotovo);
                }
            });
            Assert.Contains("neobsahuje tabulku \"Dtb\"", log);
        }

        [Fact]
        public void PrihlaseniOdmitneChybneHesloINeznamyLoginAPakPrihlasi()
        {
            int id = NovyUzivatel("prihl", "tajne", "N", "A");
            UlozDtb();
            Util util = null;
            string log = Zalogovano(() =>
            {
                // Each refused login is followed by one message box, so the script alternates
                // Login and Zprava; a missing Zprava would misalign the later steps.
                using (Dialogy d = new Dialogy(Login("prihl", "spatne"), Zprava(), Login("nikdo", "tajne"), Zprava(), Login("prihl", "tajne")))
                {
                    util = new Util();
                    Assert.True(d.Hotovo);
                }
            });
            Assert.Contains("Chybně zadané heslo uživatele \"prihl\"", log);
            Assert.Contains("Uživatel \"nikdo\" neexistuje", log);
            Assert.Equal(id, util.ClsUziv.iId);
            Assert.False(util.ClsUziv.bAdmin);
            Assert.True(util.ClsUziv.bStanice);
            // ClsUziv keeps the password exactly as stored in tuzivatele, in its encrypted form
            // rather than as typed.
            Assert.Equal(Hodnota("select heslo from tuzivatele where id = @p0", id), util.ClsUziv.sHeslo);
        }
    }
}
