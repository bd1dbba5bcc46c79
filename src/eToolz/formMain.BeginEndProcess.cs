/*
 * Switches the form into and out of a busy state around a long-running query. BeginProcess sets
 * the shared processing flags and disables the menu, the toolbar and every content page except the
 * Panel that holds the start button. It then disables that panel's children as well and re-enables
 * only the controls passed in. EndProcess reverses all of this, writes a finished or aborted line
 * to the output and clears the flags. The two are meant to be called as a pair with the same start
 * button.
 */
using System.Windows.Forms;
using System.Drawing;

namespace eToolz {
	public partial class formMain : System.Windows.Forms.Form {

		private void BeginProcess(Button btnStartButton, bool bCancelEnabled, params Control[] aAdditionalActiveControls) {

			priv_Processing = true;
			priv_CancelProcessing = false;

			this.mnuMain.Enabled = false;

			// The start button must sit somewhere inside a Panel. The exact type is compared, so a
			// control derived from Panel is climbed past rather than stopped at.
			Control l_cCurr = btnStartButton.Parent;
			while (l_cCurr.GetType() != typeof(Panel)) { // Bis Panel hoch um als Ausnahme arbeiten zu können
				l_cCurr = l_cCurr.Parent;
			}
		
			foreach (Control l_c in this.pnlContent.Controls) {
				// The page holding the button is skipped here so that it stays enabled as a
				// container, while its own children are switched off further below.
				if (l_c != l_cCurr) {
					l_c.Enabled = false;
				}
			}

			this.tsMain.Enabled = false;
			HlpMain.SetEnabledForAllChildControls(l_cCurr, false);

			// These controls, such as the output box, are enabled last, so they stay usable even
			// when they sit inside the disabled panel.
			foreach (Control l_c in aAdditionalActiveControls) {
				l_c.Enabled = true;
			}

			if (bCancelEnabled) {
				btnStartButton.Enabled = true;
				btnStartButton.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
				btnStartButton.Image = Properties.Resources.Stop;
				// CheckCancelProcess reads this tag and treats the next click on the button as a
				// cancel request.
				btnStartButton.Tag = "RUNNING";
				btnStartButton.Update();
				this.Cursor = Cursors.AppStarting;
			} else {
				btnStartButton.Enabled = false;
				btnStartButton.Tag = "RUNNING";
				btnStartButton.Update();
				this.Cursor = Cursors.WaitCursor;
			}
		}

		private void EndProcess(Button btnStartButton, RichTextBox rtfCurrentOutput) {

			if (rtfCurrentOutput != null) {
				HlpMain.PrintRTFLine(rtfCurrentOutput, "");
				if (priv_CancelProcessing) {
					HlpMain.PrintRTFLine(rtfCurrentOutput, Lng.Str("Main.Report.QueryAbortedByUser", "Anfrage durch Benutzer abgebrochen."), Color.Gray);
				} else {
					HlpMain.PrintRTFLine(rtfCurrentOutput, Lng.Str("Main.Report.QueryFinished", "Anfrage beendet."), Color.Gray);
				}
			}

			this.mnuMain.Enabled = true;

			foreach (Control l_c in this.pnlContent.Controls) {
				l_c.Enabled = true;
			}

			this.tsMain.Enabled = true;

			// The same Panel search as in BeginProcess is repeated, so the button must still sit
			// in the same panel.
			Control l_cCurr = btnStartButton.Parent;
			while (l_cCurr.GetType() != typeof(Panel)) { // Bis Panel hoch um als Ausnahme arbeiten zu können
				l_cCurr = l_cCurr.Parent;
			}
			HlpMain.SetEnabledForAllChildControls(l_cCurr, true);
		
			btnStartButton.Enabled = true;
			btnStartButton.Text = Lng.Str("General.Button.Start", "Start");
			btnStartButton.Image = Properties.Resources.Start;
			btnStartButton.Tag = null;
			this.Cursor = Cursors.Default;

			if (rtfCurrentOutput != null) {
				rtfCurrentOutput.Focus();
			}

			// The flags are cleared before Close, so the form is no longer marked as processing
			// when it closes.
			priv_CancelProcessing = false;
			priv_Processing = false;

			if (priv_CloseAfterProcessing) {
				this.Close();
			}
		}

	
	}
}
