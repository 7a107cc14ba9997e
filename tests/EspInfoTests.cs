/*
 * Checks DbInfo's install-path lookups against a registry kept in a directory beside the test
 * binaries. It also checks the connection-string format and the EswX getters, which take their
 * values from environment variables. xUnit builds a new instance for each test, so the constructor
 * sets the registry location before every test.
 */
using System;
using System.IO;
using System.Text;
using Talvifen.EspInfo;
using Xunit;

public class EspInfoTests
{
    public EspInfoTests()
    {
        // Mono's registry, holding the keys that stubs/registry ships.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
    }

    [Fact]
    public void InstallPathComesFromTheEditionsKey()
    {
        string path;
        // Success is a null message with the path set, and each edition's key gives its own
        // directory ending in a slash.
        Assert.Null(DbInfo.GetInstallPath("2024", "令和6年度", out path));
        Assert.Equal("/opt/autodset/2024/", path);

        Assert.Null(DbInfo.GetInstallPathTrail("2023", "令和5年度", out path));
        Assert.Equal("/opt/autodset/trial/2023/", path);

        // The trial edition's year is missing under the full edition's key.
        Assert.Equal("令和5年度のインストール先取得に失敗", DbInfo.GetInstallPath("2023", "令和5年度", out path));
        // On failure the out path is null, and that null is what Main checks.
        Assert.Null(path);
    }

    [Fact]
    public void ConnectionStringJoinsPathFileAndPassword()
    {
        // The path and file name are joined with no separator and .mdb is appended, so the path
        // must bring its own trailing slash.
        Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source = /opt/db/esp.mdb;Jet OLEDB:Database Password=pw;",
            DbInfo.GetEspConnectionString("/opt/db/", "esp", "pw"));
    }

    [Fact]
    public void EswXHandsBackTheSetValues()
    {
        Environment.SetEnvironmentVariable("ESWX_DBNAME", "name1");
        Environment.SetEnvironmentVariable("ESWX_EXPASS", "expass1");
        string name = "";
        // The return value is the length of the string handed back: 5 for name1 and 7 for expass1.
        // The V form fills a StringBuilder, given with its capacity, instead of a ref string.
        Assert.Equal(5, Talvifen.EspInfo.EswX.GetDbName(ref name));
        Assert.Equal("name1", name);
        var sb = new StringBuilder(16);
        Assert.Equal(7, Talvifen.EspInfo.EswX.GetExPassV(sb, 16));
        Assert.Equal("expass1", sb.ToString());
    }

    [Fact]
    public void GlobalEswXHandsBackTheSetValues()
    {
        Environment.SetEnvironmentVariable("ESWX_PASS", "pass2");
        Environment.SetEnvironmentVariable("ESWX_DBKEY", "key2");
        string pass = "";
        Assert.Equal(5, global::EswX.GetPass(ref pass));
        Assert.Equal("pass2", pass);
        var sb = new StringBuilder(16);
        Assert.Equal(4, global::EswX.GetDbKeyV(sb, 16));
        Assert.Equal("key2", sb.ToString());
    }

    [Fact]
    public void EswXLeavesTheStringWhenTheVariableIsNotSet()
    {
        // The variable is cleared explicitly because another test may have set ESWX_DBKEY in this
        // same process.
        Environment.SetEnvironmentVariable("ESWX_DBKEY", null);
        string key = "untouched";
        Assert.Equal(0, Talvifen.EspInfo.EswX.GetDbKey(ref key));
        Assert.Equal("untouched", key);
    }
}
