/*
 * Drives the Whois tab through the shared App fixture. Query sets the server text and encoding
 * index, then passes the query, the query box, the start handler, the result box and the check box
 * names to App.Tool and returns its text. Tests cover plain and formatted answers, blank input, an
 * unreachable server, the referral limit, Whois.dat parsing and every listed encoding against a
 * local TcpListener.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class WhoisTests
{
    private readonly App app;
    public WhoisTests(App app) { this.app = app; }

    /// <summary>
    /// encoding is a SelectedIndex, and the encoding test relies on the combo order matching its
    /// array, so 2 is UTF-8.
    /// </summary>
    private string Query(string query, string server, int encoding, params string[] checks)
    {
        app.Run(() => { app.Get<ComboBox>("cmbWhoisServer").Text = server; app.Get<ComboBox>("cmbWhoisEncoding").SelectedIndex = encoding; });
        return app.Tool(query, "cmbWhoisQuery", "btnWhoisStart_Click", "rtfWhois", checks);
    }

    [Fact]
    public void DirectQueryShowsTheRecordPlainOrFormatted()
    {
        // The two calls differ only in chkWhoisFormat. The plain answer keeps the comment line and
        // indentation, and the formatted one drops both.
        string plain = Query("example.test", "127.0.0.1:4343", 2, "chkWhoisDirect", "-chkWhoisRedirect", "-chkWhoisFormat");
        Assert.Contains("% Local stand-in registry", plain);
        Assert.Contains("\n   Registry Domain ID: 1001-TEST", plain);
        string formatted = Query("example.test", "127.0.0.1:4343", 2, "chkWhoisDirect", "-chkWhoisRedirect", "chkWhoisFormat");
        Assert.DoesNotContain("% Local stand-in registry", formatted);
        Assert.Contains("\nRegistry Domain ID: 1001-TEST", formatted);
    }

    [Fact]
    public void EmptyQueryOrServerStopsAndADeadServerIsReported()
    {
        // Seeding the box shows that a blank query or blank server stops before anything is
        // written.
        app.Run(() => app.Get<RichTextBox>("rtfWhois").Text = "untouched");
        Assert.Equal("untouched", Query(" ", "127.0.0.1:4343", 2, "chkWhoisDirect"));
        Assert.Equal("untouched", Query("example.test", " ", 2, "chkWhoisDirect"));
        // The message names only the host, without the port.
        Assert.Contains("The Whois server \"127.0.0.1\" could not be reached.", Query("example.test", "127.0.0.1:1", 2, "chkWhoisDirect"));
    }

    [Fact]
    public void DomainQueryFollowsTheReferralWithinTheLimit()
    {
        string[] checks = { "-chkWhoisDirect", "chkWhoisRedirect", "-chkWhoisFormat", "-chkWhoisVerify", "chkWhoisQueryDomain", "chkWhoisQueryNetwork" };
        int max = Settings.Whois.MaxRedirectDomain;
        try
        {
            // With an empty server and redirect on, the answer holds the registry record, the
            // referral header, the registrant's record and the network record. With the limit at
            // 0, the referral is not followed.
            string both = Query("example.test", "", 2, checks);
            Assert.Contains("Registry Domain ID: 1001-TEST", both);
            Assert.Contains("Redirected domain query for \"example.test\" at \"127.0.0.1\":", both);
            Assert.Contains("Registrant Name: Jürgen Müller", both);
            Assert.Contains("netname:        LOOPBACK", both);
            Settings.Whois.MaxRedirectDomain = 0;
            string first = Query("example.test", "", 2, checks);
            Assert.Contains("Registry Domain ID: 1001-TEST", first);
            Assert.DoesNotContain("Registrant Name", first);
        }
        finally { Settings.Whois.MaxRedirectDomain = max; }
    }

    [Fact]
    public void WhoisDatLinesAreCheckedAndTheirNumberReported()
    {
        string file = Path.GetTempFileName();
        try
        {
            // Comment and blank lines are skipped and host:port is split into WhoisServer and
            // WhoisPort, so 0 means no bad line.
            File.WriteAllText(file, "# comment\n\nXX\txx\tgeneric\tX\t\t\twhois.x:4321\t{QUERY}\tUTF7\n");
            Assert.Equal(0, Whois.LoadWhoisInformation(file));
            Whois.WhoisInfoRecord row = Whois.GetWhoisInfoByTLDIDN("xx");
            Assert.Equal(new object[] { "whois.x", 4321, "{QUERY}", "UTF7" }, new object[] { row.WhoisServer, row.WhoisPort, row.QueryTemplate, row.Encoding });
            File.AppendAllText(file, "YY\tyy\tgeneric\tY\n");
            Assert.Equal(4, Whois.LoadWhoisInformation(file));
            Assert.True(Whois.LoadWhoisInformation(file + ".missing") < 0);
        }
        finally
        {
            File.Delete(file);
            // Reloads the usual table for later tests.
            Whois.LoadWhoisInformation(App.Dir + "TestData/Whois.dat");
        }
    }

    [Fact]
    public void EachEncodingIsUsedForQueryAndAnswer()
    {
        Encoding[] encodings = { Encoding.ASCII, Encoding.Default, Encoding.UTF8, Encoding.UTF7, Encoding.Unicode, Encoding.BigEndianUnicode };
        // Port 0 lets the system choose a free port, which is read back for the server text.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            for (int i = 0; i < encodings.Length; i++)
            {
                Encoding enc = encodings[i];
                Task<byte[]> server = Task.Run(() =>
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] buf = new byte[256];
                        int n = 0;
                        // Reads until a 0x0A byte arrives, which the UTF-16 line ends contain too.
                        // For example, "bücher.test\r\n" is 14 bytes in UTF-8 and 26 in UTF-16,
                        // within 256.
                        while (Array.IndexOf(buf, (byte)'\n', 0, n) < 0)
                            n += stream.Read(buf, n, buf.Length - n);
                        byte[] answer = enc.GetBytes("Registrant: Jürgen Müller\r\n");
                        stream.Write(answer, 0, answer.Length);
                        return buf.Take(n).ToArray();
                    }
                });
                string text = Query("bücher.test", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, i, "chkWhoisDirect", "-chkWhoisRedirect", "-chkWhoisFormat");
                Assert.Equal(enc.GetBytes("bücher.test\r\n"), server.Result);
                // The expected text is round-tripped so that ASCII, which turns ü into question
                // marks, is compared with what it can carry.
                Assert.Contains(enc.GetString(enc.GetBytes("Registrant: Jürgen Müller")), text);
            }
        }
        finally { listener.Stop(); }
    }
}
