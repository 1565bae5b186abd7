/*
 * Checks Util logging and per-user value storage, using a logged-in admin instance created by
 * Prihlas for each test.
 */
using System;
using Xunit;
using static SkladEvidence.Tests.Pomoc;

namespace SkladEvidence.Tests
{
    public class UtilTest
    {
        private readonly Util util = Prihlas();

        [Fact]
        public void PisLogZapiseDoSouboruIDoTlog()
        {
            // The Guid makes the text unique so the tlog queries match only this entry, and the
            // 20000-character tail checks that long text is kept whole.
            string text = "Test logu " + Guid.NewGuid() + new string('x', 20000);
            Assert.Contains(text, Zalogovano(() => util.PisLog(text, false)));
            Assert.Equal("E", Hodnota("select typ from tlog where text = @p0", text));
            Assert.Equal(util.KdoZmenil, Hodnota("select uzivatel from tlog where text = @p0", text));
        }

        [Fact]
        public void HodnotaUzivateleSeZapiseAPrepiseANacte()
        {
            // Writing "sirka" then "Sirka" and reading "SIRKA" returns the later value, so keys
            // match regardless of case.
            Assert.True(util.ZapisHodnotu(util.ClsUziv.iId, "sirka", "100", out string err), err);
            Assert.True(util.ZapisHodnotu(util.ClsUziv.iId, "Sirka", "200", out err), err);
            Assert.True(util.NactiHodnotu(util.ClsUziv.iId, "SIRKA", out string hodnota, out err), err);
            Assert.Equal("200", hodnota);

            // An unknown user id still returns true with an empty value, so a missing entry is not
            // an error.
            Assert.True(util.NactiHodnotu(util.ClsUziv.iId + 1000, "SIRKA", out hodnota, out err), err);
            Assert.Equal("", hodnota);
        }
    }
}
