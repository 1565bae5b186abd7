/*
 * Tests the password change form for a non-admin user. Three invalid attempts each raise one
 * message and leave the stored password unchanged. Two valid changes follow in a row. A fresh Util
 * login then refuses the old password and accepts the newest one, and Storno closes the dialog
 * with Cancel.
 */
using System.Windows.Forms;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class ZmenaHeslaTest
    {
        [Fact]
        public void ZmenenePasloPlatiPriDalsimPrihlaseniChybyNicNemeniStornoZavre()
        {
            int id = NovyUzivatel("meni", "stare", "N", "N");
            Util util = Prihlas("meni", "stare");
            string ulozene = (string)Hodnota("select heslo from tuzivatele where id = @p0", id);

            using (ZmenaHesla frm = new ZmenaHesla(util))
            {
                frm.Show();
                void Zmen(string puvodni, string nove, string znovu)
                {
                    Vypln(frm, "tbHesloPuvodni", puvodni, "tbHeslo", nove, "tbHesloZnovu", znovu);
                    Klik(frm, "btnOk");
                }

                string log = Zalogovano(() =>
                {
                    // One Zprava per failed attempt, in order: wrong current password, empty new
                    // password, mismatched repetition.
                    using (new Dialogy(Zprava(), Zprava(), Zprava()))
                    {
                        Zmen("spatne", "nove", "nove");
                        Zmen("stare", "", "");
                        Zmen("stare", "nove", "jine");
                    }
                });
                Assert.Contains("Chybně vyplněné původní heslo.", log);
                Assert.Contains("Heslo musí být zadané.", log);
                Assert.Contains("Nesouhlasí heslo a opakované heslo.", log);
                Assert.Equal(ulozene, Hodnota("select heslo from tuzivatele where id = @p0", id));

                Zmen("stare", "nove", "nove");
                // The second change must give "nove" as the current password, so the form's own
                // check already sees the first change.
                Zmen("nove", "treti", "treti");
                Assert.Equal("treti", util.Desifr((string)Hodnota("select heslo from tuzivatele where id = @p0", id)));
            }

            // The original password "stare" is refused with one message before "treti" succeeds.
            using (Dialogy d = new Dialogy(Login("meni", "stare"), Zprava(), Login("meni", "treti")))
            {
                Assert.Equal(id, new Util().ClsUziv.iId);
                Assert.True(d.Hotovo);
            }

            using (ZmenaHesla frm = new ZmenaHesla(util))
            using (new Dialogy(Krok<ZmenaHesla>(f => Klik(f, "btnStorno"))))
                Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
        }
    }
}
