/*
 * Tests the ping tools through the main window. Single ping is checked for its reply lines,
 * summary and unresolvable host. Multi-ping fills one ListView row per address of a range, and its
 * context menu copies or passes on cells. Trace is checked for reaching the target.
 * HlpMain.SplitIPAddressRange_BaseMinMax is checked for which ranges it accepts, and column clicks
 * for how they sort the multi-ping list.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class PingTests
{
    private readonly App app;
    public PingTests(App app) { this.app = app; }

    [Fact]
    public void PingRepliesEachEchoThenSumsUp()
    {
        app.Run(() =>
        {
            // Two 64-byte pings with no pause keep the run short and make the counts in the
            // summary exact.
            app.Get<NumericUpDown>("nudPingCount").Value = 2;
            app.Get<ComboBox>("cmbPingBytes").SelectedItem = "64";
            app.Get<ComboBox>("cmbPingPause").SelectedItem = "0";
        });
        string s = app.Tool("127.0.0.1", "cmbPingQuery", "btnPingStart_Click", "rtfPing");
        Assert.Contains("Sending 2 ping(s) with 64 bytes to \"127.0.0.1\":", s);
        Assert.Equal(2, Regex.Matches(s, @"\d\. Reply from 127\.0\.0\.1: \d+ ms, data is correct\.").Count);
        Assert.Contains("2 ping(s) sent (2 correct, 0 faulty, 0 without reply).", s);
        // A host that cannot be resolved ends with the address message instead of any pings.
        s = app.Tool("nothing.example.test", "cmbPingQuery", "btnPingStart_Click", "rtfPing");
        Assert.Contains("The IP address could not be determined.", s);
    }

    [Fact]
    public void MultiPingFillsOneRowPerAddressAndTheMenuHandsOnEachColumn()
    {
        app.Tool("127.0.0.1 - 3", "cmbMultiPingQuery", "btnMultiPingStart_Click", "rtfPing", "chkMultiPingResolve");
        // Rows are sorted by IP address, so their order does not depend on which ping finishes
        // first.
        Func<string[][]> rows = () => app.Run(() => app.Get<ListView>("lvMultiPing").Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).OrderBy(r => r[0]).ToArray());
        // The pings finish in the background, so this polls every 100 ms, about ten seconds at
        // most, until no row has an empty status.
        for (int i = 0; i < 100 && rows().Any(r => r[1] == ""); i++) Thread.Sleep(100);
        string[][] l = rows();
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, l.Select(r => r[0]));
        // Columns are IP address, status, replying address, hostname and time in ms. The replying
        // address equals the pinged one.
        Assert.All(l, r => { Assert.Equal("Successful", r[1]); Assert.Equal(r[0], r[2]); Assert.Matches(@"^\d+$", r[4]); });
        Assert.Equal("www.example.test", l[0][3]);

        string[] got = app.Run(() =>
        {
            ListView lv = app.Get<ListView>("lvMultiPing");
            lv.SelectedItems.Clear();
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "127.0.0.1").Selected = true;
            app.Call("pmnuMultiPingHostnameCopy_Click", null, EventArgs.Empty);
            string host = Clipboard.GetText();
            app.Call("pmnuMultiPingCopy_Click", null, EventArgs.Empty);
            string row = Clipboard.GetText();
            // This item passes the row's hostname rather than its IP address to the Ping query.
            app.Call("pmnuMultiPingHostnameUseSelItem_Click", app.Get<ToolStripItem>("pmnuMultiPingHostnameUseSelPing"), EventArgs.Empty);
            return new[] { host, row, app.Get<ComboBox>("cmbPingQuery").Text };
        });
        Assert.Equal("www.example.test", got[0]);
        Assert.Matches(@"^IP address\W+Status.*\r\n127\.0\.0\.1\W+Successful\W+127\.0\.0\.1\W+www\.example\.test\W+\d+\r\n$", got[1]);
        Assert.Equal("www.example.test", got[2]);
    }

    [Fact]
    public void TraceEndsAtTheTarget()
    {
        string s = app.Tool("127.0.0.1", "cmbTraceQuery", "btnTraceStart_Click", "rtfTrace", "-chkTraceResolve");
        // With resolving off, the target answers at hop 1 and the reached message follows after a
        // blank line.
        Assert.Matches(@"\n +1: +\d+ ms  127\.0\.0\.1 *\r\n\r\nThe destination host ""127\.0\.0\.1"" has been reached\.", s);
    }

    /// <summary>
    /// The base keeps its trailing dot. Accepted are a full end address with the same first three
    /// bytes and an end given as the last byte alone. Rejected are a different third byte, an end
    /// of 256 and a single address.
    /// </summary>
    [Theory]
    [InlineData("127.0.0.1 - 127.0.0.5", "127.0.0.", 1, 5)]
    [InlineData("10.1.2.7-9", "10.1.2.", 7, 9)]
    [InlineData("127.0.0.1 - 127.0.1.5", null, 0, 0)]
    [InlineData("127.0.0.1 - 256", null, 0, 0)]
    [InlineData("127.0.0.1", null, 0, 0)]
    public void RangeMustVaryOnlyTheLastByte(string range, string expBase, int expMin, int expMax)
    {
        string b; int min, max;
        Assert.Equal(expBase != null, HlpMain.SplitIPAddressRange_BaseMinMax(range, out b, out min, out max));
        if (expBase != null) Assert.Equal(new object[] { expBase, expMin, expMax }, new object[] { b, min, max });
    }

    /// <summary>
    /// Time cells hold "1,200"-style numbers in the current culture's grouping. As text, "1,200"
    /// would sort before "10"; here it sorts last, and "-" sorts first. A second click on the same
    /// column reverses the order. Column 1 sorts as text with "C" after "b" and the empty cell
    /// first.
    /// </summary>
    [Fact]
    public void ColumnClickSortsTimesAsNumbersTextAsTextAndTogglesTheOrder()
    {
        string[][] seen = app.Run(() =>
        {
            ListView lv = app.Get<ListView>("lvMultiPing");
            lv.Items.Clear();
            foreach (string[] r in new[] { new[] { "b", "10" }, new[] { "a", "9" }, new[] { "C", "-" }, new[] { "", 1200.ToString("#,##0") } })
                lv.Items.Add(new ListViewItem(new[] { "", r[0], "", "", r[1] }));
            Func<int, int, string[]> click = (col, show) =>
            {
                app.Call("lvMultiPing_ColumnClick", lv, new ColumnClickEventArgs(col));
                return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[show].Text).ToArray();
            };
            return new[] { click(4, 4), click(4, 4), click(1, 1) };
        });
        string k = 1200.ToString("#,##0");
        Assert.Equal(new[] { "-", "9", "10", k }, seen[0]);
        Assert.Equal(new[] { k, "10", "9", "-" }, seen[1]);
        Assert.Equal(new[] { "", "a", "b", "C" }, seen[2]);
    }
}
