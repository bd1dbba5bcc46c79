/*
 * Checks start-up of the main form through the shared App fixture: the visible window, toolbar and
 * list contents, the loaded Whois and host data, and reading IP-to-country data from a folder that
 * holds only the gzip file.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class StartTests
{
    private readonly App app;
    public StartTests(App app) { this.app = app; }

    [Fact]
    public void MainWindowComesUpWithItsDataFiles()
    {
        Assert.True(app.Run(() => app.Form.Visible));
        Assert.Equal(11, app.Run(() => app.Get<ToolStrip>("tsMain").Items.Count));
        Assert.Contains("Ports", app.Run(() => app.Get<ComboBox>("cmbListInfoSource").Items.Cast<object>().Select(o => o.ToString()).ToArray()));
        Assert.Equal("example.co.uk", Fnc.ExtractDomain("www.example.co.uk"));
        Assert.True(app.ShippedWhoisLoaded);
        Assert.Contains(HlpMain.ExternalHostInfoList, i => i.Title == "ipify");
    }

    [Fact]
    public void IpToCountryIsReadFromTheGzipFileWhenThePlainOneIsMissing()
    {
        string dir = Path.Combine(app.UserData, "gzdata") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        // The first data row covers a single address and ends in a quoted empty field, while the
        // second ends in Loopback.
        using (var w = new StreamWriter(new GZipStream(File.Create(dir + "IpToCountry.csv.gz"), CompressionMode.Compress)))
            w.Write("# ipFrom,ipTo,...\n\"2130706432\",\"2130706432\",\"iana\",\"410227200\",\"ZZ\",\"ZZZ\",\"\"\n"
                + "\"2130706433\",\"2147483647\",\"iana\",\"410227200\",\"ZZ\",\"ZZZ\",\"Loopback\"\n");
        string saved = Settings.Config.DataPath;
        try
        {
            // DataPath is a shared setting, so it is pointed at the gzip folder and restored in
            // finally for the other tests in the collection.
            Settings.Config.DataPath = dir;
            Assert.Equal("Loopback", HlpMain.GetIpToCountryArray("127.0.0.1")[6]);
            Assert.Equal("", HlpMain.GetIpToCountryArray("127.0.0.0")[6]); // a quoted empty last field counts too
        }
        finally { Settings.Config.DataPath = saved; }
    }
}
