#region using

using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Web;
using eToolz.Properties;

#endregion

namespace eToolz
{
    /// <summary>
    /// Summary description for About.
    /// </summary>
    public class formInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblProdName;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.Label lblRights;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.LinkLabel lnkEMail;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Label lblWebsite;
        private System.Windows.Forms.GroupBox grpAuthor;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabReg;
        private System.Windows.Forms.TextBox txtReg;
        private System.Windows.Forms.TabPage tabLang;
        private System.Windows.Forms.PictureBox picLang;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblTranslatorName;
        private System.Windows.Forms.Label lblTranslator;
        private System.Windows.Forms.Label lblLangWebsite;
        private System.Windows.Forms.LinkLabel lnkLangEMail;
        private System.Windows.Forms.Label lblLangEMail;
        private System.Windows.Forms.LinkLabel lnkLangWebsite;
        private System.Windows.Forms.TabPage tabCredits;
        /// <summary>
        /// Filled at runtime by UpdateLanguage with a bold heading and an indented credit line; its
        /// LinkClicked event is wired to rtfCredits_LinkClicked.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtfCredits;
        private System.Windows.Forms.TextBox txtCredits;
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public formInfo()
        {
            // Creates the controls with designer captions such as "#"; the real texts arrive only
            // on Load, so nothing here may rely on localized captions.
            InitializeComponent();
        }

