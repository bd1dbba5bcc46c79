using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;

using eToolz.Properties;


namespace eToolz
{
	/// <summary>
	/// AboutForm
	/// </summary>
	public class formAbout : Form
	{
		#region Klassenvariablen

		// Designer-Variablen
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlInfoTop;
		private System.Windows.Forms.Label lblProductVersion;
		private System.Windows.Forms.Label lblProductDescription;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Panel pnlInfoLine;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Hosts three tabs, each holding an embedded browser fed with generated HTML; the sponsor
		/// tab is removed again at load, leaving the other two.
		/// </summary>
		private System.Windows.Forms.TabControl tcInfo;
		private System.Windows.Forms.TabPage tabSponsor;
		private System.Windows.Forms.WebBrowser wbSponsor;
		private System.Windows.Forms.TabPage tabCredits;
		private System.Windows.Forms.WebBrowser wbCredits;
		private System.Windows.Forms.TabPage tabIntern;
		private System.Windows.Forms.WebBrowser wbIntern;

		// diverse andere Variablen
		private FileVersionInfo priv_FVI;
		/// <summary>
		/// Product version with trailing zeros and dots trimmed; it appears in the version label
		/// and in the translator mail subject.
		/// </summary>
		private string priv_VersionString = "";
		/// <summary>
		/// Shown on the credits page; an empty current language is mapped to the built-in German
		/// display name.
		/// </summary>
		private string priv_LanguageName = "";
		/// <summary>
		/// Chooses German or English HTML text and, when true, replaces the translator fields with
		/// fixed values; it is recomputed in Load.
		/// </summary>
		private bool priv_IsLanguageGerman = true;
		/// <summary>
		/// Shared CSS for every generated page, filled by PrepareInternalHTML and empty until then.
		/// </summary>
		private string priv_HtmlInternalStyle = "";
		private string priv_HtmlLinkTitle = "";

		#endregion


		#region Konstruktor & Dispose

		/// <summary>
		/// Konstruktor der AboutForm-Klasse
		/// </summary>
		public formAbout()
		{
			// Only builds the controls; all texts and HTML are filled in by the Load handler.
			InitializeComponent();

		}

		/// <summary>
		/// Löscht alle verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Designer

