/*
 * Runs Program.Main end to end with the console captured. It checks the exact statement stream for
 * a successful load, and the exit code and error text for each way the run can stop. The
 * constructor sets the registry location and the database name and password that Main reads, which
 * is why the expected connection string ends in esp.mdb with password secret.
 */
using System;
using System.IO;
using AutoDset;
using Xunit;

// Main writes to the console and the tests set the process's environment: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    public ProgramTests()
    {
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
        Environment.SetEnvironmentVariable("ESWX_DBNAME", "esp");
        Environment.SetEnvironmentVariable("ESWX_PASS", "secret");
    }

    /// <summary>
    /// The console writers are restored in finally, so a Main that throws does not leave later
    /// tests writing into these buffers, and the out strings are still filled.
    /// </summary>
    private static int Run(out string output, out string error, params string[] args)
    {
        var stdout = new StringWriter();
        var stderr = new StringWriter();
        TextWriter oldOut = Console.Out, oldError = Console.Error;
        Console.SetOut(stdout);
        Console.SetError(stderr);
        try { return Program.Main(args); }
        finally
        {
            Console.SetOut(oldOut);
            Console.SetError(oldError);
            output = stdout.ToString();
            error = stderr.ToString();
        }
    }

    // On the trial edition's year, so the fallback runs too.
    [Fact]
    public void LoadsCsvIntoTheInstalledDatabase()
    {
        string csv = Path.GetTempFileName();
        File.WriteAllLines(csv, new[] { "MST_単位,m,メートル", "MST_単価_名称,11,設計単価" });
        string output, error;
        Assert.Equal(0, Run(out output, out error, "2023", "令和5年度", "12", "3", csv));
        // Open writes the connection string, then ExecuteNonQuery writes each statement: the
        // WK_ワーク1 pair first, then each CSV line's pair in file order. The final empty string
        // accounts for the trailing newline.
        Assert.Equal(string.Join(Environment.NewLine,
            "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = /opt/autodset/trial/2023/esp.mdb;Jet OLEDB:Database Password=secret;",
            "delete from WK_ワーク1 where 識別連番 = 12;",
            "insert into WK_ワーク1(識別連番,数字列,文字列) values (12,3,'2023');",
            "delete from MST_単位 where 単位コード = 'm';",
            "insert into MST_単位(単位コード,単位名) values ('m','メートル');",
            "delete from MST_単価_名称 where 単価名称コード = 11;",
            "insert into MST_単価_名称(単価名称コード,単価名称) values (11,'設計単価');", ""), output);
        File.Delete(csv);
    }

    [Fact]
    public void StopsOnWhatItCannotRun()
    {
        string output, error;
        // 1999 exists under neither key, so both lookups fail before none.csv would be opened.
        Assert.Equal(1, Run(out output, out error, "1999", "平成11年度", "12", "3", "none.csv"));
        Assert.Equal("平成11年度のインストール先取得に失敗", error.Trim());

        // With only four arguments and no CSV, the usage line is printed.
        Assert.Equal(1, Run(out output, out error, "2024", "令和6年度", "12", "3"));
        Assert.StartsWith("usage:", error);

        string csv = Path.GetTempFileName();
        File.WriteAllLines(csv, new[] { "MST_単位,m,メートル", "Equals,1" });
        // The MST_単位 line has already run when Equals,1 stops the load, yet the exit code is 1 and
        // only the unmatched line reaches standard error.
        Assert.Equal(1, Run(out output, out error, "2024", "令和6年度", "12", "3", csv));
        Assert.Equal("Equals,1", error.Trim());
        File.Delete(csv);
    }
}
