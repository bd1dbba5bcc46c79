/*
 * Tests the DNS code in three ways: the DNS tool's output for one query, made with the command
 * line that App sets; parsing of a hand-built answer message; and how long the Resolver waits on a
 * server that never answers.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Heijden.DNS;
using Xunit;

[Collection("App")]
public class DnsTests
{
    private readonly App app;
    public DnsTests(App app) { this.app = app; }

    [Fact]
    public void DnsToolPrintsHostAndDomainRecords()
    {
        string text = app.Tool("example.test", "cmbDnsQuery", "btnDnsStart_Click", "rtfDns",
            "chkDnsHostInfo", "chkDnsDomainInfo", "chkDnsResolve", "chkDnsVerify", "-chkDnsDirect");
        foreach (string s in new[] { "127.0.0.1 (www.example.test)", "www.example.test (127.0.0.1)", "ns.example.test (127.0.0.1)",
            "mail.example.test (127.0.0.1), Pref=10", "v=spf1 -all", "2024010101", "(14.00:00:00)", "(02:00:00)", "(00:15:00)", "(00:05:00)" })
            Assert.Contains(s, text);
        Assert.DoesNotContain("..", text);
    }

    // two MX answers, preference 20 before 10; names compressed, the second through a chain of two
    // pointers
    [Fact]
    public void CompressedNamesAreFollowedAndMxSortedByPreference()
    {
        // The first answer's data puts preference 20 at offset 42, so "mx2" starts at 44 (0x2c).
        // The second answer's "mail" label then points there with c02c, and the c00c after "mx2"
        // leads on to the question name.
        string hex = "123481800001000200000000" + "076578616d706c65047465737400" + "000f0001"
            + "c00c000f000100000e1000080014036d7832c00c"
            + "c00c000f000100000e100009000a046d61696cc02c";
        byte[] data = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        Response r = new Response(data);
        Assert.Equal("example.test", r.Answers[0].NAME);
        // RecordsMX sorts by preference, so 10 comes first although it arrived second.
        Assert.Equal(new[] { "10 mail.mx2.example.test", "20 mx2.example.test" }, r.RecordsMX.Select(m => m.ToString()));
    }

    [Fact]
    public void SilentServerTimesOut()
    {
        using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            Resolver resolver = new Resolver { TimeOut = 300, Retries = 1, DnsServers = new[] { (IPEndPoint)silent.Client.LocalEndPoint } };
            Stopwatch watch = Stopwatch.StartNew();
            Response r = resolver.Query("example.test", QType.A, QClass.IN);
            Assert.Empty(r.RecordsA);
            // With Retries 1 and one server, there is only one receive, and it waits TimeOut (300
            // ms).
            Assert.InRange(watch.ElapsedMilliseconds, 250, 3000);
        }
    }
}