        /// <summary>
        /// Passt die Beschriftungen des Fensters an die gerade gültige Sprache an
        /// </summary>
        private void UpdateLanguage()
        {
            FileInfo fi = new FileInfo( Assembly.GetExecutingAssembly().Location );
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo( fi.FullName );

            // Schriftart aus Languagedatei
            int nFontSize;
            // The size must parse as a whole number: "9" gives 9 pt, while "9.5" makes
            // Convert.ToInt32 throw FormatException and falls back to 8, replacing the designer's
            // 8.25.
            try
            {
                nFontSize = Convert.ToInt32( Lng.Str( "General.Font.Size", "8" ) );
            }
            catch
            {
                nFontSize = 8;
            }
            // The form font reaches child controls that set no font of their own; lblProdName and
            // lblLanguage have designer fonts, so they get the bold variant explicitly, and both
            // labels share one Font instance.
            this.Font = new System.Drawing.Font( Lng.Str( "General.Font.Name", "Tahoma" ), nFontSize );
            this.lblProdName.Font = new System.Drawing.Font( Lng.Str( "General.Font.Name", "Tahoma" ), nFontSize, System.Drawing.FontStyle.Bold );
            this.lblLanguage.Font = this.lblProdName.Font;

            // The product name fills the {0} placeholder in the title text.
            this.Text = Lng.Str( "About.Form.Title", "Info über {0}", fvi.ProductName );
            this.lblProdName.Text = fvi.ProductName;
            this.lblDesc.Text = Lng.Str( "About.lblDesc", "Die wichtigsten Tools fürs Internet" );
            this.lblVersion.Text = Lng.Str( "About.lblVersion", "Version {0}", fvi.ProductVersion );
            this.lblCopy.Text = fvi.LegalCopyright;
            this.lblRights.Text = Lng.Str( "About.lblRights", "Alle Rechte vorbehalten." );

            this.grpAuthor.Text = Lng.Str( "About.grpAuthor", "Autor" );
            this.lblWebsite.Text = Lng.Str( "About.lblWebsite", "Webseite:" );
            this.lblEMail.Text = Lng.Str( "About.lblEMail", "E-Mail:" );

            this.tabLang.Text = Lng.Str( "About.tabLang", "Übersetzung" );
            this.lblLanguage.Text = Lng.CurrentLanguage;
            // An empty language name is shown with the built-in label "Deutsch (intern)" instead
            // of a blank.
            if( Lng.CurrentLanguage == "" )
            {
                this.lblLanguage.Text = "Deutsch (intern)";
            }

            this.lblTranslator.Text = Lng.Str( "About.lblTranslator", "Übersetzer:" );
            // The translator name, website and e-mail come from the language file; the link
            // handlers read the same keys again when clicked rather than using the label text.
            this.lblTranslatorName.Text = Lng.Str( "Language.Translator.Name", "Max Mustermann" );
            this.lblLangWebsite.Text = Lng.Str( "About.lblWebsite", "Webseite:" );
            this.lblLangEMail.Text = Lng.Str( "About.lblEMail", "E-Mail:" );

            this.lnkLangWebsite.Text = Lng.Str( "Language.Translator.Website", "www.toolmaker.example" );
            this.lnkLangEMail.Text = Lng.Str( "Language.Translator.EMail", "info@toolmaker.example" );

            // Flaggen-Grafik anzeigen
            String strFlagImage = Lng.Str( "Language.FlagImageFile", "" );
            // Path and file name are joined with no separator, so Lng.LanguagePath must end with
            // one; with an empty key or a missing file, the designer's flag image stays.
            if( strFlagImage != "" && File.Exists( Lng.LanguagePath + strFlagImage ) )
            {
                this.picLang.Image = Image.FromFile( Lng.LanguagePath + strFlagImage );
                // picLang auto-sizes to the new image, so this places the flag's right edge at x =
                // 100, just left of lblLanguage at 111; a 16-pixel-wide flag gets Left = 84.
                this.picLang.Left = 100 - this.picLang.Width;
            }

            this.tabReg.Text = Lng.Str( "About.tabReg", "Registrierung" );
            // Non-empty licence data is shown verbatim in the read-only box; otherwise a localized
            // free-version notice is shown.
            if( Settings.LicData != "" )
            {
                this.txtReg.Text = Settings.LicData;
            }
            else
            {
                this.txtReg.Text = Lng.Str( "About.txtRegDefault", "Kostenlose Version\\w\\w(Keine gültige Lizenzdatei)" );
            }

            this.tabCredits.Text = Lng.Str( "About.tabCredits", "Danksagung" );

            // The credits are rebuilt on every call by inserting text at the caret; each
            // SelectedText insert takes the SelectionFont and SelectionIndent set just before it.
            rtfCredits.Clear();
            Font oFont = new Font( this.rtfCredits.Font, FontStyle.Bold );
            this.rtfCredits.SelectionFont = oFont;
            this.rtfCredits.SelectionIndent = 0;
            this.rtfCredits.SelectedText = Lng.Str( "About.rtfCredits.Icons", "Icons" ) + "\r\n";
            // Collapsing the selection keeps the caret at the end, so the next insert appends
            // rather than replacing text.
            this.rtfCredits.SelectionLength = 0;

            this.rtfCredits.SelectionFont = this.rtfCredits.Font;
            this.rtfCredits.SelectionIndent = 10;
            // The URL goes into {0}; because RichTextBox detects URLs by default, it becomes a
            // clickable link handled by rtfCredits_LinkClicked.
            this.rtfCredits.SelectedText = Lng.Str( "About.rtfCredits.Icons.FatCow", "FatCow Web Hosting ({0})", "http://www.fatcow.com/free-icons" ) + "\r\n";
            this.rtfCredits.SelectionLength = 0;


            // Schaltflächen
            this.btnClose.Text = Lng.Str( "General.Button.Close", "Schließen" );
        }

        /// <summary>
        /// Beschriftungen und Icon-Grafik werden beim Laden des Fensters gesetzt.
        /// </summary>
        private void formInfo_Load( object sender, EventArgs e )
        {
            // Load fires once before the dialog is first shown, so the captions reflect the
            // language active at that moment.
            UpdateLanguage();
        }

        /// <summary>
        /// Schliesst das Fenster
        /// </summary>
        private void btnClose_Click( object sender, EventArgs e )
        {
            // btnClose also carries DialogResult OK, so a modal caller sees OK.
            Close();
        }

