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
}
