using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class HttpLocalTests
{
    private readonly App app;
    public HttpLocalTests(App app) { this.app = app; }

    // requests in a row to 127.0.0.1: without closing the responses Mono's connections to that host
    // run out and the fourth one stalls until the timeout. An IP address is requested as typed.
    // User name and password of the URL answer the challenge and stay out of the request URL.
    [Theory]
    [InlineData("http://www.example.test:8080/", "GET", false, false, "Status code:     200 (OK)\n", "X-Powered-By:   Python/")]
    [InlineData("www.example.test:8080/page", "GET", true, false, "Requested URL:\n  http://www.example.test:8080/page\n", "Page:\n<html>")]
    [InlineData("http://127.0.0.1:8080/redirect", "GET", false, true, "Response URL:    http://127.0.0.1:8080/page\n", "200 (OK)")]
    [InlineData("http://127.0.0.1:8080/redirect", "HEAD", false, false, "302 (Found)", "Location:       http://127.0.0.1:8080/page\n")]
    [InlineData("http://127.0.0.1:8080/missing", "GET", false, false, "404 (Not Found)", "Content-Type:   text/html")]
    [InlineData("http://127.0.0.1:8080/ip", "GET", false, false, "Requested URL:\n  http://127.0.0.1:8080/ip\n", "to the host \"127.0.0.1\" (port 8080)")]
    [InlineData("http://user:secret@www.example.test:8080/auth", "GET", false, false, "Requested URL:\n  http://www.example.test:8080/auth\n", "Status code:     200 (OK)\n")]
    public void HttpHeadPrintsStatusAndHeaders(string url, string command, bool page, bool redirect, string expected1, string expected2)
    {
        app.Run(() => app.Call("tsbToolItem_Click", app.Get<ToolStripButton>("tsbHttpHead"), null));
        app.Run(() => app.Get<ComboBox>("cmbHttpHeadCommand").Text = command);
        string r = app.Tool(url, "cmbHttpHeadQuery", "btnHttpHeadStart_Click", "rtfHttpHead",
            (page ? "" : "-") + "chkHttpHeadFullPage", (redirect ? "" : "-") + "chkHttpHeadRedirect").Replace("\r", "");
        Assert.Contains(expected1, r);
        Assert.Contains(expected2, r);
        Assert.Equal(page, r.Contains("Page:"));
    }

    // a URL of another scheme ends in the worker as an invalid URL (no exception left to the
    // thread, which ends the program); a request to a server that never answers, aborted while it
    // waits: the worker, unwinding afterwards, leaves the reported status as it is
    [Fact]
    public void RequestsThatEndEarlyKeepTheirStatus()
    {
        Assert.Equal(HttpGetAsync.HttpGetResultStatus.InvalidURI,
            app.Run(() => new HttpGetAsync().HttpGet("ftp://127.0.0.1:8080/", "", 5000, "GET", true)).Status);
        var silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        var client = silent.AcceptTcpClientAsync();
        try
        {
            var result = app.Run(() =>
            {
                var http = new HttpGetAsync();
                var timer = new Timer { Interval = 300 };
                timer.Tick += delegate { timer.Dispose(); http.Abort(); };
                timer.Start();
                return http.HttpGet("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/", "", 10000, "GET", true);
            });
            Thread.Sleep(1000);
            Assert.Equal(HttpGetAsync.HttpGetResultStatus.Aborted, result.Status);
        }
        finally
        {
            client.Result.Close();
            silent.Stop();
        }
    }

    [Fact]
    public void EmptyUrlOnlyTakesTheFocus()
    {
        app.Run(() => app.Call("tsbToolItem_Click", app.Get<ToolStripButton>("tsbHttpHead"), null));
        app.Run(() => app.Get<RichTextBox>("rtfHttpHead").Text = "untouched");
        Assert.Equal("untouched", app.Tool(" ", "cmbHttpHeadQuery", "btnHttpHeadStart_Click", "rtfHttpHead"));
        Assert.True(app.Run(() => app.Get<ComboBox>("cmbHttpHeadQuery").Focused));
    }

    // without an external host info server set (as on a first run) and with "Local"
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LocalReportRunsToTheEnd(bool withServer)
    {
        string server = Settings.Local.ExtHostInfoServer;
        try
        {
            if (withServer)
                Settings.Local.ExtHostInfoServer = "Local";
            HlpMain.pub_ExternalIPAddress = HlpMain.pub_ExternalHostname = "";
            // "resolve" stays off: it would ask the system's DNS server, off this machine, for names
            string r = app.Run(() =>
            {
                foreach (string c in new[] { "chkLocalExternal", "chkLocalAdapterInfo", "chkLocalIPv4Stat" })
                    app.Get<CheckBox>(c).Checked = true;
                app.Get<CheckBox>("chkLocalResolve").Checked = false;
                app.Call("btnLocalStart_Click", app.Form, System.EventArgs.Empty);
                return app.Get<RichTextBox>("rtfLocal").Text.Replace("\r", "");
            });
            Assert.Contains("External host information:\n  IP address: " + (withServer ? "127.0.0.1" : "(not available)") + "\n", r);
            Assert.Equal(withServer, HlpMain.pub_ExternalHostname != "" && r.Contains("  Hostname:   " + HlpMain.pub_ExternalHostname + "\n"));
            Assert.Contains("DNS servers:\n   1. DNS server: 127.0.0.1:5300\n", r);
            string last = NetworkInterface.GetAllNetworkInterfaces().Last().Name;
            Assert.Contains("Non-unicast packets:", r.Substring(r.LastIndexOf("\"" + last + "\":")));
        }
        finally
        {
            Settings.Local.ExtHostInfoServer = server;
            HlpMain.pub_ExternalIPAddress = HlpMain.pub_ExternalHostname = "";
        }
    }

    [Theory]
    [InlineData("/ip", "127\\.0\\.0\\.1", 0, "", 0, "127.0.0.1", "www.example.test")]
    [InlineData("/ip", "(Address): ([0-9.]+)", 9, "(Host): ([^\\s<]+)", 0, "127.0.0.1", "Host")]
    [InlineData("/ip", "(Address)", 1, "Address: ([0-9.]+)", 1, "", "")]
    [InlineData("/missing", "(.*)", 1, "(.*)", 1, "", "")]
    public void ExternalHostInfoRegexRules(string path, string ipRegex, int ipSub, string hostRegex, int hostSub, string ip, string host)
    {
        var item = new HlpMain.CExternalHostInfo { Title = "Rules", URL = "http://127.0.0.1:8080" + path };
        item.IPAddress.RegEx = ipRegex;
        item.IPAddress.SubPattern = ipSub;
        item.Hostname.RegEx = hostRegex;
        item.Hostname.SubPattern = hostSub;
        string server = Settings.Local.ExtHostInfoServer;
        HlpMain.ExternalHostInfoList.Add(item);
        try
        {
            Settings.Local.ExtHostInfoServer = "Rules";
            Assert.Equal(ip != "" || host != "", app.Run(() => HlpMain.RetrieveExternalHostInfo(true)));
            Assert.Equal(new[] { ip, host }, new[] { HlpMain.pub_ExternalIPAddress, HlpMain.pub_ExternalHostname });
        }
        finally
        {
            Settings.Local.ExtHostInfoServer = server;
            HlpMain.ExternalHostInfoList.Remove(item);
            HlpMain.pub_ExternalIPAddress = HlpMain.pub_ExternalHostname = "";
        }
    }
}