        /// <summary>
        /// Webseitenlink aufrufen
        /// </summary>
        private void lnkWebsite_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // The author's website is fixed here and does not depend on lnkWebsite.Text; with
            // UseShellExecute the default handler opens it, and Start throwing (for example when
            // no handler is registered) leads to the localized error box.
            try
            {
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                oProcess.StartInfo.FileName = "http://www.toolmaker.example/";
                oProcess.StartInfo.UseShellExecute = true;
                oProcess.Start();
            }
            catch
            {
                MessageBox.Show( this, 
                    Lng.Str( "General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht geöffnet werden." ),
                    Lng.Str( "General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden" ),
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// E-Mail-Link aufrufen
        /// </summary>
        private void lnkEMail_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                FileInfo fi = new FileInfo( Assembly.GetExecutingAssembly().Location );
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo( fi.FullName );

                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                string strToMailAddress = "info@toolmaker.example";
                // UrlEncode turns spaces into "+", which a mailto URI does not read as a space, so
                // they become %20; "Tools 1.0" becomes "Tools+1.0" and then "Tools%201.0". A
                // literal plus in the name is already %2B and is not touched.
                string strSubject = string.Format( "{0} {1}", fvi.ProductName, fvi.ProductVersion );
                strSubject = HttpUtility.UrlEncode( strSubject ).Replace( "+", "%20" );
                oProcess.StartInfo.FileName = "mailto:" + strToMailAddress + "?subject=" + strSubject;
                oProcess.StartInfo.UseShellExecute = true;
                oProcess.Start();
            }
            catch
            {
                MessageBox.Show( this, 
                    Lng.Str( "General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht geöffnet werden." ),
                    Lng.Str( "General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden" ),
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        /// <summary>
        /// Webseitenlink aufrufen
        /// </summary>
        private void lnkLangWebsite_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                oProcess.StartInfo.FileName = "http://" + Lng.Str( "Language.Translator.Website", "www.toolmaker.example" );
                oProcess.StartInfo.UseShellExecute = true;
                oProcess.Start();
            }
            catch
            {
                MessageBox.Show( this, 
                    Lng.Str( "General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht geöffnet werden." ),
                    Lng.Str( "General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden" ),
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// E-Mail-Link aufrufen
        /// </summary>
        private void lnkLangEMail_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                FileInfo fi = new FileInfo( Assembly.GetExecutingAssembly().Location );
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo( fi.FullName );

                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                // The recipient is read from the language file on each click, with the subject
                // naming the product the language file belongs to.
                string strToMailAddress = Lng.Str( "Language.Translator.EMail", "info@toolmaker.example" );
                string strSubject = string.Format( "Language file for {0}", fvi.ProductName );
                strSubject = HttpUtility.UrlEncode( strSubject ).Replace( "+", "%20" );
                oProcess.StartInfo.FileName = "mailto:" + strToMailAddress + "?subject=" + strSubject;
                oProcess.StartInfo.UseShellExecute = true;
                oProcess.Start();
            }
            catch
            {
                MessageBox.Show( this, 
                    Lng.Str( "General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht geöffnet werden." ),
                    Lng.Str( "General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden" ),
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// KeyDown wird abgefangen, damit ESC-Taste das Fenster schliesst
        /// </summary>
        private void formInfo_KeyDown( object sender, KeyEventArgs e )
        {
            // KeyPreview is set in the designer, so the form sees Escape even while a child
            // control has focus.
            if( e.KeyCode == Keys.Escape )
            {
                Close();
            }
        }

        /// <summary>
        /// Eventhandler für Klicken auf Link im Text
        /// </summary>
        private void rtfCredits_LinkClicked( object sender, LinkClickedEventArgs e )
        {
            try
            {
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                // LinkText is the URL text the RichTextBox detected, passed to the shell
                // unchanged.
                oProcess.StartInfo.FileName = e.LinkText;
                oProcess.StartInfo.UseShellExecute = true;
                oProcess.Start();
            }
            catch
            {
                MessageBox.Show( this,
                    Lng.Str( "General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht geöffnet werden." ),
                    Lng.Str( "General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden" ),
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose; the base call disposes
            // the child controls.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formInfo));
            this.lblProdName = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.lblRights = new System.Windows.Forms.Label();
            this.lnkEMail = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.grpAuthor = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabReg = new System.Windows.Forms.TabPage();
            this.txtReg = new System.Windows.Forms.TextBox();
            this.tabLang = new System.Windows.Forms.TabPage();
            this.picLang = new System.Windows.Forms.PictureBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblTranslatorName = new System.Windows.Forms.Label();
            this.lblTranslator = new System.Windows.Forms.Label();
            this.lblLangWebsite = new System.Windows.Forms.Label();
            this.lnkLangEMail = new System.Windows.Forms.LinkLabel();
            this.lblLangEMail = new System.Windows.Forms.Label();
            this.lnkLangWebsite = new System.Windows.Forms.LinkLabel();
            this.tabCredits = new System.Windows.Forms.TabPage();
            this.rtfCredits = new System.Windows.Forms.RichTextBox();
            this.txtCredits = new System.Windows.Forms.TextBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpAuthor.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabReg.SuspendLayout();
            this.tabLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLang)).BeginInit();
            this.tabCredits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProdName
            // 
            this.lblProdName.AutoSize = true;
            this.lblProdName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdName.Location = new System.Drawing.Point(66, 9);
            this.lblProdName.Name = "lblProdName";
            this.lblProdName.Size = new System.Drawing.Size(16, 13);
            this.lblProdName.TabIndex = 6;
            this.lblProdName.Text = "#";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(66, 24);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(15, 13);
            this.lblDesc.TabIndex = 7;
            this.lblDesc.Text = "#";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(66, 39);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(15, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "#";
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(9, 63);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(164, 13);
            this.lblCopy.TabIndex = 9;
            this.lblCopy.Text = "Copyright © Max Mustermann";
            // 
            // lblRights
            // 
            this.lblRights.AutoSize = true;
            this.lblRights.Location = new System.Drawing.Point(9, 78);
            this.lblRights.Name = "lblRights";
            this.lblRights.Size = new System.Drawing.Size(126, 13);
            this.lblRights.TabIndex = 10;
            this.lblRights.Text = "Alle Rechte vorbehalten.";
            // 
            // lnkEMail
            // 
            this.lnkEMail.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkEMail.AutoSize = true;
            this.lnkEMail.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkEMail.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkEMail.Location = new System.Drawing.Point(114, 33);
            this.lnkEMail.Name = "lnkEMail";
            this.lnkEMail.Size = new System.Drawing.Size(74, 13);
            this.lnkEMail.TabIndex = 19;
            this.lnkEMail.TabStop = true;
            this.lnkEMail.Text = "info@toolmaker.example";
            this.lnkEMail.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEMail_LinkClicked);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkWebsite.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkWebsite.Location = new System.Drawing.Point(114, 18);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(74, 13);
            this.lnkWebsite.TabIndex = 18;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "www.toolmaker.example";
            this.lnkWebsite.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(9, 33);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(39, 13);
            this.lblEMail.TabIndex = 17;
            this.lblEMail.Text = "E-Mail:";
            this.lblEMail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(9, 18);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(56, 13);
            this.lblWebsite.TabIndex = 16;
            this.lblWebsite.Text = "Webseite:";
            this.lblWebsite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpAuthor
            // 
            this.grpAuthor.Controls.Add(this.lblWebsite);
            this.grpAuthor.Controls.Add(this.lnkEMail);
            this.grpAuthor.Controls.Add(this.lblEMail);
            this.grpAuthor.Controls.Add(this.lnkWebsite);
            this.grpAuthor.Location = new System.Drawing.Point(9, 99);
            this.grpAuthor.Name = "grpAuthor";
            this.grpAuthor.Size = new System.Drawing.Size(387, 57);
            this.grpAuthor.TabIndex = 20;
            this.grpAuthor.TabStop = false;
            this.grpAuthor.Text = "Autor";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabReg);
            this.tabControl1.Controls.Add(this.tabLang);
            this.tabControl1.Controls.Add(this.tabCredits);
            this.tabControl1.Location = new System.Drawing.Point(9, 165);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(387, 111);
            this.tabControl1.TabIndex = 25;
            // 
            // tabReg
            // 
            this.tabReg.Controls.Add(this.txtReg);
            this.tabReg.Location = new System.Drawing.Point(4, 22);
            this.tabReg.Name = "tabReg";
            this.tabReg.Padding = new System.Windows.Forms.Padding(3);
            this.tabReg.Size = new System.Drawing.Size(379, 85);
            this.tabReg.TabIndex = 2;
            this.tabReg.Text = "Registrierung";
            this.tabReg.UseVisualStyleBackColor = true;
            // 
            // txtReg
            // 
            this.txtReg.BackColor = System.Drawing.SystemColors.Window;
            this.txtReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtReg.Location = new System.Drawing.Point(3, 3);
            this.txtReg.Multiline = true;
            this.txtReg.Name = "txtReg";
            this.txtReg.ReadOnly = true;
            this.txtReg.Size = new System.Drawing.Size(373, 79);
            this.txtReg.TabIndex = 1;
            this.txtReg.WordWrap = false;
            // 
            // tabLang
            // 
            this.tabLang.Controls.Add(this.picLang);
            this.tabLang.Controls.Add(this.lblLanguage);
            this.tabLang.Controls.Add(this.lblTranslatorName);
            this.tabLang.Controls.Add(this.lblTranslator);
            this.tabLang.Controls.Add(this.lblLangWebsite);
            this.tabLang.Controls.Add(this.lnkLangEMail);
            this.tabLang.Controls.Add(this.lblLangEMail);
            this.tabLang.Controls.Add(this.lnkLangWebsite);
            this.tabLang.Location = new System.Drawing.Point(4, 22);
            this.tabLang.Name = "tabLang";
            this.tabLang.Padding = new System.Windows.Forms.Padding(3);
            this.tabLang.Size = new System.Drawing.Size(379, 85);
            this.tabLang.TabIndex = 0;
            this.tabLang.Text = "Übersetzung";
            this.tabLang.UseVisualStyleBackColor = true;
            // 
            // picLang
            // 
            this.picLang.Image = ((System.Drawing.Image)(resources.GetObject("picLang.Image")));
            this.picLang.Location = new System.Drawing.Point(54, 10);
            this.picLang.Name = "picLang";
            this.picLang.Size = new System.Drawing.Size(47, 11);
            this.picLang.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLang.TabIndex = 29;
            this.picLang.TabStop = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.Location = new System.Drawing.Point(111, 9);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(53, 13);
            this.lblLanguage.TabIndex = 30;
            this.lblLanguage.Text = "Deutsch";
            // 
            // lblTranslatorName
            // 
            this.lblTranslatorName.AutoSize = true;
            this.lblTranslatorName.Location = new System.Drawing.Point(111, 27);
            this.lblTranslatorName.Name = "lblTranslatorName";
            this.lblTranslatorName.Size = new System.Drawing.Size(101, 13);
            this.lblTranslatorName.TabIndex = 28;
            this.lblTranslatorName.Text = "Max Mustermann";
            // 
            // lblTranslator
            // 
            this.lblTranslator.AutoSize = true;
            this.lblTranslator.Location = new System.Drawing.Point(9, 27);
            this.lblTranslator.Name = "lblTranslator";
            this.lblTranslator.Size = new System.Drawing.Size(56, 13);
            this.lblTranslator.TabIndex = 27;
            this.lblTranslator.Text = "Webseite:";
            this.lblTranslator.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLangWebsite
            // 
            this.lblLangWebsite.AutoSize = true;
            this.lblLangWebsite.Location = new System.Drawing.Point(9, 45);
            this.lblLangWebsite.Name = "lblLangWebsite";
            this.lblLangWebsite.Size = new System.Drawing.Size(56, 13);
            this.lblLangWebsite.TabIndex = 23;
            this.lblLangWebsite.Text = "Webseite:";
            this.lblLangWebsite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnkLangEMail
            // 
            this.lnkLangEMail.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangEMail.AutoSize = true;
            this.lnkLangEMail.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangEMail.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangEMail.Location = new System.Drawing.Point(111, 60);
            this.lnkLangEMail.Name = "lnkLangEMail";
            this.lnkLangEMail.Size = new System.Drawing.Size(74, 13);
            this.lnkLangEMail.TabIndex = 26;
            this.lnkLangEMail.TabStop = true;
            this.lnkLangEMail.Text = "info@toolmaker.example";
            this.lnkLangEMail.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLangEMail_LinkClicked);
            // 
            // lblLangEMail
            // 
            this.lblLangEMail.AutoSize = true;
            this.lblLangEMail.Location = new System.Drawing.Point(9, 60);
            this.lblLangEMail.Name = "lblLangEMail";
            this.lblLangEMail.Size = new System.Drawing.Size(39, 13);
            this.lblLangEMail.TabIndex = 24;
            this.lblLangEMail.Text = "E-Mail:";
            this.lblLangEMail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnkLangWebsite
            // 
            this.lnkLangWebsite.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangWebsite.AutoSize = true;
            this.lnkLangWebsite.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangWebsite.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangWebsite.Location = new System.Drawing.Point(111, 45);
            this.lnkLangWebsite.Name = "lnkLangWebsite";
            this.lnkLangWebsite.Size = new System.Drawing.Size(74, 13);
            this.lnkLangWebsite.TabIndex = 25;
            this.lnkLangWebsite.TabStop = true;
            this.lnkLangWebsite.Text = "www.toolmaker.example";
            this.lnkLangWebsite.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLangWebsite_LinkClicked);
            // 
            // tabCredits
            // 
            this.tabCredits.BackColor = System.Drawing.Color.White;
            this.tabCredits.Controls.Add(this.rtfCredits);
            this.tabCredits.Controls.Add(this.txtCredits);
            this.tabCredits.Location = new System.Drawing.Point(4, 22);
            this.tabCredits.Name = "tabCredits";
            this.tabCredits.Padding = new System.Windows.Forms.Padding(3);
            this.tabCredits.Size = new System.Drawing.Size(379, 85);
            this.tabCredits.TabIndex = 1;
            this.tabCredits.Text = "Danksagung";
            // 
            // rtfCredits
            // 
            this.rtfCredits.BackColor = System.Drawing.Color.White;
            this.rtfCredits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfCredits.ForeColor = System.Drawing.Color.Black;
            this.rtfCredits.Location = new System.Drawing.Point(3, 3);
            this.rtfCredits.Name = "rtfCredits";
            this.rtfCredits.ReadOnly = true;
            this.rtfCredits.Size = new System.Drawing.Size(373, 79);
            this.rtfCredits.TabIndex = 23;
            this.rtfCredits.Text = "";
            this.rtfCredits.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtfCredits_LinkClicked);
            // 
            // txtCredits
            // 
            this.txtCredits.BackColor = System.Drawing.SystemColors.Window;
            this.txtCredits.Location = new System.Drawing.Point(6, 6);
            this.txtCredits.MaxLength = 0;
            this.txtCredits.Multiline = true;
            this.txtCredits.Name = "txtCredits";
            this.txtCredits.ReadOnly = true;
            this.txtCredits.Size = new System.Drawing.Size(366, 72);
            this.txtCredits.TabIndex = 24;
            this.txtCredits.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
            this.picIcon.Location = new System.Drawing.Point(18, 15);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 11;
            this.picIcon.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Image = global::eToolz.Properties.Resources.Accept;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(264, 285);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(132, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // formInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(406, 322);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grpAuthor);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblRights);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblProdName);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info über";
            this.Load += new System.EventHandler(this.formInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formInfo_KeyDown);
            this.grpAuthor.ResumeLayout(false);
            this.grpAuthor.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabReg.ResumeLayout(false);
            this.tabReg.PerformLayout();
            this.tabLang.ResumeLayout(false);
            this.tabLang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLang)).EndInit();
            this.tabCredits.ResumeLayout(false);
            this.tabCredits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
