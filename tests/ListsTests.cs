/*
 * Tests the list-search tool in two ways. The first goes through the main window: it picks the
 * Ports source, runs the start handler and reads the ListView's headers and rows. The second calls
 * HlpMain.ListInfoSearch directly on the Ports.lst data file with each combination of search
 * options.
 */
using System.Linq;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class ListsTests
{
    private readonly App app;
    public ListsTests(App app) { this.app = app; }

    [Fact]
    public void StartShowsHeaderAndMatchingRows()
    {
        // Returns the column header texts followed by each row's cells joined with "|". An empty
        // array therefore means that even the header was not filled when nothing matched.
        string[] Search(string query)
        {
            return app.Run(() =>
            {
                app.Get<ComboBox>("cmbListInfoSource").Text = "Ports";
                // Case sensitivity and whole-column matching are passed with a leading "-", so
                // both are off for this search.
                app.Tool(query, "cmbListInfoQuery", "btnListInfoStart_Click", "rtfLocal", "-chkListInfoCaseSensitive", "-chkListInfoWholeColumns");
                var lv = app.Get<ListView>("lvListInfo");
                return lv.Columns.Cast<ColumnHeader>().Select(c => c.Text)
                    .Concat(lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))).ToArray();
            });
        }
        Assert.Equal(new[] { "Port", "Protocol", "Service", "Description", "22|tcp|ssh|Secure Shell" }, Search("SSH"));
        // The four headers plus 16 rows, because an empty query matches every line of the list.
        Assert.Equal(4 + 16, Search("").Length);
        Assert.Empty(Search("no such port"));
    }

    [Theory]
    [InlineData("TCP", false, false, 15)]
    [InlineData("TCP", true, false, 0)]
    [InlineData("tcp", true, false, 15)]
    [InlineData("tcp", false, true, 14)]
    public void SearchOptions(string term, bool caseSensitive, bool wholeColumns, int rows)
    {
        // found[0] is the header row, so found.Count - 1 counts the matches. "TCP" matches 15
        // lines case-insensitively but none case-sensitively, because the file stores "tcp". As a
        // whole column, "tcp" matches one line fewer (14).
        var found = HlpMain.ListInfoSearch(Settings.Config.DataPath + "Ports.lst",
            new HlpMain.CListInfoSearchOptions { SearchTerm = term, CaseSensitive = caseSensitive, WholeColumns = wholeColumns });
        Assert.Equal("Port", found[0][0]);
        Assert.Equal(rows, found.Count - 1);
    }
}
