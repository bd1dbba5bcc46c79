/*
 * Tests the main window's menus: switching the language relabels controls at once and is stored in
 * the settings, and the About box shows the name and version. It also covers the "use selection"
 * items that pass selected text to another tool, and Save As, which writes RTF or plain text by
 * the chosen filter. Controls are found by name through the shared App fixture, and UI work runs
 * on its thread through app.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class MenuTests
{
    private readonly App app;
    public MenuTests(App app) { this.app = app; }

    /// <summary>
    /// A recursive walk through nested controls, needed because dialog labels and combo boxes sit
    /// inside containers.
    /// </summary>
    private static IEnumerable<Control> All(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }

    private void ShowTool(string button)
    {
        app.Call("tsbToolItem_Click", app.Get<ToolStripButton>(button), null);
    }

    /// <summary>
    /// Clicks the language item by its visible text. The switch opens a dialog, which is closed at
    /// once.
    /// </summary>
    private void Language(string name)
    {
        app.WithDialog(() => app.Get<ToolStripMenuItem>("mnuLanguage").DropDownItems.Cast<ToolStripItem>()
            .First(i => i.Text == name).PerformClick(), f => f.Close());
    }

    [Fact]
    public void LanguageMenuRelabelsTheWindowAtOnce()
    {
        // The finally block switches back to English, so later tests that share the window see
        // English texts.
        try
        {
            Language("Deutsch (intern)");
            Assert.Equal("&Datei", app.Run(() => app.Get<ToolStripMenuItem>("mnuFile").Text));
            Assert.Equal("Listen", app.Run(() => app.Get<ToolStripButton>("tsbListInfo").Text));
            Assert.Equal("Deutsch (intern)", Settings.General.Language);
        }
        finally { Language("English"); }
        Assert.Equal("&File", app.Run(() => app.Get<ToolStripMenuItem>("mnuFile").Text));
        Assert.Equal("English", Settings.General.Language);
    }

    [Fact]
    public void AboutBoxShowsNameAndVersion()
    {
        app.WithDialog(() => app.Call("mnuHelpAbout_Click", app.Form, EventArgs.Empty), f =>
        {
            var texts = All(f).OfType<Label>().Select(l => l.Text).ToList();
            Assert.Contains("eToolz", texts);
            Assert.Contains("Version 1.0", texts); // 1.0.0 with its trailing zero parts cut to two
            f.Close();
        });
    }

    [Fact]
    public void UseSelectionHandsTheSelectedTextToATool()
    {
        app.Run(() =>
        {
            ShowTool("tsbDNS");
            var rtf = app.Get<RichTextBox>("rtfDns");
            rtf.Text = "Hostname: www.example.test";
            rtf.Focus();
            rtf.Select(10, 16);
            // The mail-check item leaves DNS as the current tool for this selection, while the
            // WHOIS item switches tools and fills the WHOIS query.
            app.Call("pmnuRtfUseSelItem_Click", app.Get<ToolStripMenuItem>("pmnuRtfUseSelMailCheck"), EventArgs.Empty);
            Assert.Equal("DNS", app.Call("GetCurrentToolTagText"));
            app.Call("pmnuRtfUseSelItem_Click", app.Get<ToolStripMenuItem>("pmnuRtfUseSelWhois"), EventArgs.Empty);
            Assert.Equal("WHOIS", app.Call("GetCurrentToolTagText"));
            Assert.Equal("www.example.test", app.Get<ComboBox>("cmbWhoisQuery").Text);

            var cmb = app.Get<ComboBox>("cmbWhoisQuery");
            cmb.Focus();
            cmb.SelectAll();
            // The input-box menu takes its selection from the focused combo box and passes it on
            // to Ping.
            app.Call("pmnuInputUseSelItem_Click", app.Get<ToolStripMenuItem>("pmnuInputUseSelPing"), EventArgs.Empty);
            Assert.Equal("PING", app.Call("GetCurrentToolTagText"));
            Assert.Equal("www.example.test", app.Get<ComboBox>("cmbPingQuery").Text);
        });
    }

    [Fact]
    public void SaveAsWritesRtfOrPlainTextByTheChosenFilter()
    {
        // A folder under the user data that is deleted again in the finally block.
        string dir = Path.Combine(app.UserData, "save") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        try
        {
            // Filter 0 produces an .rtf file holding RTF and filter 1 a .txt file holding only the
            // text, as the asserts after the loop show.
            foreach (int filter in new[] { 0, 1 })
            {
                app.Run(() =>
                {
                    ShowTool("tsbDNS");
                    app.Get<RichTextBox>("rtfDns").Text = "Hostname: www.example.test";
                    app.Get<RichTextBox>("rtfDns").Focus();
                    app.Get<SaveFileDialog>("dlgSave").InitialDirectory = dir;
                });
                app.WithDialog(() => app.Call("pmnuRtfSaveAs_Click", app.Get<ToolStripMenuItem>("pmnuRtfSaveAs"), EventArgs.Empty), f =>
                {
                    var boxes = All(f).OfType<ComboBox>().ToList();
                    // Inside the file dialog, the file-name box is the editable DropDown combo and
                    // the file-type box is the combo with three items.
                    boxes.First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = dir + "out" + filter;
                    boxes.First(c => c.Items.Count == 3).SelectedIndex = filter;
                    ((Button)f.AcceptButton).PerformClick();
                });
            }
            Assert.StartsWith("{\\rtf", File.ReadAllText(dir + "out0.rtf"));
            Assert.Equal("Hostname: www.example.test", File.ReadAllText(dir + "out1.txt"));
        }
        finally { Directory.Delete(dir, true); }
    }
}