		/// <summary>
		/// Designer layout; the licence label's Left and the OK button's Top and Left are
		/// recomputed at load, so changing them here has no visible effect.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formAbout));
			this.pnlInfoTop = new System.Windows.Forms.Panel();
			this.lblLicense = new System.Windows.Forms.Label();
			this.lblProductVersion = new System.Windows.Forms.Label();
			this.lblProductDescription = new System.Windows.Forms.Label();
			this.lblProductName = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.pnlInfoLine = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.tcInfo = new System.Windows.Forms.TabControl();
			this.tabSponsor = new System.Windows.Forms.TabPage();
			this.wbSponsor = new System.Windows.Forms.WebBrowser();
			this.tabIntern = new System.Windows.Forms.TabPage();
			this.wbIntern = new System.Windows.Forms.WebBrowser();
			this.tabCredits = new System.Windows.Forms.TabPage();
			this.wbCredits = new System.Windows.Forms.WebBrowser();
			this.pnlInfoTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.tcInfo.SuspendLayout();
			this.tabSponsor.SuspendLayout();
			this.tabIntern.SuspendLayout();
			this.tabCredits.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInfoTop
			// 
			this.pnlInfoTop.BackColor = System.Drawing.Color.White;
			this.pnlInfoTop.Controls.Add(this.lblLicense);
			this.pnlInfoTop.Controls.Add(this.lblProductVersion);
			this.pnlInfoTop.Controls.Add(this.lblProductDescription);
			this.pnlInfoTop.Controls.Add(this.lblProductName);
			this.pnlInfoTop.Controls.Add(this.picIcon);
			this.pnlInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInfoTop.ForeColor = System.Drawing.Color.Black;
			this.pnlInfoTop.Location = new System.Drawing.Point(0, 0);
			this.pnlInfoTop.Name = "pnlInfoTop";
			this.pnlInfoTop.Size = new System.Drawing.Size(433, 62);
			this.pnlInfoTop.TabIndex = 4;
			// 
			// lblLicense
			// 
			this.lblLicense.AutoSize = true;
			this.lblLicense.ForeColor = System.Drawing.Color.Green;
			this.lblLicense.Location = new System.Drawing.Point(375, 9);
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Size = new System.Drawing.Size(42, 13);
			this.lblLicense.TabIndex = 2;
			this.lblLicense.Text = "License";
			// 
			// lblProductVersion
			// 
			this.lblProductVersion.AutoSize = true;
			this.lblProductVersion.Location = new System.Drawing.Point(66, 39);
			this.lblProductVersion.Name = "lblProductVersion";
			this.lblProductVersion.Size = new System.Drawing.Size(42, 13);
			this.lblProductVersion.TabIndex = 2;
			this.lblProductVersion.Text = "Version";
			// 
			// lblProductDescription
			// 
			this.lblProductDescription.AutoSize = true;
			this.lblProductDescription.ForeColor = System.Drawing.Color.DimGray;
			this.lblProductDescription.Location = new System.Drawing.Point(66, 24);
			this.lblProductDescription.Name = "lblProductDescription";
			this.lblProductDescription.Size = new System.Drawing.Size(60, 13);
			this.lblProductDescription.TabIndex = 2;
			this.lblProductDescription.Text = "Description";
			// 
			// lblProductName
			// 
			this.lblProductName.AutoSize = true;
			this.lblProductName.Location = new System.Drawing.Point(66, 9);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(44, 13);
			this.lblProductName.TabIndex = 2;
			this.lblProductName.Text = "Product";
			// 
			// picIcon
			// 
			this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
			this.picIcon.Location = new System.Drawing.Point(15, 15);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(32, 32);
			this.picIcon.TabIndex = 1;
			this.picIcon.TabStop = false;
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.Location = new System.Drawing.Point(9, 69);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(54, 13);
			this.lblCopyright.TabIndex = 2;
			this.lblCopyright.Text = "Copyright";
			// 
			// pnlInfoLine
			// 
			this.pnlInfoLine.BackColor = System.Drawing.Color.DarkGray;
			this.pnlInfoLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInfoLine.Location = new System.Drawing.Point(0, 62);
			this.pnlInfoLine.Name = "pnlInfoLine";
			this.pnlInfoLine.Size = new System.Drawing.Size(433, 1);
			this.pnlInfoLine.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOk.Location = new System.Drawing.Point(303, 417);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 26);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// tcInfo
			// 
			this.tcInfo.Controls.Add(this.tabSponsor);
			this.tcInfo.Controls.Add(this.tabIntern);
			this.tcInfo.Controls.Add(this.tabCredits);
			this.tcInfo.Location = new System.Drawing.Point(9, 96);
			this.tcInfo.Name = "tcInfo";
			this.tcInfo.SelectedIndex = 0;
			this.tcInfo.Size = new System.Drawing.Size(414, 312);
			this.tcInfo.TabIndex = 7;
			// 
			// tabSponsor
			// 
			this.tabSponsor.Controls.Add(this.wbSponsor);
			this.tabSponsor.ImageIndex = 5;
			this.tabSponsor.Location = new System.Drawing.Point(4, 22);
			this.tabSponsor.Name = "tabSponsor";
			this.tabSponsor.Padding = new System.Windows.Forms.Padding(3);
			this.tabSponsor.Size = new System.Drawing.Size(406, 286);
			this.tabSponsor.TabIndex = 0;
			this.tabSponsor.Text = "Sponsor";
			this.tabSponsor.UseVisualStyleBackColor = true;
			// 
			// wbSponsor
			// 
			this.wbSponsor.AllowWebBrowserDrop = false;
			this.wbSponsor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbSponsor.IsWebBrowserContextMenuEnabled = false;
			this.wbSponsor.Location = new System.Drawing.Point(3, 3);
			this.wbSponsor.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbSponsor.Name = "wbSponsor";
			this.wbSponsor.ScriptErrorsSuppressed = true;
			this.wbSponsor.Size = new System.Drawing.Size(400, 280);
			this.wbSponsor.TabIndex = 1;
			this.wbSponsor.WebBrowserShortcutsEnabled = false;
			this.wbSponsor.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
			this.wbSponsor.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
			// 
			// tabIntern
			// 
			this.tabIntern.Controls.Add(this.wbIntern);
			this.tabIntern.Location = new System.Drawing.Point(4, 22);
			this.tabIntern.Name = "tabIntern";
			this.tabIntern.Padding = new System.Windows.Forms.Padding(3);
			this.tabIntern.Size = new System.Drawing.Size(406, 286);
			this.tabIntern.TabIndex = 2;
			this.tabIntern.Text = "Cyreria.at";
			this.tabIntern.UseVisualStyleBackColor = true;
			// 
			// wbIntern
			// 
			this.wbIntern.AllowWebBrowserDrop = false;
			this.wbIntern.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbIntern.IsWebBrowserContextMenuEnabled = false;
			this.wbIntern.Location = new System.Drawing.Point(3, 3);
			this.wbIntern.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbIntern.Name = "wbIntern";
			this.wbIntern.ScriptErrorsSuppressed = true;
			this.wbIntern.Size = new System.Drawing.Size(400, 280);
			this.wbIntern.TabIndex = 2;
			this.wbIntern.WebBrowserShortcutsEnabled = false;
			this.wbIntern.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
			this.wbIntern.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
			// 
			// tabCredits
			// 
			this.tabCredits.Controls.Add(this.wbCredits);
			this.tabCredits.ImageIndex = 3;
			this.tabCredits.Location = new System.Drawing.Point(4, 22);
			this.tabCredits.Name = "tabCredits";
			this.tabCredits.Padding = new System.Windows.Forms.Padding(3);
			this.tabCredits.Size = new System.Drawing.Size(406, 286);
			this.tabCredits.TabIndex = 1;
			this.tabCredits.Text = "Credits";
			this.tabCredits.UseVisualStyleBackColor = true;
			// 
			// wbCredits
			// 
			this.wbCredits.AllowWebBrowserDrop = false;
			this.wbCredits.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbCredits.IsWebBrowserContextMenuEnabled = false;
			this.wbCredits.Location = new System.Drawing.Point(3, 3);
			this.wbCredits.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbCredits.Name = "wbCredits";
			this.wbCredits.ScriptErrorsSuppressed = true;
			this.wbCredits.ScrollBarsEnabled = false;
			this.wbCredits.Size = new System.Drawing.Size(400, 280);
			this.wbCredits.TabIndex = 0;
			this.wbCredits.WebBrowserShortcutsEnabled = false;
			this.wbCredits.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
			this.wbCredits.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
			// 
			// formAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(433, 454);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.tcInfo);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.pnlInfoLine);
			this.Controls.Add(this.pnlInfoTop);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.Load += new System.EventHandler(this.formAbout_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formAbout_KeyPress);
			this.pnlInfoTop.ResumeLayout(false);
			this.pnlInfoTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.tcInfo.ResumeLayout(false);
			this.tabSponsor.ResumeLayout(false);
			this.tabIntern.ResumeLayout(false);
			this.tabCredits.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion


