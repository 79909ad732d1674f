/*
 * Checks that the shared fixture's start created the database, that GetSvatek names the day's name
 * days, and that ConfigSet overwrites a key while ConfigGet returns the given default for a
 * missing one.
 */
using System.IO;
using Xunit;

namespace Belmerio.Tests
{
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void LoadSetupCreatesTheDatabaseAndKeepsConfig()
        {
            Assert.True(File.Exists(Path.Combine(AppFixture.ConfigHome, "365dni", "365dni.sdf")));
            string svatek = cApp.Data.GetSvatek(new System.DateTime(2026, 11, 11));
            Assert.Contains("Martin", svatek);
            Assert.Contains("Benedikt", svatek);

            cApp.Data.ConfigSet("otevrit_okno_pri_startu", "1");
            cApp.Data.ConfigSet("otevrit_okno_pri_startu", "0");
            Assert.Equal("0", cApp.Data.ConfigGet("otevrit_okno_pri_startu"));
            Assert.Equal("x", cApp.Data.ConfigGet("neni_nastaveno", "x"));
        }
    }
}
