using System.Windows.Forms;
using Heijden.DNS;
using System.Net.NetworkInformation;

namespace eToolz {
	public partial class formMain : System.Windows.Forms.Form {
		private System.Windows.Forms.CheckBox chkLocalResolve;
		private System.Windows.Forms.Button btnLocalStart;
		private System.Windows.Forms.RichTextBox rtfLocal;
		private System.Windows.Forms.Button btnPingStart;
		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.CheckBox chkLocalAdapterInfo;
		private System.Windows.Forms.CheckBox chkLocalIPv4Stat;
		private System.Windows.Forms.CheckBox chkLocalExternal;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Button btnMailHeadStart;
		private System.Windows.Forms.Button btnMultiPingStart;

		private bool priv_CancelProcessing = false;
		private bool priv_Processing = false;
		private bool priv_CloseAfterProcessing = false;
		private PingAsync priv_PingAsync;
		private MailHead priv_MailHead;
		
	}
}
