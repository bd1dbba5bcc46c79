/*
 * Sets up the main window: on load it prepares and reads the settings, loads the chosen language
 * and puts its texts on every menu item, tool button, label and column, then loads the whois,
 * second-level domain, external host and list data files. After that it restores the last selected
 * tool and the window's size, position and state. While priv_NoPosSizeUpdate is false, the move
 * and resize handlers write the window geometry back into Settings.Window. Closing saves settings
 * only while priv_SaveSettings is true, and formMain_Load sets it as its last step. Pressing Enter
 * runs the Start handler of the tool whose button is current, and a language menu click reloads
 * the texts through UpdateLanguage.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace eToolz
{
    public partial class formMain : Form
    {
        #region Constructor
        /// <summary>
        /// Only builds the designer controls; settings, language and data files are all loaded
        /// later in formMain_Load.
        /// </summary>
        public formMain()
        {
            InitializeComponent();
        }
        #endregion

        #region Language handling
        /// <summary>
        /// Puts the loaded language's text on each control it names, using Lng.Str with a key and a
        /// German default text. It runs once at startup and again after every language switch, so
        /// it has to be safe to repeat.
        /// </summary>
        private void UpdateLanguage()
        {
            int i;

            // The font size arrives as text from the language data; any text Convert.ToInt32
            // rejects gives 8 points instead. For example, "9" gives 9, while "9.5" or "large"
            // throws and gives 8.
            try
            {
                i = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                i = 8;
            }
            Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), i);

            // mnuMain is given the font explicitly because a menu strip does not take the form's
            // font on its own.
            mnuMain.Font = Font;

            // The English word is appended unless the text already is "Language", so the menu can
            // be found in any language. For example, "Sprache" becomes "Sprache / Language", and
            // an English "Language" stays unchanged.
            string s = Lng.Str("Main.mnuLanguage", "Sprache");
            if (s != "Language")
            {
                s += " / Language";
            }
            mnuLanguage.Text = s;

            mnuFile.Text = Lng.Str("Main.mnuFile", "&Datei");
            mnuFileExit.Text = Lng.Str("Main.mnuFileExit", "B&eenden");

            mnuTools.Text = Lng.Str("Main.mnuTools", "&Tools");
            mnuToolsFlushDnsCache.Text = Lng.Str("Main.mnuToolsFlushDnsCache", "Windows &DNS-Cache leeren");

            mnuExtras.Text = Lng.Str("Main.mnuExtras", "&Extras");
            mnuExtrasSettings.Text = Lng.Str("Main.mnuExtrasSettings", "&Einstellungen...");

            mnuHelp.Text = Lng.Str("Main.mnuHelp", "&Hilfe");
            mnuHelpHelp.Text = Lng.Str("Main.mnuHelpHelp", "&Hilfe");
            mnuHelpWebsite.Text = Lng.Str("Main.mnuHelpWebsite", "Produktseite im &Web besuchen");
            mnuHelpEMail.Text = Lng.Str("Main.mnuHelpEMail", "E-&Mail an den Autor senden");
            // Application.ProductName is passed as an extra argument for the {0} in the support
            // and about texts.
            mnuHelpSupport.Text = Lng.Str("Main.mnuHelpSupport", "{0} &unterstützen", Application.ProductName);
            mnuHelpAbout.Text = Lng.Str("Main.mnuHelpAbout", "&Info über {0}", Application.ProductName);

            pmnuToolbarMultiline.Text = Lng.Str("Main.pmnuToolbarMultiline", "&Mehrzeilige Toolbar");

            pmnuInputUseSel.Text = Lng.Str("Main.pmnuInputUseSel", "Auswahl &übernehmen");
            // The General.Tool.MenuItem.* keys are reused by every "use selection" submenu, so one
            // translation entry changes the matching item in all of them.
            pmnuInputUseSelDns.Text = Lng.Str("General.Tool.MenuItem.Dns", "&DNS");
            pmnuInputUseSelPing.Text = Lng.Str("General.Tool.MenuItem.Ping", "&Ping");
            pmnuInputUseSelMultiPing.Text = Lng.Str("General.Tool.MenuItem.MultiPing", "&MultiPing");
            pmnuInputUseSelTrace.Text = Lng.Str("General.Tool.MenuItem.Trace", "&Trace");
            pmnuInputUseSelWhois.Text = Lng.Str("General.Tool.MenuItem.Whois", "&Whois");
            pmnuInputUseSelMailCheck.Text = Lng.Str("General.Tool.MenuItem.MailCheck", "Mail-Ch&eck");
            pmnuInputUseSelHttpHead.Text = Lng.Str("General.Tool.MenuItem.HttpHead", "&HTTP-Header");
            pmnuInputUseSelListInfo.Text = Lng.Str("General.Tool.MenuItem.ListInfo", "&Lists");
            pmnuInputCut.Text = Lng.Str("Main.pmnuInputCut", "Auss&chneiden");
            pmnuInputCopy.Text = Lng.Str("Main.pmnuInputCopy", "&Kopieren");
            pmnuInputPaste.Text = Lng.Str("Main.pmnuInputPaste", "&Einfügen");
            pmnuInputPasteFromFile.Text = Lng.Str("Main.pmnuInputPasteFromFile", "Einfügen aus &Datei...");
            pmnuInputSelectAll.Text = Lng.Str("Main.pmnuInputSelectAll", "&Alles auswählen");

            pmnuRtfUseSel.Text = Lng.Str("Main.pmnuRtfUseSel", "Auswahl &übernehmen");
            pmnuRtfUseSelDns.Text = Lng.Str("General.Tool.MenuItem.Dns", "&DNS");
            pmnuRtfUseSelPing.Text = Lng.Str("General.Tool.MenuItem.Ping", "&Ping");
            pmnuRtfUseSelMultiPing.Text = Lng.Str("General.Tool.MenuItem.MultiPing", "&MultiPing");
            pmnuRtfUseSelTrace.Text = Lng.Str("General.Tool.MenuItem.Trace", "&Trace");
            pmnuRtfUseSelWhois.Text = Lng.Str("General.Tool.MenuItem.Whois", "&Whois");
            pmnuRtfUseSelMailCheck.Text = Lng.Str("General.Tool.MenuItem.MailCheck", "Mail-Ch&eck");
            pmnuRtfUseSelHttpHead.Text = Lng.Str("General.Tool.MenuItem.HttpHead", "&HTTP-Header");
            pmnuRtfUseSelListInfo.Text = Lng.Str("General.Tool.MenuItem.ListInfo", "&Lists");
            pmnuRtfCopy.Text = Lng.Str("Main.pmnuRtfCopy", "&Kopieren");
            pmnuRtfSelectAll.Text = Lng.Str("Main.pmnuRtfSelectAll", "&Alles auswählen");
            pmnuRtfSaveAs.Text = Lng.Str("Main.pmnuRtfSaveAs", "&Speichern...");
            pmnuRtfSaveSelAs.Text = Lng.Str("Main.pmnuRtfSaveSelAs", "Aus&wahl speichern...");

            // Tool button captions use General.Tool.* keys, while the context menu entries with &
            // accelerators use General.Tool.MenuItem.* keys.
            tsbDNS.Text = Lng.Str("General.Tool.Dns", "DNS");
            // General.Button.Start is the one shared key for the Start button of every tool.
            btnDnsStart.Text = Lng.Str("General.Button.Start", "Start");
            lblDnsQuery.Text = Lng.Str("Main.lblDnsQuery", "Domainname, Hostname oder IP-Adresse:");
            chkDnsHostInfo.Text = Lng.Str("Main.chkDnsHostInfo", "Host-Informationen (A und PTR)");
            chkDnsDomainInfo.Text = Lng.Str("Main.chkDnsDomainInfo", "Domain-Informationen (NS, MX, TXT und SOA)");
            chkDnsResolve.Text = Lng.Str("Main.chkDnsResolve", "Hostnamen auflösen");
            chkDnsVerify.Text = Lng.Str("Main.chkDnsVerify", "Hostname / IP-Adresse gegenprüfen");
            chkDnsDirect.Text = Lng.Str("Main.chkDnsQueryDirect", "Direkte Anfrage");

            tsbPing.Text = Lng.Str("General.Tool.Ping", "Ping");
            btnPingStart.Text = Lng.Str("General.Button.Start", "Start");
            lblPingQuery.Text = Lng.Str("Main.lblPingQuery", "Hostname oder IP-Adresse:");
            lblPingCount.Text = Lng.Str("Main.lblPingCount", "Anzahl:");
            lblPingBytes.Text = Lng.Str("Main.lblPingBytes", "Bytes:");
            lblPingTimeout.Text = Lng.Str("Main.lblPingTimeout", "Timeout:");
            lblPingPause.Text = Lng.Str("Main.lblPingPause", "Pause:");

            tsbMultiPing.Text = Lng.Str("General.Tool.MultiPing", "MultiPing");
            btnMultiPingStart.Text = Lng.Str("General.Button.Start", "Start");
            lblMultiPingQuery.Text = Lng.Str("Main.lblMultiPingQuery", "IP-Adressbereich:");
            lblMultiPingBytes.Text = Lng.Str("Main.lblMultiPingBytes", "Bytes:");
            lblMultiPingTimeout.Text = Lng.Str("Main.lblMultiPingTimeout", "Timeout:");
            chkMultiPingResolve.Text = Lng.Str("Main.chkMultiPingResolve", "Hostnamen auflösen");
            colMultiPingIP.Text = Lng.Str("Main.colMultiPingIP", "IP-Adresse");
            colMultiPingStatus.Text = Lng.Str("Main.colMultiPingStatus", "Status");
            colMultiPingResponseIP.Text = Lng.Str("Main.colMultiPingResponseIP", "Antwort von");
            colMultiPingResponseHost.Text = Lng.Str("Main.colMultiPingResponseHost", "Hostname");
            colMultiPingTime.Text = Lng.Str("Main.colMultiPingTime", "Zeit (ms)");
            pmnuMultiPingOrigIPUseSel.Text = Lng.Str("Main.pmnuMultiPingOrigIPUseSel", "Original-&IP-Adresse übernehmen");
            pmnuMultiPingOrigIPUseSelDns.Text = Lng.Str("General.Tool.MenuItem.Dns", "&DNS");
            pmnuMultiPingOrigIPUseSelPing.Text = Lng.Str("General.Tool.MenuItem.Ping", "&Ping");
            pmnuMultiPingOrigIPUseSelMultiPing.Text = Lng.Str("General.Tool.MenuItem.MultiPing", "&MultiPing");
            pmnuMultiPingOrigIPUseSelTrace.Text = Lng.Str("General.Tool.MenuItem.Trace", "&Trace");
            pmnuMultiPingOrigIPUseSelWhois.Text = Lng.Str("General.Tool.MenuItem.Whois", "&Whois");
            pmnuMultiPingOrigIPUseSelMailCheck.Text = Lng.Str("General.Tool.MenuItem.MailCheck", "Mail-Ch&eck");
            pmnuMultiPingOrigIPUseSelHttpHead.Text = Lng.Str("General.Tool.MenuItem.HttpHead", "&HTTP-Header");
            pmnuMultiPingOrigIPUseSelListInfo.Text = Lng.Str("General.Tool.MenuItem.ListInfo", "&Lists");
            pmnuMultiPingOrigIPCopy.Text = Lng.Str("Main.pmnuMultiPingOrigIPCopy", "&Original-IP-Adresse kopieren");
            pmnuMultiPingIPUseSel.Text = Lng.Str("Main.pmnuMultiPingIPUseSel", "Antwo&rt-IP-Adresse übernehmen");
            pmnuMultiPingIPUseSelDns.Text = Lng.Str("General.Tool.MenuItem.Dns", "&DNS");
            pmnuMultiPingIPUseSelPing.Text = Lng.Str("General.Tool.MenuItem.Ping", "&Ping");
            pmnuMultiPingIPUseSelMultiPing.Text = Lng.Str("General.Tool.MenuItem.MultiPing", "&MultiPing");
            pmnuMultiPingIPUseSelTrace.Text = Lng.Str("General.Tool.MenuItem.Trace", "&Trace");
            pmnuMultiPingIPUseSelWhois.Text = Lng.Str("General.Tool.MenuItem.Whois", "&Whois");
            pmnuMultiPingIPUseSelMailCheck.Text = Lng.Str("General.Tool.MenuItem.MailCheck", "Mail-Ch&eck");
            pmnuMultiPingIPUseSelHttpHead.Text = Lng.Str("General.Tool.MenuItem.HttpHead", "&HTTP-Header");
            pmnuMultiPingIPUseSelListInfo.Text = Lng.Str("General.Tool.MenuItem.ListInfo", "&Lists");
            pmnuMultiPingIPCopy.Text = Lng.Str("Main.pmnuMultiPingIPCopy", "&Antwort-IP-Adresse kopieren");
            pmnuMultiPingHostnameUseSel.Text = Lng.Str("Main.pmnuMultiPingHostnameUseSel", "Host&name übernehmen");
            pmnuMultiPingHostnameUseSelDns.Text = Lng.Str("General.Tool.MenuItem.Dns", "&DNS");
            pmnuMultiPingHostnameUseSelPing.Text = Lng.Str("General.Tool.MenuItem.Ping", "&Ping");
            pmnuMultiPingHostnameUseSelMultiPing.Text = Lng.Str("General.Tool.MenuItem.MultiPing", "&MultiPing");
            pmnuMultiPingHostnameUseSelTrace.Text = Lng.Str("General.Tool.MenuItem.Trace", "&Trace");
            pmnuMultiPingHostnameUseSelWhois.Text = Lng.Str("General.Tool.MenuItem.Whois", "&Whois");
            pmnuMultiPingHostnameUseSelMailCheck.Text = Lng.Str("General.Tool.MenuItem.MailCheck", "Mail-Ch&eck");
            pmnuMultiPingHostnameUseSelHttpHead.Text = Lng.Str("General.Tool.MenuItem.HttpHead", "&HTTP-Header");
            pmnuMultiPingHostnameUseSelListInfo.Text = Lng.Str("General.Tool.MenuItem.ListInfo", "&Lists");
            pmnuMultiPingHostnameCopy.Text = Lng.Str("Main.pmnuMultiPingHostnameCopy", "&Hostname kopieren");
            pmnuMultiPingCopy.Text = Lng.Str("Main.pmnuMultiPingCopy", "Listeneinträge &kopieren");
            pmnuMultiPingSelectAll.Text = Lng.Str("Main.pmnuMultiPingSelectAll", "&Alles auswählen");

            tsbTrace.Text = Lng.Str("General.Tool.Trace", "Trace");
            btnTraceStart.Text = Lng.Str("General.Button.Start", "Start");
            lblTraceQuery.Text = Lng.Str("Main.lblTraceQuery", "Hostname oder IP-Adresse:");
            lblTraceMaxHops.Text = Lng.Str("Main.lblTraceMaxHops", "Anzahl:");
            lblTraceTimeout.Text = Lng.Str("Main.lblTraceTimeout", "Timeout:");
            lblTraceMaxRetries.Text = Lng.Str("Main.lblTraceMaxRetries", "Versuche:");
            chkTraceResolve.Text = Lng.Str("Main.chkTraceResolve", "Hostnamen auflösen");

            tsbWhois.Text = Lng.Str("General.Tool.Whois", "Whois");
            btnWhoisStart.Text = Lng.Str("General.Button.Start", "Start");
            lblWhoisQuery.Text = Lng.Str("Main.lblWhoisQuery", "Hostname oder IP-Adresse:");
            lblWhoisServer.Text = Lng.Str("Main.lblWhoisServer", "Whois-Server:");
            chkWhoisVerify.Text = Lng.Str("Main.chkWhoisVerify", "Hostname / IP-Adresse gegenprüfen");
            chkWhoisRedirect.Text = Lng.Str("Main.chkWhoisRedirect", "Automatische Umleitung");
            chkWhoisFormat.Text = Lng.Str("Main.chkWhoisFormat", "Ausgabe formatieren");
            chkWhoisDirect.Text = Lng.Str("Main.chkWhoisQueryDirect", "Direkte Anfrage");
            chkWhoisQueryDomain.Text = Lng.Str("Main.chkWhoisQueryDomain", "Domainanfrage");
            chkWhoisQueryNetwork.Text = Lng.Str("Main.chkWhoisQueryNetwork", "Netzwerkanfrage");
            lblWhoisEncoding.Text = Lng.Str("Main.lblWhoisEncoding", "Kodierung:");
            // Clearing first keeps repeated calls from adding six more encoding entries on each
            // language change. Clearing also drops the combo's current selection.
            cmbWhoisEncoding.Items.Clear();
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.ASCII", "ASCII"));
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.ANSI", "ANSI"));
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.UTF8", "UTF-8"));
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.UTF7", "UTF-7"));
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.UniLE", "Unicode LE"));
            cmbWhoisEncoding.Items.Add(Lng.Str("Main.cmbWhoisEncoding.UniBE", "Unicode BE"));

            tsbMailCheck.Text = Lng.Str("General.Tool.MailCheck", "Mail-Check");
            btnMailCheckStart.Text = Lng.Str("General.Button.Start", "Start");
            lblMailCheckQuery.Text = Lng.Str("Main.lblMailCheckQuery", "E-Mail Adresse:");
            lblMailCheckSender.Text = Lng.Str("Main.lblMailCheckSender", "Absender-Adresse:");
            lblMailCheckServer.Text = Lng.Str("Main.lblMailCheckServer", "MX-Server:");
            chkMailCheckSendVRFY.Text = Lng.Str("Main.chkMailCheckSendVRFY", "Befehl \"VRFY\" senden");

            tsbMailHead.Text = Lng.Str("General.Tool.MailHead", "Header Analyzer");
            btnMailHeadStart.Text = Lng.Str("General.Button.Start", "Start");
            lblMailHeadQuery.Text = Lng.Str("Main.lblMailHeadQuery", "Kopfzeilen:");
            chkMailHeadResolve.Text = Lng.Str("Main.chkMailHeadResolve", "Hostnamen auflösen");

            tsbHttpHead.Text = Lng.Str("General.Tool.HttpHead", "HTTP-Header");
            btnHttpHeadStart.Text = Lng.Str("General.Button.Start", "Start");
            lblHttpHeadQuery.Text = Lng.Str("Main.lblHttpHeadQuery", "URL:");
            lblHttpHeadCommand.Text = Lng.Str("Main.lblHttpHeadCommand", "Befehl:");
            chkHttpHeadFullPage.Text = Lng.Str("Main.chkHttpHeadFullPage", "Ganze Seite anzeigen");
            chkHttpHeadRedirect.Text = Lng.Str("Main.chkHttpHeadRedirect", "Automatische Umleitung");

            tsbTime.Text = Lng.Str("General.Tool.Time", "Time");
            btnTimeStart.Text = Lng.Str("General.Button.Start", "Start");
            btnTimeSetTime.Text = Lng.Str("Main.btnTimeSetTime", "Systemzeit setzen");
            lblTimeServer.Text = Lng.Str("Main.lblTimeServer", "NTP-Server:");
            lblTimeSystemTitle.Text = Lng.Str("Main.lblTimeSystemTitle", "Systemzeit:");
            lblTimeServerTitle.Text = Lng.Str("Main.lblTimeServerTitle", "Serverzeit:");
            lblTimeDifferenceTitle.Text = Lng.Str("Main.lblTimeDifferenceTitle", "Zeitunterschied:");
            lblTimeServerUpdateTitle.Text = Lng.Str("Main.lblTimeServerUpdateTitle", "Letzte Aktualisierung des Zeitservers:");

            tsbListInfo.Text = Lng.Str("General.Tool.ListInfo", "Listen");
            btnListInfoStart.Text = Lng.Str("General.Button.Start", "Start");
            lblListInfoQuery.Text = Lng.Str("Main.lblListInfoQuery", "Suchausdruck:");
            lblListInfoSource.Text = Lng.Str("Main.lblListInfoSource", "Liste:");
            chkListInfoCaseSensitive.Text = Lng.Str("Main.chkListInfoCaseSensitive", "Groß-/Kleinschreibung");
            chkListInfoWholeColumns.Text = Lng.Str("Main.chkListInfoWholeColumns", "Ganze Spalten suchen");

            tsbLocal.Text = Lng.Str("General.Tool.Local", "Eigener Rechner");
            btnLocalStart.Text = Lng.Str("General.Button.Start", "Start");
            chkLocalResolve.Text = Lng.Str("Main.chkLocalResolve", "Hostnamen auflösen");
            chkLocalExternal.Text = Lng.Str("Main.chkLocalExternal", "Externe Host-Informationen abrufen");
            chkLocalAdapterInfo.Text = Lng.Str("Main.chkLocalAdapterInfo", "Netzwerkadapter anzeigen");
            chkLocalIPv4Stat.Text = Lng.Str("Main.chkLocalIPv4Stat", "IPv4-Statistik anzeigen");
        }

        /// <summary>
        /// Click handler that formMain_Load gives to Lng.UpdateLanguageListMenu for the language
        /// entries. sender.ToString() on a ToolStripItem returns its Text, so the clicked entry's
        /// caption is the language name passed to Lng.LoadLanguage.
        /// </summary>
        private void mnuLanguageItem_Click(object sender, EventArgs e)
        {
            // Unchecks every entry before checking the clicked one, so exactly one language ends
            // up checked.
            foreach (ToolStripMenuItem i in mnuLanguage.DropDownItems)
            {
                if (i.Checked)
                {
                    i.Checked = false;
                }
            }
            ((ToolStripMenuItem)sender).Checked = true;

            Lng.LoadLanguage(sender.ToString());
            // Lng.CurrentLanguage is stored rather than the menu text. formMain_Load passes
            // Settings.General.Language to Lng.LoadLanguage at startup.
            Settings.General.Language = Lng.CurrentLanguage;
            UpdateLanguage();

            // Texts set outside UpdateLanguage are not refreshed here, and this message says so.
            // Its wording already comes from the newly loaded language.
            MessageBox.Show(Lng.Str("General.MsgLanguageChangeText", "Bitte beachten Sie, dass einige Texte erst nach einem Neustart des Programms in Deutsch angezeigt werden."),
                 Lng.Str("General.MsgLanguageChangeTitle", "Geänderte Spracheinstellung"),
                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Common members
        /// <summary>
        /// Both server time fields start at tick 0, which equals DateTime.MinValue.
        /// </summary>
        DateTime priv_ServerTimeUTC = new DateTime(0);
        DateTime priv_ServerUpdateTime = new DateTime(0);
        /// <summary>
        /// A single PingAsync instance is kept for the form; formMain_Load attaches
        /// MultiPing_OnFinished to its OnFinished event.
        /// </summary>
        PingAsync priv_PingAsync = new PingAsync();
        MailHead priv_MailHead = new MailHead();
        /// <summary>
        /// One sorter object stays attached to lvMultiPing for the form's lifetime; formMain_Load
        /// assigns it as the list view's ListViewItemSorter.
        /// </summary>
        ListViewColumnSorter priv_MultiPingColumnSorter = new ListViewColumnSorter();
        #endregion

        #region Common event handlers
        /// <summary>
        /// The order of steps matters. Settings are initialized and loaded, and the command line is
        /// processed, before the language is loaded, because the language name comes from Settings.
        /// The data files come next, and a failure of any of them except the external host file
        /// ends the application. Panels, tool selection and window geometry follow, and saving is
        /// enabled only at the very end.
        /// </summary>
        private void formMain_Load(object sender, EventArgs e)
        {
            this.Icon = eToolz.Properties.Resources.eToolz;

            lvMultiPing.ListViewItemSorter = priv_MultiPingColumnSorter;

            // Initialize settings
            Settings.EInitializeResult iniResult = Settings.Initialize();
            // Error shows a message and exits, Cancel exits without a message, and any other
            // result continues. Each return stops the rest of Load from running after
            // Application.Exit has been called.
            if (iniResult == Settings.EInitializeResult.Error)
            {
                MessageBox.Show("Application initialization error.",
                    Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            if (iniResult == Settings.EInitializeResult.Cancel)
            {
                Application.Exit();
                return;
            }

            Settings.Load();

            // Runs after Settings.Load, so anything it writes into Settings is not overwritten by
            // the stored values.
            Settings.ProcessCommandLine();

            Lng.LoadLanguage(Settings.General.Language);
            // Passes mnuLanguageItem_Click as the click handler for the language entries it
            // builds, then the texts are applied for the loaded language.
            Lng.UpdateLanguageListMenu(mnuLanguage, new EventHandler(mnuLanguageItem_Click));
            UpdateLanguage();

            // Initialize whois servers
            Int64 line;
            line = Whois.LoadWhoisInformation(Settings.Config.DataPath + "Whois.dat");
            if (line < 0)
            {
                MessageBox.Show("The required file \"Data\\Whois.dat\" can not be loaded.\r\n\r\n"
                    + "You can restore this file by replacing it with the original "
                    + "file from the download archive.",
                    Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            if (line > 0)
            {
                MessageBox.Show("The file \"Data\\Whois.dat\" contains an invalid entry at line " + line.ToString() + "\r\n\r\n"
                    + "You can restore this file by replacing it with the original "
                    + "file from the download archive.",
                    Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // Initialize second level domain information
            if (!Fnc.LoadSLD(Settings.Config.DataPath + "SLDs.dat"))
            {
                // A false result from Fnc.LoadSLD is fatal in the same way as a Whois.dat failure.
                MessageBox.Show("The required file \"Data\\SLDs.dat\" can nott be loaded.\r\n\r\n"
                    + "You can restore this file by replacing it with the original "
                    + "file from the download archive.",
                    Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // Load information about hosts (web sites, etc.)
            if (!HlpMain.LoadExternalHostInfo(Settings.Config.DataPath + "ExternalHostInfo.xml"))
            {
                // Only a warning: there is no Application.Exit here, so startup goes on even
                // though the external host information failed to load.
                MessageBox.Show("The file \"Data\\ExternalHostInfo.xml\" can not be loaded.\r\n\r\n"
                    + "Please check the format specification if you have changed this file manually.\r\n\r\n"
                    + "You can restore this file by replacing it with the original file "
                    + "from the download archive.",
                    Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Get lists
            string[] files = Fnc.GetFiles(Settings.Config.DataPath, "*.lst", System.IO.SearchOption.TopDirectoryOnly);
            string s;
            // Each *.lst file directly in the data folder becomes one list source entry, shown by
            // the title Fnc.GetFileTitle returns. The first entry is preselected; with no files
            // the combo stays empty and has no selection.
            foreach (string file in files)
            {
                s = Fnc.GetFileTitle(file);
                cmbListInfoSource.Items.Add(s);
            }
            if (cmbListInfoSource.Items.Count > 0)
            {
                cmbListInfoSource.SelectedIndex = 0;
            }

            // Reduce window flashing
            pnlContent.Dock = DockStyle.Fill;
            // All eleven tool panels are moved into pnlContent, which fills the form through
            // DockStyle.Fill, so they share one content area.
            pnlDns.Parent = pnlContent;
            pnlPing.Parent = pnlContent;
            pnlMultiPing.Parent = pnlContent;
            pnlTrace.Parent = pnlContent;
            pnlWhois.Parent = pnlContent;
            pnlMailCheck.Parent = pnlContent;
            pnlMailHead.Parent = pnlContent;
            pnlHttpHead.Parent = pnlContent;
            pnlTime.Parent = pnlContent;
            pnlListInfo.Parent = pnlContent;
            pnlLocal.Parent = pnlContent;
            ApplySettings();

            // Select last tool
            ToolStripButton btn = GetToolButtonByTag(Settings.Window.LastSelectedTool);
            // If the saved tag matches no tool button, DNS is chosen. The click handler is called
            // directly with null EventArgs.
            if (btn == null)
            {
                btn = tsbDNS;
            }
            tsbToolItem_Click(btn, null);

            // Set WindowState and position
            priv_NoPosSizeUpdate = true;
            // priv_NoPosSizeUpdate was raised just before this, so formMain_Move, formMain_Resize
            // and formMain_SizeChanged do not write intermediate values into Settings.Window while
            // it is still being read here.
            Height = Settings.Window.Height;
            Width = Settings.Window.Width;

            // If window is positioned out of desktop area, relocate it
            if (Settings.Window.Top + this.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                // Only the primary screen's working area is used. For example, with a working
                // height of 1040, Height 600 and a stored Top of 700: 700 + 600 > 1040, so Top
                // becomes 440.
                Settings.Window.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
            }
            if (Settings.Window.Left + this.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                Settings.Window.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            }

            // Values below -1 become 0, but -1 itself is kept because it means "center". If the
            // window is taller than the working area, the clamp above can go negative: 1040 - 1200
            // = -160, which is turned into 0 here.
            if (Settings.Window.Top < -1)
            {
                Settings.Window.Top = 0;
            }
            if (Settings.Window.Left < -1)
            {
                Settings.Window.Left = 0;
            }

            // The | operator evaluates both sides, and either coordinate being -1 centers the
            // window on both axes. With a working width of 1920 and Width 800, Left becomes 560. A
            // clamp result of exactly -1 (working height 1040, Height 1041) also leads to
            // centering.
            if (Settings.Window.Top == -1 | Settings.Window.Left == -1)
            {
                // Note:
                // When set to -1 the window is centered to the desktop.
                Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2;
                Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
            }
            else
            {
                Top = Settings.Window.Top;
                Left = Settings.Window.Left;
            }
            // The state is stored as an int by formMain_Resize. Applying it after the normal
            // bounds means a maximized window returns to the saved size when restored.
            WindowState = (FormWindowState)Settings.Window.State;
            // From here on, moves and resizes are recorded into Settings.Window again.
            priv_NoPosSizeUpdate = false;

            // MultiPing
            priv_PingAsync.OnFinished += new PingAsync.FinishedEventHandler(MultiPing_OnFinished);

            // Reached only when every step above succeeded. formMain_FormClosing saves settings
            // only while this flag is true.
            priv_SaveSettings = true;
        }

        /// <summary>
        /// Shown fires once, after the first display. Show() makes the window visible before an
        /// auto-started tool or the time setting runs.
        /// </summary>
        private void formMain_Shown(object sender, EventArgs e)
        {
            this.Show();

            // Start selected tool operation if requested
            if (Settings.Window.SelectedToolStart)
            {
                // A synthetic Enter key goes through the same dispatch as a real one, so the tool
                // started is the one selected in formMain_Load.
                KeyPressEventArgs keyE = new KeyPressEventArgs('\r');
                formMain_KeyPress(sender, keyE);
            }

            // Set system time if requested
            if (Settings.Time.AutoSet)
            {
                // Called with null EventArgs, so the handler gets no event data here.
                btnTimeSetTime_Click(sender, null);
            }
        }

        /// <summary>
        /// While a tool is processing, the close is cancelled and flags ask the work to stop and
        /// close afterwards. Settings are still saved on that attempt, because the check below
        /// depends only on priv_SaveSettings and NoSaveSettings.
        /// </summary>
        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (priv_Processing)
            {
                priv_CancelProcessing = true;
                priv_CloseAfterProcessing = true;
                e.Cancel = true;
            }

            // The | operator evaluates both sides: saving is skipped if Load has not enabled it or
            // if Settings.Window.NoSaveSettings is set.
            if (!priv_SaveSettings | Settings.Window.NoSaveSettings)
            {
                return;
            }

            // AssignSettings runs before Settings.Save, so whatever it puts into Settings is
            // included in what is written.
            AssignSettings();
            Settings.Save();
        }

        /// <summary>
        /// Enter maps the Tag of the current tool button to that tool's Start handler; for example,
        /// a button tagged "WHOIS" calls btnWhoisStart_Click. Other keys, a missing button, a null
        /// Tag or an unknown tag leave the key unhandled. Tag comparison is exact and
        /// case-sensitive.
        /// </summary>
        private void formMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            ToolStripButton btn;
            string key;

            if (e.KeyChar == '\r')
            {
                btn = GetCurrentToolButton();
                if (btn == null)
                {
                    return;
                }
                if (btn.Tag == null)
                {
                    return;
                }

                key = btn.Tag.ToString();

                // Each branch sets Handled after starting its tool, marking the Enter key as
                // consumed.
                if (key == "DNS")
                {
                    btnDnsStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "PING")
                {
                    btnPingStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "MULTIPING")
                {
                    btnMultiPingStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "TRACE")
                {
                    btnTraceStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "WHOIS")
                {
                    btnWhoisStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "MAILCHECK")
                {
                    btnMailCheckStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "MAILHEAD")
                {
                    btnMailHeadStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "HTTPHEAD")
                {
                    btnHttpHeadStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "TIME")
                {
                    btnTimeStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "LISTINFO")
                {
                    btnListInfoStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (key == "LOCAL")
                {
                    btnLocalStart_Click(sender, e);
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Position is saved only in the Normal state, so a maximized or minimized window keeps the
        /// last normal position for the next start.
        /// </summary>
        private void formMain_Move(object sender, EventArgs e)
        {
            if (priv_NoPosSizeUpdate)
            {
                return;
            }
            if (WindowState != FormWindowState.Normal)
            {
                return;
            }
            Settings.Window.Top = Top;
            Settings.Window.Left = Left;
        }

        /// <summary>
        /// Every state except Minimized is recorded, so a window closed while minimized reopens in
        /// its last Normal or Maximized state.
        /// </summary>
        private void formMain_Resize(object sender, EventArgs e)
        {
            if (priv_NoPosSizeUpdate)
            {
                return;
            }
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            Settings.Window.State = (int)WindowState;
        }

        /// <summary>
        /// Size is saved only in the Normal state, which gives the size a maximized window is
        /// restored to at the next start.
        /// </summary>
        private void formMain_SizeChanged(object sender, EventArgs e)
        {
            if (priv_NoPosSizeUpdate)
            {
                return;
            }
            if (WindowState != FormWindowState.Normal)
            {
                return;
            }
            Settings.Window.Height = Height;
            Settings.Window.Width = Width;
        }
        #endregion

        #region Menu handlers
        /// <summary>
        /// Close goes through formMain_FormClosing, so a running tool delays the exit and settings
        /// are saved there.
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
