/*
 * Drives the mail-check tool through its window and reads the transcript from its output box.
 * Check fills the sender and server boxes and then runs the start handler with the address.
 * Scripted opens a loopback listener on a free port and plays back a fixed list of SMTP replies on
 * a background thread, then points Check at it. This lets single reply codes and a silent server
 * decide the result. HELO settings and the timeout are changed per test and restored in finally
 * blocks.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class MailCheckTests
{
    private readonly App app;
    public MailCheckTests(App app) { this.app = app; }

    private string Check(string address, string sender, string server, bool vrfy)
    {
        app.Run(() => { app.Get<ComboBox>("cmbMailCheckSender").Text = sender; app.Get<ComboBox>("cmbMailCheckServer").Text = server; });
        return app.Tool(address, "cmbMailCheckQuery", "btnMailCheckStart_Click", "rtfMailCheck", (vrfy ? "" : "-") + "chkMailCheckSendVRFY");
    }

    // a one-connection SMTP server on 127.0.0.1 that sends the first reply on connect and one reply per line read
    private string Scripted(params string[] replies)
    {
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint when
        // Check is called.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var server = new Thread(() =>
        {
            using (TcpClient c = listener.AcceptTcpClient())
            {
                var reader = new StreamReader(c.GetStream());
                // The first reply goes out at once as the greeting, and each later reply waits for
                // one client line. The loop stops early if the client closes (ReadLine gives
                // null). With "220 hi", "250 hi", "553 5.7.1 no", "221 bye", the EHLO gets 250,
                // MAIL FROM gets 553 and the next client line gets 221.
                for (int i = 0; i < replies.Length && (i == 0 || reader.ReadLine() != null); i++)
                {
                    byte[] b = System.Text.Encoding.ASCII.GetBytes(replies[i] + "\r\n");
                    c.GetStream().Write(b, 0, b.Length);
                }
                // Reads and drops client lines until the client closes, so the socket stays open
                // while the tool is still sending.
                while (reader.ReadLine() != null) { }
            }
        });
        // A background thread cannot keep the test process alive if the client never disconnects.
        server.IsBackground = true;
        server.Start();
        // Join waits at most ten seconds, so a client that never closes cannot block the test
        // forever. The listener is stopped only after the thread is done with it.
        try { return Check("user@example.test", "", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, false); }
        finally { server.Join(10000); listener.Stop(); }
    }

    // a given server, with VRFY and a sender; then none: the MX answer names mail.example.test, where
    // the stand-in listens on port 25
    [Fact]
    public void KnownRecipientIsAcceptedAndUnknownRefused()
    {
        // A host:port server string. With VRFY on, the VRFY exchange comes before MAIL FROM and
        // RCPT TO.
        string text = Check("user@example.test", "me@example.test", "127.0.0.1:2525", true);
        foreach (string s in new[] { "220 ", "VRFY <user@example.test>", "VRFY gave a positive or neutral answer.",
            "MAIL FROM:<me@example.test>", "RCPT TO:<user@example.test>", "The recipient address <user@example.test> was accepted.", "221 " })
            Assert.Contains(s, text);
        text = Check("user@example.test", "", "", false);
        Assert.Contains("mail.example.test, Preference=10", text);
        Assert.Contains("Connected to the MX server \"mail.example.test\" on port 25.", text);
        Assert.Contains("The recipient address <user@example.test> was accepted.", text);
        // VRFY is off here, so the transcript must not mention it. The 550 reply to RCPT TO is
        // what marks the recipient as refused.
        text = Check("nobody@example.test", "", "", false);
        Assert.DoesNotContain("VRFY", text);
        Assert.Contains("The sender address <mail-check@example.test> was accepted.", text);
        Assert.Contains("550 5.1.1 <nobody@example.test>", text);
        Assert.Contains("The recipient address <nobody@example.test> was not accepted.", text);
    }

    [Fact]
    public void NoMxAndRefusedConnect()
    {
        // Nothing listens on loopback port 1, so the connection fails and no EHLO is ever sent.
        string text = Check("user@example.test", "", "127.0.0.1:1", false);
        Assert.Contains("Could not connect to the MX server \"127.0.0.1\".", text);
        Assert.DoesNotContain("EHLO", text);
        text = Check("user@nomx.example.test", "", "", false);
        Assert.Contains("No mail exchange server could be found for the domain \"nomx.example.test\".", text);
    }

    [Fact]
    public void WrongAddressFormShowsTheFormatMessage()
    {
        // The output is cleared first, so an empty result proves the tool wrote nothing. The
        // dialog callback records the message box title and closes it so the modal box cannot
        // block.
        string title = null, text = null;
        app.Run(() => app.Get<RichTextBox>("rtfMailCheck").Text = "");
        app.WithDialog(() => text = Check("user@example", "", "", false), f => { title = f.Text; f.Close(); });
        Assert.Equal("", text);
        Assert.Equal("Invalid e-mail address", title);
    }

    /// <summary>
    /// The first reply is the greeting, so a 554 greeting gives "host not accepted". A 553 to MAIL
    /// FROM refuses the sender. A reply with no code ("fine") to RCPT TO refuses the recipient. The
    /// final reply must still appear in the output.
    /// </summary>
    [Theory]
    [InlineData("The host was not accepted.", "554 5.3.2 not now", "554 5.3.2 not now", "221 bye")]
    [InlineData("The sender address <mail-check@example.test> was not accepted.", "220 hi", "250 hi", "553 5.7.1 no", "221 bye")]
    [InlineData("The recipient address <user@example.test> was not accepted.", "220 hi", "250 hi", "250 ok", "fine", "221 bye")]
    public void ReplyCodesDecideTheResult(string result, params string[] replies)
    {
        string text = Scripted(replies);
        Assert.Contains(result, text);
        Assert.Contains(replies[replies.Length - 1], text);
    }

    [Fact]
    public void SilentServerTimesOut()
    {
        // With no replies the server accepts but never writes, so the tool waits out the 500 ms
        // timeout. The old value is put back afterwards.
        int timeout = Settings.MailCheck.Timeout;
        Settings.MailCheck.Timeout = 500;
        try { Assert.Contains("The server did not respond (timeout).", Scripted()); }
        finally { Settings.MailCheck.Timeout = timeout; }
    }

    [Fact]
    public void HeloNameComesFromTheSettings()
    {
        // Only ExtHostInfoServer is saved; HeloHost and HeloHostGetExternal are reset to "" and
        // false in the finally block.
        string extServer = Settings.Local.ExtHostInfoServer;
        try
        {
            // {DOMAIN} is replaced by the address's domain, giving "helo.example.test".
            Settings.MailCheck.HeloHost = "helo.{DOMAIN}";
            Assert.Contains("EHLO helo.example.test\r\n", Scripted("220 hi", "250 hi", "250 ok", "250 ok", "221 bye"));
            Settings.MailCheck.HeloHost = "";
            Settings.MailCheck.HeloHostGetExternal = true;
            Settings.Local.ExtHostInfoServer = "Local";
            // Clearing the stored external address and hostname forces a new lookup through the
            // "Local" server. The EHLO then carries the hostname if one was found, otherwise the
            // IP address.
            HlpMain.pub_ExternalIPAddress = HlpMain.pub_ExternalHostname = "";
            string text = Scripted("220 hi", "250 hi", "250 ok", "250 ok", "221 bye");
            Assert.Equal("127.0.0.1", HlpMain.pub_ExternalIPAddress);
            Assert.Contains("EHLO " + (HlpMain.pub_ExternalHostname != "" ? HlpMain.pub_ExternalHostname : "127.0.0.1") + "\r\n", text);
        }
        finally
        {
            Settings.MailCheck.HeloHost = "";
            Settings.MailCheck.HeloHostGetExternal = false;
            Settings.Local.ExtHostInfoServer = extServer;
        }
    }
}
