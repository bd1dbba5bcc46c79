// Starts the program as Main does, once for all tests: command line, settings, main window on a
// UI thread of its own; tests reach the window's controls and handlers through that thread.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eToolz;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class App : IDisposable
{
    public static readonly string Dir = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + Path.DirectorySeparatorChar;
    public readonly string UserData = Path.Combine(Path.GetTempPath(), "etoolz-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    public formMain Form;
    public bool ShippedWhoisLoaded;
    private readonly Thread ui;

    public App()
    {
        File.WriteAllText(Dir + "eToolz.cfg", "<Configuration><Locations><UserDataPath>" + UserData
            + "</UserDataPath></Locations><Defaults><Language>English</Language></Defaults></Configuration>");
        var shown = new ManualResetEvent(false);
        ui = new Thread(() =>
        {
            Settings.CmdLineArgs = new[] { "DnsRS=127.0.0.1:5300", "NoSave" };
            Form = new formMain();
            Form.Shown += delegate { shown.Set(); };
            Application.Run(Form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(shown.WaitOne(60000), "main window did not come up");
        Run(() =>
        {
            Settings.General.Language = "English";
            Lng.LoadLanguage("English");
            ShippedWhoisLoaded = Whois.GetWhoisInfoByTLD("COM") != null;
            Whois.LoadWhoisInformation(Dir + "TestData/Whois.dat");
            HlpMain.LoadExternalHostInfo(Dir + "TestData/ExternalHostInfo.xml");
        });
    }

    public void Run(Action a) { Form.Invoke(a); }

    public T Run<T>(Func<T> f) { return (T)Form.Invoke(f); }

    public T Get<T>(string name)
    {
        return (T)typeof(formMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public object Call(string method, params object[] args)
    {
        return typeof(formMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
    }

    // sets the query box, ticks the named check boxes (a leading '-' clears one), runs the start
    // handler on the UI thread and returns the output text box's text
    public string Tool(string query, string queryBox, string handler, string output, params string[] checks)
    {
        return Run(() =>
        {
            Get<Control>(queryBox).Text = query;
            foreach (string c in checks)
                Get<CheckBox>(c.TrimStart('-')).Checked = !c.StartsWith("-");
            Call(handler, Form, EventArgs.Empty);
            return Get<RichTextBox>(output).Text;
        });
    }

    // on the UI thread: runs start, which shows a modal dialog or box; act gets it from a timer.
    // Any other box that comes up, or the dialog still open after act, is closed and fails the test.
    public void WithDialog(Action start, Action<Form> act)
    {
        Exception error = null;
        Form acted = null;
        bool done = false;
        Run(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                if (f == null || (f == acted && !done)) return;
                if (acted != null)
                {
                    error = error ?? new Exception("left open: " + f.GetType().Name + " " + f.Text);
                    f.Close();
                    return;
                }
                acted = f;
                try { act(f); } catch (Exception e) { error = e; f.Close(); }
                done = true;
            };
            timer.Start();
            start();
            timer.Dispose();
        });
        if (error != null) throw error;
        Assert.True(acted != null, "no dialog came up");
    }

    public void Dispose()
    {
        Run(() => Form.Close());
        ui.Join(30000);
        File.Delete(Dir + "eToolz.cfg");
    }
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<App> { }
