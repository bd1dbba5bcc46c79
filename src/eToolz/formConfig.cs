/*
 * Settings dialog for the interface language and the folder where per-user data is kept. On load
 * it loads English, fills the language list, applies the texts and selects the storage option that
 * matches the current path. Picking a language loads it, relabels the form at once and writes it
 * to Settings.General, which Cancel does not undo. OK turns the chosen option into a path, creates
 * that folder, stores path and language in Settings.Config, then saves and re-initializes
 * settings. All visible texts come from Lng, with the German designer texts as defaults.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace eToolz
{
	/// <summary>
	/// Summary description for formConfig.
	/// </summary>
	public class formConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox grpUserData;
		private System.Windows.Forms.Button btnUserDataUserDef;
		private System.Windows.Forms.TextBox txtUserDataUserDef;
		private System.Windows.Forms.RadioButton rbUserDataUserDef;
		private System.Windows.Forms.RadioButton rbUserDataAppData;
		private System.Windows.Forms.RadioButton rbUserDataProgram;
		private System.Windows.Forms.Label lblUserDataDesc;
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.ToolTip ttConfig;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public formConfig()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grpUserData = new System.Windows.Forms.GroupBox();
            this.lblUserDataDesc = new System.Windows.Forms.Label();
            this.txtUserDataUserDef = new System.Windows.Forms.TextBox();
            this.rbUserDataUserDef = new System.Windows.Forms.RadioButton();
            this.rbUserDataAppData = new System.Windows.Forms.RadioButton();
            this.rbUserDataProgram = new System.Windows.Forms.RadioButton();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.ttConfig = new System.Windows.Forms.ToolTip(this.components);
            this.btnUserDataUserDef = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpUserData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUserData
            // 
            this.grpUserData.Controls.Add(this.lblUserDataDesc);
            this.grpUserData.Controls.Add(this.btnUserDataUserDef);
            this.grpUserData.Controls.Add(this.txtUserDataUserDef);
            this.grpUserData.Controls.Add(this.rbUserDataUserDef);
            this.grpUserData.Controls.Add(this.rbUserDataAppData);
            this.grpUserData.Controls.Add(this.rbUserDataProgram);
            this.grpUserData.Location = new System.Drawing.Point(9, 39);
            this.grpUserData.Name = "grpUserData";
            this.grpUserData.Size = new System.Drawing.Size(531, 150);
            this.grpUserData.TabIndex = 24;
            this.grpUserData.TabStop = false;
            this.grpUserData.Text = "Speicherort für Benutzerdaten";
            // 
            // lblUserDataDesc
            // 
            this.lblUserDataDesc.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblUserDataDesc.Location = new System.Drawing.Point(9, 18);
            this.lblUserDataDesc.Name = "lblUserDataDesc";
            this.lblUserDataDesc.Size = new System.Drawing.Size(510, 30);
            this.lblUserDataDesc.TabIndex = 33;
            this.lblUserDataDesc.Text = "Die Benutzerdaten umfassen alle Einstellungen, die im Programm vorgenommen werden" +
                " und für jeden Benutzer individuell sein können.";
            // 
            // txtUserDataUserDef
            // 
            this.txtUserDataUserDef.Location = new System.Drawing.Point(27, 117);
            this.txtUserDataUserDef.Name = "txtUserDataUserDef";
            this.txtUserDataUserDef.Size = new System.Drawing.Size(468, 21);
            this.txtUserDataUserDef.TabIndex = 3;
            // 
            // rbUserDataUserDef
            // 
            this.rbUserDataUserDef.AutoSize = true;
            this.rbUserDataUserDef.Location = new System.Drawing.Point(9, 99);
            this.rbUserDataUserDef.Name = "rbUserDataUserDef";
            this.rbUserDataUserDef.Size = new System.Drawing.Size(179, 17);
            this.rbUserDataUserDef.TabIndex = 2;
            this.rbUserDataUserDef.Text = "Benutzerdefiniertes Verzeichnis:";
            this.rbUserDataUserDef.UseVisualStyleBackColor = true;
            this.rbUserDataUserDef.CheckedChanged += new System.EventHandler(this.rbUserDataUserDef_CheckedChanged);
            // 
            // rbUserDataAppData
            // 
            this.rbUserDataAppData.AutoSize = true;
            this.rbUserDataAppData.Checked = true;
            this.rbUserDataAppData.Location = new System.Drawing.Point(9, 57);
            this.rbUserDataAppData.Name = "rbUserDataAppData";
            this.rbUserDataAppData.Size = new System.Drawing.Size(347, 17);
            this.rbUserDataAppData.TabIndex = 0;
            this.rbUserDataAppData.TabStop = true;
            this.rbUserDataAppData.Text = "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)";
            this.rbUserDataAppData.UseVisualStyleBackColor = true;
            // 
            // rbUserDataProgram
            // 
            this.rbUserDataProgram.AutoSize = true;
            this.rbUserDataProgram.Location = new System.Drawing.Point(9, 78);
            this.rbUserDataProgram.Name = "rbUserDataProgram";
            this.rbUserDataProgram.Size = new System.Drawing.Size(382, 17);
            this.rbUserDataProgram.TabIndex = 1;
            this.rbUserDataProgram.Text = "Programmordner von eToolz (für externe Datenträger wie z.B. USB-Sticks)";
            this.rbUserDataProgram.UseVisualStyleBackColor = true;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(168, 9);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(234, 21);
            this.cmbLanguage.TabIndex = 25;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(9, 12);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(107, 13);
            this.lblLanguage.TabIndex = 26;
            this.lblLanguage.Text = "Sprache / Language:";
            // 
            // btnUserDataUserDef
            // 
            this.btnUserDataUserDef.Image = global::eToolz.Properties.Resources.FolderSel;
            this.btnUserDataUserDef.Location = new System.Drawing.Point(495, 116);
            this.btnUserDataUserDef.Name = "btnUserDataUserDef";
            this.btnUserDataUserDef.Size = new System.Drawing.Size(27, 23);
            this.btnUserDataUserDef.TabIndex = 4;
            this.btnUserDataUserDef.UseVisualStyleBackColor = true;
            this.btnUserDataUserDef.Click += new System.EventHandler(this.btnUserDataUserDef_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::eToolz.Properties.Resources.Help;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(9, 204);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(132, 24);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "Hilfe";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::eToolz.Properties.Resources.Exit;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(408, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::eToolz.Properties.Resources.Accept;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(273, 204);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(132, 24);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // formConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(550, 238);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.grpUserData);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "eToolz einrichten";
            this.Load += new System.EventHandler(this.formConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formConfig_KeyDown);
            this.grpUserData.ResumeLayout(false);
            this.grpUserData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region UpdateLanguage()
        private void UpdateLanguage()
        {
            int FontSize;
            // A size that is not a whole number, such as "8.5", makes Convert.ToInt32 throw, and
            // the size falls back to 8.
            try { FontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); } catch { FontSize = 8; }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), FontSize);

            this.Text = Lng.Str("Config.Form.Title", "{0} einrichten", Application.ProductName);
            string sLanguageLabel = Lng.Str("Main.mnuLanguage", "Sprache");
            // Translated labels get the English word appended, so "Sprache" becomes "Sprache /
            // Language:", while an English table gives just "Language:".
            if( sLanguageLabel != "Language" ) sLanguageLabel += " / Language";
            lblLanguage.Text = sLanguageLabel + ":";
            grpUserData.Text = Lng.Str("Config.grpUserData", "Speicherort für Benutzerdaten");
            lblUserDataDesc.Text = Lng.Str("Config.lblUserDataDesc", "Die Benutzerdaten umfassen alle Einstellungen, die im Programm vorgenommen werden und für jeden Benutzer individuell sein können.");
            rbUserDataAppData.Text = Lng.Str("Config.rbUserDataAppData", "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)");
            rbUserDataProgram.Text = Lng.Str("Config.rbUserDataProgram", "Programmordner von {0} (für externe Datenträger wie z.B. USB-Sticks)", Application.ProductName);
            rbUserDataUserDef.Text = Lng.Str("Config.rbUserDataUserDef", "Benutzerdefiniertes Verzeichnis:");
            ttConfig.SetToolTip(btnUserDataUserDef, Lng.Str("Config.btnUserDataUserDef", "Benutzerdefiniertes Verzeichnis auswählen"));

            btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
            btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
            btnHelp.Text = Lng.Str("General.Button.Help", "Hilfe");
        }
        #endregion

        #region formConfig_Load
        private void formConfig_Load(object sender, System.EventArgs e)
		{
            this.Icon = Properties.Resources.eToolz;

            // English is loaded first; the list is then filled and the texts are applied from the
            // loaded table.
            Lng.LoadLanguage("English");
            Lng.UpdateLanguageListComboBox(cmbLanguage);
            UpdateLanguage();

            // Paths are compared as plain strings. AppPath selects the program-folder option and
            // the expanded %APPDATA%\eToolz\ selects the app-data option. Any other value selects
            // the custom option and puts the path in the text box.
            if( Settings.Config.UserDataPath == Settings.Config.AppPath ) rbUserDataProgram.Checked = true;
            else if( Settings.Config.UserDataPath == System.Environment.ExpandEnvironmentVariables("%APPDATA%\\eToolz\\".Replace('\\', System.IO.Path.DirectorySeparatorChar)) ) rbUserDataAppData.Checked = true;
            else
            {
                rbUserDataUserDef.Checked = true;
                txtUserDataUserDef.Text = Settings.Config.UserDataPath;
            }
            // This is called by hand because CheckedChanged only fires when the custom option
            // actually changes; the call sets the enabled state of the text box and browse button
            // in every case.
            rbUserDataUserDef_CheckedChanged(sender, e);
        }
        #endregion

        #region formConfig_KeyDown
        private void formConfig_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so Escape reaches the form even while a child
			// control has focus.
			if( e.KeyCode == Keys.Escape ) this.Close();
		}
        #endregion

        #region rbUserData_CheckedChanged
        private void rbUserDataUserDef_CheckedChanged(object sender, System.EventArgs e)
		{
			txtUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
			btnUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
		}
        #endregion

        #region btnOk_Click
        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler returns.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
		{
			if( rbUserDataUserDef.Checked )
			{
				Settings.Config.UserDataPath = txtUserDataUserDef.Text.Trim();
                // An empty custom path falls back to the same app-data folder as the first option.
                if (Settings.Config.UserDataPath == "") Settings.Config.UserDataPath = "%APPDATA%\\eToolz\\".Replace('\\', System.IO.Path.DirectorySeparatorChar);
			}
			else if( rbUserDataProgram.Checked ) Settings.Config.UserDataPath = Settings.Config.AppPath;
			else Settings.Config.UserDataPath = "%APPDATA%\\eToolz\\".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // The stored value is what Fnc.UseAppEnvVars returns; the folder is created from the
            // Fnc.ExpandEnvVars form of it.
            Settings.Config.UserDataPath = Fnc.UseAppEnvVars(Settings.Config.UserDataPath, false);

            try
            {
                // Any error creating the folder is ignored, and the settings are saved anyway.
                System.IO.Directory.CreateDirectory(Fnc.ExpandEnvVars(Settings.Config.UserDataPath));
            }
            catch { }

            // This is whatever language Lng loaded last.
            Settings.Config.Language = Lng.CurrentLanguage;

            Settings.SaveConfig();
            // Settings.Initialize runs only after SaveConfig has written the new values.
            Settings.Initialize();
        }
        #endregion

        #region btnUserDataUserDef_Click
        private void btnUserDataUserDef_Click(object sender, System.EventArgs e)
		{
			dlgFolder.Description = Lng.Str("Config.DlgFolderUserDefText", "Bitte wählen Sie den Ordner aus, in dem die Benutzerdaten gespeichert werden sollen.");
			// Cancelling the folder dialog leaves the text box unchanged.
			if( dlgFolder.ShowDialog(this) == DialogResult.Cancel ) return;
            txtUserDataUserDef.Text = Fnc.AddPathSlash(dlgFolder.SelectedPath);
		}
        #endregion

        #region btnHelp_Click
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string cHelpFile = Fnc.ExpandEnvVars(Lng.Str("Language.HelpFile", Settings.Config.AppPath + "eToolz.chm"));
            // The language table can name its own help file, with environment variables expanded;
            // if that file is absent, eToolz.chm in the program folder is used.
            if (!System.IO.File.Exists(cHelpFile)) cHelpFile = Settings.Config.AppPath + "eToolz.chm";			// fallback

            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "hh.exe";
                // File and topic are joined with :: and quoted, so a path with spaces reaches
                // hh.exe as one argument.
                p.StartInfo.Arguments = "\"" + cHelpFile + "::/install.html#install\"";
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                p.StartInfo.UseShellExecute = true;
                p.Start();
            }
            catch
            {
                // The message names eToolz.chm, not the path that was tried.
                MessageBox.Show(Lng.Str("General.MsgNoHelpText", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", "eToolz.chm"),
                    Lng.Str("General.MsgNoHelpTitle", "Hilfe"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmbLanguage_SelectedIndexChanged
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the language by its display text and stores it in Settings.General straight
            // away, before OK is pressed.
            Lng.LoadLanguage(cmbLanguage.Text);
            Settings.General.Language = Lng.CurrentLanguage;
            UpdateLanguage();
        }
        #endregion
    }
}
