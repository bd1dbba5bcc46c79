/*
 * Tests the settings. It covers the settings dialog with OK and Cancel, first-run defaults, a save
 * and load of every setting field, the first-run setup dialog that writes the config file, and
 * command-line switches. Fields finds the public static fields of the nested Settings classes
 * other than Config by reflection. KeepSettings snapshots these fields and the command line and
 * puts them back, so the shared window state stays the same for other tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class SettingsTests
{
    private readonly App app;
    public SettingsTests(App app) { this.app = app; }

    /// <summary>
    /// Reads a private control field of a dialog by name. GetField returns null for an unknown
    /// name, so GetValue then throws.
    /// </summary>
    private static T F<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    // the setting fields of Settings.Window, .General, ... (all but Config)
    private static List<FieldInfo> Fields()
    {
        // IsClass leaves out nested enums such as EInitializeResult.
        return typeof(Settings).GetNestedTypes().Where(t => t.IsClass && t.Name != "Config")
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).ToList();
    }

    private void WithDialog(string handler, Action<Form> act)
    {
        app.WithDialog(() => app.Call(handler, app.Form, EventArgs.Empty), act);
    }

    [Fact]
    public void SettingsDialogOpensOnTheToolsPageAndOkAppliesCancelKeeps()
    {
        KeepSettings(() =>
        {
            // With the WHOIS tool shown, the dialog opens on the page whose Tag is "WHOIS".
            app.Run(() => app.Call("tsbToolItem_Click", app.Get<ToolStripButton>("tsbWhois"), null));
            WithDialog("mnuExtrasSettings_Click", f =>
            {
                Assert.Equal("WHOIS", F<TabControl>(f, "tcSettings").SelectedTab.Tag);
                F<NumericUpDown>(f, "nudWhoisTimeout").Value = 1234;
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Equal(1234, Settings.Whois.Timeout);
            // Reopening shows the stored 1234. Cancel drops the 999, so the stored value stays.
            WithDialog("mnuExtrasSettings_Click", f =>
            {
                Assert.Equal(1234, F<NumericUpDown>(f, "nudWhoisTimeout").Value);
                F<NumericUpDown>(f, "nudWhoisTimeout").Value = 999;
                ((Button)f.CancelButton).PerformClick();
            });
            Assert.Equal(1234, Settings.Whois.Timeout);
        });
    }

    // runs body, then puts every setting back as it was
    private static void KeepSettings(Action body)
    {
        var fields = Fields();
        // Stores references, so lists and fonts come back only if the body assigns new objects
        // rather than changing the old ones; the save-and-load test does this.
        var old = fields.Select(f => f.GetValue(null)).ToList();
        string[] args = Settings.CmdLineArgs;
        try { body(); }
        finally
        {
            for (int i = 0; i < fields.Count; i++) fields[i].SetValue(null, old[i]);
            Settings.CmdLineArgs = args;
        }
    }

    [Fact]
    public void FirstRunDefaultsReachTheLastTools()
    {
        KeepSettings(() => app.Run(() =>
        {
            Assert.True(Settings.Load()); // no Settings.xml in the user-data folder yet
            // Flips the stored value against the checkbox, so the assert proves that ApplySettings
            // pushes it into the window.
            Settings.Local.Resolve = !app.Get<CheckBox>("chkLocalResolve").Checked;
            app.Call("ApplySettings");
            Assert.Equal(Settings.Local.Resolve, app.Get<CheckBox>("chkLocalResolve").Checked);
        }));
        // Pushes the restored settings back into the window after KeepSettings has reset them.
        app.Run(() => app.Call("ApplySettings"));
    }

    [Fact]
    public void SaveThenLoadGivesBackEverySetting()
    {
        var fields = Fields();
        KeepSettings(() =>
        {
            var set = new List<object>();
            // Every field gets a value that differs by type and index: ints 1000 + i, negated
            // bools, "V" + i, a two-item list, enum value 1 and a 13-point bold font. Fields of
            // other types keep their values.
            for (int i = 0; i < fields.Count; i++)
            {
                object v = fields[i].GetValue(null);
                Type t = fields[i].FieldType;
                if (t == typeof(int)) v = 1000 + i;
                else if (t == typeof(bool)) v = !(bool)v;
                else if (t == typeof(string)) v = "V" + i;
                else if (t == typeof(List<string>)) v = new List<string> { "V" + i, "W" + i };
                else if (t.IsEnum) v = Enum.ToObject(t, 1);
                else if (t == typeof(Font)) v = new Font(((Font)v).FontFamily, 13f, FontStyle.Bold);
                fields[i].SetValue(null, v);
                set.Add(v);
            }
            Assert.True(Settings.Save());
            string xml = Settings.Config.UserDataPath + "Settings.xml";
            // A comment before the root element checks that Load accepts a hand-edited file.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<Settings>", "<!-- edited by hand -->\r\n<Settings>"));
            Assert.True(Settings.Load());
            // The file is deleted so that the first-run test still finds no Settings.xml.
            File.Delete(Settings.Config.UserDataPath + "Settings.xml");
            for (int i = 0; i < fields.Count; i++)
            {
                object v = fields[i].GetValue(null);
                string name = fields[i].DeclaringType.Name + "." + fields[i].Name;
                // Fonts are compared by size and style, and lists by their items, because List
                // equality compares references.
                if (v is Font) Assert.True(((Font)v).Size == 13f && ((Font)v).Bold, name);
                else if (v is List<string>) Assert.True(((List<string>)set[i]).SequenceEqual((List<string>)v), name);
                else Assert.True(set[i].Equals(v), name + ": " + set[i] + " != " + v);
            }
        });
    }

    // no eToolz.cfg beside the exe: the setup dialog comes up; OK writes the file with the chosen
    // language and user-data folder, which Initialize reads back; Cancel ends the start
    [Fact]
    public void FirstRunDialogWritesTheConfigOrEndsTheStart()
    {
        // The config file text and the language are saved, so the finally block can restore both.
        string cfg = App.Dir + "eToolz.cfg", saved = File.ReadAllText(cfg), language = Settings.General.Language;
        string folder = app.UserData + "first-run" + Path.DirectorySeparatorChar;
        // Starts at Error, so a dialog that never sets the result fails the assert.
        var result = Settings.EInitializeResult.Error;
        try
        {
            File.Delete(cfg);
            app.WithDialog(() => result = Settings.Initialize(), f =>
            {
                F<ComboBox>(f, "cmbLanguage").SelectedItem = Lng.DefaultLanguageName;
                F<RadioButton>(f, "rbUserDataUserDef").Checked = true;
                F<TextBox>(f, "txtUserDataUserDef").Text = folder;
                F<Button>(f, "btnOk").PerformClick();
            });
            Assert.Equal(Settings.EInitializeResult.Success, result);
            Assert.Equal(new[] { Lng.DefaultLanguageName, folder }, new[] { Settings.Config.Language, Settings.Config.UserDataPath });
            Assert.True(Directory.Exists(folder));

            // Deleted again so the dialog returns; Cancel must end the start without writing a
            // config file.
            File.Delete(cfg);
            app.WithDialog(() => result = Settings.Initialize(), f => F<Button>(f, "btnCancel").PerformClick());
            Assert.Equal(Settings.EInitializeResult.Cancel, result);
            Assert.False(File.Exists(cfg));
        }
        finally
        {
            File.WriteAllText(cfg, saved);
            // Rewrites the saved config, lets Initialize read it again and reloads the old
            // language.
            app.Run(() => { Settings.Initialize(); Settings.General.Language = language; Lng.LoadLanguage(language); });
        }
    }

    [Fact]
    public void CommandLineSwitchesReachTheSettings()
    {
        KeepSettings(() =>
        {
            // Mixes the switch forms: plain Name=value, "--" and "-" prefixes, and "/" with ":".
            // Bare words act as flags. The asserts show WhoisT reaching Whois.Timeout, WhoisS
            // reaching Whois.Server and DnsV reaching DNS.Verify, and "whois" stored as "WHOIS".
            Settings.CmdLineArgs = new[] { "Select=whois", "Whois=example.test", "--WhoisT=1500", "/WhoisS:127.0.0.1:4343", "-DnsV=1", "Start", "NoSave" };
            // Both flags are cleared first, so the true results can only come from "Start" and
            // "NoSave".
            Settings.Window.SelectedToolStart = Settings.Window.NoSaveSettings = false;
            Assert.True(Settings.ProcessCommandLine());
            Assert.Equal("WHOIS", Settings.Window.LastSelectedTool);
            Assert.Equal("example.test", Settings.Whois.Query);
            Assert.Equal(1500, Settings.Whois.Timeout);
            Assert.Equal("127.0.0.1:4343", Settings.Whois.Server);
            Assert.True(Settings.DNS.Verify);
            Assert.True(Settings.Window.SelectedToolStart);
            Assert.True(Settings.Window.NoSaveSettings);
        });
    }
}
