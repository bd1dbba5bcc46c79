/*
 * Handles the main window's menu, toolbar and context-menu clicks: flushing the Windows DNS cache,
 * opening settings, help, web pages and mail, switching the visible tool panel, and editing or
 * routing selected text. Toolbar buttons and content panels are paired through their Tag objects,
 * so one click handler can check the button, show its panel and start or stop the time tool's
 * timer. The rich-text and input context menus share one pattern: the Opening handler enables
 * items from the current selection, and the shared UseSel click handlers pass the selected text to
 * SendStringToTool together with the clicked item's Tag. When a menu was opened from a drop-down
 * button rather than by right-clicking a control, the target control is taken from
 * Fnc.GetFocusedControl instead of SourceControl.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Text;
namespace eToolz
{
	public partial class formMain : System.Windows.Forms.Form
	{
		#region toolbutton

		/// <summary>
		/// Checks that the "Dnscache" service is running before starting ipconfig, so the user gets
		/// a readable message instead of ipconfig's own error text.
		/// </summary>
		private void mnuToolsFlushDnsCache_Click(System.Object sender, System.EventArgs e)
		{
			string sResult;

			// Reading Status throws when no service of that name exists; the catch turns that case
			// into the "not found" message.
			try {
				ServiceController svcDnsClient = new ServiceController("Dnscache");
				if (svcDnsClient.Status != ServiceControllerStatus.Running) {
					MessageBox.Show(
						Lng.Str("Main.MsgFlushDnsCache.SrvNotRunning", "Der Dienst \"DNS-Client\" wird nicht ausgeführt.\\w\\wDieser Dienst ist zum Leeren des DNS-Cache erforderlich."),
						Lng.Str("Main.MsgFlushDnsCache.Title", "Windows DNS Cache leeren"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);
					return;
				}
			} catch {
				MessageBox.Show(
					Lng.Str("Main.MsgFlushDnsCache.SrvNotRunning", "Der Dienst \"DNS-Client\" wurde nicht gefunden.\\w\\wDieser Dienst ist zum Leeren des DNS-Cache erforderlich."),
					Lng.Str("Main.MsgFlushDnsCache.Title", "Windows DNS Cache leeren"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
				return;
			}

			// Runs ipconfig through cmd.exe with no window and captures its console output to show
			// in a message box.
			try {
				Process pCmd = new Process();
				pCmd.StartInfo.RedirectStandardOutput = true;
				pCmd.StartInfo.UseShellExecute = false;
				pCmd.StartInfo.FileName = "cmd.exe";
				pCmd.StartInfo.Arguments = "/C ipconfig /flushdns";
				pCmd.StartInfo.CreateNoWindow = true;
				pCmd.Start();
				// The output is read to the end before WaitForExit, so the child is not left
				// blocked on a full output pipe while this thread waits; the wait is capped at
				// 10000 ms.
				sResult = pCmd.StandardOutput.ReadToEnd();
				pCmd.WaitForExit(10000);
				pCmd.Close();

				//retrieve output as bytes
				byte[] bytesResult = System.Text.Encoding.Default.GetBytes(sResult);

				//detect CMD.EXE encoding
				Encoding encDosAnsi = Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage);

				//and convert it to the default encoding
				bytesResult = Encoding.Convert(encDosAnsi, Encoding.Default, bytesResult);

				//finally, retrieve converted output
				sResult = Encoding.Default.GetString(bytesResult);
			} catch (Exception ex) {
				// The default text carries a {0} placeholder that Lng.Str fills with the exception
				// message; this text replaces the output in the message box below.
				sResult = Lng.Str("Main.MsgFlushDnsCache.ErrorMessage", "Der Windows DNS-Cache konnte nicht geleert werden.\r\n\r\nFehler:\r\n{0}", ex.Message);
			}
			MessageBox.Show(
				sResult,
				Lng.Str("Main.MsgFlushDnsCache.Title", "Windows DNS-Cache leeren")
			);
		}

		/// <summary>
		/// AssignSettings runs before the dialog is created, and ApplySettings runs only when the
		/// dialog returns OK, so a cancelled dialog changes nothing that is applied.
		/// </summary>
		private void mnuExtrasSettings_Click(System.Object sender, System.EventArgs e)
		{
			AssignSettings();

			var SettingsForm = new formSettings();
			// Hands the dialog the tag text of the tool now shown in the main window.
			SettingsForm.pub_SelectedTag = GetCurrentToolTagText();

			if (SettingsForm.ShowDialog() == DialogResult.OK) {
				ApplySettings();
			}

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			SettingsForm.Dispose();
		}

		#endregion //toolbutton

		#region help

		private void mnuHelpHelp_Click(System.Object sender, System.EventArgs e)
		{
			// The help path comes from the language file, with environment variables expanded, and
			// defaults to eToolz.chm in the application folder.
			string sHelpFile = Fnc.ExpandEnvVars(Lng.Str("Language.HelpFile", Settings.Config.AppPath + "eToolz.chm"));

			// A language that names a help file that does not exist falls back to the default chm
			// instead of failing.
			if (!File.Exists(sHelpFile)) {
				sHelpFile = Settings.Config.AppPath + "eToolz.chm";
			}

			try {
				Process pProcess = new Process();
				pProcess.StartInfo.FileName = "hh.exe";
				// The path is quoted so that folders with spaces reach hh.exe as one argument.
				pProcess.StartInfo.Arguments = "\"" + sHelpFile + "\"";
				pProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
				pProcess.StartInfo.UseShellExecute = true;
				pProcess.Start();
			} catch {
				MessageBox.Show(
					this,
					Lng.Str("General.MsgNoHelpText", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", sHelpFile),
					Lng.Str("General.MsgNoHelpTitle", "Keine Hilfe verfügbar"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}

		private void mnuHelpWebsite_Click(System.Object sender, System.EventArgs e)
		{
			try {
				Process pProcess = new Process();
				// Only when the current language name equals exactly this string is the German
				// page opened; every other language gets the English page.
				if (Lng.CurrentLanguage == "Deutsch (intern)") {
					pProcess.StartInfo.FileName = "http://www.toolvendor.example/dlet.php";
				} else {
					pProcess.StartInfo.FileName = "http://www.toolvendor.example/en/dlet.php";
				}
				pProcess.StartInfo.UseShellExecute = true;
				pProcess.Start();
			} catch {
				MessageBox.Show(
					Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
					Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}
		private void mnuHelpEMail_Click(System.Object sender, System.EventArgs e)
		{
			try {
				FileVersionInfo vioMyself = FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);

				Process pProcess = new Process();
				// Builds the mail subject from the product name and version in the running
				// executable's version resource.
				string sSubject = string.Format("{0} {1}", vioMyself.ProductName, vioMyself.ProductVersion);
				// UrlEncode writes spaces as "+", which a mailto link would show literally, so
				// they are changed to %20.
				sSubject = System.Web.HttpUtility.UrlEncode(sSubject).Replace("+", "%20");
				pProcess.StartInfo.FileName = "mailto:info@toolvendor.example?subject=" + sSubject;
				pProcess.StartInfo.UseShellExecute = true;
				pProcess.Start();
			} catch {
				MessageBox.Show(
					Lng.Str("General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht gestartet werden."),
					Lng.Str("General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}
		/// <summary>
		/// Same pattern as the website item: the exact language name picks between two pages, and a
		/// failed start shows the default-browser message.
		/// </summary>
		private void mnuHelpSupport_Click(System.Object sender, System.EventArgs e)
		{
			try {
				Process pProcess = new Process();
				if (Lng.CurrentLanguage == "Deutsch (intern)") {
					pProcess.StartInfo.FileName = "http://www.toolvendor.example/tecdonate.php";
				} else {
					pProcess.StartInfo.FileName = "http://www.toolvendor.example/en/tecdonate.php";
				}
				pProcess.StartInfo.UseShellExecute = true;
				pProcess.Start();
			} catch {
				MessageBox.Show(
					Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
					Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}

		private void mnuHelpAbout_Click(System.Object sender, System.EventArgs e)
		{
			formAbout AboutForm = new formAbout();
			AboutForm.ShowDialog();
			AboutForm.Close();
		}
		#endregion //help

		#region toolbar

		/// <summary>
		/// Shared click handler for the tool buttons: checks only the clicked button, shows the
		/// panel whose Tag matches it, and starts or stops the time tool's timer.
		/// </summary>
		private void tsbToolItem_Click(object sender, EventArgs e)
		{
			// Only the exact ToolStripButton type is handled; any other sender, including derived
			// types, is ignored.
			if (sender.GetType() != typeof(ToolStripButton)) {
				return;
			}

			ToolStripButton clickedButton = (ToolStripButton)sender;

			// Unchecks every other button, so exactly one tool button appears checked.
			foreach (ToolStripItem tbsTemp in tsMain.Items) {
				if (tbsTemp.GetType() == typeof(ToolStripButton)) {
					(tbsTemp as ToolStripButton).Checked = (tbsTemp == clickedButton);
				}
			}

			lblTitle.Text = clickedButton.Text;

			for (int i = 0; i <= pnlContent.Controls.Count - 1; i++) {
				if (pnlContent.Controls[i] is Panel) {
					// Tags are compared as object references, so a panel is shown only if it holds
					// the same Tag object as the button; every other Panel in pnlContent is
					// hidden.
					pnlContent.Controls[i].Visible = (pnlContent.Controls[i].Tag == clickedButton.Tag);

					if (pnlContent.Controls[i].Tag == clickedButton.Tag) {
						// Moves focus into the shown panel: forward, tab stops only, including
						// nested controls, wrapping around.
						this.SelectNextControl(pnlContent.Controls[i], true, true, true, true);
					}
				}
			}

			// The timer runs only while the time tool is shown.
			bool IsTimeTool = (GetCurrentToolButton() == tsbTime);

			if (IsTimeTool) {
				timerTime.Enabled = true;
			} else {
				timerTime.Enabled = false;

				// Leaving the time tool resets both stored times to tick 0 and the labels to their
				// defaults and "---", so a later visit starts without stale server data.
				priv_ServerTimeUTC = new System.DateTime(0);
				priv_ServerUpdateTime = new System.DateTime(0);

				lblTimeServerTitle.Text = Lng.Str("Main.lblTimeServerTitle", "Serverzeit:");
				lblTimeServerUpdateTitle.Text = Lng.Str("Main.lblTimeServerUpdateTitle", "Letzte Aktualisierung des Zeitservers:");
				lblTimeServerLocal.Text = "---";
				lblTimeDifference.Text = "---";
				lblTimeServerUpdate.Text = "---";
			}
		}

		/// <summary>
		/// Prepares the toolbar context menu: the Multiline item is checked when the toolbar uses
		/// Flow layout, and the title show/hide item appears only when the right-click hit a tool
		/// button.
		/// </summary>
		private void pmnuToolbar_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			pmnuToolbarMultiline.Checked = (tsMain.LayoutStyle == ToolStripLayoutStyle.Flow);

			// Hidden first, so every early return below leaves the item and its separator hidden.
			pmnuToolbarTitleShowHide.Visible = false;
			pmnuToolbarSpace1.Visible = false;

			if (sender == null) {
				return;
			}
			if ((sender as ContextMenuStrip).SourceControl == null) {
				return;
			}
			ToolStrip toolstrip = (sender as ContextMenuStrip).SourceControl as ToolStrip;

			// The cursor's screen position is converted to toolbar coordinates to find the button
			// under the click.
			ToolStripItem tsiClicked = toolstrip.GetItemAt(toolstrip.PointToClient(Cursor.Position));
			if (tsiClicked == null) {
				return;
			}
			if (tsiClicked.GetType() != typeof(ToolStripButton)) {
				return;
			}

			ToolStripButton toolStripButton = tsiClicked as ToolStripButton;
			if (toolStripButton == null) {
				return;
			}

			pmnuToolbarTitleShowHide.Visible = true;
			pmnuToolbarSpace1.Visible = true;

			// The item text offers the opposite of the current state: "hide" while the button
			// shows image and text, "show" otherwise.
			if (toolStripButton.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) {
				pmnuToolbarTitleShowHide.Text = Lng.Str("Main.pmnuToolbarTitleShowHide.Hide", "Titel für \"{0}\" ausblenden", toolStripButton.Text);
			} else {
				pmnuToolbarTitleShowHide.Text = Lng.Str("Main.pmnuToolbarTitleShowHide.Show", "Titel für \"{0}\" anzeigen", toolStripButton.Text);
			}
		}

		/// <summary>
		/// Finds the button again and toggles its DisplayStyle between Image and ImageAndText.
		/// </summary>
		private void pmnuToolbarTitleShowHide_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}
			if ((sender as ToolStripDropDownItem).Owner == null) {
				return;
			}
			if (((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).SourceControl == null) {
				return;
			}
			ToolStrip toolstrip = ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).SourceControl as ToolStrip;
			// The context menu's screen position stands in for the click point, since by now the
			// cursor is over the menu item and no longer over the toolbar.
			System.Drawing.Point pClickedPos = new System.Drawing.Point(((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).Left, ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip).Top);

			ToolStripItem tsiClicked = toolstrip.GetItemAt(toolstrip.PointToClient(pClickedPos));
			if (tsiClicked == null) {
				return;
			}
			if (tsiClicked.GetType() != typeof(ToolStripButton)) {
				return;
			}

			ToolStripButton toolStripButton = tsiClicked as ToolStripButton;
			if (toolStripButton == null) {
				return;
			}

			// Any style other than ImageAndText, including Text, is switched to ImageAndText.
			if (toolStripButton.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) {
				toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			} else {
				toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			}
		}

		/// <summary>
		/// Toggles the toolbar between one row with overflow and wrapping Flow layout; any other
		/// layout style is set to the single row.
		/// </summary>
		private void pmnuToolbarMultiline_Click(object sender, System.EventArgs e)
		{
			if (tsMain.LayoutStyle == ToolStripLayoutStyle.HorizontalStackWithOverflow) {
				tsMain.LayoutStyle = ToolStripLayoutStyle.Flow;
			} else {
				tsMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		#endregion //toolbar

		#region contextmenu

		/// <summary>
		/// Enables the rich-text context menu items from the target box's text and selection, and
		/// enables the tool items that fit the selected text.
		/// </summary>
		private void pmnuRtf_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sender == null) {
				return;
			}
			ContextMenuStrip cmsParent = (sender as ContextMenuStrip);
			if (cmsParent == null) {
				return;
			}
			RichTextBox txtSrc = (cmsParent.SourceControl as RichTextBox);
			if (txtSrc == null) {
				// Kontextmenü wurde über eigenen 'Menü' (ToolStripDropDownButton) aufgerufen
				Control cFocused = Fnc.GetFocusedControl();

				if (cFocused.GetType() != typeof(RichTextBox)) {
					return;
				}
				txtSrc = (cFocused as RichTextBox);
			} else {
				// Focuses the right-clicked box, because the UseSel click handler later reads the
				// selection from the focused control.
				txtSrc.Focus();
			}
			// Items that act on the selection need a selection length above 0; Select All and Save
			// As need only some text.
			pmnuRtfUseSel.Enabled = (txtSrc.SelectionLength > 0);
			pmnuRtfCopy.Enabled = (txtSrc.SelectionLength > 0);
			pmnuRtfSelectAll.Enabled = (txtSrc.TextLength > 0);
			pmnuRtfSaveAs.Enabled = (txtSrc.TextLength > 0);
			pmnuRtfSaveSelAs.Enabled = (txtSrc.SelectionLength > 0);

			if (txtSrc.SelectionLength > 0) {
				// The selection is trimmed and lower-cased before classification, so "
				// Host.Example " is tested as "host.example".
				string sText = txtSrc.SelectedText.Trim().ToLowerInvariant();
				bool IsIP = Fnc.IsIPAddress(sText);
				bool IsHost = Fnc.IsHostname(sText, false);
				bool IsDns = Fnc.IsHostname(sText, true);
				bool IsURI = Fnc.IsURI(sText);
				bool IsMail = Fnc.IsMailAddress(sText);

				// For example, when Fnc.IsIPAddress reports true, DNS, Ping, MultiPing, Trace and
				// Whois are enabled, MultiPing only for IP addresses, while MailCheck needs IsMail
				// and HttpHead needs IsURI or IsDns.
				pmnuRtfUseSelDns.Enabled = (IsIP || IsHost);
				pmnuRtfUseSelPing.Enabled = (IsIP || IsHost);
				pmnuRtfUseSelMultiPing.Enabled = (IsIP);
				pmnuRtfUseSelTrace.Enabled = (IsIP || IsHost);
				pmnuRtfUseSelWhois.Enabled = (IsIP || IsHost);
				pmnuRtfUseSelMailCheck.Enabled = (IsMail);
				pmnuRtfUseSelHttpHead.Enabled = (IsURI || IsDns);
				// With no selection the parent UseSel item is disabled, so these sub-items are
				// left unchanged.
				pmnuRtfUseSelListInfo.Enabled = true;
			}
		}

		/// <summary>
		/// Shared handler for the rich-text UseSel items: the item's Tag names the target passed to
		/// SendStringToTool along with the selected text.
		/// </summary>
		private void pmnuRtfUseSelItem_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}
			ToolStripItem pmnuItemSrc = (sender as ToolStripItem);
			if (pmnuItemSrc == null) {
				return;
			}
			string sTag = pmnuItemSrc.Tag.ToString();
			if (string.IsNullOrEmpty(sTag)) {
				return;
			}
			ToolStrip pmnuToolStrip = pmnuItemSrc.Owner;
			if (pmnuToolStrip == null) {
				return;
			}

			// The selection is taken from the focused control, which is why the Opening handler
			// focuses the box.
			Control cFocused = Fnc.GetFocusedControl();
			if (cFocused.GetType() != typeof(RichTextBox)) {
				return;
			}
			RichTextBox txtSrc = (cFocused as RichTextBox);
			if (txtSrc == null) {
				return;
			}

			// Unlike the check made when the menu opened, the text sent here is not trimmed or
			// lower-cased.
			string sText = txtSrc.SelectedText;
			SendStringToTool(sText, sTag);
		}

		private void pmnuRtfCopy_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}

			// Each rich-text handler finds its box the same way as pmnuRtf_Opening: from
			// SourceControl, or from the focused control when the menu came from a drop-down
			// button.
			ContextMenuStrip cmsParent = ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip);
			if (cmsParent == null) {
				return;
			}

			RichTextBox txtSrc = (cmsParent.SourceControl as RichTextBox);
			if (txtSrc == null) {
				// Kontextmenü wurde über eigenen 'Menü' (ToolStripDropDownButton) aufgerufen
				Control cFocused = Fnc.GetFocusedControl();

				if (cFocused.GetType() != typeof(RichTextBox)) {
					return;
				}
				txtSrc = (cFocused as RichTextBox);
			}
			txtSrc.Copy();
		}

		private void pmnuRtfSelectAll_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}

			ContextMenuStrip cmsParent = ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip);
			if (cmsParent == null) {
				return;
			}

			RichTextBox txtSrc = (cmsParent.SourceControl as RichTextBox);
			if (txtSrc == null) {
				// Kontextmenü wurde über eigenen 'Menü' (ToolStripDropDownButton) aufgerufen
				Control cFocused = Fnc.GetFocusedControl();

				if (cFocused.GetType() != typeof(RichTextBox)) {
					return;
				}
				txtSrc = (cFocused as RichTextBox);
			}
			txtSrc.SelectAll();
		}

		/// <summary>
		/// Saves the whole content of the rich-text box through the save dialog; an empty box saves
		/// nothing.
		/// </summary>
		private void pmnuRtfSaveAs_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}

			ContextMenuStrip cmsParent = ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip);
			if (cmsParent == null) {
				return;
			}

			RichTextBox txtSrc = (cmsParent.SourceControl as RichTextBox);
			if (txtSrc == null) {
				// Kontextmenü wurde über eigenen 'Menü' (ToolStripDropDownButton) aufgerufen
				Control cFocused = Fnc.GetFocusedControl();

				if (cFocused.GetType() != typeof(RichTextBox)) {
					return;
				}
				txtSrc = (cFocused as RichTextBox);
			}

			if (txtSrc.TextLength == 0) {
				return;
			}

			dlgSave.Title = Lng.Str("Main.DlgSave.Title", "Speichern");
			// Filter pairs are text and pattern separated by "|": RTF, then TXT, then all files.
			dlgSave.Filter = Lng.Str("General.FileFilter.RTF", "Rich Text Datei (*.rtf)") + "|*.rtf|" + Lng.Str("General.FileFilter.TXT", "Textdatei (*.txt)") + "|*.txt|" + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
			dlgSave.FilterIndex = 0;
			if (dlgSave.ShowDialog() == DialogResult.OK) {
				string sText;
				// After the dialog, FilterIndex is 1-based: 1 (the *.rtf filter) saves RTF markup,
				// while 2 (*.txt) or 3 (*.*) save plain text.
				if (dlgSave.FilterIndex == 1) {
					sText = txtSrc.Rtf;
				} else {
					sText = txtSrc.Text;
				}
				// Fnc.SaveTextFile reports failure by returning false, which is shown as an error
				// naming the file.
				if (!Fnc.SaveTextFile(dlgSave.FileName, sText)) {
					MessageBox.Show(
						Lng.Str("Main.MsgSaveSelection.Error", "Die Datei \"{0}\" konnte nicht gespeichert werden.", dlgSave.FileName),
						Lng.Str("Main.DlgSaveSelection.Title", "Auswahl speichern"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
					);
				}
			}
		}

		/// <summary>
		/// Same as Save As, but writes only the selection, as SelectedRtf for filter 1 and
		/// SelectedText otherwise; no selection saves nothing.
		/// </summary>
		private void pmnuRtfSaveSelAs_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}

			ContextMenuStrip cmsParent = ((sender as ToolStripDropDownItem).Owner as ContextMenuStrip);
			if (cmsParent == null) {
				return;
			}

			RichTextBox txtSrc = (cmsParent.SourceControl as RichTextBox);
			if (txtSrc == null) {
				// Kontextmenü wurde über eigenen 'Menü' (ToolStripDropDownButton) aufgerufen
				Control cFocused = Fnc.GetFocusedControl();

				if (cFocused.GetType() != typeof(RichTextBox)) {
					return;
				}
				txtSrc = (cFocused as RichTextBox);
			}

			if (txtSrc.SelectionLength == 0) {
				return;
			}

			dlgSave.Title = Lng.Str("Main.DlgSaveSelection.Title", "Auswahl speichern");
			dlgSave.Filter = Lng.Str("General.FileFilter.RTF", "Rich Text Datei (*.rtf)") + "|*.rtf|" + Lng.Str("General.FileFilter.TXT", "Textdatei (*.txt)") + "|*.txt|" + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
			dlgSave.FilterIndex = 0;
			if (dlgSave.ShowDialog() == DialogResult.OK) {
				string sText;
				if (dlgSave.FilterIndex == 1) {
					sText = txtSrc.SelectedRtf;
				} else {
					sText = txtSrc.SelectedText;
				}
				if (!Fnc.SaveTextFile(dlgSave.FileName, sText)) {
					MessageBox.Show(
						Lng.Str("Main.MsgSaveSelection.Error", "Die Datei \"{0}\" konnte nicht gespeichert werden.", dlgSave.FileName),
						Lng.Str("Main.DlgSaveSelection.Title", "Auswahl speichern"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
					);
				}
			}
		}

		/// <summary>
		/// Prepares the input context menu for the active TextBox or ComboBox; every edit item
		/// starts disabled so other controls get an inert menu.
		/// </summary>
		private void pmnuInput_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string sSelText = "";
			pmnuInputCut.Enabled = false;
			pmnuInputCopy.Enabled = false;
			pmnuInputPaste.Enabled = false;
			pmnuInputPasteFromFile.Visible = false;
			pmnuInputSelectAll.Enabled = false;

			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox)) {
				sSelText = (this.ActiveControl as TextBox).SelectedText;
				pmnuInputCut.Enabled = (!string.IsNullOrEmpty(sSelText));
				pmnuInputCopy.Enabled = (!string.IsNullOrEmpty(sSelText));
				// Paste depends only on whether the clipboard holds text, not on the selection.
				pmnuInputPaste.Enabled = (Clipboard.ContainsText());
				// Paste from file is offered only for multiline text boxes, matching the check in
				// pmnuInputPasteFromFile_Click.
				pmnuInputPasteFromFile.Visible = (((TextBox)(this.ActiveControl)).Multiline);
				pmnuInputSelectAll.Enabled = (!string.IsNullOrEmpty((this.ActiveControl as TextBox).Text));
			} else if (this.ActiveControl.GetType() == typeof(ComboBox)) {
				sSelText = (this.ActiveControl as ComboBox).SelectedText;
				pmnuInputCut.Enabled = (!string.IsNullOrEmpty(sSelText));
				pmnuInputCopy.Enabled = (!string.IsNullOrEmpty(sSelText));
				pmnuInputPaste.Enabled = (Clipboard.ContainsText());
				pmnuInputSelectAll.Enabled = (!string.IsNullOrEmpty((this.ActiveControl as ComboBox).Text));
			}

			// For any other control sSelText stays "", so the length check below skips
			// classification.
			sSelText = sSelText.Trim().ToLowerInvariant();
			if (sSelText.Length > 0) {
				bool IsIP = Fnc.IsIPAddress(sSelText);
				bool IsHost = Fnc.IsHostname(sSelText, false);
				bool IsDns = Fnc.IsHostname(sSelText, true);
				bool IsURI = Fnc.IsURI(sSelText);
				bool IsMail = Fnc.IsMailAddress(sSelText);

				pmnuInputUseSelDns.Enabled = (IsIP || IsHost);
				pmnuInputUseSelPing.Enabled = (IsIP || IsHost);
				pmnuInputUseSelMultiPing.Enabled = (IsIP);
				pmnuInputUseSelTrace.Enabled = (IsIP || IsHost);
				pmnuInputUseSelWhois.Enabled = (IsIP || IsHost);
				pmnuInputUseSelMailCheck.Enabled = (IsMail);
				pmnuInputUseSelHttpHead.Enabled = (IsURI || IsDns);
				pmnuInputUseSelListInfo.Enabled = true;
			}
		}

		/// <summary>
		/// Shared handler for the input UseSel items; it reads the selection of the focused
		/// ComboBox or TextBox and sends it with the item's Tag to SendStringToTool.
		/// </summary>
		private void pmnuInputUseSelItem_Click(object sender, System.EventArgs e)
		{
			if (sender == null) {
				return;
			}
			ToolStripItem pmnuItemSrc = (sender as ToolStripItem);
			if (pmnuItemSrc == null) {
				return;
			}
			string sTag = pmnuItemSrc.Tag.ToString();
			if (string.IsNullOrEmpty(sTag)) {
				return;
			}
			ToolStrip pmnuToolStrip = pmnuItemSrc.Owner;
			if (pmnuToolStrip == null) {
				return;
			}

			Control cFocused = Fnc.GetFocusedControl();

			string sText = null;
			// Any exception while reading the selection leaves sText null, and the null check
			// below then ends the call without sending anything.
			try {
				if (cFocused.GetType() == typeof(ComboBox)) {
					sText = (cFocused as ComboBox).SelectedText;
				} else if (cFocused.GetType() == typeof(TextBox)) {
					sText = (cFocused as TextBox).SelectedText;
				} else {
					return;
				}
			} catch {
			}
			if (sText == null) {
				return;
			}

			SendStringToTool(sText, sTag);
		}

		/// <summary>
		/// TextBox has Cut built in; for a ComboBox the selection is copied as Unicode text and
		/// then removed by replacing it with "".
		/// </summary>
		private void pmnuInputCut_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox)) {
				(this.ActiveControl as TextBox).Cut();
			} else if (this.ActiveControl.GetType() == typeof(ComboBox)) {
				// An empty selection returns early, so the clipboard is not changed.
				if (string.IsNullOrEmpty((this.ActiveControl as ComboBox).SelectedText)) {
					return;
				}
				Clipboard.SetText((this.ActiveControl as ComboBox).SelectedText, System.Windows.Forms.TextDataFormat.UnicodeText);
				(this.ActiveControl as ComboBox).SelectedText = "";
			}
		}

		/// <summary>
		/// Same split as Cut, without removing the selection.
		/// </summary>
		private void pmnuInputCopy_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox)) {
				(this.ActiveControl as TextBox).Copy();
			} else if (this.ActiveControl.GetType() == typeof(ComboBox)) {
				if (string.IsNullOrEmpty((this.ActiveControl as ComboBox).SelectedText)) {
					return;
				}
				Clipboard.SetText((this.ActiveControl as ComboBox).SelectedText, System.Windows.Forms.TextDataFormat.UnicodeText);
			}
		}

		/// <summary>
		/// For a ComboBox the clipboard text replaces the current selection, or is inserted at the
		/// caret when nothing is selected.
		/// </summary>
		private void pmnuInputPaste_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox)) {
				(this.ActiveControl as TextBox).Paste();
			} else if (this.ActiveControl.GetType() == typeof(ComboBox)) {
				if (!Clipboard.ContainsText()) {
					return;
				}
				(this.ActiveControl as ComboBox).SelectedText = Clipboard.GetText();
			}
		}

		/// <summary>
		/// Inserts the whole content of a chosen file at the caret of a multiline TextBox,
		/// replacing any selection; cancelling the dialog leaves the box unchanged.
		/// </summary>
		private void pmnuInputPasteFromFile_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox) && ((TextBox)(this.ActiveControl)).Multiline) {
				dlgOpen.Title = Lng.Str("Main.DlgPasteFromFile.Title", "Einfügen aus Datei");
				dlgOpen.Filter = Lng.Str("General.FileFilter.TXT", "Textdatei (*.txt)") + "|*.txt|" + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
				if (dlgOpen.ShowDialog() != DialogResult.OK) {
					return;
				}
				(this.ActiveControl as TextBox).SelectedText = Fnc.LoadTextFile(dlgOpen.FileName);
			}
		}

		/// <summary>
		/// Selects all text in the active TextBox or ComboBox; other controls are ignored.
		/// </summary>
		private void pmnuInputSelectAll_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl == null) {
				return;
			}
			if (this.ActiveControl.GetType() == typeof(TextBox)) {
				(this.ActiveControl as TextBox).SelectAll();
			} else if (this.ActiveControl.GetType() == typeof(ComboBox)) {
				(this.ActiveControl as ComboBox).SelectAll();
			}
		}

		#endregion //contextmenu
	}
}
