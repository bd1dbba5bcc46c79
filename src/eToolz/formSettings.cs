/*
 * Settings dialog (Extras > Settings) for the values the main window does not show: name
 * resolution, recent lists and output view, web requests and proxy, and the tools' timeouts and
 * limits. It opens on the page of pub_SelectedTag, or on the General page for tools without a page
 * of their own. Load fills the controls from Settings; only OK writes them back. All visible texts
 * come from Lng, with German defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace eToolz
{
    /// <summary>
    /// Settings are read into the controls in Load and written back in btnOk_Click. Closing with
    /// Cancel leaves Settings as they were, including a font picked with the font button.
    /// </summary>
    public class formSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Compared with the Tag of each tab page in Load; a match opens that page, so "WHOIS"
        /// opens the Whois page. An empty or unknown value leaves the General page open; the
        /// General and web-request pages have no Tag.
        /// </summary>
        public string pub_SelectedTag = "";

        /// <summary>
        /// The controls are created and placed in InitializeComponent; their texts are set later by
        /// UpdateLanguage.
        /// </summary>
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabWebRequests;
        private System.Windows.Forms.TabPage tabPing;
        private System.Windows.Forms.TabPage tabMultiPing;
        private System.Windows.Forms.TabPage tabTrace;
        private System.Windows.Forms.TabPage tabWhois;
        private System.Windows.Forms.TabPage tabMailCheck;
        private System.Windows.Forms.TabPage tabHttpHead;
        private System.Windows.Forms.TabPage tabTime;
        private System.Windows.Forms.TabPage tabListInfo;
        private System.Windows.Forms.TabPage tabLocal;
        private System.Windows.Forms.Label lblDnsResolveServer;
        private System.Windows.Forms.ComboBox cmbDnsResolveServer;
        private System.Windows.Forms.Label lblDnsResolveTimeout;
        private System.Windows.Forms.NumericUpDown nudDnsResolveTimeout;
        private System.Windows.Forms.Label lblMaxRecentItems;
        private System.Windows.Forms.NumericUpDown nudMaxRecentItems;
        private System.Windows.Forms.CheckBox chkShowTitleBar;
        private System.Windows.Forms.CheckBox chkRtfWordWrap;
        private System.Windows.Forms.Label lblRtfFont;
        private System.Windows.Forms.TextBox txtRtfFont;
        private System.Windows.Forms.Button btnRtfFont;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.CheckBox chkUseSystemProxy;
        private System.Windows.Forms.Label lblProxyServer;
        private System.Windows.Forms.ComboBox cmbProxyServer;
        private System.Windows.Forms.CheckBox chkProxyBypassOnLocal;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Label lblUserAgent;
        private System.Windows.Forms.ComboBox cmbUserAgent;
        private System.Windows.Forms.Label lblReferer;
        private System.Windows.Forms.ComboBox cmbReferer;
        private System.Windows.Forms.Label lblPingMaxTTL;
        private System.Windows.Forms.NumericUpDown nudPingMaxTTL;
        private System.Windows.Forms.Label lblMultiPingMaxTTL;
        private System.Windows.Forms.NumericUpDown nudMultiPingMaxTTL;
        private System.Windows.Forms.CheckBox chkMultiPingShowGridlines;
        private System.Windows.Forms.Label lblMultiPingListCopyFormat;
        private System.Windows.Forms.ComboBox cmbMultiPingListCopyFormat;
        private System.Windows.Forms.Label lblTraceBytes;
        private System.Windows.Forms.NumericUpDown nudTraceBytes;
        private System.Windows.Forms.Label lblWhoisTimeout;
        private System.Windows.Forms.NumericUpDown nudWhoisTimeout;
        private System.Windows.Forms.Label lblWhoisMaxRedirectDomain;
        private System.Windows.Forms.NumericUpDown nudWhoisMaxRedirectDomain;
        private System.Windows.Forms.Label lblWhoisMaxRedirectNetwork;
        private System.Windows.Forms.NumericUpDown nudWhoisMaxRedirectNetwork;
        private System.Windows.Forms.Label lblWhoisNetServer;
        private System.Windows.Forms.ComboBox cmbWhoisNetServer;
        private System.Windows.Forms.CheckBox chkWhoisNetServerFromDB;
        private System.Windows.Forms.Label lblMailCheckTimeout;
        private System.Windows.Forms.NumericUpDown nudMailCheckTimeout;
        private System.Windows.Forms.Label lblMailCheckHeloHost;
        private System.Windows.Forms.TextBox txtMailCheckHeloHost;
        private System.Windows.Forms.CheckBox chkMailCheckHeloHostGetExternal;
        private System.Windows.Forms.Label lblMailCheckSenderDefault;
        private System.Windows.Forms.TextBox txtMailCheckSenderDefault;
        private System.Windows.Forms.Label lblHttpHeadTimeout;
        private System.Windows.Forms.NumericUpDown nudHttpHeadTimeout;
        private System.Windows.Forms.CheckBox chkHttpHeadUseProxy;
        private System.Windows.Forms.CheckBox chkHttpHeadShowOrigHeader;
        private System.Windows.Forms.Label lblTimeTimeout;
        private System.Windows.Forms.NumericUpDown nudTimeTimeout;
        private System.Windows.Forms.Label lblTimeServers;
        private System.Windows.Forms.TextBox txtTimeServers;
        private System.Windows.Forms.CheckBox chkListInfoShowGridlines;
        private System.Windows.Forms.Label lblLocalTimeout;
        private System.Windows.Forms.NumericUpDown nudLocalTimeout;
        private System.Windows.Forms.CheckBox chkLocalUseProxy;
        private System.Windows.Forms.Label lblLocalExtHostInfoServer;
        private System.Windows.Forms.ComboBox cmbLocalExtHostInfoServer;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Working copy of the output font: only the font dialog changes it, and only OK saves it.
        /// </summary>
        private Font RtfFont;

        public formSettings()
        {
            InitializeComponent();
        }

        #region Controls and layout (written by hand)
        /// <summary>
        /// Builds every page with AddRow and SetRange instead of fixed positions for each control.
        /// It gives each tool page a Tag so Load can find the page to open. Layout stays suspended
        /// while controls are added and resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabWebRequests = new System.Windows.Forms.TabPage();
            this.tabPing = new System.Windows.Forms.TabPage();
            this.tabMultiPing = new System.Windows.Forms.TabPage();
            this.tabTrace = new System.Windows.Forms.TabPage();
            this.tabWhois = new System.Windows.Forms.TabPage();
            this.tabMailCheck = new System.Windows.Forms.TabPage();
            this.tabHttpHead = new System.Windows.Forms.TabPage();
            this.tabTime = new System.Windows.Forms.TabPage();
            this.tabListInfo = new System.Windows.Forms.TabPage();
            this.tabLocal = new System.Windows.Forms.TabPage();
            this.lblDnsResolveServer = new System.Windows.Forms.Label();
            this.cmbDnsResolveServer = new System.Windows.Forms.ComboBox();
            this.lblDnsResolveTimeout = new System.Windows.Forms.Label();
            this.nudDnsResolveTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblMaxRecentItems = new System.Windows.Forms.Label();
            this.nudMaxRecentItems = new System.Windows.Forms.NumericUpDown();
            this.chkShowTitleBar = new System.Windows.Forms.CheckBox();
            this.chkRtfWordWrap = new System.Windows.Forms.CheckBox();
            this.lblRtfFont = new System.Windows.Forms.Label();
            this.txtRtfFont = new System.Windows.Forms.TextBox();
            this.btnRtfFont = new System.Windows.Forms.Button();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.chkUseSystemProxy = new System.Windows.Forms.CheckBox();
            this.lblProxyServer = new System.Windows.Forms.Label();
            this.cmbProxyServer = new System.Windows.Forms.ComboBox();
            this.chkProxyBypassOnLocal = new System.Windows.Forms.CheckBox();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.lblUserAgent = new System.Windows.Forms.Label();
            this.cmbUserAgent = new System.Windows.Forms.ComboBox();
            this.lblReferer = new System.Windows.Forms.Label();
            this.cmbReferer = new System.Windows.Forms.ComboBox();
            this.lblPingMaxTTL = new System.Windows.Forms.Label();
            this.nudPingMaxTTL = new System.Windows.Forms.NumericUpDown();
            this.lblMultiPingMaxTTL = new System.Windows.Forms.Label();
            this.nudMultiPingMaxTTL = new System.Windows.Forms.NumericUpDown();
            this.chkMultiPingShowGridlines = new System.Windows.Forms.CheckBox();
            this.lblMultiPingListCopyFormat = new System.Windows.Forms.Label();
            this.cmbMultiPingListCopyFormat = new System.Windows.Forms.ComboBox();
            this.lblTraceBytes = new System.Windows.Forms.Label();
            this.nudTraceBytes = new System.Windows.Forms.NumericUpDown();
            this.lblWhoisTimeout = new System.Windows.Forms.Label();
            this.nudWhoisTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblWhoisMaxRedirectDomain = new System.Windows.Forms.Label();
            this.nudWhoisMaxRedirectDomain = new System.Windows.Forms.NumericUpDown();
            this.lblWhoisMaxRedirectNetwork = new System.Windows.Forms.Label();
            this.nudWhoisMaxRedirectNetwork = new System.Windows.Forms.NumericUpDown();
            this.lblWhoisNetServer = new System.Windows.Forms.Label();
            this.cmbWhoisNetServer = new System.Windows.Forms.ComboBox();
            this.chkWhoisNetServerFromDB = new System.Windows.Forms.CheckBox();
            this.lblMailCheckTimeout = new System.Windows.Forms.Label();
            this.nudMailCheckTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblMailCheckHeloHost = new System.Windows.Forms.Label();
            this.txtMailCheckHeloHost = new System.Windows.Forms.TextBox();
            this.chkMailCheckHeloHostGetExternal = new System.Windows.Forms.CheckBox();
            this.lblMailCheckSenderDefault = new System.Windows.Forms.Label();
            this.txtMailCheckSenderDefault = new System.Windows.Forms.TextBox();
            this.lblHttpHeadTimeout = new System.Windows.Forms.Label();
            this.nudHttpHeadTimeout = new System.Windows.Forms.NumericUpDown();
            this.chkHttpHeadUseProxy = new System.Windows.Forms.CheckBox();
            this.chkHttpHeadShowOrigHeader = new System.Windows.Forms.CheckBox();
            this.lblTimeTimeout = new System.Windows.Forms.Label();
            this.nudTimeTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblTimeServers = new System.Windows.Forms.Label();
            this.txtTimeServers = new System.Windows.Forms.TextBox();
            this.chkListInfoShowGridlines = new System.Windows.Forms.CheckBox();
            this.lblLocalTimeout = new System.Windows.Forms.Label();
            this.nudLocalTimeout = new System.Windows.Forms.NumericUpDown();
            this.chkLocalUseProxy = new System.Windows.Forms.CheckBox();
            this.lblLocalExtHostInfoServer = new System.Windows.Forms.Label();
            this.cmbLocalExtHostInfoServer = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tcSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.tabGeneral, this.tabWebRequests, this.tabPing, this.tabMultiPing, this.tabTrace, this.tabWhois,
                this.tabMailCheck, this.tabHttpHead, this.tabTime, this.tabListInfo, this.tabLocal });
            this.tcSettings.Location = new System.Drawing.Point(9, 9);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.Size = new System.Drawing.Size(722, 330);
            this.tcSettings.TabIndex = 0;
            this.tabPing.Tag = "PING";
            this.tabMultiPing.Tag = "MULTIPING";
            this.tabTrace.Tag = "TRACE";
            this.tabWhois.Tag = "WHOIS";
            this.tabMailCheck.Tag = "MAILCHECK";
            this.tabHttpHead.Tag = "HTTPHEAD";
            this.tabTime.Tag = "TIME";
            this.tabListInfo.Tag = "LISTINFO";
            this.tabLocal.Tag = "LOCAL";
            // 
            // tabGeneral
            // 
            AddRow(this.tabGeneral, 0, this.lblDnsResolveServer, this.cmbDnsResolveServer, 250);
            AddRow(this.tabGeneral, 1, this.lblDnsResolveTimeout, this.nudDnsResolveTimeout, 80);
            AddRow(this.tabGeneral, 2, this.lblMaxRecentItems, this.nudMaxRecentItems, 80);
            AddRow(this.tabGeneral, 3, this.chkShowTitleBar, null, 0);
            AddRow(this.tabGeneral, 4, this.chkRtfWordWrap, null, 0);
            AddRow(this.tabGeneral, 5, this.lblRtfFont, this.txtRtfFont, 250);
            SetRange(this.nudDnsResolveTimeout, 100, 10000);
            SetRange(this.nudMaxRecentItems, 1, 999);
            this.txtRtfFont.ReadOnly = true;
            this.tabGeneral.Controls.Add(this.btnRtfFont);
            this.btnRtfFont.TabIndex = this.tabGeneral.Controls.Count;
            this.btnRtfFont.Location = new System.Drawing.Point(493, this.txtRtfFont.Top - 1);
            this.btnRtfFont.Size = new System.Drawing.Size(27, 23);
            this.btnRtfFont.Text = "...";
            this.btnRtfFont.Click += new System.EventHandler(this.btnRtfFont_Click);
            this.dlgFont.ShowEffects = false;
            // 
            // tabWebRequests
            // 
            AddRow(this.tabWebRequests, 0, this.chkUseSystemProxy, null, 0);
            AddRow(this.tabWebRequests, 1, this.lblProxyServer, this.cmbProxyServer, 250);
            AddRow(this.tabWebRequests, 2, this.chkProxyBypassOnLocal, null, 0);
            AddRow(this.tabWebRequests, 3, this.lblProxyUsername, this.txtProxyUsername, 250);
            AddRow(this.tabWebRequests, 4, this.lblProxyPassword, this.txtProxyPassword, 250);
            AddRow(this.tabWebRequests, 5, this.lblUserAgent, this.cmbUserAgent, 420);
            AddRow(this.tabWebRequests, 6, this.lblReferer, this.cmbReferer, 420);
            this.txtProxyPassword.PasswordChar = '*';
            this.chkUseSystemProxy.CheckedChanged += new System.EventHandler(this.chkUseSystemProxy_CheckedChanged);
            // 
            // tabPing, tabMultiPing, tabTrace
            // 
            AddRow(this.tabPing, 0, this.lblPingMaxTTL, this.nudPingMaxTTL, 80);
            SetRange(this.nudPingMaxTTL, 1, 255);
            AddRow(this.tabMultiPing, 0, this.lblMultiPingMaxTTL, this.nudMultiPingMaxTTL, 80);
            AddRow(this.tabMultiPing, 1, this.chkMultiPingShowGridlines, null, 0);
            AddRow(this.tabMultiPing, 2, this.lblMultiPingListCopyFormat, this.cmbMultiPingListCopyFormat, 150);
            SetRange(this.nudMultiPingMaxTTL, 1, 255);
            this.cmbMultiPingListCopyFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            AddRow(this.tabTrace, 0, this.lblTraceBytes, this.nudTraceBytes, 80);
            SetRange(this.nudTraceBytes, 8, 1024);
            // 
            // tabWhois
            // 
            AddRow(this.tabWhois, 0, this.lblWhoisTimeout, this.nudWhoisTimeout, 80);
            AddRow(this.tabWhois, 1, this.lblWhoisMaxRedirectDomain, this.nudWhoisMaxRedirectDomain, 80);
            AddRow(this.tabWhois, 2, this.lblWhoisMaxRedirectNetwork, this.nudWhoisMaxRedirectNetwork, 80);
            AddRow(this.tabWhois, 3, this.lblWhoisNetServer, this.cmbWhoisNetServer, 150);
            AddRow(this.tabWhois, 4, this.chkWhoisNetServerFromDB, null, 0);
            SetRange(this.nudWhoisTimeout, 100, 10000);
            SetRange(this.nudWhoisMaxRedirectDomain, 1, 9);
            SetRange(this.nudWhoisMaxRedirectNetwork, 1, 9);
            this.cmbWhoisNetServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhoisNetServer.Items.AddRange(new object[] { "IANA", "ARIN", "APNIC", "LACNIC", "RIPE", "AFRINIC" });
            // 
            // tabMailCheck
            // 
            AddRow(this.tabMailCheck, 0, this.lblMailCheckTimeout, this.nudMailCheckTimeout, 80);
            AddRow(this.tabMailCheck, 1, this.lblMailCheckHeloHost, this.txtMailCheckHeloHost, 250);
            AddRow(this.tabMailCheck, 2, this.chkMailCheckHeloHostGetExternal, null, 0);
            AddRow(this.tabMailCheck, 3, this.lblMailCheckSenderDefault, this.txtMailCheckSenderDefault, 250);
            SetRange(this.nudMailCheckTimeout, 100, 10000);
            // 
            // tabHttpHead
            // 
            AddRow(this.tabHttpHead, 0, this.lblHttpHeadTimeout, this.nudHttpHeadTimeout, 80);
            AddRow(this.tabHttpHead, 1, this.chkHttpHeadUseProxy, null, 0);
            AddRow(this.tabHttpHead, 2, this.chkHttpHeadShowOrigHeader, null, 0);
            SetRange(this.nudHttpHeadTimeout, 100, 10000);
            // 
            // tabTime
            // 
            AddRow(this.tabTime, 0, this.lblTimeTimeout, this.nudTimeTimeout, 80);
            AddRow(this.tabTime, 1, this.lblTimeServers, this.txtTimeServers, 250);
            SetRange(this.nudTimeTimeout, 100, 10000);
            this.txtTimeServers.Multiline = true;
            this.txtTimeServers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTimeServers.Height = 210;
            // 
            // tabListInfo, tabLocal
            // 
            AddRow(this.tabListInfo, 0, this.chkListInfoShowGridlines, null, 0);
            AddRow(this.tabLocal, 0, this.lblLocalTimeout, this.nudLocalTimeout, 80);
            AddRow(this.tabLocal, 1, this.chkLocalUseProxy, null, 0);
            AddRow(this.tabLocal, 2, this.lblLocalExtHostInfoServer, this.cmbLocalExtHostInfoServer, 250);
            SetRange(this.nudLocalTimeout, 100, 10000);
            this.cmbLocalExtHostInfoServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::eToolz.Properties.Resources.Accept;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(463, 348);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(132, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::eToolz.Properties.Resources.Exit;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(598, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // formSettings
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(740, 382);
            this.Controls.Add(this.tcSettings);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.formSettings_Load);
            this.tcSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Places one row of a page: the left control at x 9, the right one at x 240 with the given
        /// width and a height of 21, both at y = 12 + row × 27. Labels move down 3 pixels so their
        /// text lines up with the input beside them; row 2 puts the input at y 66 and its label at
        /// 69. Each control gets the page's control count as its TabIndex before it is added, so
        /// tab order follows the order of the calls. A null right control leaves a row holding only
        /// a checkbox.
        /// </summary>
        private static void AddRow(TabPage page, int row, Control left, Control right, int width)
        {
            left.AutoSize = true;
            left.Location = new Point(9, 12 + row * 27 + ((left is Label) ? 3 : 0));
            left.TabIndex = page.Controls.Count;
            page.Controls.Add(left);
            if (right == null) return;
            right.Location = new Point(240, 12 + row * 27);
            right.Size = new Size(width, 21);
            right.TabIndex = page.Controls.Count;
            page.Controls.Add(right);
        }

        /// <summary>
        /// Bounds for a numeric box; SetValue later clamps stored settings into them.
        /// </summary>
        private static void SetRange(NumericUpDown nud, int min, int max)
        {
            nud.Maximum = max;
            nud.Minimum = min;
        }

        #region UpdateLanguage()
        /// <summary>
        /// Applies the language texts and font. Load calls it before filling any list, because it
        /// also clears and refills the copy-format list whose index Load then selects. Labels that
        /// read the same on several pages share one text key.
        /// </summary>
        private void UpdateLanguage()
        {
            int FontSize;
            // A size that is not a whole number falls back to 8 point.
            try { FontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); } catch { FontSize = 8; }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), FontSize);

            this.Text = Lng.Str("Settings.Form.Title", "Einstellungen");
            tabGeneral.Text = Lng.Str("Settings.tabGeneral", "Allgemein");
            tabWebRequests.Text = Lng.Str("Settings.tabWebRequests", "Web-Anfragen");
            tabPing.Text = Lng.Str("General.Tool.Ping", "Ping");
            tabMultiPing.Text = Lng.Str("General.Tool.MultiPing", "MultiPing");
            tabTrace.Text = Lng.Str("General.Tool.Trace", "Trace");
            tabWhois.Text = Lng.Str("General.Tool.Whois", "Whois");
            tabMailCheck.Text = Lng.Str("General.Tool.MailCheck", "Mail-Check");
            tabHttpHead.Text = Lng.Str("General.Tool.HttpHead", "HTTP-Header");
            tabTime.Text = Lng.Str("General.Tool.Time", "Time");
            tabListInfo.Text = Lng.Str("General.Tool.ListInfo", "Listen");
            tabLocal.Text = Lng.Str("General.Tool.Local", "Eigener Rechner");

            lblDnsResolveServer.Text = Lng.Str("Settings.lblDnsResolveServer", "DNS-Server für Namensauflösung:");
            lblDnsResolveTimeout.Text = Lng.Str("Settings.lblDnsResolveTimeout", "Timeout der Namensauflösung (ms):");
            lblMaxRecentItems.Text = Lng.Str("Settings.lblMaxRecentItems", "Max. Einträge in Verlaufslisten:");
            chkShowTitleBar.Text = Lng.Str("Settings.chkShowTitleBar", "Titelleiste anzeigen");
            chkRtfWordWrap.Text = Lng.Str("Settings.chkRtfWordWrap", "Zeilenumbruch in der Ausgabe");
            lblRtfFont.Text = Lng.Str("Settings.lblRtfFont", "Schriftart der Ausgabe:");

            chkUseSystemProxy.Text = Lng.Str("Settings.chkUseSystemProxy", "Proxy-Einstellungen des Systems verwenden");
            lblProxyServer.Text = Lng.Str("Settings.lblProxyServer", "Proxy-Server:");
            chkProxyBypassOnLocal.Text = Lng.Str("Settings.chkProxyBypassOnLocal", "Proxy für lokale Adressen umgehen");
            lblProxyUsername.Text = Lng.Str("Settings.lblProxyUsername", "Benutzername:");
            lblProxyPassword.Text = Lng.Str("Settings.lblProxyPassword", "Passwort:");
            lblUserAgent.Text = Lng.Str("Settings.lblUserAgent", "User-Agent:");
            lblReferer.Text = Lng.Str("Settings.lblReferer", "Referer:");

            lblWhoisTimeout.Text = lblMailCheckTimeout.Text = lblHttpHeadTimeout.Text = lblTimeTimeout.Text = lblLocalTimeout.Text =
                Lng.Str("Settings.lblTimeout", "Timeout (ms):");
            lblPingMaxTTL.Text = lblMultiPingMaxTTL.Text = Lng.Str("Settings.lblMaxTTL", "Max. TTL:");
            chkMultiPingShowGridlines.Text = chkListInfoShowGridlines.Text = Lng.Str("Settings.chkShowGridlines", "Gitternetzlinien anzeigen");
            lblMultiPingListCopyFormat.Text = Lng.Str("Settings.lblListCopyFormat", "Trennzeichen beim Kopieren:");
            // The item order here (semicolon, comma, tab) is the index that Load and btnOk_Click
            // cast to and from Settings.EListCopyFormat.
            cmbMultiPingListCopyFormat.Items.Clear();
            cmbMultiPingListCopyFormat.Items.Add(Lng.Str("Settings.ListCopyFormat.Semicolon", "Semikolon"));
            cmbMultiPingListCopyFormat.Items.Add(Lng.Str("Settings.ListCopyFormat.Comma", "Komma"));
            cmbMultiPingListCopyFormat.Items.Add(Lng.Str("Settings.ListCopyFormat.Tabulator", "Tabulator"));
            lblTraceBytes.Text = Lng.Str("Settings.lblTraceBytes", "Puffergröße (Bytes):");

            lblWhoisMaxRedirectDomain.Text = Lng.Str("Settings.lblWhoisMaxRedirectDomain", "Max. Weiterleitungen (Domain):");
            lblWhoisMaxRedirectNetwork.Text = Lng.Str("Settings.lblWhoisMaxRedirectNetwork", "Max. Weiterleitungen (Netzwerk):");
            lblWhoisNetServer.Text = Lng.Str("Settings.lblWhoisNetServer", "Whois-Server für Netzwerke:");
            chkWhoisNetServerFromDB.Text = Lng.Str("Settings.chkWhoisNetServerFromDB", "Server aus der Datenbank verwenden, falls bekannt");
            lblMailCheckHeloHost.Text = Lng.Str("Settings.lblMailCheckHeloHost", "HELO-Hostname:");
            chkMailCheckHeloHostGetExternal.Text = Lng.Str("Settings.chkMailCheckHeloHostGetExternal", "Ohne HELO-Hostname den externen Hostnamen ermitteln");
            lblMailCheckSenderDefault.Text = Lng.Str("Settings.lblMailCheckSenderDefault", "Standard-Absender:");
            chkHttpHeadUseProxy.Text = chkLocalUseProxy.Text = Lng.Str("Settings.chkUseProxy", "Proxy verwenden");
            chkHttpHeadShowOrigHeader.Text = Lng.Str("Settings.chkHttpHeadShowOrigHeader", "Original-Kopfzeilen unformatiert anzeigen");
            lblTimeServers.Text = Lng.Str("Settings.lblTimeServers", "Zeitserver (einer pro Zeile):");
            lblLocalExtHostInfoServer.Text = Lng.Str("Settings.lblLocalExtHostInfoServer", "Server für externe Host-Informationen:");

            btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
            btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
        }
        #endregion

        #region formSettings_Load
        /// <summary>
        /// Fills every control from Settings, clamping numbers into each box's range, then picks
        /// the page to show.
        /// </summary>
        private void formSettings_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.eToolz;
            UpdateLanguage();

            // The recent entries fill the drop-down first; Text is set afterwards, so the current
            // value shows even when it is not among them.
            cmbDnsResolveServer.Items.AddRange(Settings.General.RecentDnsResolveServers.ToArray());
            cmbDnsResolveServer.Text = Settings.General.DnsResolveServer;
            SetValue(nudDnsResolveTimeout, Settings.General.DnsResolveTimeout);
            SetValue(nudMaxRecentItems, Settings.General.MaxRecentItems);
            chkShowTitleBar.Checked = Settings.View.ShowTitleBar;
            chkRtfWordWrap.Checked = Settings.View.RtfWordWrap;
            RtfFont = Settings.View.RtfFontDefault;
            // Shown as name and point size, e.g. "Tahoma, 8.25 pt"; the box is read-only and
            // changes only through the font button.
            txtRtfFont.Text = RtfFont.Name + ", " + RtfFont.SizeInPoints.ToString() + " pt";

            chkUseSystemProxy.Checked = Settings.WebRequests.UseSystemProxySettings;
            // Called directly because setting Checked raises CheckedChanged only when the value
            // changes. When the stored value equals the box's current state, the proxy fields
            // would otherwise keep their default enabled state.
            chkUseSystemProxy_CheckedChanged(null, null);
            cmbProxyServer.Items.AddRange(Settings.WebRequests.RecentProxyServers.ToArray());
            cmbProxyServer.Text = Settings.WebRequests.ProxyServer;
            chkProxyBypassOnLocal.Checked = Settings.WebRequests.ProxyBypassOnLocal;
            txtProxyUsername.Text = Settings.WebRequests.ProxyUsername;
            txtProxyPassword.Text = Settings.WebRequests.ProxyPasswort;
            cmbUserAgent.Items.AddRange(Settings.WebRequests.RecentUserAgents.ToArray());
            cmbUserAgent.Text = Settings.WebRequests.UserAgent;
            cmbReferer.Items.AddRange(Settings.WebRequests.RecentReferers.ToArray());
            cmbReferer.Text = Settings.WebRequests.Referer;

            SetValue(nudPingMaxTTL, Settings.Ping.MaxTTL);
            SetValue(nudMultiPingMaxTTL, Settings.MultiPing.MaxTTL);
            chkMultiPingShowGridlines.Checked = Settings.MultiPing.ShowGridlines;
            // The stored format is clamped to the three list entries, so a value out of range
            // selects the first or the last entry.
            cmbMultiPingListCopyFormat.SelectedIndex = Math.Max(0, Math.Min(2, (int)Settings.MultiPing.ListCopyFormat));
            SetValue(nudTraceBytes, Settings.Trace.Bytes);

            SetValue(nudWhoisTimeout, Settings.Whois.Timeout);
            SetValue(nudWhoisMaxRedirectDomain, Settings.Whois.MaxRedirectDomain);
            SetValue(nudWhoisMaxRedirectNetwork, Settings.Whois.MaxRedirectNetwork);
            // IndexOf returns -1 for a name not in the list; Math.Max turns that into 0, which
            // selects "IANA".
            cmbWhoisNetServer.SelectedIndex = Math.Max(0, cmbWhoisNetServer.Items.IndexOf(Settings.Whois.NetServer));
            chkWhoisNetServerFromDB.Checked = Settings.Whois.NetServerFromDB;

            SetValue(nudMailCheckTimeout, Settings.MailCheck.Timeout);
            txtMailCheckHeloHost.Text = Settings.MailCheck.HeloHost;
            chkMailCheckHeloHostGetExternal.Checked = Settings.MailCheck.HeloHostGetExternal;
            txtMailCheckSenderDefault.Text = Settings.MailCheck.SenderDefault;

            SetValue(nudHttpHeadTimeout, Settings.HttpHead.Timeout);
            chkHttpHeadUseProxy.Checked = Settings.HttpHead.UseProxy;
            chkHttpHeadShowOrigHeader.Checked = Settings.HttpHead.ShowOrigHeader;

            SetValue(nudTimeTimeout, Settings.Time.Timeout);
            // Each stored server becomes one line of the multi-line box.
            txtTimeServers.Lines = Settings.Time.TimeServers.ToArray();

            chkListInfoShowGridlines.Checked = Settings.ListInfo.ShowGridlines;

            SetValue(nudLocalTimeout, Settings.Local.Timeout);
            chkLocalUseProxy.Checked = Settings.Local.UseProxy;
            // The host-info entries are added in list order, and the one whose title matches the
            // setting, ignoring case, is selected. With no match nothing is selected, and
            // btnOk_Click then keeps the stored server.
            foreach (HlpMain.CExternalHostInfo objExternalHostInfo in HlpMain.ExternalHostInfoList)
            {
                int i = cmbLocalExtHostInfoServer.Items.Add(objExternalHostInfo.Title);
                if (string.Equals(objExternalHostInfo.Title, Settings.Local.ExtHostInfoServer, StringComparison.OrdinalIgnoreCase))
                    cmbLocalExtHostInfoServer.SelectedIndex = i;
            }

            // General is the default; the loop then switches to the page whose Tag equals
            // pub_SelectedTag.
            tcSettings.SelectedTab = tabGeneral;
            foreach (TabPage page in tcSettings.TabPages)
                if ((page.Tag != null) && (page.Tag.ToString() == pub_SelectedTag)) tcSettings.SelectedTab = page;
        }
        #endregion

        /// <summary>
        /// Clamps a stored value into the box's range before assigning it, since NumericUpDown
        /// throws on a value out of range. A stored timeout of 50 shows as 100 on a 100 to 10000
        /// box.
        /// </summary>
        private static void SetValue(NumericUpDown nud, int value)
        {
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        /// <summary>
        /// Trims the combo text and adds it to the combo's list through HlpMain.AddToComboList with
        /// maxItems. It then replaces the given recent list with the combo items in their current
        /// order. The trimmed text is returned as the new current value, so "  proxy:8080 " is
        /// stored as "proxy:8080".
        /// </summary>
        private static string SaveCombo(ComboBox cmb, List<string> recent, int maxItems)
        {
            string s = cmb.Text.Trim();
            HlpMain.AddToComboList(cmb, s, maxItems);
            recent.Clear();
            foreach (object item in cmb.Items) recent.Add(item.ToString());
            return s;
        }

        #region btnOk_Click
        /// <summary>
        /// Runs before the dialog closes with OK, which comes from btnOk's DialogResult. Copies
        /// every control back into Settings, with the numeric boxes cast to int.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The new limit is stored first and passed to every SaveCombo call below, so the lists
            // are saved with the limit just chosen.
            int MaxItems = (int)nudMaxRecentItems.Value;
            Settings.General.MaxRecentItems = MaxItems;
            Settings.General.DnsResolveServer = SaveCombo(cmbDnsResolveServer, Settings.General.RecentDnsResolveServers, MaxItems);
            Settings.General.DnsResolveTimeout = (int)nudDnsResolveTimeout.Value;
            Settings.View.ShowTitleBar = chkShowTitleBar.Checked;
            Settings.View.RtfWordWrap = chkRtfWordWrap.Checked;
            Settings.View.RtfFontDefault = RtfFont;

            Settings.WebRequests.UseSystemProxySettings = chkUseSystemProxy.Checked;
            Settings.WebRequests.ProxyServer = SaveCombo(cmbProxyServer, Settings.WebRequests.RecentProxyServers, MaxItems);
            Settings.WebRequests.ProxyBypassOnLocal = chkProxyBypassOnLocal.Checked;
            Settings.WebRequests.ProxyUsername = txtProxyUsername.Text;
            Settings.WebRequests.ProxyPasswort = txtProxyPassword.Text;
            Settings.WebRequests.UserAgent = SaveCombo(cmbUserAgent, Settings.WebRequests.RecentUserAgents, MaxItems);
            Settings.WebRequests.Referer = SaveCombo(cmbReferer, Settings.WebRequests.RecentReferers, MaxItems);

            Settings.Ping.MaxTTL = (int)nudPingMaxTTL.Value;
            Settings.MultiPing.MaxTTL = (int)nudMultiPingMaxTTL.Value;
            Settings.MultiPing.ShowGridlines = chkMultiPingShowGridlines.Checked;
            // The selected index becomes the enum value directly, so the list order set in
            // UpdateLanguage has to match the enum.
            Settings.MultiPing.ListCopyFormat = (Settings.EListCopyFormat)cmbMultiPingListCopyFormat.SelectedIndex;
            Settings.Trace.Bytes = (int)nudTraceBytes.Value;

            Settings.Whois.Timeout = (int)nudWhoisTimeout.Value;
            Settings.Whois.MaxRedirectDomain = (int)nudWhoisMaxRedirectDomain.Value;
            Settings.Whois.MaxRedirectNetwork = (int)nudWhoisMaxRedirectNetwork.Value;
            // The text of this drop-down list is the chosen server name, e.g. "RIPE"; the whois
            // network query puts "NET-" in front of it.
            Settings.Whois.NetServer = cmbWhoisNetServer.Text;
            Settings.Whois.NetServerFromDB = chkWhoisNetServerFromDB.Checked;

            Settings.MailCheck.Timeout = (int)nudMailCheckTimeout.Value;
            // The HELO host and the default sender are trimmed; the proxy username and password
            // above are stored exactly as typed.
            Settings.MailCheck.HeloHost = txtMailCheckHeloHost.Text.Trim();
            Settings.MailCheck.HeloHostGetExternal = chkMailCheckHeloHostGetExternal.Checked;
            Settings.MailCheck.SenderDefault = txtMailCheckSenderDefault.Text.Trim();

            Settings.HttpHead.Timeout = (int)nudHttpHeadTimeout.Value;
            Settings.HttpHead.UseProxy = chkHttpHeadUseProxy.Checked;
            Settings.HttpHead.ShowOrigHeader = chkHttpHeadShowOrigHeader.Checked;

            Settings.Time.Timeout = (int)nudTimeTimeout.Value;
            // Rebuilt from the text box: lines are trimmed, blank lines are dropped and repeats
            // are kept once. So the lines "ntp1", " ntp1 " and "" store a single "ntp1".
            Settings.Time.TimeServers.Clear();
            foreach (string line in txtTimeServers.Lines)
                if ((line.Trim() != "") && !Settings.Time.TimeServers.Contains(line.Trim())) Settings.Time.TimeServers.Add(line.Trim());

            Settings.ListInfo.ShowGridlines = chkListInfoShowGridlines.Checked;

            Settings.Local.Timeout = (int)nudLocalTimeout.Value;
            Settings.Local.UseProxy = chkLocalUseProxy.Checked;
            // Written only when an entry is selected; otherwise the stored server stays.
            if (cmbLocalExtHostInfoServer.SelectedIndex >= 0) Settings.Local.ExtHostInfoServer = cmbLocalExtHostInfoServer.Text;
        }
        #endregion

        #region btnRtfFont_Click
        /// <summary>
        /// The dialog starts from the working font. Cancel keeps that font; OK replaces it and
        /// updates the shown text, but Settings is written only in btnOk_Click.
        /// </summary>
        private void btnRtfFont_Click(object sender, EventArgs e)
        {
            dlgFont.Font = RtfFont;
            if (dlgFont.ShowDialog(this) != DialogResult.OK) return;
            RtfFont = dlgFont.Font;
            txtRtfFont.Text = RtfFont.Name + ", " + RtfFont.SizeInPoints.ToString() + " pt";
        }
        #endregion

        #region chkUseSystemProxy_CheckedChanged
        /// <summary>
        /// Using the system proxy disables the manual server, bypass, username and password fields;
        /// clearing the box enables them again.
        /// </summary>
        private void chkUseSystemProxy_CheckedChanged(object sender, EventArgs e)
        {
            cmbProxyServer.Enabled = chkProxyBypassOnLocal.Enabled = !chkUseSystemProxy.Checked;
            txtProxyUsername.Enabled = txtProxyPassword.Enabled = !chkUseSystemProxy.Checked;
        }
        #endregion
    }
}
