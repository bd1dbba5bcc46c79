/*
 * Declares the main window's state as a partial Form. It holds one field per control across the
 * tool tabs, menus, toolbar and dialogs, plus five boolean flags and a Dispose override. Controls
 * are grouped by name prefix, so every tab repeats the same set of panels, an input group box, a
 * start button, a query box, and an output box or list. The flags are plain fields shared by the
 * whole class and start false. Dispose releases the components container before handing off to the
 * base Form, so items registered there are freed along with the window.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ServiceProcess;
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;

namespace eToolz
{
	public partial class formMain : Form
	{
		// CONTROLS
		private IContainer components;
		/// <summary>
		/// Each tab follows one naming scheme: a tab page, an outer panel, an OutBack panel around
		/// the output, a Space panel, and a group box holding the inputs. Adding a tab means
		/// repeating one such block under a new prefix.
		/// </summary>
		private StatusStrip ssMain;
		private Panel pnlMain;
		private TabControl tcMain;
		private TabPage tabDns;
		private TabPage tabLocal;
		private GroupBox grpDns;
		private Button btnDnsStart;
		private ComboBox cmbDnsQuery;
		private CheckBox chkDnsVerify;
		private Label lblDnsQuery;
		private Panel pnlDns;
		private Panel pnlDnsOutBack;
		private Panel pnlDnsSpace;
		private Panel pnlLocal;
		private Panel pnlLocalOutBack;
		private Panel pnlLocalSpace;
		private GroupBox grpLocal;
		private CheckBox chkLocalResolve;
		private Button btnLocalStart;
		private TabPage tabPing;
		/// <summary>
		/// The outputs here are RichTextBox controls. That is the control type the pmnuRtf copy,
		/// select-all, save and save-selection items are named for.
		/// </summary>
		private RichTextBox rtfDns;
		private RichTextBox rtfLocal;
		private Panel pnlPing;
		private Panel pnlPingOutBack;
		private RichTextBox rtfPing;
		private Panel pnlPingSpace;
		private GroupBox grpPing;
		private Label lblPingQuery;
		private Button btnPingStart;
		private ComboBox cmbPingQuery;
		private Label lblPingPause;
		/// <summary>
		/// Values such as pause, byte size and timeout sit in ComboBox controls, so they arrive as
		/// text and must be parsed before use. A value typed by hand may not be a number.
		/// </summary>
		private ComboBox cmbPingPause;
		private Label lblPingBytes;
		private ComboBox cmbPingBytes;
		private Label lblPingTimeout;
		private ComboBox cmbPingTimeout;
		private Label lblPingCount;
		/// <summary>
		/// NumericUpDown.Value is a decimal clamped to the control's Minimum and Maximum, so the
		/// ping count, trace hops and retries need converting to an integer type before use.
		/// </summary>
		private NumericUpDown nudPingCount;
		private TabPage tabTrace;
		private Panel pnlTrace;
		private Panel pnlTraceOutBack;
		private RichTextBox rtfTrace;
		private Panel pnlTraceSpace;
		private GroupBox grpTrace;
		private NumericUpDown nudTraceMaxHops;
		private Label lblTraceTimeout;
		private ComboBox cmbTraceTimeout;
		private Label lblTraceMaxHops;
		private Label lblTraceQuery;
		private CheckBox chkTraceResolve;
		private Button btnTraceStart;
		private ComboBox cmbTraceQuery;
		/// <summary>
		/// The main menu has File, Extras, Language, Tools and Help branches. The toolStripMenuItem
		/// separators are only visual dividers between groups of items.
		/// </summary>
		private MenuStrip mnuMain;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuFileExit;
		private ToolStripMenuItem mnuHelp;
		private ToolStripMenuItem mnuHelpHelp;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuHelpWebsite;
		private ToolStripMenuItem mnuHelpEMail;
		private ToolStripMenuItem mnuHelpSupport;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem mnuHelpAbout;
		private ToolStripMenuItem mnuExtras;
		private ToolStripMenuItem mnuExtrasSettings;
		private TabPage tabHttpHead;
		private Panel pnlHttpHead;
		private Panel pnlHttpHeadOutBack;
		private RichTextBox rtfHttpHead;
		private Panel pnlHttpHeadSpace;
		private GroupBox grpHttpHead;
		private Label lblHttpHeadQuery;
		private CheckBox chkHttpHeadRedirect;
		private Button btnHttpHeadStart;
		private ComboBox cmbHttpHeadQuery;
		private Label lblHttpHeadCommand;
		private ComboBox cmbHttpHeadCommand;
		private CheckBox chkLocalAdapterInfo;
		private ToolStripMenuItem mnuLanguage;
		private ToolStripSeparator toolStripMenuItem3;
		private CheckBox chkDnsResolve;
		private NumericUpDown nudTraceMaxRetries;
		private Label lblTraceMaxRetries;
		/// <summary>
		/// The time tab has no text output. It shows results in Title and value label pairs for
		/// server time, system time, difference and last server update.
		/// </summary>
		private TabPage tabTime;
		private Panel pnlTime;
		private Panel pnlTimeOutBack;
		private Panel pnlTimeSpace;
		private GroupBox grpTime;
		private Button btnTimeStart;
		private Label lblTimeServer;
		private ComboBox cmbTimeServer;
		private TabPage tabWhois;
		private Panel pnlWhois;
		private Panel pnlWhoisOutBack;
		private RichTextBox rtfWhois;
		private Panel pnlWhoisSpace;
		private GroupBox grpWhois;
		private Label lblWhoisServer;
		private ComboBox cmbWhoisServer;
		private CheckBox chkWhoisVerify;
		private Label lblWhoisQuery;
		private Button btnWhoisStart;
		private ComboBox cmbWhoisQuery;
		private TabPage tabMailCheck;
		private Panel pnlMailCheck;
		private Panel pnlMailCheckOutBack;
		private RichTextBox rtfMailCheck;
		private Panel pnlMailCheckSpace;
		private GroupBox grpMailCheck;
		private Label lblMailCheckServer;
		private Label lblMailCheckSender;
		private ComboBox cmbMailCheckServer;
		private ComboBox cmbMailCheckSender;
		private Label lblMailCheckQuery;
		private Button btnMailCheckStart;
		private ComboBox cmbMailCheckQuery;
		private Label lblTimeServerLocal;
		private Label lblTimeServerTitle;
		private Label lblTimeSystemLocal;
		private Label lblTimeSystemTitle;
		/// <summary>
		/// Only System.Windows.Forms among the timer namespaces is imported, so this is the Windows
		/// Forms Timer. Its Tick event runs on the UI thread and can set the time labels without
		/// Invoke.
		/// </summary>
		private Timer timerTime;
		private Label lblTimeDifference;
		private Label lblTimeDifferenceTitle;
		private Label lblTimeServerUpdate;
		private Label lblTimeServerUpdateTitle;
		private Button btnTimeSetTime;
		private ToolStripMenuItem mnuTools;
		private ToolStripMenuItem mnuToolsFlushDnsCache;
		private CheckBox chkDnsDomainInfo;
		private CheckBox chkLocalIPv4Stat;
		private CheckBox chkWhoisDirect;
		private CheckBox chkWhoisFormat;
		private CheckBox chkWhoisRedirect;
		private CheckBox chkWhoisQueryNetwork;
		private CheckBox chkWhoisQueryDomain;
		private CheckBox chkHttpHeadFullPage;
		/// <summary>
		/// The context menu for the output boxes offers copy, select all, save all and save
		/// selection, plus a submenu that passes the selected text to another tool.
		/// </summary>
		private ContextMenuStrip pmnuRtf;
		private ToolStripMenuItem pmnuRtfCopy;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem pmnuRtfSelectAll;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem pmnuRtfSaveAs;
		private ToolStripMenuItem pmnuRtfSaveSelAs;
		private SaveFileDialog dlgSave;
		private CheckBox chkLocalExternal;
		/// <summary>
		/// The use-selection targets cover eight tools: DNS, Ping, MultiPing, Trace, Whois,
		/// MailCheck, HttpHead and ListInfo. Time, Local and MailHead have no entry. A new target
		/// tool needs a matching item here, under each of pmnuMultiPing's three families, and under
		/// pmnuInputUseSel.
		/// </summary>
		private ToolStripMenuItem pmnuRtfUseSel;
		private ToolStripMenuItem pmnuRtfUseSelDns;
		private ToolStripMenuItem pmnuRtfUseSelPing;
		private ToolStripSeparator toolStripMenuItem6;
		private ToolStripMenuItem pmnuRtfUseSelTrace;
		private ToolStripMenuItem pmnuRtfUseSelWhois;
		private ToolStripMenuItem pmnuRtfUseSelMailCheck;
		private ToolStripMenuItem pmnuRtfUseSelHttpHead;
		/// <summary>
		/// The toolbar has one ToolStripButton per tab, including MailHead, MultiPing and ListInfo,
		/// which are declared further down.
		/// </summary>
		private ToolStrip tsMain;
		private ToolStripButton tsbDNS;
		private ToolStripButton tsbPing;
		private ToolStripButton tsbTrace;
		private ToolStripButton tsbWhois;
		private ToolStripButton tsbMailCheck;
		private ToolStripButton tsbHttpHead;
		private ToolStripButton tsbTime;
		private ToolStripButton tsbLocal;
		private Label lblTitle;
		private Panel pnlContent;
		private Panel pnlTimeOut;
		/// <summary>
		/// The toolbar's context menu has a title show/hide item and a multiline item, split by a
		/// separator.
		/// </summary>
		private ContextMenuStrip pmnuToolbar;
		private ToolStripMenuItem pmnuToolbarTitleShowHide;
		private ToolStripSeparator pmnuToolbarSpace1;
		private ToolStripMenuItem pmnuToolbarMultiline;
		private CheckBox chkDnsHostInfo;
		private Label lblWhoisEncoding;
		private ComboBox cmbWhoisEncoding;
		/// <summary>
		/// Unlike the other tabs, the mail header query is a TextBox rather than a ComboBox, so it
		/// keeps no history list. Its output, rtfMailHead, sits inside pnlMailHeadOutBackText.
		/// </summary>
		private TabPage tabMailHead;
		private Panel pnlMailHead;
		private Panel pnlMailHeadSpace;
		private GroupBox grpMailHead;
		private TextBox txtMailHeadQuery;
		private CheckBox chkMailHeadResolve;
		private Button btnMailHeadStart;
		private Label lblMailHeadQuery;
		private ToolStripButton tsbMailHead;
		/// <summary>
		/// The input context menu holds cut, copy, paste, paste-from-file and select all, plus the
		/// same eight use-selection targets as pmnuRtf.
		/// </summary>
		private ContextMenuStrip pmnuInput;
		private ToolStripMenuItem pmnuInputCut;
		private ToolStripMenuItem pmnuInputCopy;
		private ToolStripMenuItem pmnuInputPaste;
		private ToolStripSeparator toolStripMenuItem7;
		private ToolStripMenuItem pmnuInputSelectAll;
		/// <summary>
		/// Multi-ping writes to a ListView with five declared columns instead of a RichTextBox:
		/// original IP, response host, response IP, time and status.
		/// </summary>
		private TabPage tabMultiPing;
		private Panel pnlMultiPing;
		private ListView lvMultiPing;
		private ColumnHeader colMultiPingIP;
		private ColumnHeader colMultiPingResponseHost;
		private ColumnHeader colMultiPingResponseIP;
		private ColumnHeader colMultiPingTime;
		private Panel pnlMultiPingSpace;
		private GroupBox grpMultiPing;
		private Label lblMultiPingBytes;
		private ComboBox cmbMultiPingBytes;
		private Label lblMultiPingTimeout;
		private ComboBox cmbMultiPingTimeout;
		private Label lblMultiPingQuery;
		private Button btnMultiPingStart;
		private ComboBox cmbMultiPingQuery;
		private ColumnHeader colMultiPingStatus;
		private ToolStripButton tsbMultiPing;
		private CheckBox chkMultiPingResolve;
		/// <summary>
		/// The list menu has three parallel families: original IP, response IP and hostname. Each
		/// family has a copy item and a use-selection submenu with the eight targets. The menu also
		/// has copy and select-all items for whole rows.
		/// </summary>
		private ContextMenuStrip pmnuMultiPing;
		private ToolStripMenuItem pmnuMultiPingOrigIPCopy;
		private ToolStripMenuItem pmnuMultiPingIPUseSel;
		private ToolStripMenuItem pmnuMultiPingIPUseSelDns;
		private ToolStripMenuItem pmnuMultiPingIPUseSelPing;
		private ToolStripMenuItem pmnuMultiPingIPUseSelTrace;
		private ToolStripMenuItem pmnuMultiPingIPUseSelWhois;
		private ToolStripMenuItem pmnuMultiPingIPUseSelMailCheck;
		private ToolStripMenuItem pmnuMultiPingIPUseSelHttpHead;
		private ToolStripSeparator toolStripMenuItem16;
		private ToolStripMenuItem pmnuMultiPingHostnameCopy;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSel;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelDns;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelPing;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelTrace;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelWhois;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelMailCheck;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelHttpHead;
		private ToolStripSeparator toolStripMenuItem8;
		private ToolStripMenuItem pmnuMultiPingIPCopy;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSel;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelDns;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelPing;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelTrace;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelWhois;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelMailCheck;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelHttpHead;
		private ToolStripMenuItem pmnuRtfUseSelMultiPing;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelMultiPing;
		private ToolStripMenuItem pmnuMultiPingIPUseSelMultiPing;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelMultiPing;
		/// <summary>
		/// List lookups take a source and a query, have options for whole-column and case-sensitive
		/// matching, and show results in a ListView.
		/// </summary>
		private TabPage tabListInfo;
		private Panel pnlListInfo;
		private Panel pnlListInfoSpace;
		private GroupBox grpListInfo;
		private Label lblListInfoQuery;
		private Button btnListInfoStart;
		private ComboBox cmbListInfoQuery;
		private ToolStripButton tsbListInfo;
		private ToolStripMenuItem pmnuRtfUseSelListInfo;
		private ToolStripMenuItem pmnuMultiPingOrigIPUseSelListInfo;
		private ToolStripMenuItem pmnuMultiPingIPUseSelListInfo;
		private ToolStripMenuItem pmnuMultiPingHostnameUseSelListInfo;
		private Label lblListInfoSource;
		private ComboBox cmbListInfoSource;
		private ListView lvListInfo;
		private CheckBox chkListInfoWholeColumns;
		private CheckBox chkListInfoCaseSensitive;
		private Panel pnlMailHeadOutBackText;
		private RichTextBox rtfMailHead;
		private CheckBox chkMailCheckSendVRFY;
		private CheckBox chkDnsDirect;
		private ToolStripMenuItem pmnuInputPasteFromFile;
		private OpenFileDialog dlgOpen;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem pmnuMultiPingCopy;
		private ToolStripSeparator toolStripMenuItem12;
		private ToolStripMenuItem pmnuMultiPingSelectAll;
		private ToolStripMenuItem pmnuInputUseSel;
		private ToolStripMenuItem pmnuInputUseSelDns;
		private ToolStripMenuItem pmnuInputUseSelPing;
		private ToolStripMenuItem pmnuInputUseSelMultiPing;
		private ToolStripMenuItem pmnuInputUseSelTrace;
		private ToolStripMenuItem pmnuInputUseSelWhois;
		private ToolStripMenuItem pmnuInputUseSelMailCheck;
		private ToolStripMenuItem pmnuInputUseSelHttpHead;
		private ToolStripMenuItem pmnuInputUseSelListInfo;
		private ToolStripSeparator toolStripMenuItem23;

		// PRIVATE VARIABLES
		private bool priv_NoPosSizeUpdate;                        // Stops position/size update
		/// <summary>
		/// All five flags start false as C# field defaults. None is volatile or guarded by a lock,
		/// so any read or write from another thread must be synchronized by the caller.
		/// </summary>
		private bool priv_CancelProcessing;                       // Cancel processing
		private bool priv_Processing;                            // Processing in progress
		private bool priv_CloseAfterProcessing;                  // Close after processing
		private bool priv_SaveSettings;                          // States wether to save settings or not at closing


        #region Dispose private variables...
        
        
        /// <summary>
        /// disposing is true when called through Dispose() and false when called from the
        /// finalizer. Managed objects are touched only in the true case, because during
        /// finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose components container was never created. Disposing
			// the container frees every item registered with it.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// This runs whatever the value of disposing, so the base Form always gets to release
			// its window handle and dispose its child controls.
			base.Dispose(disposing);
		}
        #endregion
	}
}
