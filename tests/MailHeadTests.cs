/*
 * Tests the mail-header tool. In the window, a typed or dropped header is run with and without
 * name resolution, and the per-hop report is checked, as is the empty-input case. Directly,
 * MailHead.LoadFromString is checked for how it parses single Received lines, unfolds continuation
 * lines and decodes encoded words through DecodeHeaderLine.
 */
using System;
using System.IO;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class MailHeadTests
{
    private readonly App app;
    public MailHeadTests(App app) { this.app = app; }

    // three hops, a folded line and an encoded Subject, with the "\n" line ends that Mono's TextBox
    // hands over for pasted text (MailHead splits on "\r\n")
    const string Header = "Received: from mail.example.test (mail.example.test [127.0.0.1])\n\tby www.example.test; Mon, 3 Jun 2024 10:02:10 +0000\n"
        + "Received: from ns.example.test (ns.example.test [127.0.0.1]) by mail.example.test; Mon, 3 Jun 2024 10:01:30 +0000\n"
        + "Received: from [127.0.0.1] by ns.example.test; Mon, 3 Jun 2024 10:01:00 +0000\n"
        + "Subject: =?UTF-8?B?R3LDvMOfZQ==?=\n\nReceived: in the body\n";

    /// <summary>
    /// Three runs: typed without resolving, typed with resolving, and loaded from a dropped file
    /// without resolving.
    /// </summary>
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void StartPrintsEachHop(bool resolve, bool dropped)
    {
        string query = Header;
        if (dropped)
        {
            // The header is written to a temporary file and dropped on the query box. The
            // assertion on "body" shows that only the part before the blank line is loaded.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Header);
            query = app.Run(() =>
            {
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                app.Call("txtMailHeadQuery_DragDrop", app.Form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                return app.Get<TextBox>("txtMailHeadQuery").Text;
            });
            File.Delete(file);
            Assert.DoesNotContain("body", query);
        }
        // Carriage returns are stripped so that the expected texts can use "\n" alone.
        string r = app.Tool(query, "txtMailHeadQuery", "btnMailHeadStart_Click", "rtfMailHead", (resolve ? "" : "-") + "chkMailHeadResolve").Replace("\r", "");
        // The bottom Received line is the oldest hop and becomes entry 1. Its time is printed in
        // the current culture's short date and long time format, so the expected text is built
        // from the same DateTime. Its delivery time of 00:00:30 matches the gap to the next hop,
        // from 10:01:00 to 10:01:30.
        var t = new DateTime(2024, 6, 3, 10, 1, 0);
        Assert.Contains("Subject (decoded): Grüße\n", r);
        Assert.Contains(" 1. Entry (line 3):\n      Sent from:     " + (resolve ? "www.example.test" : "127.0.0.1")
            + "\n      Received by:   ns.example.test\n      Received at:   " + t.ToShortDateString() + " " + t.ToLongTimeString()
            + " (UTC)\n      Delivery time: 00:00:30\n", r);
        Assert.Contains(" 3. Entry (line 1):\n      Sent from:     mail.example.test\n      Received by:   www.example.test\n", r);
        Assert.Contains("This entry was created by the recipient's mail server.", r);
    }

    [Fact]
    public void EmptyFieldOnlyTakesTheFocus()
    {
        // The tool is shown first, so its query box can take the focus. A whitespace-only query
        // then leaves the output untouched.
        app.Run(() => app.Call("tsbToolItem_Click", app.Get<ToolStripButton>("tsbMailHead"), null));
        app.Run(() => app.Get<RichTextBox>("rtfMailHead").Text = "untouched");
        Assert.Equal("untouched", app.Tool("  ", "txtMailHeadQuery", "btnMailHeadStart_Click", "rtfMailHead"));
        Assert.True(app.Run(() => app.Get<TextBox>("txtMailHeadQuery").Focused));
    }

    /// <summary>
    /// Cases, in order: host in parentheses with a bracketed IP, folded over lines; a host without
    /// any IP; no from part at all; only a bracketed IP, with the server given as an IP; and a line
    /// with neither. The date after ";" is parsed in every case.
    /// </summary>
    [Theory]
    [InlineData("from a.example.test (a.example.test [127.0.0.2])\r\n\tby b.example.test\r\n\tfor <x@example.test>", "a.example.test", "127.0.0.2", "b.example.test")]
    [InlineData("from localhost (localhost) by b.example.test with SMTP id 1", "localhost", "", "b.example.test")]
    [InlineData("by b.example.test with SMTP id 1", "", "", "b.example.test")]
    [InlineData("from [127.0.0.2] (HELO c) by 127.0.0.3", "", "127.0.0.2", "127.0.0.3")]
    [InlineData("(qmail 123 invoked from network)", "", "", "")]
    public void ParsesReceivedLine(string line, string host, string ip, string server)
    {
        var mh = new MailHead();
        // LoadFromString returns false when the header has no Received line, as the last assertion
        // below shows.
        Assert.True(mh.LoadFromString("Received: " + line + "; Mon, 3 Jun 2024 10:00:00 +0000\r\n", false));
        var p = mh.MailHeader.ParsedLines[0];
        Assert.Equal(new[] { host, ip, server }, new[] { p.ClientHost, p.ClientIP, p.Server });
        Assert.Equal(new DateTime(2024, 6, 3, 10, 0, 0), p.DateUtc);
    }

    [Fact]
    public void UnfoldsHeaderAndDecodesEncodedWords()
    {
        var mh = new MailHead();
        Assert.True(mh.LoadFromString("Received: from a by b; Mon, 3 Jun 2024 10:00:00 +0000\nX-Long: one\n\ttwo\n"
            + "Subject: =?UTF-8?B?R3LDvMOfZQ==?=\n =?ISO-8859-1?Q?_J=F6rg_x=5Fy?=\n\nbody", false));
        // A folded line is joined with one space ("one two"). The whitespace between two adjacent
        // encoded words is dropped, so they are joined directly. The body after the blank line is
        // left out.
        Assert.Equal(new[] { "Received: from a by b; Mon, 3 Jun 2024 10:00:00 +0000", "X-Long: one two",
            "Subject: =?UTF-8?B?R3LDvMOfZQ==?==?ISO-8859-1?Q?_J=F6rg_x=5Fy?=" }, mh.MailHeader.FormattedLines);
        // Substring(9) skips "Subject: ". The expected text shows that "_" in Q encoding becomes a
        // space and "=5F" an underscore.
        Assert.Equal("Grüße Jörg x_y", MailHead.DecodeHeaderLine(mh.MailHeader.FormattedLines[2].Substring(9)));
        // An encoding letter other than B or Q leaves the word unchanged.
        Assert.Equal("a =?UTF-8?X?abc?=", MailHead.DecodeHeaderLine("a =?UTF-8?X?abc?="));
        // no Received line: the tool's "cannot be processed" message box
        Assert.False(new MailHead().LoadFromString("Subject: x\r\nFrom: y\r\n", false));
    }
}