		#region WM_Form

		/// <summary>
		/// Load-Event
		/// </summary>
		private void formAbout_Load(object sender, EventArgs e)
		{
			// Versionsinfos holen und VersionString vertürzen (Version 3.0.0.0 -> 3.0)
			string sExeFile = (new FileInfo(Assembly.GetExecutingAssembly().Location)).FullName;
			priv_FVI = FileVersionInfo.GetVersionInfo(sExeFile);
			// eventuell choosed Font-Size --> linebreaks
			int iFontSize;
			// A non-numeric size text makes Convert throw, so the size falls back to 8.
			try { iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); }
			catch { iFontSize = 8; }
			// Must come before the bold fonts below, because each of them copies its control's
			// current font, which that control takes from the form unless it set its own.
			Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);

			// separate vars
			priv_VersionString = System.Text.RegularExpressions.Regex.Replace(Application.ProductVersion, @"^(\d+\.\d+(\.\d+)*?)(\.0)+$", "$1");
			// An empty current language means the built-in German texts; that case gets its own
			// display name, which the next line tests for.
			priv_LanguageName = (Lng.CurrentLanguage == "") ? "Deutsch (intern)" : Lng.CurrentLanguage;
			priv_IsLanguageGerman = (priv_LanguageName == "Deutsch (intern)") ? true : false;
			priv_HtmlLinkTitle = Lng.Str("About.Link.Title.Website", "Webseite besuchen");

			// Texte und Inhalte setzen
			this.Text = Lng.Str("About.Form.Title", "Info über {0}", priv_FVI.ProductName);
			lblProductName.Font = new Font(lblProductName.Font, FontStyle.Bold);
			lblProductName.Text = priv_FVI.ProductName;
			lblProductDescription.Text = Lng.Str("About.Description", "Die wichtigsten Tools fürs Internet", priv_FVI.Comments);
			lblProductVersion.Text = Lng.Str("About.Version", "Version {0}", priv_VersionString);
			lblLicense.Font = new Font(lblLicense.Font, FontStyle.Bold);
			lblLicense.Text = "Freeware";
			// Right-aligns the label after its text is set, since AutoSize recalculates the width:
			// with a panel 433 wide and a label 50 wide, Left becomes 374, leaving a 9-pixel
			// margin.
			lblLicense.Left = pnlInfoTop.Width - lblLicense.Width - 9;
			lblCopyright.Text = priv_FVI.LegalCopyright;
			tcInfo.Font = new Font(tcInfo.Font, FontStyle.Bold);
			tabCredits.Text = Lng.Str("About.Credits", "Danksagung");
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			// Pins the button to the bottom-right corner with a 9-pixel margin, using the client
			// size at load: the designer's 433 by 454 with a 120 by 26 button gives Top 419 and
			// Left 304.
			btnOk.Top = this.ClientSize.Height - btnOk.Height - 9;
			btnOk.Left = this.ClientSize.Width - btnOk.Width - 9;

			// Html-Content
			PrepareInternalHTML();
			// Must follow PrepareInternalHTML, because both setters wrap their bodies in the
			// stylesheet it builds; otherwise the pages would get an empty style block.
			SetHtmlContentIntern();
			SetHtmlContentCredits();

			// Tab "Sponsor" entfernen
			tcInfo.TabPages.Remove(tabSponsor);
		}

		/// <summary>
		/// KeyPress-Event
		/// </summary>
		private void formAbout_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Char 27 is Escape; KeyPreview lets the form see it even when a child control has
			// focus.
			if (e.KeyChar == (char)27) this.Close();
		}

		#endregion


		#region Funktionen

		/// <summary>
		/// Generiert einen Html-Link
		/// </summary>
		private string GetLinkCode(string sHRef, string sTitle, string sClass, string sText)
		{
			// Values are inserted verbatim into the attributes and link text, so callers must pass
			// ready-made strings, such as the mailto address whose subject was already
			// URL-encoded.
			return "<a href=\"" + sHRef + "\" title=\"" + sTitle + "\" class=\"" + sClass + "\">" + sText + "</a>";
		}

		#endregion


		#region Button Events

		private void btnOk_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion


		#region Links / Url

		/// <summary>
		/// Öffnet den Standard-Browser für Weblinks und Mailclient für Maillinks.
		/// </summary>
		private void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// nicht bei erstem Aufruf
			if (e.Url.OriginalString == "about:blank") return;

			// Loading DocumentText navigates to about:blank, which the check above lets through.
			// Every other navigation, meaning a clicked link, is cancelled here so the generated
			// page stays, and the URL is handed to the shell, which opens the program registered
			// for its scheme.
			e.Cancel = true;
			try
			{
				Process pLink = new Process();
				pLink.StartInfo.FileName = e.Url.OriginalString;
				pLink.StartInfo.UseShellExecute = true;
				pLink.Start();
			}
			catch
			{
				// Any failure to start the shell target ends here; the scheme only decides which
				// message is shown.
				if (e.Url.Scheme == "mailto")
				{
					MessageBox.Show(this, Lng.Str("General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht geöffnet werden."), Lng.Str("General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(this, Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht geöffnet werden."), Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion


		#region Web Browser Spezialbehandlung

		/// <summary>
		/// Setzt die Zoomstufe fuer den angegebenen WebBrowser
		/// </summary>
		/// <param name="iZoom">100 = 100%</param>
		private void WebBrowser_SetZoom(WebBrowser wbWebBrowser, int iZoom)
		{
			// No document exists before the first page load, so there is nothing to zoom.
			if (wbWebBrowser.Document == null) return;

			// Values outside 10 to 1000 fall back to 100, so 5 becomes 100 while 250 stays.
			if (iZoom < 10 || iZoom > 1000) iZoom = 100;
			try
			{
				Object oZoom = iZoom;
				Object[] oParams = { 63, 2, oZoom, oZoom };
				// Late-bound call on the browser's ActiveX object with fixed command arguments;
				// the result is ignored and any exception is swallowed, so a failed zoom change
				// goes unnoticed.
				wbWebBrowser.ActiveXInstance.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, wbWebBrowser.ActiveXInstance, oParams);
			}
			catch { }
		}

		/// <summary>
		/// LostFocus (des Windows) -> Zoomstufe auf 100% zurücksetzen.
		/// </summary>
		private void WebBrowser_LostFocus(object sender, HtmlElementEventArgs e)
		{
			// Registered on the document window in WebBrowser_DocumentCompleted, so the sender is
			// that window.
			if (!(sender is HtmlWindow)) return;
			string sTitle = ((HtmlWindow)sender).Document.Title;

			// The title was set to the control's Name when the page loaded, so renaming a browser
			// control breaks this match and its zoom is no longer reset.
			if (sTitle == "wbSponsor") WebBrowser_SetZoom(wbSponsor, 100);
			else if (sTitle == "wbIntern") WebBrowser_SetZoom(wbIntern, 100);
			else if (sTitle == "wbCredits") WebBrowser_SetZoom(wbCredits, 100);
		}

		/// <summary>
		/// DocumentCompleted - Document-Titel setzen und Fokus in den zugehörigen Window verolgen.
		/// </summary>
		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				// Document-Titel setzen
				HtmlDocument doc = ((WebBrowser)sender).Document;
				// The title doubles as the key WebBrowser_LostFocus uses to find the browser; the
				// focus handler is attached to the window of each completed document.
				doc.Title = ((WebBrowser)sender).Name;
				// Window des Doc holen
				doc.Window.LostFocus += new HtmlElementEventHandler(this.WebBrowser_LostFocus);
			}
			catch { }
		}

		#endregion


		#region HTML Content

		/// <summary>
		/// HTML-Content vorbereiten
		/// </summary>
		private void PrepareInternalHTML()
		{
			// Stylesheet
			priv_HtmlInternalStyle = @"
body, td { margin:3px; background:#fff; font-family:tahoma,arial,sans-serif; font-size:8pt; color:#000; }
p { margin:5px 0 5px 0; }
blockquote { margin:5px 0 15px 15px; }
h5 { font-size:12pt; margin:0px 0 5px 0; color:#582; padding-bottom:1px; border-bottom:1px solid #ccc; font-family:'times new roman',serif; font-weight:normal; }
h6 { font-size:8pt; margin:0px 0 5px 0; }

a:link, a:visited { color:#2255bb; text-decoration:none; }
a:active, a:hover { color:#bb3333; text-decoration:underline; }
a.link_email { background:url(about_lnk_email) no-repeat right; padding-right:19px; }
a.link_website { background:url(about_lnk_website) no-repeat right; padding-right:19px; }

dl { margin:0; }
dt { font-weight:bold; margin:5px 0px 2px 0; }
dd { margin:2px 0px 2px 15px; }

.gray { color:#777; }

img.languageflag { border:0; vertical-align:middle; margin-right:6px; }
      ";
			// Images
			ImageConverter ic = new ImageConverter();
			// Each link icon resource is turned into bytes and then base64 text, so the stylesheet
			// can carry it inline.
			string sStrB64IconSendMail = Convert.ToBase64String((byte[])ic.ConvertTo(Resources.about_lnk_email, typeof(byte[])));
			string sStrB64IconWebsite = Convert.ToBase64String((byte[])ic.ConvertTo(Resources.about_lnk_website, typeof(byte[])));

			// in Stylesheet ersetzen
			priv_HtmlInternalStyle = priv_HtmlInternalStyle.Replace("about_lnk_email", "data:image/png;base64," + sStrB64IconSendMail);
			// The placeholder names inside the url() rules are swapped for data URIs, so the pages
			// need no files on disk.
			priv_HtmlInternalStyle = priv_HtmlInternalStyle.Replace("about_lnk_website", "data:image/png;base64," + sStrB64IconWebsite);
		}

		/// <summary>
		/// Setzt den Inhalt fuer den Intern-Tab (wbIntern)
		/// </summary>
		private void SetHtmlContentIntern()
		{
			// Both language branches build the same structure and links and differ only in their
			// texts; every link is opened outside the dialog by WebBrowser_Navigating.
			string sStrHtml = "";

			// DEUTSCH
			if (priv_IsLanguageGerman)
			{
				// Inhalt
				sStrHtml += "<h5>Freeware von Cyreria.at</h5>";
				sStrHtml += "<dl>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dldatac.php\" title=\"" + priv_HtmlLinkTitle + "\">Data Converter</a></dt><dd>Data Converter konvertiert eingegebene Hexadezimalwerte (wie Word-, DWord- oder QWord-Werte) oder Zahlen in andere Formate, wie etwa Datums- oder Zeitangaben.</dd>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dlopview.php\" title=\"" + priv_HtmlLinkTitle + "\">Opened Ports Viewer</a></dt><dd>Opened Ports Viewer zeigt eine Liste mit geöffneten Ports und die dazugehörige Prozesse an.</dd>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dlplaineditnet.php\" title=\"" + priv_HtmlLinkTitle + "\">PlainEdit.NET</a></dt><dd>PlainEdit.NET ist ein Editor für Textdateien (ANSI, UTF-8 und Unicode) mit Syntaxhervorhebung für die gängigsten Web-, Script- und Programmiersprachen. Umfangreiche Konvertierungsfunktionen erleichtern das Umwandeln, Formatieren, Kodieren und Dekodieren von Texten.</dd>";
				sStrHtml += "</dl>";
				sStrHtml += "<p>Auf <b><a href=\"http://www.cyreria.at/\" title=\"" + priv_HtmlLinkTitle + "\">Cyreria.at</a></b> finden Sie Updates und weitere nützliche Freeware-Programme.</p>";
			}
			// ENGLISCH
			else
			{
				// Inhalt
				sStrHtml += "<h5>Freeware from Cyreria.at</h5>";
				sStrHtml += "<dl>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dldatac.php\" title=\"" + priv_HtmlLinkTitle + "\">Data Converter</a></dt><dd>Data Converter converts the given data to an other format, like numbers, hexadecimal values or dates.</dd>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dlopview.php\" title=\"" + priv_HtmlLinkTitle + "\">Opened Ports Viewer</a></dt><dd>Opened Ports Viewer displays a list with all opened ports on a machine, including the associated process.</dd>";
				sStrHtml += "<dt><a href=\"http://www.cyreria.at/dlplaineditnet.php\" title=\"" + priv_HtmlLinkTitle + "\">PlainEdit.NET</a></dt><dd>PlainEdit.NET is a text editor for ANSI, UTF-8 and Unicode files. Syntax highlighting is supported for the most common Web, script and programming languages. Many functions for text conversion, formatting, decoding and encoding are included.</dd>";
				sStrHtml += "</dl>";
				sStrHtml += "<br /><p>On <b><a href=\"http://www.cyreria.at/\" title=\"" + priv_HtmlLinkTitle + "\">Cyreria.at</a></b> you can find updates and more usefull Freeware tools.</p>";
			}
			// Browser befüllen
			wbIntern.DocumentText = "<html><head><style type=\"text/css\"><!--\r\n" + priv_HtmlInternalStyle + "\r\n--></style></head><body>\r\n" + sStrHtml + "\r\n</body></html>";
		}

		/// <summary>
		/// Setzt den Inhalt fuer den Credits-Tab (wbCredits)
		/// </summary>
		private void SetHtmlContentCredits()
		{
			// Builds the credits page: a translation section with flag, language name, translator
			// links and an optional help-file credit, followed by an icons section.
			string sStrHtml = "";


			// ********************** ÜBERSETZUNG ********************************
			sStrHtml += "<h5>" + Lng.Str("About.Credits.Translation", "Übersetzung") + "</h5>\r\n";
			sStrHtml += "<blockquote>\r\n";

			// Flag + LanguageName
			sStrHtml += "<p>";
			string sIconB64Png = "";
			// An empty key or a missing file under the language path leads to the embedded flag
			// image below instead.
			string sIconImage = Lng.Str("Language.FlagImageFile", "");
			// IconFile gefunden -> Image
			if (sIconImage != "" && File.Exists(Lng.LanguagePath + sIconImage))
			{
				// The path is joined by plain concatenation, the same way File.Exists tested it.
				sIconB64Png = "file:///" + Lng.LanguagePath + sIconImage;
			}
			// kein Iconfile gefunden -> eingebettetes Ressourcen-Image in base64 codieren
			else
			{
				ImageConverter ic = new ImageConverter();
				string sStrB64IconFlag = Convert.ToBase64String((byte[])ic.ConvertTo(Resources.about_lng_german, typeof(byte[])));
				sIconB64Png = "data:image/png;base64," + sStrB64IconFlag;
			}
			sStrHtml += "<img src=\"" + sIconB64Png + "\" class=\"languageflag\">";
			sStrHtml += "<b>" + priv_LanguageName + "</b>";
			sStrHtml += "</p>\r\n";

			// Translator
			sStrHtml += "<p>";
			// These come from Lng.Str; for the built-in German language they are overwritten just
			// below with fixed values.
			string sTranslatorName = Lng.Str("Language.Translator.Name");
			string sTranslatorWebsite = Lng.Str("Language.Translator.Website");
			string sTranslatorEMail = Lng.Str("Language.Translator.EMail");
			// Sprache ist Deutsch (Voreinstellung)
			if (priv_IsLanguageGerman)
			{
				sTranslatorName = "Hans Beispiel";
				sTranslatorWebsite = "http://www.cyreria.at/";
				sTranslatorEMail = "info@cyreria.at";
			}
			// E-Mail-Eckdaten
			if (sTranslatorEMail != "")
			{
				string sEMailSubject = string.Format("{0} {1}", priv_FVI.ProductName, priv_VersionString);
				// UrlEncode turns spaces into '+', which a mail client may show literally, so they
				// become %20: a subject of "Abc 1.5" ends up as "Abc%201.5".
				sEMailSubject = HttpUtility.UrlEncode(sEMailSubject).Replace("+", "%20");
				sTranslatorEMail = "mailto:" + sTranslatorEMail + "?subject=" + sEMailSubject;
			}
			// Website-Daten
			if (sTranslatorWebsite != "" && !sTranslatorWebsite.Contains("://"))
			{
				sTranslatorWebsite = "http://" + sTranslatorWebsite;
			}
			// Beide
			if (sTranslatorEMail != "" && sTranslatorWebsite != "")
			{
				// With both contacts, the name carries the mail link and a separate localised word
				// carries the website link; with only one contact, the name itself becomes that
				// link.
				sStrHtml += GetLinkCode(sTranslatorEMail, Lng.Str("About.Link.Title.EMail", "E-Mail senden"), "link_email", sTranslatorName);
				sStrHtml += " &nbsp; ";
				sStrHtml += GetLinkCode(sTranslatorWebsite, Lng.Str("About.Link.Title.Website", "Webseite besuchen"), "link_website", Lng.Str("About.Link.Text.Website", "Webseite"));
			}
			// nur E-Mail
			else if (sTranslatorEMail != "")
			{
				sStrHtml += GetLinkCode(sTranslatorEMail, Lng.Str("About.Link.Title.EMail", "E-Mail senden"), "link_email", sTranslatorName);
			}
			// nur Website
			else if (sTranslatorWebsite != "")
			{
				sStrHtml += GetLinkCode(sTranslatorWebsite, Lng.Str("About.Link.Title.Website", "Webseite besuchen"), "link_website", sTranslatorName);
			}
			// nichts
			else
			{
				// Without any contact, the name is inserted as plain, unescaped text.
				sStrHtml += sTranslatorName;
			}
			sStrHtml += "</p>\r\n";

			// Help-File
			if (Lng.Str("Language.HelpFile", "").ToLowerInvariant().EndsWith("english.chm"))
			{
				// Added only when the help file name ends with english.chm, compared
				// case-insensitively.
				sStrHtml += "<p>English Help File by ";
				sStrHtml += GetLinkCode("http://www.helpauthor.example/", Lng.Str("About.Link.Title.Website", "Webseite besuchen"), "link_website", "Peter Sample");
				sStrHtml += "</p>\r\n";
			}

			sStrHtml += "</blockquote>\r\n";


			// ********************** ICONS ********************************
			sStrHtml += "<h5>" + Lng.Str("About.Credits.Icons", "Icons") + "</h5>\r\n";
			sStrHtml += "<blockquote>\r\n";

			// Silk Icons
			sStrHtml += "<p>";
			// Icon credits are fixed links, shown the same in every language.
			sStrHtml += GetLinkCode("http://www.iconauthor.example/lab/icons/silk/", Lng.Str("About.Link.Title.Website", "Webseite besuchen"), "link_website", "Tom Example");
			sStrHtml += "</p>\r\n";

			// Smileys FatCow
			sStrHtml += "<p>";
			sStrHtml += GetLinkCode("http://www.fatcow.com/free-icons", Lng.Str("About.Link.Title.Website", "Webseite besuchen"), "link_website", "FatCow Web Hosting");
			sStrHtml += "</p>\r\n";

			sStrHtml += "</blockquote>\r\n";


			// Browser befüllen
			wbCredits.DocumentText = "<html><head><style type=\"text/css\"><!--\r\n" + priv_HtmlInternalStyle + "\r\n--></style></head><body>\r\n" + sStrHtml + "\r\n</body></html>";
		}

		/// <summary>
		/// Setzt den Inhalt fuer den Sponsor-Tab (wbSponsor)
		/// </summary>
		private void SetHtmlContentSponsor()
		{
			// Fills the sponsor browser with the shared stylesheet and a short German or English
			// notice; the tab caption is the same in both branches.
			string sStrHtml = "";

			// DEUTSCH
			if (priv_IsLanguageGerman)
			{
				tabSponsor.Text = "Sponsor";
				sStrHtml += "<h5>Sponsor.com</h5>";
				sStrHtml += "<p>Diese Seite enthält Werbung von einem Sponsor.</p>";
			}
			// ENGLISCH
			else
			{
				tabSponsor.Text = "Sponsor";
				sStrHtml += "<h5>Sponsor.com</h5>";
				sStrHtml += "<p>This site contains advertising from an sponsor.</p>";
			}
			// Browser befüllen
			wbSponsor.DocumentText = "<html><head><style type=\"text/css\"><!--\r\n" + priv_HtmlInternalStyle + "\r\n--></style></head><body>\r\n" + sStrHtml + "\r\n</body></html>";
		}

		#endregion
	}
}
