/*
 * Exercises the main window. It logs in through the Login dialog while Main is constructed and
 * checks that the menu reuses one Zbozi window and opens Prijem and the ZmenaHesla dialog. It also
 * checks that closing Main disposes every window that was opened.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class MainTest
    {
        [Fact]
        public void MenuOteviraFormyJednouAZavreniHlavnihoOknaJeUkonci()
        {
            UlozDtb();
            Main main;
            // Main's constructor shows the Login dialog modally; Dialogy fills in admin/admin and
            // presses OK, and Hotovo confirms that the step ran.
            using (Dialogy d = new Dialogy(Login("admin", "admin")))
            {
                main = new Main();
                Assert.True(d.Hotovo);
            }
            main.Show();
            ToolStripItemCollection menu = Prvek<MenuStrip>(main, "menu").Items;

            menu["miZbozi"].PerformClick();
            Zbozi zbozi = Application.OpenForms.OfType<Zbozi>().Last();
            zbozi.Close();
            // The test expects Close to hide the window rather than replace it: the next click
            // shows the same instance again.
            Assert.False(zbozi.Visible);
            menu["miZbozi"].PerformClick();
            Assert.True(zbozi.Visible);
            Assert.Same(zbozi, Application.OpenForms.OfType<Zbozi>().Last());

            menu["miPrijem"].PerformClick();
            Prijem prijem = Application.OpenForms.OfType<Prijem>().Last();
            Assert.True(prijem.Visible);

            using (Dialogy d = new Dialogy(Krok<ZmenaHesla>(f => Klik(f, "btnStorno"))))
            {
                menu["miZmenaHesla"].PerformClick();
                Assert.True(d.Hotovo);
            }

            main.Close();
            Assert.True(zbozi.IsDisposed);
            Assert.True(prijem.IsDisposed);
            Assert.True(main.IsDisposed);
        }
    }
}
