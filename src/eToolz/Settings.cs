/*
 * Holds the whole runtime configuration of the program in static fields and moves it between two
 * XML files and the command line. Initialize must run first, because Load and Save build their
 * file path from Config.UserDataPath, which it sets. Initialize also fixes the program, data and
 * language folders and reads eToolz.cfg beside the executable, showing formConfig when that file
 * is absent. Load then fills every tool section from Settings.xml in the user data folder,
 * ProcessCommandLine overwrites chosen fields from CmdLineArgs, and Save writes the sections back
 * to that file. SaveConfig rewrites eToolz.cfg from Config alone.
 */
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace eToolz
{
  /// <summary>
  /// Every member is static, so the nested classes act as one process-wide store that the forms
  /// read and write directly. Load assigns almost every persisted field, so a value that
  /// ProcessCommandLine sets in one of those fields is lost if Load runs after it.
  /// </summary>
  public static class Settings
  {
    // command line arguments
    public static string[] CmdLineArgs = new string[] { };
    // licence text shown on formInfo's registration tab; nothing loads one
    public static string LicData = "";
    /// <summary>
    /// Prepares Config in a fixed order: paths and version first, then the DEBUG switch and
    /// language folder, then eToolz.cfg, which is created through formConfig when missing. It
    /// returns Cancel only when that dialog is left without OK, Error when the file cannot be read
    /// or anything in the outer try throws, and Success otherwise. CmdLineArgs must already be set
    /// for the DEBUG check to see it.
    /// </summary>
    public static EInitializeResult Initialize()
    {
      // This instance only reads eToolz.cfg; nothing is written through it.
      XmlAppSettings MyXmlAppSettings = new XmlAppSettings();

      try
      {
        // Every later path and the version string derive from the location of the running
        // assembly.
        Config.AppExeFile = Assembly.GetExecutingAssembly().Location;
        // MyFileInfo supplies the folder used when the working directory holds no file of the
        // executable's name. When the working directory does hold such a file, that directory
        // wins, so starting from a folder that contains a copy of the executable makes AppPath
        // that folder. In both branches AppPath ends in a separator, and every later concatenation
        // relies on that.
        FileInfo MyFileInfo = new FileInfo(Config.AppExeFile);
        // ProductVersion is read from the version resource of the same file and stored unchanged
        // as Config.AppVersion.
        FileVersionInfo MyFileVersionInfo = FileVersionInfo.GetVersionInfo(Config.AppExeFile);

        // check for .exe debug mode (runs in project dir and not in bin dir)
        if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + Fnc.GetFileName(Config.AppExeFile)))
          Config.AppPath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
        else
          Config.AppPath = MyFileInfo.DirectoryName + Path.DirectorySeparatorChar;

        // Derived by plain concatenation, so an AppPath of "C:\Tools\" gives "C:\Tools\Data\". The
        // folder is not created here.
        Config.DataPath = Config.AppPath + "Data" + Path.DirectorySeparatorChar;

        // application version
        Config.AppVersion = MyFileVersionInfo.ProductVersion;

        // debug mode
        Config.DebugMode = Fnc.OptionExists(CmdLineArgs, "DEBUG");

        // language
        Lng.LanguagePath = Config.AppPath + "Languages" + Path.DirectorySeparatorChar;

        // read configuration file, if not existing create one
        if (!File.Exists(Config.AppPath + "eToolz.cfg"))
        {
          // Preset before the dialog so formConfig starts with a default folder. The Replace
          // changes nothing where the separator is already a backslash and turns the backslashes
          // into the local separator elsewhere. Load and Save append file names directly to this
          // value, so it is passed through Fnc.AddPathSlash.
          Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(@"%APPDATA%\eToolz\".Replace('\\', Path.DirectorySeparatorChar)));
          // The dialog is shown modally, and Initialize continues only once it closes.
          formConfig MyformConfig = new formConfig();
          // Any result other than OK, including closing the window, ends Initialize with Cancel
          // before the configuration file is read.
          if (MyformConfig.ShowDialog() != DialogResult.OK)
          {
            // if user cancels on save, quit
            return EInitializeResult.Cancel;
          }
          // Reached only after OK; the dialog is released before the file it was expected to
          // produce is read.
          MyformConfig.Dispose();
        }

        // Reading fails both for a damaged file and when the dialog returned OK but no file was
        // written; either way the caller gets Error and Config.UserDataPath keeps the preset
        // default.
        if (!MyXmlAppSettings.LoadFromFile(Config.AppPath + "eToolz.cfg"))
        {
          // read configuration file failed
          return EInitializeResult.Error;
        }

        // Locations
        Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(MyXmlAppSettings.GetValueString("Locations.UserDataPath", @"%APPDATA%\eToolz\".Replace('\\', Path.DirectorySeparatorChar))));

        // create user data path if not exist
        try { Directory.CreateDirectory(Config.UserDataPath); }
        catch { }

        // Defaults
        Config.Language = MyXmlAppSettings.GetValueString("Defaults.Language", "");
      }
      catch
      {
        // Catches anything thrown in the block, such as a version lookup or dialog failure. A
        // failure to create the user data folder never gets here, because its own empty catch
        // absorbs it.
        return EInitializeResult.Error;
      }

      // Reached only when every step above completed, so all Config fields set by this method are
      // filled.
      return EInitializeResult.Success;
    }

    /// <summary>
    /// Writes only the two values that Initialize reads from eToolz.cfg, under the same keys. If
    /// Config.UserDataPath holds the expanded path, as Initialize leaves it, the expanded form is
    /// what gets written rather than the %APPDATA% pattern. It returns whatever SaveToFile reports.
    /// </summary>
    public static bool SaveConfig()
    {
      // A new empty document is built each time, so keys held in an existing eToolz.cfg but not
      // set below are not carried over.
      XmlAppSettings MyXmlAppSettings = new XmlAppSettings();
      // The root is named "Configuration", while Settings.xml uses "Settings".
      MyXmlAppSettings.CreateRootNode("Configuration");

      // Locations
      MyXmlAppSettings.SetValue("Locations.UserDataPath", Config.UserDataPath);

      // Defaults
      MyXmlAppSettings.SetValue("Defaults.Language", Config.Language);

      // Writes to AppPath, the same place Initialize checks for and reads the file.
      return MyXmlAppSettings.SaveToFile(Config.AppPath + "eToolz.cfg");
    }

    /// <summary>
    /// The three outcomes of Initialize, with fixed integer values so a caller can also handle them
    /// as numbers.
    /// </summary>
    public enum EInitializeResult : int
    {
      /// <summary>
      /// All steps completed and Config is filled.
      /// </summary>
      Success = 0,
      /// <summary>
      /// The configuration dialog was left without OK, and eToolz.cfg was not read.
      /// </summary>
      Cancel = 1,
      /// <summary>
      /// eToolz.cfg could not be read, or a step threw.
      /// </summary>
      Error = 2,
    }

    /// <summary>
    /// Filled by Initialize and read by Load, Save and SaveConfig. Apart from DebugMode, the fields
    /// are null until Initialize assigns them.
    /// </summary>
    public static class Config
    {
      // variables
      public static string AppExeFile;
      /// <summary>
      /// Always ends in a directory separator. It is the base for DataPath, the language folder and
      /// eToolz.cfg.
      /// </summary>
      public static string AppPath;
      /// <summary>
      /// ProductVersion of the executable, as text.
      /// </summary>
      public static string AppVersion;
      /// <summary>
      /// AppPath plus "Data" and a separator.
      /// </summary>
      public static string DataPath;
      /// <summary>
      /// Expanded user folder that holds Settings.xml. It is either preset by Initialize or read
      /// from the "Locations.UserDataPath" key.
      /// </summary>
      public static string UserDataPath;
      /// <summary>
      /// Read from "Defaults.Language" with an empty default. Load uses it as the default for
      /// General.Language, so a Settings.xml without that key takes the language from eToolz.cfg.
      /// </summary>
      public static string Language;
      /// <summary>
      /// True only when CmdLineArgs contains the DEBUG option at the time Initialize runs.
      /// </summary>
      public static bool DebugMode = false;
    }

    // settings

    public static bool Load()
    {
      // Load reads Settings.xml into every section. Each value is read with a default that applies
      // when the file is missing or lacks the key; for example, a fresh installation gets a 635 by
      // 440 window and 3 pings of 32 bytes. It runs after Initialize, whose UserDataPath forms the
      // file path, and before ProcessCommandLine, whose overrides it would otherwise replace.
      XmlAppSettings MyXmlAppSettings = new XmlAppSettings();
      // The result of LoadFromFile is not used. The getters below are each passed a default
      // alongside the key.
      MyXmlAppSettings.LoadFromFile(Config.UserDataPath + "Settings.xml");

      // Any exception ends Load with false. Fields assigned before the failing line keep their new
      // values, and later ones keep whatever they held.
      try
      {
        ///////////////////////////////////////////////////
        // Begin Window
        Window.State = MyXmlAppSettings.GetValueInt("Window.State", (int)FormWindowState.Normal);
        // The window geometry defaults are a left and top of 0 and a size of 635 by 440. State is
        // kept as the integer of a FormWindowState and defaults to Normal.
        Window.Left = MyXmlAppSettings.GetValueInt("Window.Left", 0);
        Window.Top = MyXmlAppSettings.GetValueInt("Window.Top", 0);
        Window.Width = MyXmlAppSettings.GetValueInt("Window.Width", 635);
        Window.Height = MyXmlAppSettings.GetValueInt("Window.Height", 440);
        // Trimmed and upper-cased so it compares equal to the "Select" command-line value, which
        // is upper-cased as well.
        Window.LastSelectedTool = MyXmlAppSettings.GetValueString("Window.LastSelectedTool", "").Trim().ToUpperInvariant();
        // End Window
        ///////////////////////////////////////////////////
        // Begin General
        General.Language = MyXmlAppSettings.GetValueString("General.Language", Config.Language);
        // Default of 25 when the key is absent.
        General.MaxRecentItems = MyXmlAppSettings.GetValueInt("General.MaxRecentItems", 25);
        // Default of 2500, the same number ProcessCommandLine passes for an unusable "DnsRT"
        // value.
        General.DnsResolveTimeout = MyXmlAppSettings.GetValueInt("General.DnsResolveTimeout", 2500);
        General.DnsResolveServer = MyXmlAppSettings.GetValueString("General.DnsResolveServer", "");
        General.RecentDnsResolveServers = MyXmlAppSettings.GetValueListOfStrings("General.RecentDnsResolveServers");
        // End General
        ///////////////////////////////////////////////////
        // Begin View
        View.RtfWordWrap = MyXmlAppSettings.GetValueBool("View.RtfWordWrap", false);
        // A new Font is created as the fallback on every Load: Courier New at 9 points.
        View.RtfFontDefault = MyXmlAppSettings.GetValueFont("View.RtfFontDefault", new Font("Courier New", 9f));
        View.ShowTitleBar = MyXmlAppSettings.GetValueBool("View.ShowTitleBar", true);
        View.ToolbarFlow = MyXmlAppSettings.GetValueBool("View.ToolbarFlow", true);
        // A list of strings, read like the other recent-item lists.
        View.HiddenToolbarTitles = MyXmlAppSettings.GetValueListOfStrings("View.HiddenToolbarTitles");
        // End View
        ///////////////////////////////////////////////////
        // Begin WebRequests
        WebRequests.UseSystemProxySettings = MyXmlAppSettings.GetValueBool("WebRequests.UseSystemProxySettings", true);
        // The proxy list and the proxy fields below are read independently of
        // UseSystemProxySettings; the flag does not clear them.
        WebRequests.RecentProxyServers = MyXmlAppSettings.GetValueListOfStrings("WebRequests.RecentProxyServers");
        WebRequests.ProxyServer = MyXmlAppSettings.GetValueString("WebRequests.ProxyServer", "");
        WebRequests.ProxyBypassOnLocal = MyXmlAppSettings.GetValueBool("WebRequests.ProxyBypassOnLocal", true);
        WebRequests.ProxyUsername = MyXmlAppSettings.GetValueString("WebRequests.ProxyUsername", "");
        WebRequests.ProxyPasswort = MyXmlAppSettings.GetValueString("WebRequests.ProxyPasswort", "");

        WebRequests.RecentUserAgents = MyXmlAppSettings.GetValueListOfStrings("WebRequests.RecentUserAgents");
        // Fills the list only when the file gave no entries. Save writes the list back, so these
        // entries persist, and a list emptied and saved is refilled with them at the next Load.
        if (WebRequests.RecentUserAgents.Count == 0)
        {
          WebRequests.RecentUserAgents.Add("Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0)");
          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)");

          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (Windows NT 5.1; rv:7.0.1) Gecko/20100101 Firefox/7.0.1");
          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (Windows NT 6.0; rv:8.0) Gecko/20100101 Firefox/8.0");
          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (X11; U; Linux x86_64; de; rv:1.9.2.23) Gecko/20110928 Firefox/3.6.23");
          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (Windows NT 6.1; WOW64; rv:8.0) Gecko/20100101 Firefox/8.0");

          WebRequests.RecentUserAgents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10_7_2) AppleWebKit/534.51.22 (KHTML, like Gecko) Version/5.1.1 Safari/534.51.22");
          WebRequests.RecentUserAgents.Add("Opera/9.80 (Windows NT 5.1; U; de) Presto/2.9.168 Version/11.52");
        }

        // An empty default, independent of the recent list above.
        WebRequests.UserAgent = MyXmlAppSettings.GetValueString("WebRequests.UserAgent", "");
        WebRequests.RecentReferers = MyXmlAppSettings.GetValueListOfStrings("WebRequests.RecentReferers");
        WebRequests.Referer = MyXmlAppSettings.GetValueString("WebRequests.Referer", "");
        // End WebRequests
        ///////////////////////////////////////////////////
        // Begin DNS
        DNS.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("DNS.RecentQueries");
        // All five DNS switches default to false.
        DNS.Verify = MyXmlAppSettings.GetValueBool("DNS.Verify", false);
        DNS.Resolve = MyXmlAppSettings.GetValueBool("DNS.Resolve", false);
        DNS.Direct = MyXmlAppSettings.GetValueBool("DNS.Direct", false);
        DNS.HostInfo = MyXmlAppSettings.GetValueBool("DNS.HostInfo", false);
        DNS.DomainInfo = MyXmlAppSettings.GetValueBool("DNS.DomainInfo", false);
        // End DNS
        ///////////////////////////////////////////////////
        // Begin Ping
        Ping.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("Ping.RecentQueries");
        // Ping defaults are a count of 3, 32 bytes, a 3000 ms timeout, a 200 ms pause and a TTL of
        // 64. ProcessCommandLine passes the same first numbers for its ping options.
        Ping.Count = MyXmlAppSettings.GetValueInt("Ping.Count", 3);
        Ping.Bytes = MyXmlAppSettings.GetValueInt("Ping.Bytes", 32);
        Ping.Timeout = MyXmlAppSettings.GetValueInt("Ping.Timeout", 3000);
        Ping.Pause = MyXmlAppSettings.GetValueInt("Ping.Pause", 200);
        Ping.MaxTTL = MyXmlAppSettings.GetValueInt("Ping.MaxTTL", 64);
        // End Ping
        ///////////////////////////////////////////////////
        // Begin MultiPing
        MultiPing.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("MultiPing.RecentQueries");
        // MultiPing shares the ping defaults for bytes, timeout and TTL but has no count or pause.
        MultiPing.Bytes = MyXmlAppSettings.GetValueInt("MultiPing.Bytes", 32);
        MultiPing.Timeout = MyXmlAppSettings.GetValueInt("MultiPing.Timeout", 3000);
        MultiPing.Resolve = MyXmlAppSettings.GetValueBool("MultiPing.Resolve", false);
        MultiPing.MaxTTL = MyXmlAppSettings.GetValueInt("MultiPing.MaxTTL", 64);
        MultiPing.ShowGridlines = MyXmlAppSettings.GetValueBool("MultiPing.ShowGridlines", true);
        // Stored as an integer and cast back. A C# enum cast accepts any integer, so a number
        // outside 0 to 2 in the file is kept unchanged. The default is Tabulator, stored as 2.
        MultiPing.ListCopyFormat = (EListCopyFormat)MyXmlAppSettings.GetValueInt("MultiPing.ListCopyFormat", (int)EListCopyFormat.Tabulator);
        MultiPing.ListCopyHeader = MyXmlAppSettings.GetValueBool("MultiPing.ListCopyHeader", false);
        // The column widths default to 100, 125, 100, 165 and 85 pixels for IP, status, response
        // IP, response host and time.
        MultiPing.ColWidthIP = MyXmlAppSettings.GetValueInt("MultiPing.ColWidthIP", 100);
        MultiPing.ColWidthStatus = MyXmlAppSettings.GetValueInt("MultiPing.ColWidthStatus", 125);
        MultiPing.ColWidthResponseIP = MyXmlAppSettings.GetValueInt("MultiPing.ColWidthResponseIP", 100);
        MultiPing.ColWidthResponseHost = MyXmlAppSettings.GetValueInt("MultiPing.ColWidthResponseHost", 165);
        MultiPing.ColWidthTime = MyXmlAppSettings.GetValueInt("MultiPing.ColWidthTime", 85);
        // End MultiPing
        ///////////////////////////////////////////////////
        // Begin Trace
        Trace.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("Trace.RecentQueries");
        // The trace defaults are 30 hops, a 3000 ms timeout, 3 retries and 8 bytes.
        Trace.MaxHops = MyXmlAppSettings.GetValueInt("Trace.MaxHops", 30);
        Trace.Timeout = MyXmlAppSettings.GetValueInt("Trace.Timeout", 3000);
        Trace.MaxRetries = MyXmlAppSettings.GetValueInt("Trace.MaxRetries", 3);
        Trace.Resolve = MyXmlAppSettings.GetValueBool("Trace.Resolve", false);
        Trace.Bytes = MyXmlAppSettings.GetValueInt("Trace.Bytes", 8);
        // End Trace
        ///////////////////////////////////////////////////
        // Begin Whois
        Whois.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("Whois.RecentQueries");
        Whois.RecentServers = MyXmlAppSettings.GetValueListOfStrings("Whois.RecentServers");
        // The whois timeout default of 5000 ms is higher than the 3000 ms used by the ping, trace
        // and mail tools.
        Whois.Timeout = MyXmlAppSettings.GetValueInt("Whois.Timeout", 5000);
        Whois.Verify = MyXmlAppSettings.GetValueBool("Whois.Verify", false);
        Whois.Direct = MyXmlAppSettings.GetValueBool("Whois.Direct", false);
        Whois.Format = MyXmlAppSettings.GetValueBool("Whois.Format", false);
        Whois.Redirect = MyXmlAppSettings.GetValueBool("Whois.Redirect", false);
        // Both query kinds default to true. ProcessCommandLine can narrow them through "WhoisQ"
        // but never clears both.
        Whois.QueryDomain = MyXmlAppSettings.GetValueBool("Whois.QueryDomain", true);
        Whois.QueryNetwork = MyXmlAppSettings.GetValueBool("Whois.QueryNetwork", true);
        // The redirect limits default to 1 for domains and 2 for networks.
        Whois.MaxRedirectDomain = MyXmlAppSettings.GetValueInt("Whois.MaxRedirectDomain", 1);
        Whois.MaxRedirectNetwork = MyXmlAppSettings.GetValueInt("Whois.MaxRedirectNetwork", 2);
        // "IANA" is the default, and it is also the value ProcessCommandLine falls back to for an
        // unknown "WhoisNS".
        Whois.NetServer = MyXmlAppSettings.GetValueString("Whois.NetServer", "IANA");
        Whois.NetServerFromDB = MyXmlAppSettings.GetValueBool("Whois.NetServerFromDB", false);
        // Kept as the integer of Fnc.EWhoisEncoding, UTF8 by default, and written back the same
        // way by Save.
        Whois.Encoding = MyXmlAppSettings.GetValueInt("Whois.Encoding", (int)Fnc.EWhoisEncoding.UTF8);
        // End Whois
        ///////////////////////////////////////////////////
        // Begin MailCheck
        MailCheck.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("MailCheck.RecentQueries");
        MailCheck.RecentSenders = MyXmlAppSettings.GetValueListOfStrings("MailCheck.RecentSenders");
        MailCheck.RecentServers = MyXmlAppSettings.GetValueListOfStrings("MailCheck.RecentServers");
        MailCheck.SendVRFY = MyXmlAppSettings.GetValueBool("MailCheck.SendVRFY", false);
        MailCheck.Timeout = MyXmlAppSettings.GetValueInt("MailCheck.Timeout", 3000);
        // An empty default; ProcessCommandLine can also clear this value with "-".
        MailCheck.HeloHost = MyXmlAppSettings.GetValueString("MailCheck.HeloHost", "");
        MailCheck.HeloHostGetExternal = MyXmlAppSettings.GetValueBool("MailCheck.HeloHostGetExternal", false);
        MailCheck.SenderDefault = MyXmlAppSettings.GetValueString("MailCheck.SenderDefault", "");
        // End MailCheck
        ///////////////////////////////////////////////////
        // Begin MailHead
        MailHead.Resolve = MyXmlAppSettings.GetValueBool("MailHead.Resolve", false);
        // End MailHead
        ///////////////////////////////////////////////////
        // Begin Web Head
        HttpHead.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("HttpHead.RecentQueries");
        // Defaults to "HEAD"; ProcessCommandLine can switch it only between "HEAD" and "GET".
        HttpHead.Command = MyXmlAppSettings.GetValueString("HttpHead.Command", "HEAD");
        HttpHead.Timeout = MyXmlAppSettings.GetValueInt("HttpHead.Timeout", 5000);
        HttpHead.AutoRedirect = MyXmlAppSettings.GetValueBool("HttpHead.AutoRedirect", false);
        HttpHead.ShowFullPage = MyXmlAppSettings.GetValueBool("HttpHead.ShowFullPage", false);
        HttpHead.UseProxy = MyXmlAppSettings.GetValueBool("HttpHead.UseProxy", false);
        HttpHead.ShowOrigHeader = MyXmlAppSettings.GetValueBool("HttpHead.ShowOrigHeader", false);
        // End Web Head
        ///////////////////////////////////////////////////
        // Begin Time
        Time.TimeServers = MyXmlAppSettings.GetValueListOfStrings("Time.TimeServers");
        // Same refill rule as the user agents: only an empty list from the file gets these server
        // names, in this order, and Save persists them.
        if (Time.TimeServers.Count == 0)
        {
          Time.TimeServers.Add("europe.pool.ntp.org");
          Time.TimeServers.Add("2.pool.ntp.org");
          Time.TimeServers.Add("ptbtime1.ptb.de");
          Time.TimeServers.Add("time.fu-berlin.de");
          Time.TimeServers.Add("ntp.nasa.gov");
          Time.TimeServers.Add("time.nist.gov");
          Time.TimeServers.Add("time-a.nist.gov");
          Time.TimeServers.Add("time-b.nist.gov");
          Time.TimeServers.Add("time-nw.nist.gov");
          Time.TimeServers.Add("time-a.timefreq.bldrdoc.gov");
          Time.TimeServers.Add("time-b.timefreq.bldrdoc.gov");
          Time.TimeServers.Add("time-c.timefreq.bldrdoc.gov");
          Time.TimeServers.Add("nist1.datum.com");
          Time.TimeServers.Add("ntp2a.mcc.ac.uk");
          Time.TimeServers.Add("utcnist.colorado.edu");
          Time.TimeServers.Add("ntp.probe-networks.de");
          Time.TimeServers.Add("ntp1.fau.de");
          Time.TimeServers.Add("time.windows.com");
        }
        // The selected server is separate from the list and defaults to empty.
        Time.Server = MyXmlAppSettings.GetValueString("Time.Server", "");
        Time.Timeout = MyXmlAppSettings.GetValueInt("Time.Timeout", 3000);
        // End Time
        ///////////////////////////////////////////////////
        // Begin ListInfo
        ListInfo.RecentQueries = MyXmlAppSettings.GetValueListOfStrings("ListInfo.RecentQueries");
        // A single string despite its name, and it can be set by the "ListInfoS" option.
        ListInfo.RecentSource = MyXmlAppSettings.GetValueString("ListInfo.RecentSource", "");
        ListInfo.CaseSensitive = MyXmlAppSettings.GetValueBool("ListInfo.CaseSensitive", false);
        ListInfo.WholeColumns = MyXmlAppSettings.GetValueBool("ListInfo.WholeColumns", false);
        ListInfo.ShowGridlines = MyXmlAppSettings.GetValueBool("ListInfo.ShowGridlines", true);
        // End ListInfo
        ///////////////////////////////////////////////////
        // Begin Local
        Local.Resolve = MyXmlAppSettings.GetValueBool("Local.Resolve", false);
        Local.External = MyXmlAppSettings.GetValueBool("Local.External", false);
        Local.AdapterInfo = MyXmlAppSettings.GetValueBool("Local.AdapterInfo", false);
        Local.IPv4Stat = MyXmlAppSettings.GetValueBool("Local.IPv4Stat", false);
        Local.Timeout = MyXmlAppSettings.GetValueInt("Local.Timeout", 5000);
        Local.UseProxy = MyXmlAppSettings.GetValueBool("Local.UseProxy", false);
        // Defaults to empty and has no command-line option.
        Local.ExtHostInfoServer = MyXmlAppSettings.GetValueString("Local.ExtHostInfoServer", "");
        // End Local
        ///////////////////////////////////////////////////

        return (true);
      }
      catch
      {
        // Any exception ends Load with false, leaving the sections partly filled.
        return (false);
      }
    }

    /// <summary>
    /// Applies options from CmdLineArgs on top of the loaded values. An option that is absent or
    /// has an empty value leaves its field unchanged. Switches such as "1" and "0" become true only
    /// for exactly "1", so "0", "yes" or "true" all give false. Numbers go through Fnc.StrToInt
    /// with the Load default first, followed by two limits given per option. It returns false if
    /// anything throws, and options applied before that point stay applied.
    /// </summary>
    public static bool ProcessCommandLine()
    {
      // StrTmp is reused for every option, so each check must read it right after its own
      // Fnc.GetOptionValue call.
      string StrTmp = "";
      // Keeps the header file path, because StrTmp is overwritten with the file's contents before
      // the optional delete.
      string StrTmpFilePath = "";
      bool CommandLineParsed;

      try
      {
        // Presence alone counts, and no value is read. Nothing in this class checks the flag; Save
        // writes regardless.
        if (Fnc.OptionExists(CmdLineArgs, "NoSave"))
          Window.NoSaveSettings = true;

        /////////////////////////////
        // Defaults
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsRS");
        // Replaces the value loaded from Settings.xml for this run. Save would then persist it.
        if (StrTmp.Length > 0) General.DnsResolveServer = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsRT");
        // Passes 2500 first, the Load default, then 100 and 10000.
        if (StrTmp.Length > 0) General.DnsResolveTimeout = Fnc.StrToInt(StrTmp, 2500, 100, 10000);
        /////////////////////////////

        /////////////////////////////
        // ProxySettings
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ProxyUSS");
        // For example, "ProxyUSS=0" turns off system proxy use, and so would any value other than
        // "1".
        if (StrTmp.Length > 0) WebRequests.UseSystemProxySettings = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ProxyS");
        if (StrTmp.Length > 0) WebRequests.ProxyServer = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ProxyBOL");
        if (StrTmp.Length > 0) WebRequests.ProxyBypassOnLocal = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ProxyU");
        if (StrTmp.Length > 0) WebRequests.ProxyUsername = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ProxyP");
        // Stored as given, in the same field Save writes to Settings.xml.
        if (StrTmp.Length > 0) WebRequests.ProxyPasswort = StrTmp;
        /////////////////////////////

        /////////////////////////////
        // WebRequests
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WebReqUA");
        if (StrTmp.Length > 0) WebRequests.UserAgent = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WebReqR");
        if (StrTmp.Length > 0) WebRequests.Referer = StrTmp;
        /////////////////////////////

        /////////////////////////////
        // Select
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Select");
        // Upper-cased but not trimmed, unlike the value Load reads for the same field.
        if (StrTmp.Length > 0) Window.LastSelectedTool = StrTmp.ToUpperInvariant();

        // Presence alone sets the flag; nothing here ever resets it to false.
        if (Fnc.OptionExists(CmdLineArgs, "Start"))
          Window.SelectedToolStart = true;
        /////////////////////////////

        /////////////////////////////
        // DNS
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Dns");
        // Query fields are set only here and are not written by Save, so they last for this run
        // only.
        if (StrTmp.Length > 0) DNS.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsD");
        if (StrTmp.Length > 0) DNS.Direct = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsHI");
        if (StrTmp.Length > 0) DNS.HostInfo = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsDI");
        if (StrTmp.Length > 0) DNS.DomainInfo = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsR");
        if (StrTmp.Length > 0) DNS.Resolve = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "DnsV");
        if (StrTmp.Length > 0) DNS.Verify = (StrTmp == "1");
        /////////////////////////////

        /////////////////////////////
        // Ping
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Ping");
        if (StrTmp.Length > 0) Ping.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "PingC");
        // Passes the Load defaults first: 3 with 1 and 999 for the count, 32 with 8 and 1024 for
        // the size, 3000 with 100 and 10000 for the timeout, 200 with 0 and 5000 for the pause,
        // and 64 with 1 and 255 for the TTL.
        if (StrTmp.Length > 0) Ping.Count = Fnc.StrToInt(StrTmp, 3, 1, 999);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "PingB");
        if (StrTmp.Length > 0) Ping.Bytes = Fnc.StrToInt(StrTmp, 32, 8, 1024);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "PingT");
        if (StrTmp.Length > 0) Ping.Timeout = Fnc.StrToInt(StrTmp, 3000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "PingP");
        if (StrTmp.Length > 0) Ping.Pause = Fnc.StrToInt(StrTmp, 200, 0, 5000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "PingTTL");
        if (StrTmp.Length > 0) Ping.MaxTTL = Fnc.StrToInt(StrTmp, 64, 1, 255);
        /////////////////////////////

        /////////////////////////////
        // MultiPing
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MultiPing");
        if (StrTmp.Length > 0) MultiPing.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MultiPingB");
        // Uses the same numbers as the matching ping options.
        if (StrTmp.Length > 0) MultiPing.Bytes = Fnc.StrToInt(StrTmp, 32, 8, 1024);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MultiPingT");
        if (StrTmp.Length > 0) MultiPing.Timeout = Fnc.StrToInt(StrTmp, 3000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MultiPingR");
        if (StrTmp.Length > 0) MultiPing.Resolve = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MultiPingTTL");
        if (StrTmp.Length > 0) MultiPing.MaxTTL = Fnc.StrToInt(StrTmp, 64, 1, 255);
        /////////////////////////////

        /////////////////////////////
        // Trace
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Trace");
        if (StrTmp.Length > 0) Trace.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TraceC");
        // Passes 30 with 1 and 99 for hops, 3000 with 100 and 10000 for the timeout, 3 with 1 and
        // 99 for retries, and 8 with 8 and 1024 for bytes.
        if (StrTmp.Length > 0) Trace.MaxHops = Fnc.StrToInt(StrTmp, 30, 1, 99);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TraceT");
        if (StrTmp.Length > 0) Trace.Timeout = Fnc.StrToInt(StrTmp, 3000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TraceM");
        if (StrTmp.Length > 0) Trace.MaxRetries = Fnc.StrToInt(StrTmp, 3, 1, 99);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TraceR");
        if (StrTmp.Length > 0) Trace.Resolve = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TraceB");
        if (StrTmp.Length > 0) Trace.Bytes = Fnc.StrToInt(StrTmp, 8, 8, 1024);
        /////////////////////////////

        /////////////////////////////
        // Whois
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Whois");
        if (StrTmp.Length > 0) Whois.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisS");
        // Whois.Server is not read by Load or written by Save; only this option sets it here.
        if (StrTmp.Length > 0) Whois.Server = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisR");
        if (StrTmp.Length > 0) Whois.Redirect = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisD");
        if (StrTmp.Length > 0) Whois.Direct = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisV");
        if (StrTmp.Length > 0) Whois.Verify = (StrTmp == "1");

        // Upper-cased before the test, so "n", "D" or "dn" all work.
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisQ").ToUpperInvariant();
        if (StrTmp.Length > 0)
        {
          // Letters are matched anywhere in the value: "ND" selects both kinds and "N" only
          // networks.
          Whois.QueryNetwork = StrTmp.Contains("N");
          Whois.QueryDomain = StrTmp.Contains("D");
          // A value with neither letter, such as "X", leaves domain queries on, so at least one
          // query kind stays selected.
          if (Whois.QueryNetwork == false && Whois.QueryDomain == false)
            Whois.QueryDomain = true; // set default to query domain if nothing selected
        }

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisF");
        if (StrTmp.Length > 0) Whois.Format = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisE").ToUpperInvariant();
        if (StrTmp.Length > 0)
        {
          // Names are compared after upper-casing, so "utf8" matches. Any unknown name selects
          // UTF8, the same as the Load default.
          switch (StrTmp)
          {
            case "ASCII":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.ASCII;
              break;
            case "ANSI":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.ANSI;
              break;
            case "UTF8":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.UTF8;
              break;
            case "UTF7":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.UTF7;
              break;
            case "UNILE":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.UnicodeLittleEndian;
              break;
            case "UNIBE":
              Whois.Encoding = (int)Fnc.EWhoisEncoding.UnicodeBigEndian;
              break;
            default:
              Whois.Encoding = (int)Fnc.EWhoisEncoding.UTF8;
              break;
          }
        }

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisT");
        if (StrTmp.Length > 0) Whois.Timeout = Fnc.StrToInt(StrTmp, 5000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisRD");
        // Both redirect limits pass their Load default first, then 1 and 9.
        if (StrTmp.Length > 0) Whois.MaxRedirectDomain = Fnc.StrToInt(StrTmp, 1, 1, 9);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisRN");
        if (StrTmp.Length > 0) Whois.MaxRedirectNetwork = Fnc.StrToInt(StrTmp, 2, 1, 9);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisNSDB");
        if (StrTmp.Length > 0) Whois.NetServerFromDB = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "WhoisNS").ToUpperInvariant();
        // The else pairs with the inner if, so an absent option leaves NetServer untouched. A
        // present value other than the three listed, such as "RIPE", becomes "IANA".
        if (StrTmp.Length > 0)
          if (StrTmp == "ARIN" || StrTmp == "APNIC" || StrTmp == "LACNIC")
            Whois.NetServer = StrTmp;
          else
            Whois.NetServer = "IANA";
        /////////////////////////////

        /////////////////////////////
        // MailCheck
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheck");
        if (StrTmp.Length > 0) MailCheck.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckS");
        if (StrTmp.Length > 0) MailCheck.Sender = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckMX");
        if (StrTmp.Length > 0) MailCheck.Server = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckV");
        if (StrTmp.Length > 0) MailCheck.SendVRFY = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckT");
        if (StrTmp.Length > 0) MailCheck.Timeout = Fnc.StrToInt(StrTmp, 3000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckHH");
        if (StrTmp.Length > 0) MailCheck.HeloHost = StrTmp;
        // Runs whether or not the option was given, so a "-" coming from Settings.xml is cleared
        // as well as one from the command line.
        if (MailCheck.HeloHost == "-") MailCheck.HeloHost = "";

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckHHE");
        if (StrTmp.Length > 0) MailCheck.HeloHostGetExternal = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailCheckSD");
        if (StrTmp.Length > 0) MailCheck.SenderDefault = StrTmp;
        /////////////////////////////

        /////////////////////////////
        // MailHead
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailHead");
        if (StrTmp.Length > 0)
        {
          // The value is tried in order as "CB" in any case for clipboard text, then as an
          // existing file path, and finally as URL-encoded header text.
          if (StrTmp.ToUpperInvariant() == "CB")
          {
            // Clipboard data
            StrTmp = Clipboard.GetText();
          }
          else if (File.Exists(StrTmp))
          {
            // file path
            StrTmpFilePath = StrTmp;
            // Reads with the system default encoding. StrTmpFilePath keeps the path for the delete
            // below.
            StrTmp = Fnc.LoadMailHeaderFromFile(StrTmpFilePath, Encoding.Default); // as Default since those files are named *.INI
            // The file is deleted only when "MailHeadC" is exactly "D", and only after it has been
            // read.
            if (Fnc.GetOptionValue(CmdLineArgs, "MailHeadC") == "D")
              File.Delete(StrTmpFilePath);
          }
          else
          {
            // hopefully data, unescape URL to have a fully formatted header
            StrTmp = System.Web.HttpUtility.UrlDecode(StrTmp);
          }

          // An empty clipboard, file or decoded text leaves MailHead.Query unchanged.
          if (StrTmp.Length > 0)
            MailHead.Query = StrTmp;
        }

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "MailHeadR");
        if (StrTmp.Length > 0)
          MailHead.Resolve = (StrTmp == "1");
        /////////////////////////////

        /////////////////////////////
        // HTTPHead
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHead");
        // URL-decoded like the mail header, so "%3A" becomes ":" and "+" becomes a space.
        if (StrTmp.Length > 0) HttpHead.Query = System.Web.HttpUtility.UrlDecode(StrTmp);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadC").ToUpperInvariant();
        if (StrTmp.Length > 0)
        {
          // Any value resets the command to "HEAD" first, and only "G" or "GET", in any case,
          // select "GET".
          HttpHead.Command = "HEAD";
          if (StrTmp == "G" || StrTmp == "GET")
            HttpHead.Command = "GET";
        }

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadR");
        if (StrTmp.Length > 0) HttpHead.AutoRedirect = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadF");
        if (StrTmp.Length > 0) HttpHead.ShowFullPage = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadT");
        if (StrTmp.Length > 0) HttpHead.Timeout = Fnc.StrToInt(StrTmp, 5000, 100, 10000);

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadUP");
        if (StrTmp.Length > 0) HttpHead.UseProxy = (StrTmp == "1");

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "HttpHeadOH");
        if (StrTmp.Length > 0) HttpHead.ShowOrigHeader = (StrTmp == "1");
        /////////////////////////////

        /////////////////////////////
        // Time
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "Time");
        if (StrTmp.Length > 0) Time.Server = StrTmp;

        if (Fnc.OptionExists(CmdLineArgs, "TimeSET"))
          Time.AutoSet = true;

        // Presence of "TimeSET" alone sets Time.AutoSet above; this timeout passes 3000, then 100
        // and 10000.
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "TimeT");
        if (StrTmp.Length > 0) Time.Timeout = Fnc.StrToInt(StrTmp, 3000, 100, 10000);
        /////////////////////////////

        /////////////////////////////
        // ListInfo
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ListInfo");
        if (StrTmp.Length > 0) ListInfo.Query = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ListInfoS");
        if (StrTmp.Length > 0) ListInfo.RecentSource = StrTmp;

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ListInfoCS");
        // The result of the comparison is assigned directly; only "1" gives true.
        if (StrTmp.Length > 0) ListInfo.CaseSensitive = StrTmp == "1";

        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "ListInfoWC");
        if (StrTmp.Length > 0) ListInfo.WholeColumns = StrTmp == "1";
        /////////////////////////////

        /////////////////////////////
        // Local IP & IP Configuration
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalR");
        if (StrTmp.Length > 0) Local.Resolve = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalE");
        if (StrTmp.Length > 0) Local.External = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalAI");
        if (StrTmp.Length > 0) Local.AdapterInfo = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalIP4");
        if (StrTmp.Length > 0) Local.IPv4Stat = (StrTmp == "1");
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalT");
        // Passes 5000, the Load default, then 100 and 10000.
        if (StrTmp.Length > 0) Local.Timeout = Fnc.StrToInt(StrTmp, 5000, 100, 10000);
        StrTmp = Fnc.GetOptionValue(CmdLineArgs, "LocalUP");
        if (StrTmp.Length > 0) Local.UseProxy = (StrTmp == "1");
        /////////////////////////////

        CommandLineParsed = true;
      }
      catch
      {
        // Values applied before the exception are kept, and the rest keep their loaded values.
        CommandLineParsed = false;
      }

      // The single exit, so both outcomes leave through the same return.
      return (CommandLineParsed);
    }

    /// <summary>
    /// Writes every persisted section into a new Settings.xml under the same keys Load reads. Any
    /// key renamed in one of the two methods must be renamed in the other, or the value resets to
    /// its default. Run-only fields such as the Query values, Whois.Server, MailCheck.Sender and
    /// Server, Time.AutoSet and the two Window flags are not written. It returns SaveToFile's
    /// result.
    /// </summary>
    public static bool Save()
    {
      XmlAppSettings MyXmlAppSettings = new XmlAppSettings();
      // A new document each time, so keys in the old file that are no longer set here disappear on
      // save.
      MyXmlAppSettings.CreateRootNode("Settings");

      // Window
      MyXmlAppSettings.SetValue("Window.State", Window.State);
      MyXmlAppSettings.SetValue("Window.Left", Window.Left);
      MyXmlAppSettings.SetValue("Window.Top", Window.Top);
      MyXmlAppSettings.SetValue("Window.Width", Window.Width);
      MyXmlAppSettings.SetValue("Window.Height", Window.Height);
      MyXmlAppSettings.SetValue("Window.LastSelectedTool", Window.LastSelectedTool);

      // General
      MyXmlAppSettings.SetValue("General.Language", General.Language);
      MyXmlAppSettings.SetValue("General.MaxRecentItems", General.MaxRecentItems);
      MyXmlAppSettings.SetValue("General.DnsResolveTimeout", General.DnsResolveTimeout);
      MyXmlAppSettings.SetValue("General.DnsResolveServer", General.DnsResolveServer);
      MyXmlAppSettings.SetValue("General.RecentDnsResolveServers", General.RecentDnsResolveServers);

      // View
      MyXmlAppSettings.SetValue("View.RtfWordWrap", View.RtfWordWrap);
      MyXmlAppSettings.SetValue("View.RtfFontDefault", View.RtfFontDefault);
      MyXmlAppSettings.SetValue("View.ShowTitleBar", View.ShowTitleBar);
      MyXmlAppSettings.SetValue("View.ToolbarFlow", View.ToolbarFlow);
      MyXmlAppSettings.SetValue("View.HiddenToolbarTitles", View.HiddenToolbarTitles);

      // WebRequests
      MyXmlAppSettings.SetValue("WebRequests.UseSystemProxySettings", WebRequests.UseSystemProxySettings);
      MyXmlAppSettings.SetValue("WebRequests.RecentProxyServers", WebRequests.RecentProxyServers);
      MyXmlAppSettings.SetValue("WebRequests.ProxyServer", WebRequests.ProxyServer);
      MyXmlAppSettings.SetValue("WebRequests.ProxyBypassOnLocal", WebRequests.ProxyBypassOnLocal);
      MyXmlAppSettings.SetValue("WebRequests.ProxyUsername", WebRequests.ProxyUsername);
      MyXmlAppSettings.SetValue("WebRequests.ProxyPasswort", WebRequests.ProxyPasswort);
      MyXmlAppSettings.SetValue("WebRequests.RecentUserAgents", WebRequests.RecentUserAgents);
      MyXmlAppSettings.SetValue("WebRequests.UserAgent", WebRequests.UserAgent);
      MyXmlAppSettings.SetValue("WebRequests.RecentReferers", WebRequests.RecentReferers);
      MyXmlAppSettings.SetValue("WebRequests.Referer", WebRequests.Referer);

      // DNS
      MyXmlAppSettings.SetValue("DNS.RecentQueries", DNS.RecentQueries);
      MyXmlAppSettings.SetValue("DNS.Verify", DNS.Verify);
      MyXmlAppSettings.SetValue("DNS.Resolve", DNS.Resolve);
      MyXmlAppSettings.SetValue("DNS.Direct", DNS.Direct);
      MyXmlAppSettings.SetValue("DNS.HostInfo", DNS.HostInfo);
      MyXmlAppSettings.SetValue("DNS.DomainInfo", DNS.DomainInfo);

      // Ping
      MyXmlAppSettings.SetValue("Ping.RecentQueries", Ping.RecentQueries);
      MyXmlAppSettings.SetValue("Ping.Count", Ping.Count);
      MyXmlAppSettings.SetValue("Ping.Bytes", Ping.Bytes);
      MyXmlAppSettings.SetValue("Ping.Timeout", Ping.Timeout);
      MyXmlAppSettings.SetValue("Ping.Pause", Ping.Pause);
      MyXmlAppSettings.SetValue("Ping.MaxTTL", Ping.MaxTTL);

      // MultiPing
      MyXmlAppSettings.SetValue("MultiPing.RecentQueries", MultiPing.RecentQueries);
      MyXmlAppSettings.SetValue("MultiPing.Bytes", MultiPing.Bytes);
      MyXmlAppSettings.SetValue("MultiPing.Timeout", MultiPing.Timeout);
      MyXmlAppSettings.SetValue("MultiPing.Resolve", MultiPing.Resolve);
      MyXmlAppSettings.SetValue("MultiPing.MaxTTL", MultiPing.MaxTTL);
      MyXmlAppSettings.SetValue("MultiPing.ShowGridlines", MultiPing.ShowGridlines);
      // Cast to int so that Load's GetValueInt and cast read it back.
      MyXmlAppSettings.SetValue("MultiPing.ListCopyFormat", (int)MultiPing.ListCopyFormat);
      MyXmlAppSettings.SetValue("MultiPing.ListCopyHeader", MultiPing.ListCopyHeader);
      MyXmlAppSettings.SetValue("MultiPing.ColWidthIP", MultiPing.ColWidthIP);
      MyXmlAppSettings.SetValue("MultiPing.ColWidthStatus", MultiPing.ColWidthStatus);
      MyXmlAppSettings.SetValue("MultiPing.ColWidthResponseIP", MultiPing.ColWidthResponseIP);
      MyXmlAppSettings.SetValue("MultiPing.ColWidthResponseHost", MultiPing.ColWidthResponseHost);
      MyXmlAppSettings.SetValue("MultiPing.ColWidthTime", MultiPing.ColWidthTime);

      // Trace
      MyXmlAppSettings.SetValue("Trace.RecentQueries", Trace.RecentQueries);
      MyXmlAppSettings.SetValue("Trace.MaxHops", Trace.MaxHops);
      MyXmlAppSettings.SetValue("Trace.Timeout", Trace.Timeout);
      MyXmlAppSettings.SetValue("Trace.MaxRetries", Trace.MaxRetries);
      MyXmlAppSettings.SetValue("Trace.Resolve", Trace.Resolve);
      MyXmlAppSettings.SetValue("Trace.Bytes", Trace.Bytes);

      // Whois
      MyXmlAppSettings.SetValue("Whois.RecentQueries", Whois.RecentQueries);
      MyXmlAppSettings.SetValue("Whois.RecentServers", Whois.RecentServers);
      MyXmlAppSettings.SetValue("Whois.Timeout", Whois.Timeout);
      MyXmlAppSettings.SetValue("Whois.Verify", Whois.Verify);
      MyXmlAppSettings.SetValue("Whois.Direct", Whois.Direct);
      MyXmlAppSettings.SetValue("Whois.Format", Whois.Format);
      MyXmlAppSettings.SetValue("Whois.Redirect", Whois.Redirect);
      MyXmlAppSettings.SetValue("Whois.QueryDomain", Whois.QueryDomain);
      MyXmlAppSettings.SetValue("Whois.QueryNetwork", Whois.QueryNetwork);
      MyXmlAppSettings.SetValue("Whois.MaxRedirectDomain", Whois.MaxRedirectDomain);
      MyXmlAppSettings.SetValue("Whois.MaxRedirectNetwork", Whois.MaxRedirectNetwork);
      MyXmlAppSettings.SetValue("Whois.NetServer", Whois.NetServer);
      MyXmlAppSettings.SetValue("Whois.NetServerFromDB", Whois.NetServerFromDB);
      MyXmlAppSettings.SetValue("Whois.Encoding", Whois.Encoding);

      // MailCheck
      MyXmlAppSettings.SetValue("MailCheck.RecentQueries", MailCheck.RecentQueries);
      MyXmlAppSettings.SetValue("MailCheck.RecentSenders", MailCheck.RecentSenders);
      MyXmlAppSettings.SetValue("MailCheck.RecentServers", MailCheck.RecentServers);
      MyXmlAppSettings.SetValue("MailCheck.SendVRFY", MailCheck.SendVRFY);
      MyXmlAppSettings.SetValue("MailCheck.Timeout", MailCheck.Timeout);
      MyXmlAppSettings.SetValue("MailCheck.HeloHost", MailCheck.HeloHost);
      MyXmlAppSettings.SetValue("MailCheck.HeloHostGetExternal", MailCheck.HeloHostGetExternal);
      MyXmlAppSettings.SetValue("MailCheck.SenderDefault", MailCheck.SenderDefault);

      // MailHead
      MyXmlAppSettings.SetValue("MailHead.Resolve", MailHead.Resolve);

      // HttpHead
      MyXmlAppSettings.SetValue("HttpHead.RecentQueries", HttpHead.RecentQueries);
      MyXmlAppSettings.SetValue("HttpHead.Command", HttpHead.Command);
      MyXmlAppSettings.SetValue("HttpHead.Timeout", HttpHead.Timeout);
      MyXmlAppSettings.SetValue("HttpHead.AutoRedirect", HttpHead.AutoRedirect);
      MyXmlAppSettings.SetValue("HttpHead.ShowFullPage", HttpHead.ShowFullPage);
      MyXmlAppSettings.SetValue("HttpHead.UseProxy", HttpHead.UseProxy);
      MyXmlAppSettings.SetValue("HttpHead.ShowOrigHeader", HttpHead.ShowOrigHeader);

      // Time
      MyXmlAppSettings.SetValue("Time.TimeServers", Time.TimeServers);
      MyXmlAppSettings.SetValue("Time.Server", Time.Server);
      MyXmlAppSettings.SetValue("Time.Timeout", Time.Timeout);

      // ListInfo
      MyXmlAppSettings.SetValue("ListInfo.RecentQueries", ListInfo.RecentQueries);
      MyXmlAppSettings.SetValue("ListInfo.RecentSource", ListInfo.RecentSource);
      MyXmlAppSettings.SetValue("ListInfo.CaseSensitive", ListInfo.CaseSensitive);
      MyXmlAppSettings.SetValue("ListInfo.WholeColumns", ListInfo.WholeColumns);
      MyXmlAppSettings.SetValue("ListInfo.ShowGridlines", ListInfo.ShowGridlines);

      // Local IP & IP Configuration
      MyXmlAppSettings.SetValue("Local.Resolve", Local.Resolve);
      MyXmlAppSettings.SetValue("Local.External", Local.External);
      MyXmlAppSettings.SetValue("Local.AdapterInfo", Local.AdapterInfo);
      MyXmlAppSettings.SetValue("Local.IPv4Stat", Local.IPv4Stat);
      MyXmlAppSettings.SetValue("Local.Timeout", Local.Timeout);
      MyXmlAppSettings.SetValue("Local.UseProxy", Local.UseProxy);
      MyXmlAppSettings.SetValue("Local.ExtHostInfoServer", Local.ExtHostInfoServer);

      // The same path that Load reads, so it depends on Config.UserDataPath still being set.
      return (MyXmlAppSettings.SaveToFile(Config.UserDataPath + "Settings.xml"));
    }

    /// <summary>
    /// The integer values are what Settings.xml stores for MultiPing.ListCopyFormat, so renumbering
    /// them would change how existing files are read.
    /// </summary>
    public enum EListCopyFormat : int
    {
      Semicolon = 0,
      Comma = 1,
      Tabulator = 2
    }

    /// <summary>
    /// State, position, size and the last tool are persisted. NoSaveSettings and SelectedToolStart
    /// come only from the command line and start false on each run.
    /// </summary>
    public static class Window
    {
      public static int State;
      public static int Left;
      public static int Top;
      public static int Width;
      public static int Height;
      public static string LastSelectedTool;
      /// <summary>
      /// Set only by the "NoSave" option.
      /// </summary>
      public static bool NoSaveSettings = false;
      /// <summary>
      /// Set only by the "Start" option.
      /// </summary>
      public static bool SelectedToolStart = false;
    }

    /// <summary>
    /// Language defaults to Config.Language when Settings.xml has none.
    /// </summary>
    public static class General
    {
      // setting variables
      public static string Language;
      public static int MaxRecentItems;
      public static int DnsResolveTimeout;
      public static string DnsResolveServer;
      public static List<string> RecentDnsResolveServers;
    }

    /// <summary>
    /// RtfFontDefault is a Font object saved and loaded as a whole through GetValueFont and
    /// SetValue.
    /// </summary>
    public static class View
    {
      public static bool RtfWordWrap;
      public static Font RtfFontDefault;
      public static bool ShowTitleBar;
      public static bool ToolbarFlow;
      public static List<string> HiddenToolbarTitles;
    }

    /// <summary>
    /// The proxy fields are loaded and saved even when UseSystemProxySettings is true.
    /// </summary>
    public static class WebRequests
    {
      public static bool UseSystemProxySettings;
      public static List<string> RecentProxyServers;
      /// <summary>
      /// Set from Settings.xml or the "ProxyS" option.
      /// </summary>
      public static string ProxyServer;
      public static bool ProxyBypassOnLocal;
      public static string ProxyUsername;
      public static string ProxyPasswort;

      /// <summary>
      /// Refilled by Load with the built-in list whenever the file yields no entries.
      /// </summary>
      public static List<string> RecentUserAgents;
      public static string UserAgent;

      public static List<string> RecentReferers; 
      public static string Referer;
    }

    /// <summary>
    /// None of these fields has a Query, and ExtHostInfoServer is the only one without a
    /// command-line option.
    /// </summary>
    public static class Local
    {
      // setting variables
      public static bool Resolve;
      public static bool External;
      public static bool AdapterInfo;
      public static bool IPv4Stat;
      public static int Timeout;
      public static bool UseProxy;
      public static string ExtHostInfoServer;
    }

    /// <summary>
    /// Query is run-only; the five switches are loaded, saved and can be overridden.
    /// </summary>
    public static class DNS
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static bool Verify;                      // commandline
      public static bool Resolve;                     // commandline
      public static bool Direct;                      // commandline
      public static bool HostInfo;                    // commandline
      public static bool DomainInfo;                  // commandline
    }

    /// <summary>
    /// Query is run-only; the numeric settings are loaded, saved and can be overridden.
    /// </summary>
    public static class Ping
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static int Count;                        // commandline
      public static int Bytes;                        // commandline
      public static int Timeout;                      // commandline
      public static int Pause;                        // commandline
      public static int MaxTTL;                       // commandline
    }

    /// <summary>
    /// The gridline, copy-format and column-width fields come only from Settings.xml.
    /// </summary>
    public static class MultiPing
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static int Bytes;                        // commandline
      public static int Timeout;                      // commandline
      public static bool Resolve;                     // commandline
      public static int MaxTTL;                       // commandline
      public static bool ShowGridlines;
      public static EListCopyFormat ListCopyFormat;
      public static bool ListCopyHeader;
      public static int ColWidthIP;
      public static int ColWidthStatus;
      public static int ColWidthResponseIP;
      public static int ColWidthResponseHost;
      public static int ColWidthTime;
    }

    /// <summary>
    /// Query is run-only; the rest is loaded and saved.
    /// </summary>
    public static class Trace
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static int MaxHops;                      // commandline
      public static int Timeout;                      // commandline
      public static int MaxRetries;                   // commandline
      public static bool Resolve;                     // commandline
      public static int Bytes;                        // commandline
    }

    /// <summary>
    /// Query and Server are run-only, while RecentServers is persisted.
    /// </summary>
    public static class Whois
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static string Server;                    // commandline
      public static List<string> RecentServers;
      public static int Timeout;                      // commandline
      public static bool Verify;                      // commandline
      public static bool Direct;                      // commandline
      public static bool Format;                      // commandline
      public static bool Redirect;                    // commandline
      public static bool QueryDomain;                 // commandline
      public static bool QueryNetwork;                // commandline
      public static int MaxRedirectDomain;            // commandline
      public static int MaxRedirectNetwork;           // commandline
      public static string NetServer;                 // commandline
      public static bool NetServerFromDB;             // commandline
      public static int Encoding;                     // commandline
    }

    /// <summary>
    /// Query, Sender and Server are run-only; their recent lists are persisted.
    /// </summary>
    public static class MailCheck
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static string Sender;                    // commandline
      public static List<string> RecentSenders;
      public static string Server;                    // commandline
      public static List<string> RecentServers;
      public static bool SendVRFY;                    // commandline
      public static int Timeout;                      // commandline
      public static string HeloHost;                  // commandline
      public static bool HeloHostGetExternal;         // commandline
      public static string SenderDefault;             // commandline
    }

    /// <summary>
    /// Only Resolve is persisted; Query comes from the clipboard, a file or decoded text.
    /// </summary>
    public static class MailHead
    {
      // setting variables
      public static string Query;                     // commandline
      public static bool Resolve;                     // commandline
    }

    /// <summary>
    /// Command holds "HEAD" or "GET" whenever the "HttpHeadC" option was given.
    /// </summary>
    public static class HttpHead
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static string Command;                   // commandline
      public static int Timeout;                      // commandline
      public static bool AutoRedirect;                // commandline
      public static bool ShowFullPage;                // commandline
      public static bool UseProxy;                    // commandline
      public static bool ShowOrigHeader;              // commandline
    }

    /// <summary>
    /// TimeServers is refilled with the built-in list when empty. AutoSet comes only from "TimeSET"
    /// and is never saved.
    /// </summary>
    public static class Time
    {
      // setting variables
      public static List<string> TimeServers;
      public static string Server;                    // commandline
      public static int Timeout;                      // commandline
      public static bool AutoSet = false;             // commandline
    }

    /// <summary>
    /// ShowGridlines comes only from Settings.xml; the other fields can be overridden from the
    /// command line.
    /// </summary>
    public static class ListInfo
    {
      // setting variables
      public static string Query;                     // commandline
      public static List<string> RecentQueries;
      public static string RecentSource;              // commandline
      public static bool CaseSensitive;               // commandline
      public static bool WholeColumns;                // commandline
      public static bool ShowGridlines;
    }
  }
}
