using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eToolz
{
    public partial class formMain : Form
    {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();

            this.ssMain = new System.Windows.Forms.StatusStrip();

            this.pnlMain = new System.Windows.Forms.Panel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabDns = new System.Windows.Forms.TabPage();
            this.pnlDns = new System.Windows.Forms.Panel();
            this.pnlDnsOutBack = new System.Windows.Forms.Panel();
            this.rtfDns = new System.Windows.Forms.RichTextBox();
            this.pmnuRtf = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuRtfUseSel = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelDns = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelMultiPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelWhois = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelMailCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelHttpHead = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfUseSelListInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRtfCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRtfSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRtfSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRtfSaveSelAs = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDnsSpace = new System.Windows.Forms.Panel();
            this.grpDns = new System.Windows.Forms.GroupBox();
            this.chkDnsDirect = new System.Windows.Forms.CheckBox();
            this.chkDnsHostInfo = new System.Windows.Forms.CheckBox();
            this.chkDnsDomainInfo = new System.Windows.Forms.CheckBox();
            this.chkDnsResolve = new System.Windows.Forms.CheckBox();
            this.lblDnsQuery = new System.Windows.Forms.Label();
            this.chkDnsVerify = new System.Windows.Forms.CheckBox();
            this.btnDnsStart = new System.Windows.Forms.Button();
            this.cmbDnsQuery = new System.Windows.Forms.ComboBox();
            this.pmnuInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuInputUseSel = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelDns = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelMultiPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelWhois = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelMailCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelHttpHead = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputUseSelListInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuInputCut = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuInputPasteFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuInputSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPing = new System.Windows.Forms.TabPage();
            this.pnlPing = new System.Windows.Forms.Panel();
            this.pnlPingOutBack = new System.Windows.Forms.Panel();
            this.rtfPing = new System.Windows.Forms.RichTextBox();
            this.pnlPingSpace = new System.Windows.Forms.Panel();
            this.grpPing = new System.Windows.Forms.GroupBox();
            this.nudPingCount = new System.Windows.Forms.NumericUpDown();
            this.lblPingPause = new System.Windows.Forms.Label();
            this.cmbPingPause = new System.Windows.Forms.ComboBox();
            this.lblPingBytes = new System.Windows.Forms.Label();
            this.cmbPingBytes = new System.Windows.Forms.ComboBox();
            this.lblPingTimeout = new System.Windows.Forms.Label();
            this.cmbPingTimeout = new System.Windows.Forms.ComboBox();
            this.lblPingCount = new System.Windows.Forms.Label();
            this.lblPingQuery = new System.Windows.Forms.Label();
            this.btnPingStart = new System.Windows.Forms.Button();
            this.cmbPingQuery = new System.Windows.Forms.ComboBox();
            this.tabMultiPing = new System.Windows.Forms.TabPage();
            this.pnlMultiPing = new System.Windows.Forms.Panel();
            this.lvMultiPing = new System.Windows.Forms.ListView();
            this.colMultiPingIP = new System.Windows.Forms.ColumnHeader();
            this.colMultiPingStatus = new System.Windows.Forms.ColumnHeader();
            this.colMultiPingResponseIP = new System.Windows.Forms.ColumnHeader();
            this.colMultiPingResponseHost = new System.Windows.Forms.ColumnHeader();
            this.colMultiPingTime = new System.Windows.Forms.ColumnHeader();
            this.pmnuMultiPing = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuMultiPingOrigIPUseSel = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelDns = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelMultiPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelWhois = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelMailCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelHttpHead = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPUseSelListInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingOrigIPCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuMultiPingIPUseSel = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelDns = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelMultiPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelWhois = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelMailCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelHttpHead = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPUseSelListInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingIPCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuMultiPingHostnameUseSel = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelDns = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelMultiPing = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelWhois = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelMailCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelHttpHead = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameUseSelListInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuMultiPingHostnameCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuMultiPingCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuMultiPingSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMultiPingSpace = new System.Windows.Forms.Panel();
            this.grpMultiPing = new System.Windows.Forms.GroupBox();
            this.chkMultiPingResolve = new System.Windows.Forms.CheckBox();
            this.lblMultiPingBytes = new System.Windows.Forms.Label();
            this.cmbMultiPingBytes = new System.Windows.Forms.ComboBox();
            this.lblMultiPingTimeout = new System.Windows.Forms.Label();
            this.cmbMultiPingTimeout = new System.Windows.Forms.ComboBox();
            this.lblMultiPingQuery = new System.Windows.Forms.Label();
            this.btnMultiPingStart = new System.Windows.Forms.Button();
            this.cmbMultiPingQuery = new System.Windows.Forms.ComboBox();
            this.tabTrace = new System.Windows.Forms.TabPage();
            this.pnlTrace = new System.Windows.Forms.Panel();
            this.pnlTraceOutBack = new System.Windows.Forms.Panel();
            this.rtfTrace = new System.Windows.Forms.RichTextBox();
            this.pnlTraceSpace = new System.Windows.Forms.Panel();
            this.grpTrace = new System.Windows.Forms.GroupBox();
            this.nudTraceMaxRetries = new System.Windows.Forms.NumericUpDown();
            this.lblTraceMaxRetries = new System.Windows.Forms.Label();
            this.nudTraceMaxHops = new System.Windows.Forms.NumericUpDown();
            this.lblTraceTimeout = new System.Windows.Forms.Label();
            this.cmbTraceTimeout = new System.Windows.Forms.ComboBox();
            this.lblTraceMaxHops = new System.Windows.Forms.Label();
            this.lblTraceQuery = new System.Windows.Forms.Label();
            this.chkTraceResolve = new System.Windows.Forms.CheckBox();
            this.btnTraceStart = new System.Windows.Forms.Button();
            this.cmbTraceQuery = new System.Windows.Forms.ComboBox();
            this.tabWhois = new System.Windows.Forms.TabPage();
            this.pnlWhois = new System.Windows.Forms.Panel();
            this.pnlWhoisOutBack = new System.Windows.Forms.Panel();
            this.rtfWhois = new System.Windows.Forms.RichTextBox();
            this.pnlWhoisSpace = new System.Windows.Forms.Panel();
            this.grpWhois = new System.Windows.Forms.GroupBox();
            this.lblWhoisEncoding = new System.Windows.Forms.Label();
            this.lblWhoisServer = new System.Windows.Forms.Label();
            this.cmbWhoisEncoding = new System.Windows.Forms.ComboBox();
            this.cmbWhoisServer = new System.Windows.Forms.ComboBox();
            this.chkWhoisFormat = new System.Windows.Forms.CheckBox();
            this.chkWhoisRedirect = new System.Windows.Forms.CheckBox();
            this.chkWhoisDirect = new System.Windows.Forms.CheckBox();
            this.chkWhoisQueryNetwork = new System.Windows.Forms.CheckBox();
            this.chkWhoisQueryDomain = new System.Windows.Forms.CheckBox();
            this.chkWhoisVerify = new System.Windows.Forms.CheckBox();
            this.lblWhoisQuery = new System.Windows.Forms.Label();
            this.btnWhoisStart = new System.Windows.Forms.Button();
            this.cmbWhoisQuery = new System.Windows.Forms.ComboBox();
            this.tabMailCheck = new System.Windows.Forms.TabPage();
            this.pnlMailCheck = new System.Windows.Forms.Panel();
            this.pnlMailCheckOutBack = new System.Windows.Forms.Panel();
            this.rtfMailCheck = new System.Windows.Forms.RichTextBox();
            this.pnlMailCheckSpace = new System.Windows.Forms.Panel();
            this.grpMailCheck = new System.Windows.Forms.GroupBox();
            this.chkMailCheckSendVRFY = new System.Windows.Forms.CheckBox();
            this.lblMailCheckServer = new System.Windows.Forms.Label();
            this.lblMailCheckSender = new System.Windows.Forms.Label();
            this.cmbMailCheckServer = new System.Windows.Forms.ComboBox();
            this.cmbMailCheckSender = new System.Windows.Forms.ComboBox();
            this.lblMailCheckQuery = new System.Windows.Forms.Label();
            this.btnMailCheckStart = new System.Windows.Forms.Button();
            this.cmbMailCheckQuery = new System.Windows.Forms.ComboBox();
            this.tabMailHead = new System.Windows.Forms.TabPage();
            this.pnlMailHead = new System.Windows.Forms.Panel();
            this.pnlMailHeadOutBackText = new System.Windows.Forms.Panel();
            this.rtfMailHead = new System.Windows.Forms.RichTextBox();
            this.pnlMailHeadSpace = new System.Windows.Forms.Panel();
            this.grpMailHead = new System.Windows.Forms.GroupBox();
            this.txtMailHeadQuery = new System.Windows.Forms.TextBox();
            this.lblMailHeadQuery = new System.Windows.Forms.Label();
            this.chkMailHeadResolve = new System.Windows.Forms.CheckBox();
            this.btnMailHeadStart = new System.Windows.Forms.Button();
            this.tabHttpHead = new System.Windows.Forms.TabPage();
            this.pnlHttpHead = new System.Windows.Forms.Panel();
            this.pnlHttpHeadOutBack = new System.Windows.Forms.Panel();
            this.rtfHttpHead = new System.Windows.Forms.RichTextBox();
            this.pnlHttpHeadSpace = new System.Windows.Forms.Panel();
            this.grpHttpHead = new System.Windows.Forms.GroupBox();
            this.lblHttpHeadCommand = new System.Windows.Forms.Label();
            this.cmbHttpHeadCommand = new System.Windows.Forms.ComboBox();
            this.lblHttpHeadQuery = new System.Windows.Forms.Label();
            this.chkHttpHeadFullPage = new System.Windows.Forms.CheckBox();
            this.chkHttpHeadRedirect = new System.Windows.Forms.CheckBox();
            this.btnHttpHeadStart = new System.Windows.Forms.Button();
            this.cmbHttpHeadQuery = new System.Windows.Forms.ComboBox();
            this.tabTime = new System.Windows.Forms.TabPage();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.pnlTimeOutBack = new System.Windows.Forms.Panel();
            this.pnlTimeOut = new System.Windows.Forms.Panel();
            this.lblTimeSystemTitle = new System.Windows.Forms.Label();
            this.lblTimeServerUpdate = new System.Windows.Forms.Label();
            this.lblTimeSystemLocal = new System.Windows.Forms.Label();
            this.lblTimeDifference = new System.Windows.Forms.Label();
            this.lblTimeServerTitle = new System.Windows.Forms.Label();
            this.lblTimeServerUpdateTitle = new System.Windows.Forms.Label();
            this.lblTimeServerLocal = new System.Windows.Forms.Label();
            this.lblTimeDifferenceTitle = new System.Windows.Forms.Label();
            this.pnlTimeSpace = new System.Windows.Forms.Panel();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.btnTimeSetTime = new System.Windows.Forms.Button();
            this.lblTimeServer = new System.Windows.Forms.Label();
            this.cmbTimeServer = new System.Windows.Forms.ComboBox();
            this.btnTimeStart = new System.Windows.Forms.Button();
            this.tabListInfo = new System.Windows.Forms.TabPage();
            this.pnlListInfo = new System.Windows.Forms.Panel();
            this.lvListInfo = new System.Windows.Forms.ListView();
            this.pnlListInfoSpace = new System.Windows.Forms.Panel();
            this.grpListInfo = new System.Windows.Forms.GroupBox();
            this.chkListInfoWholeColumns = new System.Windows.Forms.CheckBox();
            this.chkListInfoCaseSensitive = new System.Windows.Forms.CheckBox();
            this.lblListInfoSource = new System.Windows.Forms.Label();
            this.cmbListInfoSource = new System.Windows.Forms.ComboBox();
            this.lblListInfoQuery = new System.Windows.Forms.Label();
            this.btnListInfoStart = new System.Windows.Forms.Button();
            this.cmbListInfoQuery = new System.Windows.Forms.ComboBox();
            this.tabLocal = new System.Windows.Forms.TabPage();
            this.pnlLocal = new System.Windows.Forms.Panel();
            this.pnlLocalOutBack = new System.Windows.Forms.Panel();
            this.rtfLocal = new System.Windows.Forms.RichTextBox();
            this.pnlLocalSpace = new System.Windows.Forms.Panel();
            this.grpLocal = new System.Windows.Forms.GroupBox();
            this.chkLocalIPv4Stat = new System.Windows.Forms.CheckBox();
            this.chkLocalAdapterInfo = new System.Windows.Forms.CheckBox();
            this.chkLocalExternal = new System.Windows.Forms.CheckBox();
            this.chkLocalResolve = new System.Windows.Forms.CheckBox();
            this.btnLocalStart = new System.Windows.Forms.Button();

            this.pnlContent = new System.Windows.Forms.Panel();

            this.lblTitle = new System.Windows.Forms.Label();

            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsFlushDnsCache = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExtrasSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();

            this.timerTime = new System.Windows.Forms.Timer(this.components);

            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.pmnuToolbar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuToolbarTitleShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuToolbarSpace1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuToolbarMultiline = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDNS = new System.Windows.Forms.ToolStripButton();
            this.tsbPing = new System.Windows.Forms.ToolStripButton();
            this.tsbMultiPing = new System.Windows.Forms.ToolStripButton();
            this.tsbTrace = new System.Windows.Forms.ToolStripButton();
            this.tsbWhois = new System.Windows.Forms.ToolStripButton();
            this.tsbMailCheck = new System.Windows.Forms.ToolStripButton();
            this.tsbMailHead = new System.Windows.Forms.ToolStripButton();
            this.tsbHttpHead = new System.Windows.Forms.ToolStripButton();
            this.tsbTime = new System.Windows.Forms.ToolStripButton();
            this.tsbListInfo = new System.Windows.Forms.ToolStripButton();
            this.tsbLocal = new System.Windows.Forms.ToolStripButton();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabDns.SuspendLayout();
            this.pnlDns.SuspendLayout();
            this.pnlDnsOutBack.SuspendLayout();
            this.pmnuRtf.SuspendLayout();
            this.grpDns.SuspendLayout();
            this.pmnuInput.SuspendLayout();
            this.tabPing.SuspendLayout();
            this.pnlPing.SuspendLayout();
            this.pnlPingOutBack.SuspendLayout();
            this.grpPing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingCount)).BeginInit();
            this.tabMultiPing.SuspendLayout();
            this.pnlMultiPing.SuspendLayout();
            this.pmnuMultiPing.SuspendLayout();
            this.grpMultiPing.SuspendLayout();
            this.tabTrace.SuspendLayout();
            this.pnlTrace.SuspendLayout();
            this.pnlTraceOutBack.SuspendLayout();
            this.grpTrace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTraceMaxRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTraceMaxHops)).BeginInit();
            this.tabWhois.SuspendLayout();
            this.pnlWhois.SuspendLayout();
            this.pnlWhoisOutBack.SuspendLayout();
            this.grpWhois.SuspendLayout();
            this.tabMailCheck.SuspendLayout();
            this.pnlMailCheck.SuspendLayout();
            this.pnlMailCheckOutBack.SuspendLayout();
            this.grpMailCheck.SuspendLayout();
            this.tabMailHead.SuspendLayout();
            this.pnlMailHead.SuspendLayout();
            this.pnlMailHeadOutBackText.SuspendLayout();
            this.grpMailHead.SuspendLayout();
            this.tabHttpHead.SuspendLayout();
            this.pnlHttpHead.SuspendLayout();
            this.pnlHttpHeadOutBack.SuspendLayout();
            this.grpHttpHead.SuspendLayout();
            this.tabTime.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlTimeOutBack.SuspendLayout();
            this.pnlTimeOut.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.tabListInfo.SuspendLayout();
            this.pnlListInfo.SuspendLayout();
            this.grpListInfo.SuspendLayout();
            this.tabLocal.SuspendLayout();
            this.pnlLocal.SuspendLayout();
            this.pnlLocalOutBack.SuspendLayout();
            this.grpLocal.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.pmnuToolbar.SuspendLayout();

            this.SuspendLayout();
            //
            //ssMain
            //

            this.ssMain.Location = new System.Drawing.Point(0, 524);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(695, 22);
            this.ssMain.TabIndex = 2;
            this.ssMain.Visible = false;
            //
            //pnlMain
            //
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.tcMain);
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(4);
            this.pnlMain.Size = new System.Drawing.Size(695, 476);
            this.pnlMain.TabIndex = 3;
            //
            //tcMain
            //
            this.tcMain.Controls.Add(this.tabDns);
            this.tcMain.Controls.Add(this.tabPing);
            this.tcMain.Controls.Add(this.tabMultiPing);
            this.tcMain.Controls.Add(this.tabTrace);
            this.tcMain.Controls.Add(this.tabWhois);
            this.tcMain.Controls.Add(this.tabMailCheck);
            this.tcMain.Controls.Add(this.tabMailHead);
            this.tcMain.Controls.Add(this.tabHttpHead);
            this.tcMain.Controls.Add(this.tabTime);
            this.tcMain.Controls.Add(this.tabListInfo);
            this.tcMain.Controls.Add(this.tabLocal);
            this.tcMain.Location = new System.Drawing.Point(24, 33);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(618, 437);
            this.tcMain.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tcMain.TabIndex = 0;
            this.tcMain.Visible = false;
            //
            //tabDns
            //
            this.tabDns.Controls.Add(this.pnlDns);
            this.tabDns.Location = new System.Drawing.Point(4, 22);
            this.tabDns.Name = "tabDns";
            this.tabDns.Padding = new System.Windows.Forms.Padding(3);
            this.tabDns.Size = new System.Drawing.Size(610, 411);
            this.tabDns.TabIndex = 0;
            this.tabDns.Tag = "DNS";
            this.tabDns.Text = "DNS";
            this.tabDns.UseVisualStyleBackColor = true;
            //
            //pnlDns
            //
            this.pnlDns.Controls.Add(this.pnlDnsOutBack);
            this.pnlDns.Controls.Add(this.pnlDnsSpace);
            this.pnlDns.Controls.Add(this.grpDns);
            this.pnlDns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDns.Location = new System.Drawing.Point(3, 3);
            this.pnlDns.Name = "pnlDns";
            this.pnlDns.Size = new System.Drawing.Size(604, 405);
            this.pnlDns.TabIndex = 3;
            this.pnlDns.Tag = "DNS";
            //
            //pnlDnsOutBack
            //
            this.pnlDnsOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlDnsOutBack.Controls.Add(this.rtfDns);
            this.pnlDnsOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDnsOutBack.Location = new System.Drawing.Point(0, 102);
            this.pnlDnsOutBack.Name = "pnlDnsOutBack";
            this.pnlDnsOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDnsOutBack.Size = new System.Drawing.Size(604, 303);
            this.pnlDnsOutBack.TabIndex = 2;
            //
            //rtfDns
            //
            this.rtfDns.BackColor = System.Drawing.Color.White;
            this.rtfDns.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfDns.ContextMenuStrip = this.pmnuRtf;
            this.rtfDns.DetectUrls = false;
            this.rtfDns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfDns.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfDns.ForeColor = System.Drawing.Color.Black;
            this.rtfDns.HideSelection = false;
            this.rtfDns.Location = new System.Drawing.Point(1, 1);
            this.rtfDns.Name = "rtfDns";
            this.rtfDns.ReadOnly = true;
            this.rtfDns.Size = new System.Drawing.Size(602, 301);
            this.rtfDns.TabIndex = 0;
            this.rtfDns.Text = "";
            //
            //pmnuRtf
            //
            this.pmnuRtf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuRtfUseSel, this.toolStripMenuItem6, this.pmnuRtfCopy, this.toolStripMenuItem4, this.pmnuRtfSelectAll, this.toolStripMenuItem5, this.pmnuRtfSaveAs, this.pmnuRtfSaveSelAs});
            this.pmnuRtf.Name = "pmnuRtf";
            this.pmnuRtf.Size = new System.Drawing.Size(308, 132);
            this.pmnuRtf.Opening += new System.ComponentModel.CancelEventHandler(pmnuRtf_Opening);
            //
            //pmnuRtfUseSel
            //
            this.pmnuRtfUseSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuRtfUseSelDns, this.pmnuRtfUseSelPing, this.pmnuRtfUseSelMultiPing, this.pmnuRtfUseSelTrace, this.pmnuRtfUseSelWhois, this.pmnuRtfUseSelMailCheck, this.pmnuRtfUseSelHttpHead, this.pmnuRtfUseSelListInfo});
            this.pmnuRtfUseSel.Name = "pmnuRtfUseSel";
            this.pmnuRtfUseSel.Size = new System.Drawing.Size(307, 22);
            this.pmnuRtfUseSel.Text = "Auswahl übernehmen";
            //
            //pmnuRtfUseSelDns
            //
            this.pmnuRtfUseSelDns.Image = global::eToolz.Properties.Resources.Dns;
            this.pmnuRtfUseSelDns.Name = "pmnuRtfUseSelDns";
            this.pmnuRtfUseSelDns.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelDns.Tag = "DNS";
            this.pmnuRtfUseSelDns.Text = "DNS";
            this.pmnuRtfUseSelDns.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelPing
            //
            this.pmnuRtfUseSelPing.Image = global::eToolz.Properties.Resources.Ping;
            this.pmnuRtfUseSelPing.Name = "pmnuRtfUseSelPing";
            this.pmnuRtfUseSelPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelPing.Tag = "PING";
            this.pmnuRtfUseSelPing.Text = "Ping";
            this.pmnuRtfUseSelPing.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelMultiPing
            //
            this.pmnuRtfUseSelMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.pmnuRtfUseSelMultiPing.Name = "pmnuRtfUseSelMultiPing";
            this.pmnuRtfUseSelMultiPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelMultiPing.Tag = "MULTIPING";
            this.pmnuRtfUseSelMultiPing.Text = "MultiPing";
            this.pmnuRtfUseSelMultiPing.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelTrace
            //
            this.pmnuRtfUseSelTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.pmnuRtfUseSelTrace.Name = "pmnuRtfUseSelTrace";
            this.pmnuRtfUseSelTrace.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelTrace.Tag = "TRACE";
            this.pmnuRtfUseSelTrace.Text = "Trace";
            this.pmnuRtfUseSelTrace.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelWhois
            //
            this.pmnuRtfUseSelWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.pmnuRtfUseSelWhois.Name = "pmnuRtfUseSelWhois";
            this.pmnuRtfUseSelWhois.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelWhois.Tag = "WHOIS";
            this.pmnuRtfUseSelWhois.Text = "Whois";
            this.pmnuRtfUseSelWhois.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelMailCheck
            //
            this.pmnuRtfUseSelMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.pmnuRtfUseSelMailCheck.Name = "pmnuRtfUseSelMailCheck";
            this.pmnuRtfUseSelMailCheck.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelMailCheck.Tag = "MAILCHECK";
            this.pmnuRtfUseSelMailCheck.Text = "Mail-Check";
            this.pmnuRtfUseSelMailCheck.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelHttpHead
            //
            this.pmnuRtfUseSelHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.pmnuRtfUseSelHttpHead.Name = "pmnuRtfUseSelHttpHead";
            this.pmnuRtfUseSelHttpHead.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelHttpHead.Tag = "HTTPHEAD";
            this.pmnuRtfUseSelHttpHead.Text = "HTTP-Header";
            this.pmnuRtfUseSelHttpHead.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //pmnuRtfUseSelListInfo
            //
            this.pmnuRtfUseSelListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.pmnuRtfUseSelListInfo.Name = "pmnuRtfUseSelListInfo";
            this.pmnuRtfUseSelListInfo.Size = new System.Drawing.Size(152, 22);
            this.pmnuRtfUseSelListInfo.Tag = "LISTINFO";
            this.pmnuRtfUseSelListInfo.Text = "Listen";
            this.pmnuRtfUseSelListInfo.Click += new System.EventHandler(pmnuRtfUseSelItem_Click);
            //
            //toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(304, 6);
            //
            //pmnuRtfCopy
            //
            this.pmnuRtfCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuRtfCopy.Name = "pmnuRtfCopy";
            this.pmnuRtfCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.pmnuRtfCopy.Size = new System.Drawing.Size(307, 22);
            this.pmnuRtfCopy.Text = "Kopieren";
            this.pmnuRtfCopy.Click += new System.EventHandler(pmnuRtfCopy_Click);
            //
            //toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(304, 6);
            //
            //pmnuRtfSelectAll
            //
            this.pmnuRtfSelectAll.Image = global::eToolz.Properties.Resources.SelectAll;
            this.pmnuRtfSelectAll.Name = "pmnuRtfSelectAll";
            this.pmnuRtfSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.pmnuRtfSelectAll.Size = new System.Drawing.Size(307, 22);
            this.pmnuRtfSelectAll.Text = "Alles auswählen";
            this.pmnuRtfSelectAll.Click += new System.EventHandler(pmnuRtfSelectAll_Click);
            //
            //toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(304, 6);
            //
            //pmnuRtfSaveAs
            //
            this.pmnuRtfSaveAs.Image = global::eToolz.Properties.Resources.Save;
            this.pmnuRtfSaveAs.Name = "pmnuRtfSaveAs";
            this.pmnuRtfSaveAs.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuRtfSaveAs.Size = new System.Drawing.Size(307, 22);
            this.pmnuRtfSaveAs.Text = "Speichern...";
            this.pmnuRtfSaveAs.Click += new System.EventHandler(pmnuRtfSaveAs_Click);
            //
            //pmnuRtfSaveSelAs
            //
            this.pmnuRtfSaveSelAs.Image = global::eToolz.Properties.Resources.SaveSel;
            this.pmnuRtfSaveSelAs.Name = "pmnuRtfSaveSelAs";
            this.pmnuRtfSaveSelAs.ShortcutKeyDisplayString = "";
            this.pmnuRtfSaveSelAs.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuRtfSaveSelAs.Size = new System.Drawing.Size(307, 22);
            this.pmnuRtfSaveSelAs.Text = "Auswahl speichern...";
            this.pmnuRtfSaveSelAs.Click += new System.EventHandler(pmnuRtfSaveSelAs_Click);
            //
            //pnlDnsSpace
            //
            this.pnlDnsSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDnsSpace.Location = new System.Drawing.Point(0, 96);
            this.pnlDnsSpace.Name = "pnlDnsSpace";
            this.pnlDnsSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlDnsSpace.TabIndex = 2;
            //
            //grpDns
            //
            this.grpDns.BackColor = System.Drawing.Color.Transparent;
            this.grpDns.Controls.Add(this.chkDnsDirect);
            this.grpDns.Controls.Add(this.chkDnsHostInfo);
            this.grpDns.Controls.Add(this.chkDnsDomainInfo);
            this.grpDns.Controls.Add(this.chkDnsResolve);
            this.grpDns.Controls.Add(this.lblDnsQuery);
            this.grpDns.Controls.Add(this.chkDnsVerify);
            this.grpDns.Controls.Add(this.btnDnsStart);
            this.grpDns.Controls.Add(this.cmbDnsQuery);
            this.grpDns.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDns.Location = new System.Drawing.Point(0, 0);
            this.grpDns.Name = "grpDns";
            this.grpDns.Size = new System.Drawing.Size(604, 96);
            this.grpDns.TabIndex = 0;
            this.grpDns.TabStop = false;
            ////
            ////chkDnsDirect
            ////
            this.chkDnsDirect.AutoSize = true;
            this.chkDnsDirect.Location = new System.Drawing.Point(408, 54);
            this.chkDnsDirect.Name = "chkDnsDirect";
            this.chkDnsDirect.Size = new System.Drawing.Size(102, 17);
            this.chkDnsDirect.TabIndex = 8;
            this.chkDnsDirect.Text = "Direkte Anfrage";
            this.chkDnsDirect.UseVisualStyleBackColor = true;
            ////
            ////chkDnsHostInfo
            ////
            this.chkDnsHostInfo.AutoSize = true;
            this.chkDnsHostInfo.Location = new System.Drawing.Point(249, 15);
            this.chkDnsHostInfo.Name = "chkDnsHostInfo";
            this.chkDnsHostInfo.Size = new System.Drawing.Size(181, 17);
            this.chkDnsHostInfo.TabIndex = 2;
            this.chkDnsHostInfo.Text = "Host-Informationen (A und PTR)";
            this.chkDnsHostInfo.UseVisualStyleBackColor = true;
            ////
            ////chkDnsDomainInfo
            ////
            this.chkDnsDomainInfo.AutoSize = true;
            this.chkDnsDomainInfo.Location = new System.Drawing.Point(249, 33);
            this.chkDnsDomainInfo.Name = "chkDnsDomainInfo";
            this.chkDnsDomainInfo.Size = new System.Drawing.Size(248, 17);
            this.chkDnsDomainInfo.TabIndex = 3;
            this.chkDnsDomainInfo.Text = "Domain-Informationen (NS, MX, TXT und SOA)";
            this.chkDnsDomainInfo.UseVisualStyleBackColor = true;
            ////
            ////chkDnsResolve
            ////
            this.chkDnsResolve.AutoSize = true;
            this.chkDnsResolve.Location = new System.Drawing.Point(159, 72);
            this.chkDnsResolve.Name = "chkDnsResolve";
            this.chkDnsResolve.Size = new System.Drawing.Size(124, 17);
            this.chkDnsResolve.TabIndex = 5;
            this.chkDnsResolve.Text = "Hostnamen auflösen";
            this.chkDnsResolve.UseVisualStyleBackColor = true;
            ////
            ////lblDnsQuery
            ////
            this.lblDnsQuery.AutoSize = true;
            this.lblDnsQuery.Location = new System.Drawing.Point(6, 12);
            this.lblDnsQuery.Name = "lblDnsQuery";
            this.lblDnsQuery.Size = new System.Drawing.Size(208, 13);
            this.lblDnsQuery.TabIndex = 3;
            this.lblDnsQuery.Text = "Domainname, Hostname oder IP-Adresse:";
            ////
            ////chkDnsVerify
            ////
            this.chkDnsVerify.AutoSize = true;
            this.chkDnsVerify.Location = new System.Drawing.Point(159, 54);
            this.chkDnsVerify.Name = "chkDnsVerify";
            this.chkDnsVerify.Size = new System.Drawing.Size(202, 17);
            this.chkDnsVerify.TabIndex = 4;
            this.chkDnsVerify.Text = "Hostname / IP-Adresse gegenprüfen";
            this.chkDnsVerify.UseVisualStyleBackColor = true;
            ////
            ////btnDnsStart
            ////
            this.btnDnsStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnDnsStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDnsStart.Location = new System.Drawing.Point(9, 54);
            this.btnDnsStart.Name = "btnDnsStart";
            this.btnDnsStart.Size = new System.Drawing.Size(135, 24);
            this.btnDnsStart.TabIndex = 1;
            this.btnDnsStart.Text = "Start";
            this.btnDnsStart.UseVisualStyleBackColor = true;
            this.btnDnsStart.Click += new System.EventHandler(btnDnsStart_Click);
            ////
            ////cmbDnsQuery
            ////
            this.cmbDnsQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbDnsQuery.FormattingEnabled = true;
            this.cmbDnsQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbDnsQuery.Name = "cmbDnsQuery";
            this.cmbDnsQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbDnsQuery.TabIndex = 0;
            //
            //pmnuInput
            //
            this.pmnuInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuInputUseSel, this.toolStripMenuItem23, this.pmnuInputCut, this.pmnuInputCopy, this.pmnuInputPaste, this.pmnuInputPasteFromFile, this.toolStripMenuItem7, this.pmnuInputSelectAll});
            this.pmnuInput.Name = "pmnuInput";
            this.pmnuInput.Size = new System.Drawing.Size(203, 148);
            this.pmnuInput.Opening += new System.ComponentModel.CancelEventHandler(pmnuInput_Opening);
            //
            //pmnuInputUseSel
            //
            this.pmnuInputUseSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuInputUseSelDns, this.pmnuInputUseSelPing, this.pmnuInputUseSelMultiPing, this.pmnuInputUseSelTrace, this.pmnuInputUseSelWhois, this.pmnuInputUseSelMailCheck, this.pmnuInputUseSelHttpHead, this.pmnuInputUseSelListInfo});
            this.pmnuInputUseSel.Name = "pmnuInputUseSel";
            this.pmnuInputUseSel.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputUseSel.Text = "Auswahl übernehmen";
            //
            //pmnuInputUseSelDns
            //
            this.pmnuInputUseSelDns.Image = global::eToolz.Properties.Resources.Dns;
            this.pmnuInputUseSelDns.Name = "pmnuInputUseSelDns";
            this.pmnuInputUseSelDns.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelDns.Tag = "DNS";
            this.pmnuInputUseSelDns.Text = "DNS";
            this.pmnuInputUseSelDns.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelPing
            //
            this.pmnuInputUseSelPing.Image = global::eToolz.Properties.Resources.Ping;
            this.pmnuInputUseSelPing.Name = "pmnuInputUseSelPing";
            this.pmnuInputUseSelPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelPing.Tag = "PING";
            this.pmnuInputUseSelPing.Text = "Ping";
            this.pmnuInputUseSelPing.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelMultiPing
            //
            this.pmnuInputUseSelMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.pmnuInputUseSelMultiPing.Name = "pmnuInputUseSelMultiPing";
            this.pmnuInputUseSelMultiPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelMultiPing.Tag = "MULTIPING";
            this.pmnuInputUseSelMultiPing.Text = "MultiPing";
            this.pmnuInputUseSelMultiPing.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelTrace
            //
            this.pmnuInputUseSelTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.pmnuInputUseSelTrace.Name = "pmnuInputUseSelTrace";
            this.pmnuInputUseSelTrace.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelTrace.Tag = "TRACE";
            this.pmnuInputUseSelTrace.Text = "Trace";
            this.pmnuInputUseSelTrace.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelWhois
            //
            this.pmnuInputUseSelWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.pmnuInputUseSelWhois.Name = "pmnuInputUseSelWhois";
            this.pmnuInputUseSelWhois.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelWhois.Tag = "WHOIS";
            this.pmnuInputUseSelWhois.Text = "Whois";
            this.pmnuInputUseSelWhois.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelMailCheck
            //
            this.pmnuInputUseSelMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.pmnuInputUseSelMailCheck.Name = "pmnuInputUseSelMailCheck";
            this.pmnuInputUseSelMailCheck.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelMailCheck.Tag = "MAILCHECK";
            this.pmnuInputUseSelMailCheck.Text = "Mail-Check";
            this.pmnuInputUseSelMailCheck.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelHttpHead
            //
            this.pmnuInputUseSelHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.pmnuInputUseSelHttpHead.Name = "pmnuInputUseSelHttpHead";
            this.pmnuInputUseSelHttpHead.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelHttpHead.Tag = "HTTPHEAD";
            this.pmnuInputUseSelHttpHead.Text = "HTTP-Header";
            this.pmnuInputUseSelHttpHead.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //pmnuInputUseSelListInfo
            //
            this.pmnuInputUseSelListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.pmnuInputUseSelListInfo.Name = "pmnuInputUseSelListInfo";
            this.pmnuInputUseSelListInfo.Size = new System.Drawing.Size(152, 22);
            this.pmnuInputUseSelListInfo.Tag = "LISTINFO";
            this.pmnuInputUseSelListInfo.Text = "Listen";
            this.pmnuInputUseSelListInfo.Click += new System.EventHandler(pmnuInputUseSelItem_Click);
            //
            //toolStripMenuItem23
            //
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(199, 6);
            //
            //pmnuInputCut
            //
            this.pmnuInputCut.Image = global::eToolz.Properties.Resources.Cut;
            this.pmnuInputCut.Name = "pmnuInputCut";
            this.pmnuInputCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.pmnuInputCut.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputCut.Text = "Ausschneiden";
            this.pmnuInputCut.Click += new System.EventHandler(pmnuInputCut_Click);
            //
            //pmnuInputCopy
            //
            this.pmnuInputCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuInputCopy.Name = "pmnuInputCopy";
            this.pmnuInputCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.pmnuInputCopy.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputCopy.Text = "Kopieren";
            this.pmnuInputCopy.Click += new System.EventHandler(pmnuInputCopy_Click);
            //
            //pmnuInputPaste
            //
            this.pmnuInputPaste.Image = global::eToolz.Properties.Resources.Paste;
            this.pmnuInputPaste.Name = "pmnuInputPaste";
            this.pmnuInputPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.pmnuInputPaste.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputPaste.Text = "Einfügen";
            this.pmnuInputPaste.Click += new System.EventHandler(pmnuInputPaste_Click);
            //
            //pmnuInputPasteFromFile
            //
            this.pmnuInputPasteFromFile.Image = global::eToolz.Properties.Resources.Open;
            this.pmnuInputPasteFromFile.Name = "pmnuInputPasteFromFile";
            this.pmnuInputPasteFromFile.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputPasteFromFile.Text = "Einfügen aus Datei...";
            this.pmnuInputPasteFromFile.Click += new System.EventHandler(pmnuInputPasteFromFile_Click);
            //
            //toolStripMenuItem7
            //
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(199, 6);
            //
            //pmnuInputSelectAll
            //
            this.pmnuInputSelectAll.Image = global::eToolz.Properties.Resources.SelectAll;
            this.pmnuInputSelectAll.Name = "pmnuInputSelectAll";
            this.pmnuInputSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.pmnuInputSelectAll.Size = new System.Drawing.Size(202, 22);
            this.pmnuInputSelectAll.Text = "Alles auswählen";
            this.pmnuInputSelectAll.Click += new System.EventHandler(pmnuInputSelectAll_Click);
            //
            //tabPing
            //
            this.tabPing.Controls.Add(this.pnlPing);
            this.tabPing.Location = new System.Drawing.Point(4, 22);
            this.tabPing.Name = "tabPing";
            this.tabPing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPing.Size = new System.Drawing.Size(610, 411);
            this.tabPing.TabIndex = 2;
            this.tabPing.Tag = "PING";
            this.tabPing.Text = "Ping";
            this.tabPing.UseVisualStyleBackColor = true;
            //
            //pnlPing
            //
            this.pnlPing.Controls.Add(this.pnlPingOutBack);
            this.pnlPing.Controls.Add(this.pnlPingSpace);
            this.pnlPing.Controls.Add(this.grpPing);
            this.pnlPing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPing.Location = new System.Drawing.Point(3, 3);
            this.pnlPing.Name = "pnlPing";
            this.pnlPing.Size = new System.Drawing.Size(604, 405);
            this.pnlPing.TabIndex = 4;
            this.pnlPing.Tag = "PING";
            //
            //pnlPingOutBack
            //
            this.pnlPingOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlPingOutBack.Controls.Add(this.rtfPing);
            this.pnlPingOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPingOutBack.Location = new System.Drawing.Point(0, 93);
            this.pnlPingOutBack.Name = "pnlPingOutBack";
            this.pnlPingOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPingOutBack.Size = new System.Drawing.Size(604, 312);
            this.pnlPingOutBack.TabIndex = 2;
            //
            //rtfPing
            //
            this.rtfPing.BackColor = System.Drawing.Color.White;
            this.rtfPing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfPing.ContextMenuStrip = this.pmnuRtf;
            this.rtfPing.DetectUrls = false;
            this.rtfPing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfPing.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfPing.ForeColor = System.Drawing.Color.Black;
            this.rtfPing.HideSelection = false;
            this.rtfPing.Location = new System.Drawing.Point(1, 1);
            this.rtfPing.Name = "rtfPing";
            this.rtfPing.ReadOnly = true;
            this.rtfPing.Size = new System.Drawing.Size(602, 310);
            this.rtfPing.TabIndex = 0;
            this.rtfPing.Text = "";
            //
            //pnlPingSpace
            //
            this.pnlPingSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPingSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlPingSpace.Name = "pnlPingSpace";
            this.pnlPingSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlPingSpace.TabIndex = 2;
            //
            //grpPing
            //
            this.grpPing.Controls.Add(this.nudPingCount);
            this.grpPing.Controls.Add(this.lblPingPause);
            this.grpPing.Controls.Add(this.cmbPingPause);
            this.grpPing.Controls.Add(this.lblPingBytes);
            this.grpPing.Controls.Add(this.cmbPingBytes);
            this.grpPing.Controls.Add(this.lblPingTimeout);
            this.grpPing.Controls.Add(this.cmbPingTimeout);
            this.grpPing.Controls.Add(this.lblPingCount);
            this.grpPing.Controls.Add(this.lblPingQuery);
            this.grpPing.Controls.Add(this.btnPingStart);
            this.grpPing.Controls.Add(this.cmbPingQuery);
            this.grpPing.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPing.Location = new System.Drawing.Point(0, 0);
            this.grpPing.Name = "grpPing";
            this.grpPing.Size = new System.Drawing.Size(604, 87);
            this.grpPing.TabIndex = 0;
            this.grpPing.TabStop = false;
            ////
            ////nudPingCount
            ////
            this.nudPingCount.Location = new System.Drawing.Point(240, 27);
            this.nudPingCount.Maximum = new decimal(new int[] {999, 0, 0, 0});
            this.nudPingCount.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudPingCount.Name = "nudPingCount";
            this.nudPingCount.Size = new System.Drawing.Size(45, 21);
            this.nudPingCount.TabIndex = 2;
            this.nudPingCount.Value = new decimal(new int[] {1, 0, 0, 0});
            ////
            ////lblPingPause
            ////
            this.lblPingPause.AutoSize = true;
            this.lblPingPause.Location = new System.Drawing.Point(414, 12);
            this.lblPingPause.Name = "lblPingPause";
            this.lblPingPause.Size = new System.Drawing.Size(40, 13);
            this.lblPingPause.TabIndex = 11;
            this.lblPingPause.Text = "Pause:";
            ////
            ////cmbPingPause
            ////
            this.cmbPingPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPingPause.FormattingEnabled = true;
            this.cmbPingPause.Items.AddRange(new object[] {"0", "50", "100", "150", "200", "250", "500", "750", "1000", "1500", "2000", "2500", "3000", "4000", "5000"});
            this.cmbPingPause.Location = new System.Drawing.Point(417, 27);
            this.cmbPingPause.MaxDropDownItems = 16;
            this.cmbPingPause.Name = "cmbPingPause";
            this.cmbPingPause.Size = new System.Drawing.Size(54, 21);
            this.cmbPingPause.TabIndex = 5;
            ////
            ////lblPingBytes
            ////
            this.lblPingBytes.AutoSize = true;
            this.lblPingBytes.Location = new System.Drawing.Point(288, 12);
            this.lblPingBytes.Name = "lblPingBytes";
            this.lblPingBytes.Size = new System.Drawing.Size(38, 13);
            this.lblPingBytes.TabIndex = 9;
            this.lblPingBytes.Text = "Bytes:";
            ////
            ////cmbPingBytes
            ////
            this.cmbPingBytes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPingBytes.FormattingEnabled = true;
            this.cmbPingBytes.Items.AddRange(new object[] {"8", "16", "32", "64", "128", "256", "512", "1024"});
            this.cmbPingBytes.Location = new System.Drawing.Point(291, 27);
            this.cmbPingBytes.Name = "cmbPingBytes";
            this.cmbPingBytes.Size = new System.Drawing.Size(54, 21);
            this.cmbPingBytes.TabIndex = 3;
            ////
            ////lblPingTimeout
            ////
            this.lblPingTimeout.AutoSize = true;
            this.lblPingTimeout.Location = new System.Drawing.Point(348, 12);
            this.lblPingTimeout.Name = "lblPingTimeout";
            this.lblPingTimeout.Size = new System.Drawing.Size(49, 13);
            this.lblPingTimeout.TabIndex = 7;
            this.lblPingTimeout.Text = "Timeout:";
            ////
            ////cmbPingTimeout
            ////
            this.cmbPingTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPingTimeout.FormattingEnabled = true;
            this.cmbPingTimeout.Items.AddRange(new object[] {"100", "150", "200", "250", "500", "750", "1000", "1500", "2000", "2500", "3000", "4000", "5000", "6000", "7000", "8000", "9000", "10000"});
            this.cmbPingTimeout.Location = new System.Drawing.Point(351, 27);
            this.cmbPingTimeout.MaxDropDownItems = 16;
            this.cmbPingTimeout.Name = "cmbPingTimeout";
            this.cmbPingTimeout.Size = new System.Drawing.Size(60, 21);
            this.cmbPingTimeout.TabIndex = 4;
            ////
            ////lblPingCount
            ////
            this.lblPingCount.AutoSize = true;
            this.lblPingCount.Location = new System.Drawing.Point(237, 12);
            this.lblPingCount.Name = "lblPingCount";
            this.lblPingCount.Size = new System.Drawing.Size(43, 13);
            this.lblPingCount.TabIndex = 5;
            this.lblPingCount.Text = "Anzahl:";
            ////
            ////lblPingQuery
            ////
            this.lblPingQuery.AutoSize = true;
            this.lblPingQuery.Location = new System.Drawing.Point(6, 12);
            this.lblPingQuery.Name = "lblPingQuery";
            this.lblPingQuery.Size = new System.Drawing.Size(140, 13);
            this.lblPingQuery.TabIndex = 3;
            this.lblPingQuery.Text = "Hostname oder IP-Adresse:";
            ////
            ////btnPingStart
            ////
            this.btnPingStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnPingStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPingStart.Location = new System.Drawing.Point(9, 54);
            this.btnPingStart.Name = "btnPingStart";
            this.btnPingStart.Size = new System.Drawing.Size(135, 24);
            this.btnPingStart.TabIndex = 1;
            this.btnPingStart.Text = "Start";
            this.btnPingStart.UseVisualStyleBackColor = true;
            this.btnPingStart.Click += new System.EventHandler(btnPingStart_Click);
            ////
            ////cmbPingQuery
            ////
            this.cmbPingQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbPingQuery.FormattingEnabled = true;
            this.cmbPingQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbPingQuery.Name = "cmbPingQuery";
            this.cmbPingQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbPingQuery.TabIndex = 0;
            //
            //tabMultiPing
            //
            this.tabMultiPing.Controls.Add(this.pnlMultiPing);
            this.tabMultiPing.Location = new System.Drawing.Point(4, 22);
            this.tabMultiPing.Name = "tabMultiPing";
            this.tabMultiPing.Padding = new System.Windows.Forms.Padding(3);
            this.tabMultiPing.Size = new System.Drawing.Size(610, 411);
            this.tabMultiPing.TabIndex = 13;
            this.tabMultiPing.Tag = "MULTIPING";
            this.tabMultiPing.Text = "MultiPing";
            this.tabMultiPing.UseVisualStyleBackColor = true;
            //
            //pnlMultiPing
            //
            this.pnlMultiPing.Controls.Add(this.lvMultiPing);
            this.pnlMultiPing.Controls.Add(this.pnlMultiPingSpace);
            this.pnlMultiPing.Controls.Add(this.grpMultiPing);
            this.pnlMultiPing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMultiPing.Location = new System.Drawing.Point(3, 3);
            this.pnlMultiPing.Name = "pnlMultiPing";
            this.pnlMultiPing.Size = new System.Drawing.Size(604, 405);
            this.pnlMultiPing.TabIndex = 5;
            this.pnlMultiPing.Tag = "MULTIPING";
            //
            //lvMultiPing
            //
            this.lvMultiPing.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.colMultiPingIP, this.colMultiPingStatus, this.colMultiPingResponseIP, this.colMultiPingResponseHost, this.colMultiPingTime});
            this.lvMultiPing.ContextMenuStrip = this.pmnuMultiPing;
            this.lvMultiPing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMultiPing.FullRowSelect = true;
            this.lvMultiPing.GridLines = true;
            this.lvMultiPing.HideSelection = false;
            this.lvMultiPing.Location = new System.Drawing.Point(0, 93);
            this.lvMultiPing.Name = "lvMultiPing";
            this.lvMultiPing.Size = new System.Drawing.Size(604, 312);
            this.lvMultiPing.TabIndex = 1;
            this.lvMultiPing.UseCompatibleStateImageBehavior = false;
            this.lvMultiPing.View = System.Windows.Forms.View.Details;
            this.lvMultiPing.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(lvMultiPing_ColumnClick);
            //
            //colMultiPingIP
            //
            this.colMultiPingIP.Text = "IP-Adresse";
            this.colMultiPingIP.Width = 100;
            //
            //colMultiPingStatus
            //
            this.colMultiPingStatus.Text = "Status";
            this.colMultiPingStatus.Width = 120;
            //
            //colMultiPingResponseIP
            //
            this.colMultiPingResponseIP.Text = "Antwort von";
            this.colMultiPingResponseIP.Width = 100;
            //
            //colMultiPingResponseHost
            //
            this.colMultiPingResponseHost.Text = "Hostname";
            this.colMultiPingResponseHost.Width = 175;
            //
            //colMultiPingTime
            //
            this.colMultiPingTime.Text = "Zeit (ms)";
            this.colMultiPingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMultiPingTime.Width = 65;
            //
            //pmnuMultiPing
            //
            this.pmnuMultiPing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuMultiPingOrigIPUseSel, this.pmnuMultiPingOrigIPCopy, this.toolStripMenuItem8, this.pmnuMultiPingIPUseSel, this.pmnuMultiPingIPCopy, this.toolStripMenuItem16, this.pmnuMultiPingHostnameUseSel, this.pmnuMultiPingHostnameCopy, this.toolStripSeparator1, this.pmnuMultiPingCopy, this.toolStripMenuItem12, this.pmnuMultiPingSelectAll});
            this.pmnuMultiPing.Name = "pmnuMultiPing";
            this.pmnuMultiPing.Size = new System.Drawing.Size(250, 204);
            this.pmnuMultiPing.Opening += new System.ComponentModel.CancelEventHandler(pmnuMultiPing_Opening);
            //
            //pmnuMultiPingOrigIPUseSel
            //
            this.pmnuMultiPingOrigIPUseSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuMultiPingOrigIPUseSelDns, this.pmnuMultiPingOrigIPUseSelPing, this.pmnuMultiPingOrigIPUseSelMultiPing, this.pmnuMultiPingOrigIPUseSelTrace, this.pmnuMultiPingOrigIPUseSelWhois, this.pmnuMultiPingOrigIPUseSelMailCheck, this.pmnuMultiPingOrigIPUseSelHttpHead, this.pmnuMultiPingOrigIPUseSelListInfo});
            this.pmnuMultiPingOrigIPUseSel.Name = "pmnuMultiPingOrigIPUseSel";
            this.pmnuMultiPingOrigIPUseSel.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingOrigIPUseSel.Text = "Original-IP-Adresse übernehmen";
            //
            //pmnuMultiPingOrigIPUseSelDns
            //
            this.pmnuMultiPingOrigIPUseSelDns.Image = global::eToolz.Properties.Resources.Dns;
            this.pmnuMultiPingOrigIPUseSelDns.Name = "pmnuMultiPingOrigIPUseSelDns";
            this.pmnuMultiPingOrigIPUseSelDns.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelDns.Tag = "DNS";
            this.pmnuMultiPingOrigIPUseSelDns.Text = "DNS";
            this.pmnuMultiPingOrigIPUseSelDns.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelPing
            //
            this.pmnuMultiPingOrigIPUseSelPing.Image = global::eToolz.Properties.Resources.Ping;
            this.pmnuMultiPingOrigIPUseSelPing.Name = "pmnuMultiPingOrigIPUseSelPing";
            this.pmnuMultiPingOrigIPUseSelPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelPing.Tag = "PING";
            this.pmnuMultiPingOrigIPUseSelPing.Text = "Ping";
            this.pmnuMultiPingOrigIPUseSelPing.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelMultiPing
            //
            this.pmnuMultiPingOrigIPUseSelMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.pmnuMultiPingOrigIPUseSelMultiPing.Name = "pmnuMultiPingOrigIPUseSelMultiPing";
            this.pmnuMultiPingOrigIPUseSelMultiPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelMultiPing.Tag = "MULTIPING";
            this.pmnuMultiPingOrigIPUseSelMultiPing.Text = "MultiPing";
            this.pmnuMultiPingOrigIPUseSelMultiPing.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelTrace
            //
            this.pmnuMultiPingOrigIPUseSelTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.pmnuMultiPingOrigIPUseSelTrace.Name = "pmnuMultiPingOrigIPUseSelTrace";
            this.pmnuMultiPingOrigIPUseSelTrace.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelTrace.Tag = "TRACE";
            this.pmnuMultiPingOrigIPUseSelTrace.Text = "Trace";
            this.pmnuMultiPingOrigIPUseSelTrace.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelWhois
            //
            this.pmnuMultiPingOrigIPUseSelWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.pmnuMultiPingOrigIPUseSelWhois.Name = "pmnuMultiPingOrigIPUseSelWhois";
            this.pmnuMultiPingOrigIPUseSelWhois.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelWhois.Tag = "WHOIS";
            this.pmnuMultiPingOrigIPUseSelWhois.Text = "Whois";
            this.pmnuMultiPingOrigIPUseSelWhois.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelMailCheck
            //
            this.pmnuMultiPingOrigIPUseSelMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.pmnuMultiPingOrigIPUseSelMailCheck.Name = "pmnuMultiPingOrigIPUseSelMailCheck";
            this.pmnuMultiPingOrigIPUseSelMailCheck.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelMailCheck.Tag = "MAILCHECK";
            this.pmnuMultiPingOrigIPUseSelMailCheck.Text = "Mail-Check";
            this.pmnuMultiPingOrigIPUseSelMailCheck.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelHttpHead
            //
            this.pmnuMultiPingOrigIPUseSelHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.pmnuMultiPingOrigIPUseSelHttpHead.Name = "pmnuMultiPingOrigIPUseSelHttpHead";
            this.pmnuMultiPingOrigIPUseSelHttpHead.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelHttpHead.Tag = "HTTPHEAD";
            this.pmnuMultiPingOrigIPUseSelHttpHead.Text = "HTTP-Header";
            this.pmnuMultiPingOrigIPUseSelHttpHead.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPUseSelListInfo
            //
            this.pmnuMultiPingOrigIPUseSelListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.pmnuMultiPingOrigIPUseSelListInfo.Name = "pmnuMultiPingOrigIPUseSelListInfo";
            this.pmnuMultiPingOrigIPUseSelListInfo.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingOrigIPUseSelListInfo.Tag = "LISTINFO";
            this.pmnuMultiPingOrigIPUseSelListInfo.Text = "Listen";
            this.pmnuMultiPingOrigIPUseSelListInfo.Click += new System.EventHandler(pmnuMultiPingOrigIPUseSelItem_Click);
            //
            //pmnuMultiPingOrigIPCopy
            //
            this.pmnuMultiPingOrigIPCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuMultiPingOrigIPCopy.Name = "pmnuMultiPingOrigIPCopy";
            this.pmnuMultiPingOrigIPCopy.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingOrigIPCopy.Text = "Original-IP-Adresse kopieren";
            this.pmnuMultiPingOrigIPCopy.Click += new System.EventHandler(pmnuMultiPingOrigIPCopy_Click);
            //
            //toolStripMenuItem8
            //
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(246, 6);
            //
            //pmnuMultiPingIPUseSel
            //
            this.pmnuMultiPingIPUseSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuMultiPingIPUseSelDns, this.pmnuMultiPingIPUseSelPing, this.pmnuMultiPingIPUseSelMultiPing, this.pmnuMultiPingIPUseSelTrace, this.pmnuMultiPingIPUseSelWhois, this.pmnuMultiPingIPUseSelMailCheck, this.pmnuMultiPingIPUseSelHttpHead, this.pmnuMultiPingIPUseSelListInfo});
            this.pmnuMultiPingIPUseSel.Name = "pmnuMultiPingIPUseSel";
            this.pmnuMultiPingIPUseSel.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingIPUseSel.Text = "Antwort-IP-Adresse übernehmen";
            //
            //pmnuMultiPingIPUseSelDns
            //
            this.pmnuMultiPingIPUseSelDns.Image = global::eToolz.Properties.Resources.Dns;
            this.pmnuMultiPingIPUseSelDns.Name = "pmnuMultiPingIPUseSelDns";
            this.pmnuMultiPingIPUseSelDns.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelDns.Tag = "DNS";
            this.pmnuMultiPingIPUseSelDns.Text = "DNS";
            this.pmnuMultiPingIPUseSelDns.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelPing
            //
            this.pmnuMultiPingIPUseSelPing.Image = global::eToolz.Properties.Resources.Ping;
            this.pmnuMultiPingIPUseSelPing.Name = "pmnuMultiPingIPUseSelPing";
            this.pmnuMultiPingIPUseSelPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelPing.Tag = "PING";
            this.pmnuMultiPingIPUseSelPing.Text = "Ping";
            this.pmnuMultiPingIPUseSelPing.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelMultiPing
            //
            this.pmnuMultiPingIPUseSelMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.pmnuMultiPingIPUseSelMultiPing.Name = "pmnuMultiPingIPUseSelMultiPing";
            this.pmnuMultiPingIPUseSelMultiPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelMultiPing.Tag = "MULTIPING";
            this.pmnuMultiPingIPUseSelMultiPing.Text = "MultiPing";
            this.pmnuMultiPingIPUseSelMultiPing.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelTrace
            //
            this.pmnuMultiPingIPUseSelTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.pmnuMultiPingIPUseSelTrace.Name = "pmnuMultiPingIPUseSelTrace";
            this.pmnuMultiPingIPUseSelTrace.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelTrace.Tag = "TRACE";
            this.pmnuMultiPingIPUseSelTrace.Text = "Trace";
            this.pmnuMultiPingIPUseSelTrace.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelWhois
            //
            this.pmnuMultiPingIPUseSelWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.pmnuMultiPingIPUseSelWhois.Name = "pmnuMultiPingIPUseSelWhois";
            this.pmnuMultiPingIPUseSelWhois.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelWhois.Tag = "WHOIS";
            this.pmnuMultiPingIPUseSelWhois.Text = "Whois";
            this.pmnuMultiPingIPUseSelWhois.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelMailCheck
            //
            this.pmnuMultiPingIPUseSelMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.pmnuMultiPingIPUseSelMailCheck.Name = "pmnuMultiPingIPUseSelMailCheck";
            this.pmnuMultiPingIPUseSelMailCheck.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelMailCheck.Tag = "MAILCHECK";
            this.pmnuMultiPingIPUseSelMailCheck.Text = "Mail-Check";
            this.pmnuMultiPingIPUseSelMailCheck.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelHttpHead
            //
            this.pmnuMultiPingIPUseSelHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.pmnuMultiPingIPUseSelHttpHead.Name = "pmnuMultiPingIPUseSelHttpHead";
            this.pmnuMultiPingIPUseSelHttpHead.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelHttpHead.Tag = "HTTPHEAD";
            this.pmnuMultiPingIPUseSelHttpHead.Text = "HTTP-Header";
            this.pmnuMultiPingIPUseSelHttpHead.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPUseSelListInfo
            //
            this.pmnuMultiPingIPUseSelListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.pmnuMultiPingIPUseSelListInfo.Name = "pmnuMultiPingIPUseSelListInfo";
            this.pmnuMultiPingIPUseSelListInfo.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingIPUseSelListInfo.Tag = "LISTINFO";
            this.pmnuMultiPingIPUseSelListInfo.Text = "Listen";
            this.pmnuMultiPingIPUseSelListInfo.Click += new System.EventHandler(pmnuMultiPingIPUseSelItem_Click);
            //
            //pmnuMultiPingIPCopy
            //
            this.pmnuMultiPingIPCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuMultiPingIPCopy.Name = "pmnuMultiPingIPCopy";
            this.pmnuMultiPingIPCopy.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingIPCopy.Text = "Antwort-IP-Adresse kopieren";
            this.pmnuMultiPingIPCopy.Click += new System.EventHandler(pmnuMultiPingIPCopy_Click);
            //
            //toolStripMenuItem16
            //
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(246, 6);
            //
            //pmnuMultiPingHostnameUseSel
            //
            this.pmnuMultiPingHostnameUseSel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuMultiPingHostnameUseSelDns, this.pmnuMultiPingHostnameUseSelPing, this.pmnuMultiPingHostnameUseSelMultiPing, this.pmnuMultiPingHostnameUseSelTrace, this.pmnuMultiPingHostnameUseSelWhois, this.pmnuMultiPingHostnameUseSelMailCheck, this.pmnuMultiPingHostnameUseSelHttpHead, this.pmnuMultiPingHostnameUseSelListInfo});
            this.pmnuMultiPingHostnameUseSel.Name = "pmnuMultiPingHostnameUseSel";
            this.pmnuMultiPingHostnameUseSel.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingHostnameUseSel.Text = "Hostname übernehmen";
            //
            //pmnuMultiPingHostnameUseSelDns
            //
            this.pmnuMultiPingHostnameUseSelDns.Image = global::eToolz.Properties.Resources.Dns;
            this.pmnuMultiPingHostnameUseSelDns.Name = "pmnuMultiPingHostnameUseSelDns";
            this.pmnuMultiPingHostnameUseSelDns.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelDns.Tag = "DNS";
            this.pmnuMultiPingHostnameUseSelDns.Text = "DNS";
            this.pmnuMultiPingHostnameUseSelDns.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelPing
            //
            this.pmnuMultiPingHostnameUseSelPing.Image = global::eToolz.Properties.Resources.Ping;
            this.pmnuMultiPingHostnameUseSelPing.Name = "pmnuMultiPingHostnameUseSelPing";
            this.pmnuMultiPingHostnameUseSelPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelPing.Tag = "PING";
            this.pmnuMultiPingHostnameUseSelPing.Text = "Ping";
            this.pmnuMultiPingHostnameUseSelPing.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelMultiPing
            //
            this.pmnuMultiPingHostnameUseSelMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.pmnuMultiPingHostnameUseSelMultiPing.Name = "pmnuMultiPingHostnameUseSelMultiPing";
            this.pmnuMultiPingHostnameUseSelMultiPing.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelMultiPing.Tag = "MULTIPING";
            this.pmnuMultiPingHostnameUseSelMultiPing.Text = "MultiPing";
            this.pmnuMultiPingHostnameUseSelMultiPing.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelTrace
            //
            this.pmnuMultiPingHostnameUseSelTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.pmnuMultiPingHostnameUseSelTrace.Name = "pmnuMultiPingHostnameUseSelTrace";
            this.pmnuMultiPingHostnameUseSelTrace.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelTrace.Tag = "TRACE";
            this.pmnuMultiPingHostnameUseSelTrace.Text = "Trace";
            this.pmnuMultiPingHostnameUseSelTrace.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelWhois
            //
            this.pmnuMultiPingHostnameUseSelWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.pmnuMultiPingHostnameUseSelWhois.Name = "pmnuMultiPingHostnameUseSelWhois";
            this.pmnuMultiPingHostnameUseSelWhois.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelWhois.Tag = "WHOIS";
            this.pmnuMultiPingHostnameUseSelWhois.Text = "Whois";
            this.pmnuMultiPingHostnameUseSelWhois.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelMailCheck
            //
            this.pmnuMultiPingHostnameUseSelMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.pmnuMultiPingHostnameUseSelMailCheck.Name = "pmnuMultiPingHostnameUseSelMailCheck";
            this.pmnuMultiPingHostnameUseSelMailCheck.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelMailCheck.Tag = "MAILCHECK";
            this.pmnuMultiPingHostnameUseSelMailCheck.Text = "Mail-Check";
            this.pmnuMultiPingHostnameUseSelMailCheck.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelHttpHead
            //
            this.pmnuMultiPingHostnameUseSelHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.pmnuMultiPingHostnameUseSelHttpHead.Name = "pmnuMultiPingHostnameUseSelHttpHead";
            this.pmnuMultiPingHostnameUseSelHttpHead.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelHttpHead.Tag = "HTTPHEAD";
            this.pmnuMultiPingHostnameUseSelHttpHead.Text = "HTTP-Header";
            this.pmnuMultiPingHostnameUseSelHttpHead.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameUseSelListInfo
            //
            this.pmnuMultiPingHostnameUseSelListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.pmnuMultiPingHostnameUseSelListInfo.Name = "pmnuMultiPingHostnameUseSelListInfo";
            this.pmnuMultiPingHostnameUseSelListInfo.Size = new System.Drawing.Size(152, 22);
            this.pmnuMultiPingHostnameUseSelListInfo.Tag = "LISTINFO";
            this.pmnuMultiPingHostnameUseSelListInfo.Text = "Listen";
            this.pmnuMultiPingHostnameUseSelListInfo.Click += new System.EventHandler(pmnuMultiPingHostnameUseSelItem_Click);
            //
            //pmnuMultiPingHostnameCopy
            //
            this.pmnuMultiPingHostnameCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuMultiPingHostnameCopy.Name = "pmnuMultiPingHostnameCopy";
            this.pmnuMultiPingHostnameCopy.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingHostnameCopy.Text = "Hostname kopieren";
            this.pmnuMultiPingHostnameCopy.Click += new System.EventHandler(pmnuMultiPingHostnameCopy_Click);
            //
            //toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            //
            //pmnuMultiPingCopy
            //
            this.pmnuMultiPingCopy.Image = global::eToolz.Properties.Resources.Copy;
            this.pmnuMultiPingCopy.Name = "pmnuMultiPingCopy";
            this.pmnuMultiPingCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.pmnuMultiPingCopy.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingCopy.Text = "Listeneinträge kopieren";
            this.pmnuMultiPingCopy.Click += new System.EventHandler(pmnuMultiPingCopy_Click);
            //
            //toolStripMenuItem12
            //
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(246, 6);
            //
            //pmnuMultiPingSelectAll
            //
            this.pmnuMultiPingSelectAll.Image = global::eToolz.Properties.Resources.SelectAll;
            this.pmnuMultiPingSelectAll.Name = "pmnuMultiPingSelectAll";
            this.pmnuMultiPingSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.pmnuMultiPingSelectAll.Size = new System.Drawing.Size(249, 22);
            this.pmnuMultiPingSelectAll.Text = "Alles auswählen";
            this.pmnuMultiPingSelectAll.Click += new System.EventHandler(pmnuMultiPingSelectAll_Click);
            //
            //pnlMultiPingSpace
            //
            this.pnlMultiPingSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMultiPingSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlMultiPingSpace.Name = "pnlMultiPingSpace";
            this.pnlMultiPingSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlMultiPingSpace.TabIndex = 2;
            //
            //grpMultiPing
            //
            this.grpMultiPing.Controls.Add(this.chkMultiPingResolve);
            this.grpMultiPing.Controls.Add(this.lblMultiPingBytes);
            this.grpMultiPing.Controls.Add(this.cmbMultiPingBytes);
            this.grpMultiPing.Controls.Add(this.lblMultiPingTimeout);
            this.grpMultiPing.Controls.Add(this.cmbMultiPingTimeout);
            this.grpMultiPing.Controls.Add(this.lblMultiPingQuery);
            this.grpMultiPing.Controls.Add(this.btnMultiPingStart);
            this.grpMultiPing.Controls.Add(this.cmbMultiPingQuery);
            this.grpMultiPing.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMultiPing.Location = new System.Drawing.Point(0, 0);
            this.grpMultiPing.Name = "grpMultiPing";
            this.grpMultiPing.Size = new System.Drawing.Size(604, 87);
            this.grpMultiPing.TabIndex = 0;
            this.grpMultiPing.TabStop = false;
            ////
            ////chkMultiPingResolve
            ////
            this.chkMultiPingResolve.AutoSize = true;
            this.chkMultiPingResolve.Location = new System.Drawing.Point(240, 57);
            this.chkMultiPingResolve.Name = "chkMultiPingResolve";
            this.chkMultiPingResolve.Size = new System.Drawing.Size(124, 17);
            this.chkMultiPingResolve.TabIndex = 4;
            this.chkMultiPingResolve.Text = "Hostnamen auflösen";
            this.chkMultiPingResolve.UseVisualStyleBackColor = true;
            ////
            ////lblMultiPingBytes
            ////
            this.lblMultiPingBytes.AutoSize = true;
            this.lblMultiPingBytes.Location = new System.Drawing.Point(237, 12);
            this.lblMultiPingBytes.Name = "lblMultiPingBytes";
            this.lblMultiPingBytes.Size = new System.Drawing.Size(38, 13);
            this.lblMultiPingBytes.TabIndex = 9;
            this.lblMultiPingBytes.Text = "Bytes:";
            ////
            ////cmbMultiPingBytes
            ////
            this.cmbMultiPingBytes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiPingBytes.FormattingEnabled = true;
            this.cmbMultiPingBytes.Items.AddRange(new object[] {"8", "16", "32", "64", "128", "256", "512", "1024"});
            this.cmbMultiPingBytes.Location = new System.Drawing.Point(240, 27);
            this.cmbMultiPingBytes.Name = "cmbMultiPingBytes";
            this.cmbMultiPingBytes.Size = new System.Drawing.Size(54, 21);
            this.cmbMultiPingBytes.TabIndex = 2;
            ////
            ////lblMultiPingTimeout
            ////
            this.lblMultiPingTimeout.AutoSize = true;
            this.lblMultiPingTimeout.Location = new System.Drawing.Point(297, 12);
            this.lblMultiPingTimeout.Name = "lblMultiPingTimeout";
            this.lblMultiPingTimeout.Size = new System.Drawing.Size(49, 13);
            this.lblMultiPingTimeout.TabIndex = 7;
            this.lblMultiPingTimeout.Text = "Timeout:";
            ////
            ////cmbMultiPingTimeout
            ////
            this.cmbMultiPingTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiPingTimeout.FormattingEnabled = true;
            this.cmbMultiPingTimeout.Items.AddRange(new object[] {"100", "150", "200", "250", "500", "750", "1000", "1500", "2000", "2500", "3000", "4000", "5000", "6000", "7000", "8000", "9000", "10000"});
            this.cmbMultiPingTimeout.Location = new System.Drawing.Point(300, 27);
            this.cmbMultiPingTimeout.MaxDropDownItems = 16;
            this.cmbMultiPingTimeout.Name = "cmbMultiPingTimeout";
            this.cmbMultiPingTimeout.Size = new System.Drawing.Size(60, 21);
            this.cmbMultiPingTimeout.TabIndex = 3;
            ////
            ////lblMultiPingQuery
            ////
            this.lblMultiPingQuery.AutoSize = true;
            this.lblMultiPingQuery.Location = new System.Drawing.Point(6, 12);
            this.lblMultiPingQuery.Name = "lblMultiPingQuery";
            this.lblMultiPingQuery.Size = new System.Drawing.Size(93, 13);
            this.lblMultiPingQuery.TabIndex = 3;
            this.lblMultiPingQuery.Text = "IP-Adressbereich:";
            ////
            ////btnMultiPingStart
            ////
            this.btnMultiPingStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnMultiPingStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMultiPingStart.Location = new System.Drawing.Point(9, 54);
            this.btnMultiPingStart.Name = "btnMultiPingStart";
            this.btnMultiPingStart.Size = new System.Drawing.Size(135, 24);
            this.btnMultiPingStart.TabIndex = 1;
            this.btnMultiPingStart.Text = "Start";
            this.btnMultiPingStart.UseVisualStyleBackColor = true;
            this.btnMultiPingStart.Click += new System.EventHandler(btnMultiPingStart_Click);
            ////
            ////cmbMultiPingQuery
            ////
            this.cmbMultiPingQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbMultiPingQuery.FormattingEnabled = true;
            this.cmbMultiPingQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbMultiPingQuery.Name = "cmbMultiPingQuery";
            this.cmbMultiPingQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbMultiPingQuery.TabIndex = 0;
            //
            //tabTrace
            //
            this.tabTrace.Controls.Add(this.pnlTrace);
            this.tabTrace.Location = new System.Drawing.Point(4, 22);
            this.tabTrace.Name = "tabTrace";
            this.tabTrace.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrace.Size = new System.Drawing.Size(610, 411);
            this.tabTrace.TabIndex = 6;
            this.tabTrace.Tag = "TRACE";
            this.tabTrace.Text = "Trace";
            this.tabTrace.UseVisualStyleBackColor = true;
            //
            //pnlTrace
            //
            this.pnlTrace.Controls.Add(this.pnlTraceOutBack);
            this.pnlTrace.Controls.Add(this.pnlTraceSpace);
            this.pnlTrace.Controls.Add(this.grpTrace);
            this.pnlTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrace.Location = new System.Drawing.Point(3, 3);
            this.pnlTrace.Name = "pnlTrace";
            this.pnlTrace.Size = new System.Drawing.Size(604, 405);
            this.pnlTrace.TabIndex = 5;
            this.pnlTrace.Tag = "TRACE";
            //
            //pnlTraceOutBack
            //
            this.pnlTraceOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTraceOutBack.Controls.Add(this.rtfTrace);
            this.pnlTraceOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTraceOutBack.Location = new System.Drawing.Point(0, 93);
            this.pnlTraceOutBack.Name = "pnlTraceOutBack";
            this.pnlTraceOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTraceOutBack.Size = new System.Drawing.Size(604, 312);
            this.pnlTraceOutBack.TabIndex = 2;
            //
            //rtfTrace
            //
            this.rtfTrace.BackColor = System.Drawing.Color.White;
            this.rtfTrace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfTrace.ContextMenuStrip = this.pmnuRtf;
            this.rtfTrace.DetectUrls = false;
            this.rtfTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfTrace.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfTrace.ForeColor = System.Drawing.Color.Black;
            this.rtfTrace.HideSelection = false;
            this.rtfTrace.Location = new System.Drawing.Point(1, 1);
            this.rtfTrace.Name = "rtfTrace";
            this.rtfTrace.ReadOnly = true;
            this.rtfTrace.Size = new System.Drawing.Size(602, 310);
            this.rtfTrace.TabIndex = 0;
            this.rtfTrace.Text = "";
            //
            //pnlTraceSpace
            //
            this.pnlTraceSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTraceSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlTraceSpace.Name = "pnlTraceSpace";
            this.pnlTraceSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlTraceSpace.TabIndex = 2;
            //
            //grpTrace
            //
            this.grpTrace.Controls.Add(this.nudTraceMaxRetries);
            this.grpTrace.Controls.Add(this.lblTraceMaxRetries);
            this.grpTrace.Controls.Add(this.nudTraceMaxHops);
            this.grpTrace.Controls.Add(this.lblTraceTimeout);
            this.grpTrace.Controls.Add(this.cmbTraceTimeout);
            this.grpTrace.Controls.Add(this.lblTraceMaxHops);
            this.grpTrace.Controls.Add(this.lblTraceQuery);
            this.grpTrace.Controls.Add(this.chkTraceResolve);
            this.grpTrace.Controls.Add(this.btnTraceStart);
            this.grpTrace.Controls.Add(this.cmbTraceQuery);
            this.grpTrace.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTrace.Location = new System.Drawing.Point(0, 0);
            this.grpTrace.Name = "grpTrace";
            this.grpTrace.Size = new System.Drawing.Size(604, 87);
            this.grpTrace.TabIndex = 0;
            this.grpTrace.TabStop = false;
            ////
            ////nudTraceMaxRetries
            ////
            this.nudTraceMaxRetries.Location = new System.Drawing.Point(357, 27);
            this.nudTraceMaxRetries.Maximum = new decimal(new int[] {99, 0, 0, 0});
            this.nudTraceMaxRetries.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudTraceMaxRetries.Name = "nudTraceMaxRetries";
            this.nudTraceMaxRetries.Size = new System.Drawing.Size(45, 21);
            this.nudTraceMaxRetries.TabIndex = 4;
            this.nudTraceMaxRetries.Value = new decimal(new int[] {1, 0, 0, 0});
            ////
            ////lblTraceMaxRetries
            ////
            this.lblTraceMaxRetries.AutoSize = true;
            this.lblTraceMaxRetries.Location = new System.Drawing.Point(354, 12);
            this.lblTraceMaxRetries.Name = "lblTraceMaxRetries";
            this.lblTraceMaxRetries.Size = new System.Drawing.Size(55, 13);
            this.lblTraceMaxRetries.TabIndex = 9;
            this.lblTraceMaxRetries.Text = "Versuche:";
            ////
            ////nudTraceMaxHops
            ////
            this.nudTraceMaxHops.Location = new System.Drawing.Point(240, 27);
            this.nudTraceMaxHops.Maximum = new decimal(new int[] {99, 0, 0, 0});
            this.nudTraceMaxHops.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudTraceMaxHops.Name = "nudTraceMaxHops";
            this.nudTraceMaxHops.Size = new System.Drawing.Size(45, 21);
            this.nudTraceMaxHops.TabIndex = 2;
            this.nudTraceMaxHops.Value = new decimal(new int[] {1, 0, 0, 0});
            ////
            ////lblTraceTimeout
            ////
            this.lblTraceTimeout.AutoSize = true;
            this.lblTraceTimeout.Location = new System.Drawing.Point(288, 12);
            this.lblTraceTimeout.Name = "lblTraceTimeout";
            this.lblTraceTimeout.Size = new System.Drawing.Size(49, 13);
            this.lblTraceTimeout.TabIndex = 7;
            this.lblTraceTimeout.Text = "Timeout:";
            ////
            ////cmbTraceTimeout
            ////
            this.cmbTraceTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTraceTimeout.FormattingEnabled = true;
            this.cmbTraceTimeout.Items.AddRange(new object[] {"250", "500", "1000", "1500", "2000", "2500", "3000", "3500", "4000", "4500", "5000", "6000", "7000", "8000", "9000", "10000"});
            this.cmbTraceTimeout.Location = new System.Drawing.Point(291, 27);
            this.cmbTraceTimeout.MaxDropDownItems = 16;
            this.cmbTraceTimeout.Name = "cmbTraceTimeout";
            this.cmbTraceTimeout.Size = new System.Drawing.Size(60, 21);
            this.cmbTraceTimeout.TabIndex = 3;
            ////
            ////lblTraceMaxHops
            ////
            this.lblTraceMaxHops.AutoSize = true;
            this.lblTraceMaxHops.Location = new System.Drawing.Point(237, 12);
            this.lblTraceMaxHops.Name = "lblTraceMaxHops";
            this.lblTraceMaxHops.Size = new System.Drawing.Size(43, 13);
            this.lblTraceMaxHops.TabIndex = 5;
            this.lblTraceMaxHops.Text = "Anzahl:";
            ////
            ////lblTraceQuery
            ////
            this.lblTraceQuery.AutoSize = true;
            this.lblTraceQuery.Location = new System.Drawing.Point(6, 12);
            this.lblTraceQuery.Name = "lblTraceQuery";
            this.lblTraceQuery.Size = new System.Drawing.Size(140, 13);
            this.lblTraceQuery.TabIndex = 3;
            this.lblTraceQuery.Text = "Hostname oder IP-Adresse:";
            ////
            ////chkTraceResolve
            ////
            this.chkTraceResolve.AutoSize = true;
            this.chkTraceResolve.Location = new System.Drawing.Point(240, 57);
            this.chkTraceResolve.Name = "chkTraceResolve";
            this.chkTraceResolve.Size = new System.Drawing.Size(124, 17);
            this.chkTraceResolve.TabIndex = 5;
            this.chkTraceResolve.Text = "Hostnamen auflösen";
            this.chkTraceResolve.UseVisualStyleBackColor = true;
            ////
            ////btnTraceStart
            ////
            this.btnTraceStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnTraceStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraceStart.Location = new System.Drawing.Point(9, 54);
            this.btnTraceStart.Name = "btnTraceStart";
            this.btnTraceStart.Size = new System.Drawing.Size(135, 24);
            this.btnTraceStart.TabIndex = 1;
            this.btnTraceStart.Text = "Start";
            this.btnTraceStart.UseVisualStyleBackColor = true;
            this.btnTraceStart.Click += new System.EventHandler(btnTraceStart_Click);
            ////
            ////cmbTraceQuery
            ////
            this.cmbTraceQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbTraceQuery.FormattingEnabled = true;
            this.cmbTraceQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbTraceQuery.Name = "cmbTraceQuery";
            this.cmbTraceQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbTraceQuery.TabIndex = 0;
            //
            //tabWhois
            //
            this.tabWhois.Controls.Add(this.pnlWhois);
            this.tabWhois.Location = new System.Drawing.Point(4, 22);
            this.tabWhois.Name = "tabWhois";
            this.tabWhois.Padding = new System.Windows.Forms.Padding(3);
            this.tabWhois.Size = new System.Drawing.Size(610, 411);
            this.tabWhois.TabIndex = 10;
            this.tabWhois.Tag = "WHOIS";
            this.tabWhois.Text = "Whois";
            this.tabWhois.UseVisualStyleBackColor = true;
            //
            //pnlWhois
            //
            this.pnlWhois.Controls.Add(this.pnlWhoisOutBack);
            this.pnlWhois.Controls.Add(this.pnlWhoisSpace);
            this.pnlWhois.Controls.Add(this.grpWhois);
            this.pnlWhois.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWhois.Location = new System.Drawing.Point(3, 3);
            this.pnlWhois.Name = "pnlWhois";
            this.pnlWhois.Size = new System.Drawing.Size(604, 405);
            this.pnlWhois.TabIndex = 6;
            this.pnlWhois.Tag = "WHOIS";
            //
            //pnlWhoisOutBack
            //
            this.pnlWhoisOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlWhoisOutBack.Controls.Add(this.rtfWhois);
            this.pnlWhoisOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWhoisOutBack.Location = new System.Drawing.Point(0, 120);
            this.pnlWhoisOutBack.Name = "pnlWhoisOutBack";
            this.pnlWhoisOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlWhoisOutBack.Size = new System.Drawing.Size(604, 285);
            this.pnlWhoisOutBack.TabIndex = 2;
            //
            //rtfWhois
            //
            this.rtfWhois.BackColor = System.Drawing.Color.White;
            this.rtfWhois.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfWhois.ContextMenuStrip = this.pmnuRtf;
            this.rtfWhois.DetectUrls = false;
            this.rtfWhois.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfWhois.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfWhois.ForeColor = System.Drawing.Color.Black;
            this.rtfWhois.HideSelection = false;
            this.rtfWhois.Location = new System.Drawing.Point(1, 1);
            this.rtfWhois.Name = "rtfWhois";
            this.rtfWhois.ReadOnly = true;
            this.rtfWhois.Size = new System.Drawing.Size(602, 283);
            this.rtfWhois.TabIndex = 0;
            this.rtfWhois.Text = "";
            //
            //pnlWhoisSpace
            //
            this.pnlWhoisSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWhoisSpace.Location = new System.Drawing.Point(0, 114);
            this.pnlWhoisSpace.Name = "pnlWhoisSpace";
            this.pnlWhoisSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlWhoisSpace.TabIndex = 2;
            //
            //grpWhois
            //
            this.grpWhois.Controls.Add(this.lblWhoisEncoding);
            this.grpWhois.Controls.Add(this.lblWhoisServer);
            this.grpWhois.Controls.Add(this.cmbWhoisEncoding);
            this.grpWhois.Controls.Add(this.cmbWhoisServer);
            this.grpWhois.Controls.Add(this.chkWhoisFormat);
            this.grpWhois.Controls.Add(this.chkWhoisRedirect);
            this.grpWhois.Controls.Add(this.chkWhoisDirect);
            this.grpWhois.Controls.Add(this.chkWhoisQueryNetwork);
            this.grpWhois.Controls.Add(this.chkWhoisQueryDomain);
            this.grpWhois.Controls.Add(this.chkWhoisVerify);
            this.grpWhois.Controls.Add(this.lblWhoisQuery);
            this.grpWhois.Controls.Add(this.btnWhoisStart);
            this.grpWhois.Controls.Add(this.cmbWhoisQuery);
            this.grpWhois.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpWhois.Location = new System.Drawing.Point(0, 0);
            this.grpWhois.Name = "grpWhois";
            this.grpWhois.Size = new System.Drawing.Size(604, 114);
            this.grpWhois.TabIndex = 0;
            this.grpWhois.TabStop = false;
            ////
            ////lblWhoisEncoding
            ////
            this.lblWhoisEncoding.AutoSize = true;
            this.lblWhoisEncoding.Location = new System.Drawing.Point(423, 12);
            this.lblWhoisEncoding.Name = "lblWhoisEncoding";
            this.lblWhoisEncoding.Size = new System.Drawing.Size(59, 13);
            this.lblWhoisEncoding.TabIndex = 10;
            this.lblWhoisEncoding.Text = "Kodierung:";
            ////
            ////lblWhoisServer
            ////
            this.lblWhoisServer.AutoSize = true;
            this.lblWhoisServer.Location = new System.Drawing.Point(237, 12);
            this.lblWhoisServer.Name = "lblWhoisServer";
            this.lblWhoisServer.Size = new System.Drawing.Size(76, 13);
            this.lblWhoisServer.TabIndex = 10;
            this.lblWhoisServer.Text = "Whois-Server:";
            ////
            ////cmbWhoisEncoding
            ////
            this.cmbWhoisEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhoisEncoding.FormattingEnabled = true;
            this.cmbWhoisEncoding.Location = new System.Drawing.Point(426, 27);
            this.cmbWhoisEncoding.Name = "cmbWhoisEncoding";
            this.cmbWhoisEncoding.Size = new System.Drawing.Size(129, 21);
            this.cmbWhoisEncoding.TabIndex = 3;
            ////
            ////cmbWhoisServer
            ////
            this.cmbWhoisServer.ContextMenuStrip = this.pmnuInput;
            this.cmbWhoisServer.FormattingEnabled = true;
            this.cmbWhoisServer.Location = new System.Drawing.Point(240, 27);
            this.cmbWhoisServer.Name = "cmbWhoisServer";
            this.cmbWhoisServer.Size = new System.Drawing.Size(180, 21);
            this.cmbWhoisServer.TabIndex = 2;
            ////
            ////chkWhoisFormat
            ////
            this.chkWhoisFormat.AutoSize = true;
            this.chkWhoisFormat.Location = new System.Drawing.Point(159, 90);
            this.chkWhoisFormat.Name = "chkWhoisFormat";
            this.chkWhoisFormat.Size = new System.Drawing.Size(127, 17);
            this.chkWhoisFormat.TabIndex = 6;
            this.chkWhoisFormat.Text = "Ausgabe formatieren";
            this.chkWhoisFormat.UseVisualStyleBackColor = true;
            this.chkWhoisFormat.CheckedChanged += new System.EventHandler(chkWhoisDirect_CheckedChanged);
            ////
            ////chkWhoisRedirect
            ////
            this.chkWhoisRedirect.AutoSize = true;
            this.chkWhoisRedirect.Location = new System.Drawing.Point(159, 72);
            this.chkWhoisRedirect.Name = "chkWhoisRedirect";
            this.chkWhoisRedirect.Size = new System.Drawing.Size(141, 17);
            this.chkWhoisRedirect.TabIndex = 5;
            this.chkWhoisRedirect.Text = "Automatische Umleitung";
            this.chkWhoisRedirect.UseVisualStyleBackColor = true;
            this.chkWhoisRedirect.CheckedChanged += new System.EventHandler(chkWhoisDirect_CheckedChanged);
            ////
            ////chkWhoisDirect
            ////
            this.chkWhoisDirect.AutoSize = true;
            this.chkWhoisDirect.Location = new System.Drawing.Point(408, 54);
            this.chkWhoisDirect.Name = "chkWhoisDirect";
            this.chkWhoisDirect.Size = new System.Drawing.Size(102, 17);
            this.chkWhoisDirect.TabIndex = 7;
            this.chkWhoisDirect.Text = "Direkte Anfrage";
            this.chkWhoisDirect.UseVisualStyleBackColor = true;
            this.chkWhoisDirect.CheckedChanged += new System.EventHandler(chkWhoisDirect_CheckedChanged);
            ////
            ////chkWhoisQueryNetwork
            ////
            this.chkWhoisQueryNetwork.AutoSize = true;
            this.chkWhoisQueryNetwork.Location = new System.Drawing.Point(408, 90);
            this.chkWhoisQueryNetwork.Name = "chkWhoisQueryNetwork";
            this.chkWhoisQueryNetwork.Size = new System.Drawing.Size(109, 17);
            this.chkWhoisQueryNetwork.TabIndex = 9;
            this.chkWhoisQueryNetwork.Text = "Netzwerkanfrage";
            this.chkWhoisQueryNetwork.UseVisualStyleBackColor = true;
            this.chkWhoisQueryNetwork.CheckedChanged += new System.EventHandler(chkWhoisQueryDomainNetwork_CheckedChanged);
            ////
            ////chkWhoisQueryDomain
            ////
            this.chkWhoisQueryDomain.AutoSize = true;
            this.chkWhoisQueryDomain.Location = new System.Drawing.Point(408, 72);
            this.chkWhoisQueryDomain.Name = "chkWhoisQueryDomain";
            this.chkWhoisQueryDomain.Size = new System.Drawing.Size(99, 17);
            this.chkWhoisQueryDomain.TabIndex = 8;
            this.chkWhoisQueryDomain.Text = "Domainanfrage";
            this.chkWhoisQueryDomain.UseVisualStyleBackColor = true;
            this.chkWhoisQueryDomain.CheckedChanged += new System.EventHandler(chkWhoisQueryDomainNetwork_CheckedChanged);
            ////
            ////chkWhoisVerify
            ////
            this.chkWhoisVerify.AutoSize = true;
            this.chkWhoisVerify.Location = new System.Drawing.Point(159, 54);
            this.chkWhoisVerify.Name = "chkWhoisVerify";
            this.chkWhoisVerify.Size = new System.Drawing.Size(202, 17);
            this.chkWhoisVerify.TabIndex = 4;
            this.chkWhoisVerify.Text = "Hostname / IP-Adresse gegenprüfen";
            this.chkWhoisVerify.UseVisualStyleBackColor = true;
            ////
            ////lblWhoisQuery
            ////
            this.lblWhoisQuery.AutoSize = true;
            this.lblWhoisQuery.Location = new System.Drawing.Point(6, 12);
            this.lblWhoisQuery.Name = "lblWhoisQuery";
            this.lblWhoisQuery.Size = new System.Drawing.Size(140, 13);
            this.lblWhoisQuery.TabIndex = 3;
            this.lblWhoisQuery.Text = "Hostname oder IP-Adresse:";
            ////
            ////btnWhoisStart
            ////
            this.btnWhoisStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnWhoisStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWhoisStart.Location = new System.Drawing.Point(9, 54);
            this.btnWhoisStart.Name = "btnWhoisStart";
            this.btnWhoisStart.Size = new System.Drawing.Size(135, 24);
            this.btnWhoisStart.TabIndex = 1;
            this.btnWhoisStart.Text = "Start";
            this.btnWhoisStart.UseVisualStyleBackColor = true;
            this.btnWhoisStart.Click += new System.EventHandler(btnWhoisStart_Click);
            ////
            ////cmbWhoisQuery
            ////
            this.cmbWhoisQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbWhoisQuery.FormattingEnabled = true;
            this.cmbWhoisQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbWhoisQuery.Name = "cmbWhoisQuery";
            this.cmbWhoisQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbWhoisQuery.TabIndex = 0;
            //
            //tabMailCheck
            //
            this.tabMailCheck.Controls.Add(this.pnlMailCheck);
            this.tabMailCheck.Location = new System.Drawing.Point(4, 22);
            this.tabMailCheck.Name = "tabMailCheck";
            this.tabMailCheck.Padding = new System.Windows.Forms.Padding(3);
            this.tabMailCheck.Size = new System.Drawing.Size(610, 411);
            this.tabMailCheck.TabIndex = 11;
            this.tabMailCheck.Tag = "MAILCHECK";
            this.tabMailCheck.Text = "MailCheck";
            this.tabMailCheck.UseVisualStyleBackColor = true;
            //
            //pnlMailCheck
            //
            this.pnlMailCheck.Controls.Add(this.pnlMailCheckOutBack);
            this.pnlMailCheck.Controls.Add(this.pnlMailCheckSpace);
            this.pnlMailCheck.Controls.Add(this.grpMailCheck);
            this.pnlMailCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMailCheck.Location = new System.Drawing.Point(3, 3);
            this.pnlMailCheck.Name = "pnlMailCheck";
            this.pnlMailCheck.Size = new System.Drawing.Size(604, 405);
            this.pnlMailCheck.TabIndex = 7;
            this.pnlMailCheck.Tag = "MAILCHECK";
            //
            //pnlMailCheckOutBack
            //
            this.pnlMailCheckOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlMailCheckOutBack.Controls.Add(this.rtfMailCheck);
            this.pnlMailCheckOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMailCheckOutBack.Location = new System.Drawing.Point(0, 93);
            this.pnlMailCheckOutBack.Name = "pnlMailCheckOutBack";
            this.pnlMailCheckOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMailCheckOutBack.Size = new System.Drawing.Size(604, 312);
            this.pnlMailCheckOutBack.TabIndex = 2;
            //
            //rtfMailCheck
            //
            this.rtfMailCheck.BackColor = System.Drawing.Color.White;
            this.rtfMailCheck.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfMailCheck.ContextMenuStrip = this.pmnuRtf;
            this.rtfMailCheck.DetectUrls = false;
            this.rtfMailCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfMailCheck.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfMailCheck.ForeColor = System.Drawing.Color.Black;
            this.rtfMailCheck.HideSelection = false;
            this.rtfMailCheck.Location = new System.Drawing.Point(1, 1);
            this.rtfMailCheck.Name = "rtfMailCheck";
            this.rtfMailCheck.ReadOnly = true;
            this.rtfMailCheck.Size = new System.Drawing.Size(602, 310);
            this.rtfMailCheck.TabIndex = 0;
            this.rtfMailCheck.Text = "";
            //
            //pnlMailCheckSpace
            //
            this.pnlMailCheckSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMailCheckSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlMailCheckSpace.Name = "pnlMailCheckSpace";
            this.pnlMailCheckSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlMailCheckSpace.TabIndex = 2;
            //
            //grpMailCheck
            //
            this.grpMailCheck.Controls.Add(this.chkMailCheckSendVRFY);
            this.grpMailCheck.Controls.Add(this.lblMailCheckServer);
            this.grpMailCheck.Controls.Add(this.lblMailCheckSender);
            this.grpMailCheck.Controls.Add(this.cmbMailCheckServer);
            this.grpMailCheck.Controls.Add(this.cmbMailCheckSender);
            this.grpMailCheck.Controls.Add(this.lblMailCheckQuery);
            this.grpMailCheck.Controls.Add(this.btnMailCheckStart);
            this.grpMailCheck.Controls.Add(this.cmbMailCheckQuery);
            this.grpMailCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMailCheck.Location = new System.Drawing.Point(0, 0);
            this.grpMailCheck.Name = "grpMailCheck";
            this.grpMailCheck.Size = new System.Drawing.Size(604, 87);
            this.grpMailCheck.TabIndex = 0;
            this.grpMailCheck.TabStop = false;
            ////
            ////chkMailCheckSendVRFY
            ////
            this.chkMailCheckSendVRFY.AutoSize = true;
            this.chkMailCheckSendVRFY.Location = new System.Drawing.Point(240, 57);
            this.chkMailCheckSendVRFY.Name = "chkMailCheckSendVRFY";
            this.chkMailCheckSendVRFY.Size = new System.Drawing.Size(130, 17);
            this.chkMailCheckSendVRFY.TabIndex = 11;
            this.chkMailCheckSendVRFY.Text = "Befehl \"VRFY\" senden";
            this.chkMailCheckSendVRFY.UseVisualStyleBackColor = true;
            ////
            ////lblMailCheckServer
            ////
            this.lblMailCheckServer.AutoSize = true;
            this.lblMailCheckServer.Location = new System.Drawing.Point(399, 12);
            this.lblMailCheckServer.Name = "lblMailCheckServer";
            this.lblMailCheckServer.Size = new System.Drawing.Size(61, 13);
            this.lblMailCheckServer.TabIndex = 10;
            this.lblMailCheckServer.Text = "MX-Server:";
            ////
            ////lblMailCheckSender
            ////
            this.lblMailCheckSender.AutoSize = true;
            this.lblMailCheckSender.Location = new System.Drawing.Point(237, 12);
            this.lblMailCheckSender.Name = "lblMailCheckSender";
            this.lblMailCheckSender.Size = new System.Drawing.Size(100, 13);
            this.lblMailCheckSender.TabIndex = 10;
            this.lblMailCheckSender.Text = "Absender-Adresse:";
            ////
            ////cmbMailCheckServer
            ////
            this.cmbMailCheckServer.ContextMenuStrip = this.pmnuInput;
            this.cmbMailCheckServer.FormattingEnabled = true;
            this.cmbMailCheckServer.Location = new System.Drawing.Point(402, 27);
            this.cmbMailCheckServer.Name = "cmbMailCheckServer";
            this.cmbMailCheckServer.Size = new System.Drawing.Size(192, 21);
            this.cmbMailCheckServer.TabIndex = 3;
            ////
            ////cmbMailCheckSender
            ////
            this.cmbMailCheckSender.ContextMenuStrip = this.pmnuInput;
            this.cmbMailCheckSender.FormattingEnabled = true;
            this.cmbMailCheckSender.Location = new System.Drawing.Point(240, 27);
            this.cmbMailCheckSender.Name = "cmbMailCheckSender";
            this.cmbMailCheckSender.Size = new System.Drawing.Size(156, 21);
            this.cmbMailCheckSender.TabIndex = 2;
            ////
            ////lblMailCheckQuery
            ////
            this.lblMailCheckQuery.AutoSize = true;
            this.lblMailCheckQuery.Location = new System.Drawing.Point(6, 12);
            this.lblMailCheckQuery.Name = "lblMailCheckQuery";
            this.lblMailCheckQuery.Size = new System.Drawing.Size(81, 13);
            this.lblMailCheckQuery.TabIndex = 3;
            this.lblMailCheckQuery.Text = "E-Mail Adresse:";
            ////
            ////btnMailCheckStart
            ////
            this.btnMailCheckStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnMailCheckStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMailCheckStart.Location = new System.Drawing.Point(9, 54);
            this.btnMailCheckStart.Name = "btnMailCheckStart";
            this.btnMailCheckStart.Size = new System.Drawing.Size(135, 24);
            this.btnMailCheckStart.TabIndex = 1;
            this.btnMailCheckStart.Text = "Start";
            this.btnMailCheckStart.UseVisualStyleBackColor = true;
            this.btnMailCheckStart.Click += new System.EventHandler(btnMailCheckStart_Click);
            ////
            ////cmbMailCheckQuery
            ////
            this.cmbMailCheckQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbMailCheckQuery.FormattingEnabled = true;
            this.cmbMailCheckQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbMailCheckQuery.Name = "cmbMailCheckQuery";
            this.cmbMailCheckQuery.Size = new System.Drawing.Size(225, 21);
            this.cmbMailCheckQuery.TabIndex = 0;
            //
            //tabMailHead
            //
            this.tabMailHead.Controls.Add(this.pnlMailHead);
            this.tabMailHead.Location = new System.Drawing.Point(4, 22);
            this.tabMailHead.Name = "tabMailHead";
            this.tabMailHead.Padding = new System.Windows.Forms.Padding(3);
            this.tabMailHead.Size = new System.Drawing.Size(610, 411);
            this.tabMailHead.TabIndex = 12;
            this.tabMailHead.Tag = "MAILHEAD";
            this.tabMailHead.Text = "MailHead";
            this.tabMailHead.UseVisualStyleBackColor = true;
            //
            //pnlMailHead
            //
            this.pnlMailHead.Controls.Add(this.pnlMailHeadOutBackText);
            this.pnlMailHead.Controls.Add(this.pnlMailHeadSpace);
            this.pnlMailHead.Controls.Add(this.grpMailHead);
            this.pnlMailHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMailHead.Location = new System.Drawing.Point(3, 3);
            this.pnlMailHead.Name = "pnlMailHead";
            this.pnlMailHead.Size = new System.Drawing.Size(604, 405);
            this.pnlMailHead.TabIndex = 5;
            this.pnlMailHead.Tag = "MAILHEAD";
            //
            //pnlMailHeadOutBackText
            //
            this.pnlMailHeadOutBackText.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlMailHeadOutBackText.Controls.Add(this.rtfMailHead);
            this.pnlMailHeadOutBackText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMailHeadOutBackText.Location = new System.Drawing.Point(0, 144);
            this.pnlMailHeadOutBackText.Name = "pnlMailHeadOutBackText";
            this.pnlMailHeadOutBackText.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMailHeadOutBackText.Size = new System.Drawing.Size(604, 261);
            this.pnlMailHeadOutBackText.TabIndex = 4;
            //
            //rtfMailHead
            //
            this.rtfMailHead.BackColor = System.Drawing.Color.White;
            this.rtfMailHead.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfMailHead.ContextMenuStrip = this.pmnuRtf;
            this.rtfMailHead.DetectUrls = false;
            this.rtfMailHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfMailHead.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfMailHead.ForeColor = System.Drawing.Color.Black;
            this.rtfMailHead.HideSelection = false;
            this.rtfMailHead.Location = new System.Drawing.Point(1, 1);
            this.rtfMailHead.Name = "rtfMailHead";
            this.rtfMailHead.ReadOnly = true;
            this.rtfMailHead.Size = new System.Drawing.Size(602, 259);
            this.rtfMailHead.TabIndex = 1;
            this.rtfMailHead.Text = "";
            //
            //pnlMailHeadSpace
            //
            this.pnlMailHeadSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMailHeadSpace.Location = new System.Drawing.Point(0, 138);
            this.pnlMailHeadSpace.Name = "pnlMailHeadSpace";
            this.pnlMailHeadSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlMailHeadSpace.TabIndex = 2;
            //
            //grpMailHead
            //
            this.grpMailHead.Controls.Add(this.txtMailHeadQuery);
            this.grpMailHead.Controls.Add(this.lblMailHeadQuery);
            this.grpMailHead.Controls.Add(this.chkMailHeadResolve);
            this.grpMailHead.Controls.Add(this.btnMailHeadStart);
            this.grpMailHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMailHead.Location = new System.Drawing.Point(0, 0);
            this.grpMailHead.Name = "grpMailHead";
            this.grpMailHead.Size = new System.Drawing.Size(604, 138);
            this.grpMailHead.TabIndex = 0;
            this.grpMailHead.TabStop = false;
            //
            //txtMailHeadQuery
            //
            this.txtMailHeadQuery.AcceptsReturn = true;
            this.txtMailHeadQuery.AllowDrop = true;
            this.txtMailHeadQuery.ContextMenuStrip = this.pmnuInput;
            this.txtMailHeadQuery.ContextMenu = null; // Mono gives a TextBox a menu of its own, which would hide the ContextMenuStrip
            this.txtMailHeadQuery.HideSelection = false;
            this.txtMailHeadQuery.Location = new System.Drawing.Point(9, 27);
            this.txtMailHeadQuery.Multiline = true;
            this.txtMailHeadQuery.Name = "txtMailHeadQuery";
            this.txtMailHeadQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMailHeadQuery.Size = new System.Drawing.Size(585, 72);
            this.txtMailHeadQuery.TabIndex = 0;
            this.txtMailHeadQuery.DragDrop += new System.Windows.Forms.DragEventHandler(txtMailHeadQuery_DragDrop);
            this.txtMailHeadQuery.DragEnter += new System.Windows.Forms.DragEventHandler(txtMailHeadQuery_DragEnter);
            ////
            ////lblMailHeadQuery
            ////
            this.lblMailHeadQuery.AutoSize = true;
            this.lblMailHeadQuery.Location = new System.Drawing.Point(6, 12);
            this.lblMailHeadQuery.Name = "lblMailHeadQuery";
            this.lblMailHeadQuery.Size = new System.Drawing.Size(60, 13);
            this.lblMailHeadQuery.TabIndex = 4;
            this.lblMailHeadQuery.Text = "Kopfzeilen:";
            ////
            ////chkMailHeadResolve
            ////
            this.chkMailHeadResolve.AutoSize = true;
            this.chkMailHeadResolve.Checked = true;
            this.chkMailHeadResolve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMailHeadResolve.Location = new System.Drawing.Point(159, 108);
            this.chkMailHeadResolve.Name = "chkMailHeadResolve";
            this.chkMailHeadResolve.Size = new System.Drawing.Size(124, 17);
            this.chkMailHeadResolve.TabIndex = 2;
            this.chkMailHeadResolve.Text = "Hostnamen auflösen";
            this.chkMailHeadResolve.UseVisualStyleBackColor = true;
            ////
            ////btnMailHeadStart
            ////
            this.btnMailHeadStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnMailHeadStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMailHeadStart.Location = new System.Drawing.Point(9, 105);
            this.btnMailHeadStart.Name = "btnMailHeadStart";
            this.btnMailHeadStart.Size = new System.Drawing.Size(135, 24);
            this.btnMailHeadStart.TabIndex = 1;
            this.btnMailHeadStart.Text = "Start";
            this.btnMailHeadStart.UseVisualStyleBackColor = true;
            this.btnMailHeadStart.Click += new System.EventHandler(btnMailHeadStart_Click);
            //
            //tabHttpHead
            //
            this.tabHttpHead.Controls.Add(this.pnlHttpHead);
            this.tabHttpHead.Location = new System.Drawing.Point(4, 22);
            this.tabHttpHead.Name = "tabHttpHead";
            this.tabHttpHead.Padding = new System.Windows.Forms.Padding(3);
            this.tabHttpHead.Size = new System.Drawing.Size(610, 411);
            this.tabHttpHead.TabIndex = 7;
            this.tabHttpHead.Tag = "HTTPHEAD";
            this.tabHttpHead.Text = "HttpHead";
            this.tabHttpHead.UseVisualStyleBackColor = true;
            //
            //pnlHttpHead
            //
            this.pnlHttpHead.Controls.Add(this.pnlHttpHeadOutBack);
            this.pnlHttpHead.Controls.Add(this.pnlHttpHeadSpace);
            this.pnlHttpHead.Controls.Add(this.grpHttpHead);
            this.pnlHttpHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHttpHead.Location = new System.Drawing.Point(3, 3);
            this.pnlHttpHead.Name = "pnlHttpHead";
            this.pnlHttpHead.Size = new System.Drawing.Size(604, 405);
            this.pnlHttpHead.TabIndex = 6;
            this.pnlHttpHead.Tag = "HTTPHEAD";
            //
            //pnlHttpHeadOutBack
            //
            this.pnlHttpHeadOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlHttpHeadOutBack.Controls.Add(this.rtfHttpHead);
            this.pnlHttpHeadOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHttpHeadOutBack.Location = new System.Drawing.Point(0, 93);
            this.pnlHttpHeadOutBack.Name = "pnlHttpHeadOutBack";
            this.pnlHttpHeadOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlHttpHeadOutBack.Size = new System.Drawing.Size(604, 312);
            this.pnlHttpHeadOutBack.TabIndex = 2;
            //
            //rtfHttpHead
            //
            this.rtfHttpHead.BackColor = System.Drawing.Color.White;
            this.rtfHttpHead.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfHttpHead.ContextMenuStrip = this.pmnuRtf;
            this.rtfHttpHead.DetectUrls = false;
            this.rtfHttpHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfHttpHead.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfHttpHead.ForeColor = System.Drawing.Color.Black;
            this.rtfHttpHead.HideSelection = false;
            this.rtfHttpHead.Location = new System.Drawing.Point(1, 1);
            this.rtfHttpHead.Name = "rtfHttpHead";
            this.rtfHttpHead.ReadOnly = true;
            this.rtfHttpHead.Size = new System.Drawing.Size(602, 310);
            this.rtfHttpHead.TabIndex = 0;
            this.rtfHttpHead.Text = "";
            //
            //pnlHttpHeadSpace
            //
            this.pnlHttpHeadSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHttpHeadSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlHttpHeadSpace.Name = "pnlHttpHeadSpace";
            this.pnlHttpHeadSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlHttpHeadSpace.TabIndex = 2;
            //
            //grpHttpHead
            //
            this.grpHttpHead.Controls.Add(this.lblHttpHeadCommand);
            this.grpHttpHead.Controls.Add(this.cmbHttpHeadCommand);
            this.grpHttpHead.Controls.Add(this.lblHttpHeadQuery);
            this.grpHttpHead.Controls.Add(this.chkHttpHeadFullPage);
            this.grpHttpHead.Controls.Add(this.chkHttpHeadRedirect);
            this.grpHttpHead.Controls.Add(this.btnHttpHeadStart);
            this.grpHttpHead.Controls.Add(this.cmbHttpHeadQuery);
            this.grpHttpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpHttpHead.Location = new System.Drawing.Point(0, 0);
            this.grpHttpHead.Name = "grpHttpHead";
            this.grpHttpHead.Size = new System.Drawing.Size(604, 87);
            this.grpHttpHead.TabIndex = 0;
            this.grpHttpHead.TabStop = false;
            ////
            ////lblHttpHeadCommand
            ////
            this.lblHttpHeadCommand.AutoSize = true;
            this.lblHttpHeadCommand.Location = new System.Drawing.Point(387, 12);
            this.lblHttpHeadCommand.Name = "lblHttpHeadCommand";
            this.lblHttpHeadCommand.Size = new System.Drawing.Size(41, 13);
            this.lblHttpHeadCommand.TabIndex = 7;
            this.lblHttpHeadCommand.Text = "Befehl:";
            ////
            ////cmbHttpHeadCommand
            ////
            this.cmbHttpHeadCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHttpHeadCommand.FormattingEnabled = true;
            this.cmbHttpHeadCommand.Items.AddRange(new object[] {"GET", "HEAD"});
            this.cmbHttpHeadCommand.Location = new System.Drawing.Point(390, 27);
            this.cmbHttpHeadCommand.MaxDropDownItems = 16;
            this.cmbHttpHeadCommand.Name = "cmbHttpHeadCommand";
            this.cmbHttpHeadCommand.Size = new System.Drawing.Size(57, 21);
            this.cmbHttpHeadCommand.TabIndex = 2;
            this.cmbHttpHeadCommand.Tag = "";
            this.cmbHttpHeadCommand.SelectedIndexChanged += new System.EventHandler(cmbHttpHeadCommand_SelectedIndexChanged);
            ////
            ////lblHttpHeadQuery
            ////
            this.lblHttpHeadQuery.AutoSize = true;
            this.lblHttpHeadQuery.Location = new System.Drawing.Point(6, 12);
            this.lblHttpHeadQuery.Name = "lblHttpHeadQuery";
            this.lblHttpHeadQuery.Size = new System.Drawing.Size(30, 13);
            this.lblHttpHeadQuery.TabIndex = 3;
            this.lblHttpHeadQuery.Text = "URL:";
            ////
            ////chkHttpHeadFullPage
            ////
            this.chkHttpHeadFullPage.AutoSize = true;
            this.chkHttpHeadFullPage.Location = new System.Drawing.Point(159, 57);
            this.chkHttpHeadFullPage.Name = "chkHttpHeadFullPage";
            this.chkHttpHeadFullPage.Size = new System.Drawing.Size(129, 17);
            this.chkHttpHeadFullPage.TabIndex = 3;
            this.chkHttpHeadFullPage.Text = "Ganze Seite anzeigen";
            this.chkHttpHeadFullPage.UseVisualStyleBackColor = true;
            ////
            ////chkHttpHeadRedirect
            ////
            this.chkHttpHeadRedirect.AutoSize = true;
            this.chkHttpHeadRedirect.Location = new System.Drawing.Point(390, 57);
            this.chkHttpHeadRedirect.Name = "chkHttpHeadRedirect";
            this.chkHttpHeadRedirect.Size = new System.Drawing.Size(141, 17);
            this.chkHttpHeadRedirect.TabIndex = 4;
            this.chkHttpHeadRedirect.Text = "Automatische Umleitung";
            this.chkHttpHeadRedirect.UseVisualStyleBackColor = true;
            ////
            ////btnHttpHeadStart
            ////
            this.btnHttpHeadStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnHttpHeadStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHttpHeadStart.Location = new System.Drawing.Point(9, 54);
            this.btnHttpHeadStart.Name = "btnHttpHeadStart";
            this.btnHttpHeadStart.Size = new System.Drawing.Size(135, 24);
            this.btnHttpHeadStart.TabIndex = 1;
            this.btnHttpHeadStart.Text = "Start";
            this.btnHttpHeadStart.UseVisualStyleBackColor = true;
            this.btnHttpHeadStart.Click += new System.EventHandler(btnHttpHeadStart_Click);
            ////
            ////cmbHttpHeadQuery
            ////
            this.cmbHttpHeadQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbHttpHeadQuery.FormattingEnabled = true;
            this.cmbHttpHeadQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbHttpHeadQuery.Name = "cmbHttpHeadQuery";
            this.cmbHttpHeadQuery.Size = new System.Drawing.Size(375, 21);
            this.cmbHttpHeadQuery.TabIndex = 0;
            //
            //tabTime
            //
            this.tabTime.Controls.Add(this.pnlTime);
            this.tabTime.Location = new System.Drawing.Point(4, 22);
            this.tabTime.Name = "tabTime";
            this.tabTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabTime.Size = new System.Drawing.Size(610, 411);
            this.tabTime.TabIndex = 8;
            this.tabTime.Tag = "TIME";
            this.tabTime.Text = "Time";
            this.tabTime.UseVisualStyleBackColor = true;
            //
            //pnlTime
            //
            this.pnlTime.Controls.Add(this.pnlTimeOutBack);
            this.pnlTime.Controls.Add(this.pnlTimeSpace);
            this.pnlTime.Controls.Add(this.grpTime);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(3, 3);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(604, 405);
            this.pnlTime.TabIndex = 5;
            this.pnlTime.Tag = "TIME";
            //
            //pnlTimeOutBack
            //
            this.pnlTimeOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTimeOutBack.Controls.Add(this.pnlTimeOut);
            this.pnlTimeOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeOutBack.Location = new System.Drawing.Point(0, 93);
            this.pnlTimeOutBack.Name = "pnlTimeOutBack";
            this.pnlTimeOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTimeOutBack.Size = new System.Drawing.Size(604, 312);
            this.pnlTimeOutBack.TabIndex = 2;
            //
            //pnlTimeOut
            //
            this.pnlTimeOut.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTimeOut.Controls.Add(this.lblTimeSystemTitle);
            this.pnlTimeOut.Controls.Add(this.lblTimeServerUpdate);
            this.pnlTimeOut.Controls.Add(this.lblTimeSystemLocal);
            this.pnlTimeOut.Controls.Add(this.lblTimeDifference);
            this.pnlTimeOut.Controls.Add(this.lblTimeServerTitle);
            this.pnlTimeOut.Controls.Add(this.lblTimeServerUpdateTitle);
            this.pnlTimeOut.Controls.Add(this.lblTimeServerLocal);
            this.pnlTimeOut.Controls.Add(this.lblTimeDifferenceTitle);
            this.pnlTimeOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeOut.Location = new System.Drawing.Point(1, 1);
            this.pnlTimeOut.Name = "pnlTimeOut";
            this.pnlTimeOut.Size = new System.Drawing.Size(602, 310);
            this.pnlTimeOut.TabIndex = 4;
            ////
            ////lblTimeSystemTitle
            ////
            this.lblTimeSystemTitle.AutoSize = true;
            this.lblTimeSystemTitle.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSystemTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTimeSystemTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTimeSystemTitle.Name = "lblTimeSystemTitle";
            this.lblTimeSystemTitle.Size = new System.Drawing.Size(70, 14);
            this.lblTimeSystemTitle.TabIndex = 0;
            this.lblTimeSystemTitle.Text = "Systemzeit:";
            ////
            ////lblTimeServerUpdate
            ////
            this.lblTimeServerUpdate.AutoSize = true;
            this.lblTimeServerUpdate.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeServerUpdate.Location = new System.Drawing.Point(15, 144);
            this.lblTimeServerUpdate.Name = "lblTimeServerUpdate";
            this.lblTimeServerUpdate.Size = new System.Drawing.Size(19, 14);
            this.lblTimeServerUpdate.TabIndex = 3;
            this.lblTimeServerUpdate.Text = "---";
            ////
            ////lblTimeSystemLocal
            ////
            this.lblTimeSystemLocal.AutoSize = true;
            this.lblTimeSystemLocal.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSystemLocal.Location = new System.Drawing.Point(15, 18);
            this.lblTimeSystemLocal.Name = "lblTimeSystemLocal";
            this.lblTimeSystemLocal.Size = new System.Drawing.Size(27, 19);
            this.lblTimeSystemLocal.TabIndex = 0;
            this.lblTimeSystemLocal.Text = "---";
            ////
            ////lblTimeDifference
            ////
            this.lblTimeDifference.AutoSize = true;
            this.lblTimeDifference.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeDifference.Location = new System.Drawing.Point(15, 102);
            this.lblTimeDifference.Name = "lblTimeDifference";
            this.lblTimeDifference.Size = new System.Drawing.Size(27, 19);
            this.lblTimeDifference.TabIndex = 2;
            this.lblTimeDifference.Text = "---";
            ////
            ////lblTimeServerTitle
            ////
            this.lblTimeServerTitle.AutoSize = true;
            this.lblTimeServerTitle.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeServerTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTimeServerTitle.Location = new System.Drawing.Point(3, 45);
            this.lblTimeServerTitle.Name = "lblTimeServerTitle";
            this.lblTimeServerTitle.Size = new System.Drawing.Size(65, 14);
            this.lblTimeServerTitle.TabIndex = 0;
            this.lblTimeServerTitle.Text = "Serverzeit:";
            ////
            ////lblTimeServerUpdateTitle
            ////
            this.lblTimeServerUpdateTitle.AutoSize = true;
            this.lblTimeServerUpdateTitle.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeServerUpdateTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTimeServerUpdateTitle.Location = new System.Drawing.Point(3, 129);
            this.lblTimeServerUpdateTitle.Name = "lblTimeServerUpdateTitle";
            this.lblTimeServerUpdateTitle.Size = new System.Drawing.Size(211, 14);
            this.lblTimeServerUpdateTitle.TabIndex = 1;
            this.lblTimeServerUpdateTitle.Text = "Letzte Aktualisierung des Zeitservers:";
            ////
            ////lblTimeServerLocal
            ////
            this.lblTimeServerLocal.AutoSize = true;
            this.lblTimeServerLocal.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeServerLocal.Location = new System.Drawing.Point(15, 60);
            this.lblTimeServerLocal.Name = "lblTimeServerLocal";
            this.lblTimeServerLocal.Size = new System.Drawing.Size(27, 19);
            this.lblTimeServerLocal.TabIndex = 0;
            this.lblTimeServerLocal.Text = "---";
            ////
            ////lblTimeDifferenceTitle
            ////
            this.lblTimeDifferenceTitle.AutoSize = true;
            this.lblTimeDifferenceTitle.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeDifferenceTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTimeDifferenceTitle.Location = new System.Drawing.Point(3, 87);
            this.lblTimeDifferenceTitle.Name = "lblTimeDifferenceTitle";
            this.lblTimeDifferenceTitle.Size = new System.Drawing.Size(96, 14);
            this.lblTimeDifferenceTitle.TabIndex = 1;
            this.lblTimeDifferenceTitle.Text = "Zeitunterschied:";
            //
            //pnlTimeSpace
            //
            this.pnlTimeSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTimeSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlTimeSpace.Name = "pnlTimeSpace";
            this.pnlTimeSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlTimeSpace.TabIndex = 2;
            //
            //grpTime
            //
            this.grpTime.Controls.Add(this.btnTimeSetTime);
            this.grpTime.Controls.Add(this.lblTimeServer);
            this.grpTime.Controls.Add(this.cmbTimeServer);
            this.grpTime.Controls.Add(this.btnTimeStart);
            this.grpTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTime.Location = new System.Drawing.Point(0, 0);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(604, 87);
            this.grpTime.TabIndex = 0;
            this.grpTime.TabStop = false;
            ////
            ////btnTimeSetTime
            ////
            this.btnTimeSetTime.Image = global::eToolz.Properties.Resources.Start;
            this.btnTimeSetTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTimeSetTime.Location = new System.Drawing.Point(150, 54);
            this.btnTimeSetTime.Name = "btnTimeSetTime";
            this.btnTimeSetTime.Size = new System.Drawing.Size(177, 24);
            this.btnTimeSetTime.TabIndex = 1;
            this.btnTimeSetTime.Text = "Systemzeit setzen";
            this.btnTimeSetTime.UseVisualStyleBackColor = true;
            this.btnTimeSetTime.Click += new System.EventHandler(btnTimeSetTime_Click);
            ////
            ////lblTimeServer
            ////
            this.lblTimeServer.AutoSize = true;
            this.lblTimeServer.Location = new System.Drawing.Point(6, 12);
            this.lblTimeServer.Name = "lblTimeServer";
            this.lblTimeServer.Size = new System.Drawing.Size(66, 13);
            this.lblTimeServer.TabIndex = 5;
            this.lblTimeServer.Text = "NTP-Server:";
            ////
            ////cmbTimeServer
            ////
            this.cmbTimeServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeServer.FormattingEnabled = true;
            this.cmbTimeServer.Location = new System.Drawing.Point(9, 27);
            this.cmbTimeServer.Name = "cmbTimeServer";
            this.cmbTimeServer.Size = new System.Drawing.Size(318, 21);
            this.cmbTimeServer.TabIndex = 2;
            ////
            ////btnTimeStart
            ////
            this.btnTimeStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnTimeStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTimeStart.Location = new System.Drawing.Point(9, 54);
            this.btnTimeStart.Name = "btnTimeStart";
            this.btnTimeStart.Size = new System.Drawing.Size(135, 24);
            this.btnTimeStart.TabIndex = 0;
            this.btnTimeStart.Text = "Start";
            this.btnTimeStart.UseVisualStyleBackColor = true;
            this.btnTimeStart.Click += new System.EventHandler(btnTimeStart_Click);
            //
            //tabListInfo
            //
            this.tabListInfo.Controls.Add(this.pnlListInfo);
            this.tabListInfo.Location = new System.Drawing.Point(4, 22);
            this.tabListInfo.Name = "tabListInfo";
            this.tabListInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabListInfo.Size = new System.Drawing.Size(610, 411);
            this.tabListInfo.TabIndex = 15;
            this.tabListInfo.Tag = "LISTINFO";
            this.tabListInfo.Text = "ListInfo";
            this.tabListInfo.UseVisualStyleBackColor = true;
            //
            //pnlListInfo
            //
            this.pnlListInfo.Controls.Add(this.lvListInfo);
            this.pnlListInfo.Controls.Add(this.pnlListInfoSpace);
            this.pnlListInfo.Controls.Add(this.grpListInfo);
            this.pnlListInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlListInfo.Name = "pnlListInfo";
            this.pnlListInfo.Size = new System.Drawing.Size(604, 405);
            this.pnlListInfo.TabIndex = 8;
            this.pnlListInfo.Tag = "LISTINFO";
            //
            //lvListInfo
            //
            this.lvListInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvListInfo.FullRowSelect = true;
            this.lvListInfo.GridLines = true;
            this.lvListInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvListInfo.HideSelection = false;
            this.lvListInfo.Location = new System.Drawing.Point(0, 93);
            this.lvListInfo.Name = "lvListInfo";
            this.lvListInfo.Size = new System.Drawing.Size(604, 312);
            this.lvListInfo.TabIndex = 3;
            this.lvListInfo.UseCompatibleStateImageBehavior = false;
            this.lvListInfo.View = System.Windows.Forms.View.Details;
            //
            //pnlListInfoSpace
            //
            this.pnlListInfoSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlListInfoSpace.Location = new System.Drawing.Point(0, 87);
            this.pnlListInfoSpace.Name = "pnlListInfoSpace";
            this.pnlListInfoSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlListInfoSpace.TabIndex = 2;
            //
            //grpListInfo
            //
            this.grpListInfo.Controls.Add(this.chkListInfoWholeColumns);
            this.grpListInfo.Controls.Add(this.chkListInfoCaseSensitive);
            this.grpListInfo.Controls.Add(this.lblListInfoSource);
            this.grpListInfo.Controls.Add(this.cmbListInfoSource);
            this.grpListInfo.Controls.Add(this.lblListInfoQuery);
            this.grpListInfo.Controls.Add(this.btnListInfoStart);
            this.grpListInfo.Controls.Add(this.cmbListInfoQuery);
            this.grpListInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpListInfo.Location = new System.Drawing.Point(0, 0);
            this.grpListInfo.Name = "grpListInfo";
            this.grpListInfo.Size = new System.Drawing.Size(604, 87);
            this.grpListInfo.TabIndex = 0;
            this.grpListInfo.TabStop = false;
            ////
            ////chkListInfoWholeColumns
            ////
            this.chkListInfoWholeColumns.AutoSize = true;
            this.chkListInfoWholeColumns.Location = new System.Drawing.Point(360, 57);
            this.chkListInfoWholeColumns.Name = "chkListInfoWholeColumns";
            this.chkListInfoWholeColumns.Size = new System.Drawing.Size(132, 17);
            this.chkListInfoWholeColumns.TabIndex = 6;
            this.chkListInfoWholeColumns.Text = "Ganze Spalten suchen";
            this.chkListInfoWholeColumns.UseVisualStyleBackColor = true;
            ////
            ////chkListInfoCaseSensitive
            ////
            this.chkListInfoCaseSensitive.AutoSize = true;
            this.chkListInfoCaseSensitive.Location = new System.Drawing.Point(159, 57);
            this.chkListInfoCaseSensitive.Name = "chkListInfoCaseSensitive";
            this.chkListInfoCaseSensitive.Size = new System.Drawing.Size(179, 17);
            this.chkListInfoCaseSensitive.TabIndex = 6;
            this.chkListInfoCaseSensitive.Text = "Groß-/Kleinschreibung beachten";
            this.chkListInfoCaseSensitive.UseVisualStyleBackColor = true;
            ////
            ////lblListInfoSource
            ////
            this.lblListInfoSource.AutoSize = true;
            this.lblListInfoSource.Location = new System.Drawing.Point(357, 12);
            this.lblListInfoSource.Name = "lblListInfoSource";
            this.lblListInfoSource.Size = new System.Drawing.Size(33, 13);
            this.lblListInfoSource.TabIndex = 5;
            this.lblListInfoSource.Text = "Liste:";
            ////
            ////cmbListInfoSource
            ////
            this.cmbListInfoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListInfoSource.FormattingEnabled = true;
            this.cmbListInfoSource.Location = new System.Drawing.Point(360, 27);
            this.cmbListInfoSource.Name = "cmbListInfoSource";
            this.cmbListInfoSource.Size = new System.Drawing.Size(234, 21);
            this.cmbListInfoSource.TabIndex = 4;
            ////
            ////lblListInfoQuery
            ////
            this.lblListInfoQuery.AutoSize = true;
            this.lblListInfoQuery.Location = new System.Drawing.Point(6, 12);
            this.lblListInfoQuery.Name = "lblListInfoQuery";
            this.lblListInfoQuery.Size = new System.Drawing.Size(77, 13);
            this.lblListInfoQuery.TabIndex = 3;
            this.lblListInfoQuery.Text = "Suchausdruck:";
            ////
            ////btnListInfoStart
            ////
            this.btnListInfoStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnListInfoStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListInfoStart.Location = new System.Drawing.Point(9, 54);
            this.btnListInfoStart.Name = "btnListInfoStart";
            this.btnListInfoStart.Size = new System.Drawing.Size(135, 24);
            this.btnListInfoStart.TabIndex = 1;
            this.btnListInfoStart.Text = "Start";
            this.btnListInfoStart.UseVisualStyleBackColor = true;
            this.btnListInfoStart.Click += new System.EventHandler(btnListInfoStart_Click);
            ////
            ////cmbListInfoQuery
            ////
            this.cmbListInfoQuery.ContextMenuStrip = this.pmnuInput;
            this.cmbListInfoQuery.FormattingEnabled = true;
            this.cmbListInfoQuery.Location = new System.Drawing.Point(9, 27);
            this.cmbListInfoQuery.Name = "cmbListInfoQuery";
            this.cmbListInfoQuery.Size = new System.Drawing.Size(345, 21);
            this.cmbListInfoQuery.TabIndex = 0;
            //
            //tabLocal
            //
            this.tabLocal.Controls.Add(this.pnlLocal);
            this.tabLocal.Location = new System.Drawing.Point(4, 22);
            this.tabLocal.Name = "tabLocal";
            this.tabLocal.Padding = new System.Windows.Forms.Padding(3);
            this.tabLocal.Size = new System.Drawing.Size(610, 411);
            this.tabLocal.TabIndex = 1;
            this.tabLocal.Tag = "LOCAL";
            this.tabLocal.Text = "Local";
            this.tabLocal.UseVisualStyleBackColor = true;
            //
            //pnlLocal
            //
            this.pnlLocal.Controls.Add(this.pnlLocalOutBack);
            this.pnlLocal.Controls.Add(this.pnlLocalSpace);
            this.pnlLocal.Controls.Add(this.grpLocal);
            this.pnlLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocal.Location = new System.Drawing.Point(3, 3);
            this.pnlLocal.Name = "pnlLocal";
            this.pnlLocal.Size = new System.Drawing.Size(604, 405);
            this.pnlLocal.TabIndex = 4;
            this.pnlLocal.Tag = "LOCAL";
            //
            //pnlLocalOutBack
            //
            this.pnlLocalOutBack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLocalOutBack.Controls.Add(this.rtfLocal);
            this.pnlLocalOutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocalOutBack.Location = new System.Drawing.Point(0, 63);
            this.pnlLocalOutBack.Name = "pnlLocalOutBack";
            this.pnlLocalOutBack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlLocalOutBack.Size = new System.Drawing.Size(604, 342);
            this.pnlLocalOutBack.TabIndex = 2;
            //
            //rtfLocal
            //
            this.rtfLocal.BackColor = System.Drawing.Color.White;
            this.rtfLocal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfLocal.ContextMenuStrip = this.pmnuRtf;
            this.rtfLocal.DetectUrls = false;
            this.rtfLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfLocal.Font = new System.Drawing.Font("Courier New", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfLocal.ForeColor = System.Drawing.Color.Black;
            this.rtfLocal.HideSelection = false;
            this.rtfLocal.Location = new System.Drawing.Point(1, 1);
            this.rtfLocal.Name = "rtfLocal";
            this.rtfLocal.Size = new System.Drawing.Size(602, 340);
            this.rtfLocal.TabIndex = 0;
            this.rtfLocal.Text = "";
            //
            //pnlLocalSpace
            //
            this.pnlLocalSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocalSpace.Location = new System.Drawing.Point(0, 57);
            this.pnlLocalSpace.Name = "pnlLocalSpace";
            this.pnlLocalSpace.Size = new System.Drawing.Size(604, 6);
            this.pnlLocalSpace.TabIndex = 2;
            //
            //grpLocal
            //
            this.grpLocal.Controls.Add(this.chkLocalIPv4Stat);
            this.grpLocal.Controls.Add(this.chkLocalAdapterInfo);
            this.grpLocal.Controls.Add(this.chkLocalExternal);
            this.grpLocal.Controls.Add(this.chkLocalResolve);
            this.grpLocal.Controls.Add(this.btnLocalStart);
            this.grpLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLocal.Location = new System.Drawing.Point(0, 0);
            this.grpLocal.Name = "grpLocal";
            this.grpLocal.Size = new System.Drawing.Size(604, 57);
            this.grpLocal.TabIndex = 0;
            this.grpLocal.TabStop = false;
            ////
            ////chkLocalIPv4Stat
            ////
            this.chkLocalIPv4Stat.AutoSize = true;
            this.chkLocalIPv4Stat.Checked = true;
            this.chkLocalIPv4Stat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLocalIPv4Stat.Location = new System.Drawing.Point(417, 33);
            this.chkLocalIPv4Stat.Name = "chkLocalIPv4Stat";
            this.chkLocalIPv4Stat.Size = new System.Drawing.Size(136, 17);
            this.chkLocalIPv4Stat.TabIndex = 4;
            this.chkLocalIPv4Stat.Text = "IPv4-Statistik anzeigen";
            this.chkLocalIPv4Stat.UseVisualStyleBackColor = true;
            ////
            ////chkLocalAdapterInfo
            ////
            this.chkLocalAdapterInfo.AutoSize = true;
            this.chkLocalAdapterInfo.Checked = true;
            this.chkLocalAdapterInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLocalAdapterInfo.Location = new System.Drawing.Point(399, 15);
            this.chkLocalAdapterInfo.Name = "chkLocalAdapterInfo";
            this.chkLocalAdapterInfo.Size = new System.Drawing.Size(155, 17);
            this.chkLocalAdapterInfo.TabIndex = 3;
            this.chkLocalAdapterInfo.Text = "Netzwerkadapter anzeigen";
            this.chkLocalAdapterInfo.UseVisualStyleBackColor = true;
            this.chkLocalAdapterInfo.CheckedChanged += new System.EventHandler(chkLocalAdapterInfo_CheckedChanged);
            ////
            ////chkLocalExternal
            ////
            this.chkLocalExternal.AutoSize = true;
            this.chkLocalExternal.Checked = true;
            this.chkLocalExternal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLocalExternal.Location = new System.Drawing.Point(159, 33);
            this.chkLocalExternal.Name = "chkLocalExternal";
            this.chkLocalExternal.Size = new System.Drawing.Size(202, 17);
            this.chkLocalExternal.TabIndex = 2;
            this.chkLocalExternal.Text = "Externe Host-Informationen abrufen";
            this.chkLocalExternal.UseVisualStyleBackColor = true;
            ////
            ////chkLocalResolve
            ////
            this.chkLocalResolve.AutoSize = true;
            this.chkLocalResolve.Checked = true;
            this.chkLocalResolve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLocalResolve.Location = new System.Drawing.Point(159, 15);
            this.chkLocalResolve.Name = "chkLocalResolve";
            this.chkLocalResolve.Size = new System.Drawing.Size(124, 17);
            this.chkLocalResolve.TabIndex = 1;
            this.chkLocalResolve.Text = "Hostnamen auflösen";
            this.chkLocalResolve.UseVisualStyleBackColor = true;
            ////
            ////btnLocalStart
            ////
            this.btnLocalStart.Image = global::eToolz.Properties.Resources.Start;
            this.btnLocalStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLocalStart.Location = new System.Drawing.Point(9, 21);
            this.btnLocalStart.Name = "btnLocalStart";
            this.btnLocalStart.Size = new System.Drawing.Size(135, 24);
            this.btnLocalStart.TabIndex = 0;
            this.btnLocalStart.Text = "Start";
            this.btnLocalStart.UseVisualStyleBackColor = true;
            this.btnLocalStart.Click += new System.EventHandler(btnLocalStart_Click);
            //
            //pnlContent
            //
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Location = new System.Drawing.Point(6, 57);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(501, 357);
            this.pnlContent.TabIndex = 29;
            //
            //lblTitle
            //
            this.lblTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(687, 24);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "DNS";
            //
            //mnuMain
            //
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFile, this.mnuTools, this.mnuExtras, this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(695, 24);
            this.mnuMain.TabIndex = 4;
            //
            //mnuFile
            //
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(46, 20);
            this.mnuFile.Text = "Datei";
            //
            //mnuFileExit
            //
            this.mnuFileExit.Image = global::eToolz.Properties.Resources.Exit;
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.mnuFileExit.Size = new System.Drawing.Size(162, 22);
            this.mnuFileExit.Text = "Beenden";
            this.mnuFileExit.Click += new System.EventHandler(mnuFileExit_Click);
            //
            //mnuTools
            //
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuToolsFlushDnsCache});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "Tools";
            //
            //mnuToolsFlushDnsCache
            //
            this.mnuToolsFlushDnsCache.Image = global::eToolz.Properties.Resources.FlushDns;
            this.mnuToolsFlushDnsCache.Name = "mnuToolsFlushDnsCache";
            this.mnuToolsFlushDnsCache.Size = new System.Drawing.Size(222, 22);
            this.mnuToolsFlushDnsCache.Text = "Windows DNS-Cache leeren";
            this.mnuToolsFlushDnsCache.Click += new System.EventHandler(mnuToolsFlushDnsCache_Click);
            //
            //mnuExtras
            //
            this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuLanguage, this.toolStripMenuItem3, this.mnuExtrasSettings});
            this.mnuExtras.Name = "mnuExtras";
            this.mnuExtras.Size = new System.Drawing.Size(49, 20);
            this.mnuExtras.Text = "Extras";
            //
            //mnuLanguage
            //
            this.mnuLanguage.Image = global::eToolz.Properties.Resources.Languages;
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Size = new System.Drawing.Size(280, 22);
            this.mnuLanguage.Text = "Sprache / Language";
            //
            //toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(277, 6);
            //
            //mnuExtrasSettings
            //
            this.mnuExtrasSettings.Image = global::eToolz.Properties.Resources.Settings;
            this.mnuExtrasSettings.Name = "mnuExtrasSettings";
            this.mnuExtrasSettings.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P;
            this.mnuExtrasSettings.Size = new System.Drawing.Size(280, 22);
            this.mnuExtrasSettings.Text = "Einstellungen...";
            this.mnuExtrasSettings.Click += new System.EventHandler(mnuExtrasSettings_Click);
            //
            //mnuHelp
            //
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuHelpHelp, this.toolStripMenuItem1, this.mnuHelpWebsite, this.mnuHelpEMail, this.mnuHelpSupport, this.toolStripMenuItem2, this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Hilfe";
            //
            //mnuHelpHelp
            //
            this.mnuHelpHelp.Image = global::eToolz.Properties.Resources.Help;
            this.mnuHelpHelp.Name = "mnuHelpHelp";
            this.mnuHelpHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelpHelp.Size = new System.Drawing.Size(194, 22);
            this.mnuHelpHelp.Text = "Hilfe";
            this.mnuHelpHelp.Click += new System.EventHandler(mnuHelpHelp_Click);
            //
            //toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 6);
            //
            //mnuHelpWebsite
            //
            this.mnuHelpWebsite.Image = global::eToolz.Properties.Resources.Homepage;
            this.mnuHelpWebsite.Name = "mnuHelpWebsite";
            this.mnuHelpWebsite.Size = new System.Drawing.Size(194, 22);
            this.mnuHelpWebsite.Text = "Produktseite besuchen";
            this.mnuHelpWebsite.Click += new System.EventHandler(mnuHelpWebsite_Click);
            //
            //mnuHelpEMail
            //
            this.mnuHelpEMail.Image = global::eToolz.Properties.Resources.EMail;
            this.mnuHelpEMail.Name = "mnuHelpEMail";
            this.mnuHelpEMail.Size = new System.Drawing.Size(194, 22);
            this.mnuHelpEMail.Text = "E-Mail an den Autor";
            this.mnuHelpEMail.Click += new System.EventHandler(mnuHelpEMail_Click);
            //
            //mnuHelpSupport
            //
            this.mnuHelpSupport.Image = global::eToolz.Properties.Resources.Support;
            this.mnuHelpSupport.Name = "mnuHelpSupport";
            this.mnuHelpSupport.Size = new System.Drawing.Size(194, 22);
            this.mnuHelpSupport.Text = "eToolz unterstützen";
            this.mnuHelpSupport.Click += new System.EventHandler(mnuHelpSupport_Click);
            //
            //toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(191, 6);
            //
            //mnuHelpAbout
            //
            this.mnuHelpAbout.Image = global::eToolz.Properties.Resources.About;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(194, 22);
            this.mnuHelpAbout.Text = "Über eToolz";
            this.mnuHelpAbout.Click += new System.EventHandler(mnuHelpAbout_Click);
            //
            //timerTime
            //
            this.timerTime.Enabled = true;
            this.timerTime.Interval = 250;
            this.timerTime.Tick += new System.EventHandler(timerTime_Tick);
            //
            //tsMain
            //
            this.tsMain.ContextMenuStrip = this.pmnuToolbar;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsbDNS, this.tsbPing, this.tsbMultiPing, this.tsbTrace, this.tsbWhois, this.tsbMailCheck, this.tsbMailHead, this.tsbHttpHead, this.tsbTime, this.tsbListInfo, this.tsbLocal});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsMain.Size = new System.Drawing.Size(695, 46);
            this.tsMain.TabIndex = 5;
            this.tsMain.TabStop = true;
            //
            //pmnuToolbar
            //
            this.pmnuToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.pmnuToolbarTitleShowHide, this.pmnuToolbarSpace1, this.pmnuToolbarMultiline});
            this.pmnuToolbar.Name = "pmnuToolbar";
            this.pmnuToolbar.Size = new System.Drawing.Size(206, 76);
            this.pmnuToolbar.Opening += new System.ComponentModel.CancelEventHandler(pmnuToolbar_Opening);
            //
            //pmnuToolbarTitleShowHide
            //
            this.pmnuToolbarTitleShowHide.Name = "pmnuToolbarTitleShowHide";
            this.pmnuToolbarTitleShowHide.Size = new System.Drawing.Size(205, 22);
            this.pmnuToolbarTitleShowHide.Text = "Titel anzeigen";
            this.pmnuToolbarTitleShowHide.Click += new System.EventHandler(pmnuToolbarTitleShowHide_Click);
            //
            //pmnuToolbarSpace1
            //
            this.pmnuToolbarSpace1.Name = "pmnuToolbarSpace1";
            this.pmnuToolbarSpace1.Size = new System.Drawing.Size(202, 6);
            //
            //pmnuToolbarMultiline
            //
            this.pmnuToolbarMultiline.Name = "pmnuToolbarMultiline";
            this.pmnuToolbarMultiline.Size = new System.Drawing.Size(205, 22);
            this.pmnuToolbarMultiline.Text = "Mehrzeilige Symbolleiste";
            this.pmnuToolbarMultiline.Click += new System.EventHandler(pmnuToolbarMultiline_Click);
            //
            //tsbDNS
            //
            this.tsbDNS.Image = global::eToolz.Properties.Resources.Dns;
            this.tsbDNS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDNS.Name = "tsbDNS";
            this.tsbDNS.Size = new System.Drawing.Size(50, 20);
            this.tsbDNS.Tag = "DNS";
            this.tsbDNS.Text = "DNS";
            this.tsbDNS.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbPing
            //
            this.tsbPing.Image = global::eToolz.Properties.Resources.Ping;
            this.tsbPing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPing.Name = "tsbPing";
            this.tsbPing.Size = new System.Drawing.Size(51, 20);
            this.tsbPing.Tag = "PING";
            this.tsbPing.Text = "Ping";
            this.tsbPing.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbMultiPing
            //
            this.tsbMultiPing.Image = global::eToolz.Properties.Resources.MultiPing;
            this.tsbMultiPing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMultiPing.Name = "tsbMultiPing";
            this.tsbMultiPing.Size = new System.Drawing.Size(79, 20);
            this.tsbMultiPing.Tag = "MULTIPING";
            this.tsbMultiPing.Text = "MultiPing";
            this.tsbMultiPing.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbTrace
            //
            this.tsbTrace.Image = global::eToolz.Properties.Resources.Trace;
            this.tsbTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTrace.Name = "tsbTrace";
            this.tsbTrace.Size = new System.Drawing.Size(56, 20);
            this.tsbTrace.Tag = "TRACE";
            this.tsbTrace.Text = "Trace";
            this.tsbTrace.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbWhois
            //
            this.tsbWhois.Image = global::eToolz.Properties.Resources.Whois;
            this.tsbWhois.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWhois.Name = "tsbWhois";
            this.tsbWhois.Size = new System.Drawing.Size(60, 20);
            this.tsbWhois.Tag = "WHOIS";
            this.tsbWhois.Text = "Whois";
            this.tsbWhois.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbMailCheck
            //
            this.tsbMailCheck.Image = global::eToolz.Properties.Resources.MailCheck;
            this.tsbMailCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMailCheck.Name = "tsbMailCheck";
            this.tsbMailCheck.Size = new System.Drawing.Size(88, 20);
            this.tsbMailCheck.Tag = "MAILCHECK";
            this.tsbMailCheck.Text = "Mail-Check";
            this.tsbMailCheck.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbMailHead
            //
            this.tsbMailHead.Image = global::eToolz.Properties.Resources.MailHead;
            this.tsbMailHead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMailHead.Name = "tsbMailHead";
            this.tsbMailHead.Size = new System.Drawing.Size(113, 20);
            this.tsbMailHead.Tag = "MAILHEAD";
            this.tsbMailHead.Text = "Header Analyzer";
            this.tsbMailHead.ToolTipText = "Header Analyzer";
            this.tsbMailHead.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbHttpHead
            //
            this.tsbHttpHead.Image = global::eToolz.Properties.Resources.HttpHead;
            this.tsbHttpHead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHttpHead.Name = "tsbHttpHead";
            this.tsbHttpHead.Size = new System.Drawing.Size(100, 20);
            this.tsbHttpHead.Tag = "HTTPHEAD";
            this.tsbHttpHead.Text = "HTTP-Header";
            this.tsbHttpHead.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbTime
            //
            this.tsbTime.Image = global::eToolz.Properties.Resources.Time;
            this.tsbTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTime.Name = "tsbTime";
            this.tsbTime.Size = new System.Drawing.Size(54, 20);
            this.tsbTime.Tag = "TIME";
            this.tsbTime.Text = "Time";
            this.tsbTime.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbListInfo
            //
            this.tsbListInfo.Image = global::eToolz.Properties.Resources.ListInfo;
            this.tsbListInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListInfo.Name = "tsbListInfo";
            this.tsbListInfo.Size = new System.Drawing.Size(58, 20);
            this.tsbListInfo.Tag = "LISTINFO";
            this.tsbListInfo.Text = "Listen";
            this.tsbListInfo.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //tsbLocal
            //
            this.tsbLocal.Image = global::eToolz.Properties.Resources.Local;
            this.tsbLocal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLocal.Name = "tsbLocal";
            this.tsbLocal.Size = new System.Drawing.Size(112, 20);
            this.tsbLocal.Tag = "LOCAL";
            this.tsbLocal.Text = "Eigener Rechner";
            this.tsbLocal.Click += new System.EventHandler(tsbToolItem_Click);
            //
            //dlgOpen
            //
            this.dlgOpen.ShowReadOnly = true;
            //
            //formMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(695, 546);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.mnuMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(620, 300);
            this.Name = "formMain";
            this.Text = "eToolz";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(formMain_FormClosing);
            this.Load += new System.EventHandler(formMain_Load);
            this.Shown += new System.EventHandler(formMain_Shown);
            this.SizeChanged += new System.EventHandler(formMain_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(formMain_KeyPress);
            this.Move += new System.EventHandler(formMain_Move);
            this.Resize += new System.EventHandler(formMain_Resize);
            this.pnlMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tabDns.ResumeLayout(false);
            this.pnlDns.ResumeLayout(false);
            this.pnlDnsOutBack.ResumeLayout(false);
            this.pmnuRtf.ResumeLayout(false);
            this.grpDns.ResumeLayout(false);
            this.grpDns.PerformLayout();
            this.pmnuInput.ResumeLayout(false);
            this.tabPing.ResumeLayout(false);
            this.pnlPing.ResumeLayout(false);
            this.pnlPingOutBack.ResumeLayout(false);
            this.grpPing.ResumeLayout(false);
            this.grpPing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingCount)).EndInit();
            this.tabMultiPing.ResumeLayout(false);
            this.pnlMultiPing.ResumeLayout(false);
            this.pmnuMultiPing.ResumeLayout(false);
            this.grpMultiPing.ResumeLayout(false);
            this.grpMultiPing.PerformLayout();
            this.tabTrace.ResumeLayout(false);
            this.pnlTrace.ResumeLayout(false);
            this.pnlTraceOutBack.ResumeLayout(false);
            this.grpTrace.ResumeLayout(false);
            this.grpTrace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTraceMaxRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTraceMaxHops)).EndInit();
            this.tabWhois.ResumeLayout(false);
            this.pnlWhois.ResumeLayout(false);
            this.pnlWhoisOutBack.ResumeLayout(false);
            this.grpWhois.ResumeLayout(false);
            this.grpWhois.PerformLayout();
            this.tabMailCheck.ResumeLayout(false);
            this.pnlMailCheck.ResumeLayout(false);
            this.pnlMailCheckOutBack.ResumeLayout(false);
            this.grpMailCheck.ResumeLayout(false);
            this.grpMailCheck.PerformLayout();
            this.tabMailHead.ResumeLayout(false);
            this.pnlMailHead.ResumeLayout(false);
            this.pnlMailHeadOutBackText.ResumeLayout(false);
            this.grpMailHead.ResumeLayout(false);
            this.grpMailHead.PerformLayout();
            this.tabHttpHead.ResumeLayout(false);
            this.pnlHttpHead.ResumeLayout(false);
            this.pnlHttpHeadOutBack.ResumeLayout(false);
            this.grpHttpHead.ResumeLayout(false);
            this.grpHttpHead.PerformLayout();
            this.tabTime.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTimeOutBack.ResumeLayout(false);
            this.pnlTimeOut.ResumeLayout(false);
            this.pnlTimeOut.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.tabListInfo.ResumeLayout(false);
            this.pnlListInfo.ResumeLayout(false);
            this.grpListInfo.ResumeLayout(false);
            this.grpListInfo.PerformLayout();
            this.tabLocal.ResumeLayout(false);
            this.pnlLocal.ResumeLayout(false);
            this.pnlLocalOutBack.ResumeLayout(false);
            this.grpLocal.ResumeLayout(false);
            this.grpLocal.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.pmnuToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
