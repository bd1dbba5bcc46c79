/*
 * Decides whether a click on a start button should start nothing new. It returns true while a
 * cancel is already under way. A click on a running button becomes a cancel: the flag is set, the
 * tag becomes STOPPING and the ping or mail-header worker is aborted. A null tag returns false, so
 * a new run starts.
 */
using System.Windows.Forms;

namespace eToolz {
	public partial class formMain : System.Windows.Forms.Form {

		private bool CheckCancelProcess(Button btnStartButton) {

			if (priv_CancelProcessing) return true;
			if (btnStartButton.Tag != null) {
				if (btnStartButton.Tag.ToString() == "STOPPING") return true;
				if (btnStartButton.Tag.ToString() == "RUNNING") { // Cancel

					priv_CancelProcessing = true;
					btnStartButton.Tag = "STOPPING";
					btnStartButton.Enabled = false;
					btnStartButton.Update();
					this.Cursor = Cursors.WaitCursor;

					if (btnStartButton == this.btnPingStart) priv_PingAsync.Abort();

					if (btnStartButton == this.btnMultiPingStart) priv_PingAsync.Abort();

					if (btnStartButton == this.btnMailHeadStart) priv_MailHead.Abort();

					return true;
				}
			}

			return false;
		}

		

	}
}
