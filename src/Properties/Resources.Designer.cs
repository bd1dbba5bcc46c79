// Strongly typed access to Resources.resx, written in the form the resource designer gives it.
using System.Drawing;
using System.Resources;

namespace eToolz.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("eToolz.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap About { get { return (Bitmap)ResourceManager.GetObject("About"); } }
        internal static Bitmap Accept { get { return (Bitmap)ResourceManager.GetObject("Accept"); } }
        internal static Bitmap Copy { get { return (Bitmap)ResourceManager.GetObject("Copy"); } }
        internal static Bitmap Cut { get { return (Bitmap)ResourceManager.GetObject("Cut"); } }
        internal static Bitmap Dns { get { return (Bitmap)ResourceManager.GetObject("Dns"); } }
        internal static Bitmap EMail { get { return (Bitmap)ResourceManager.GetObject("EMail"); } }
        internal static Bitmap Exit { get { return (Bitmap)ResourceManager.GetObject("Exit"); } }
        internal static Bitmap FlushDns { get { return (Bitmap)ResourceManager.GetObject("FlushDns"); } }
        internal static Bitmap FolderSel { get { return (Bitmap)ResourceManager.GetObject("FolderSel"); } }
        internal static Bitmap Help { get { return (Bitmap)ResourceManager.GetObject("Help"); } }
        internal static Bitmap Homepage { get { return (Bitmap)ResourceManager.GetObject("Homepage"); } }
        internal static Bitmap HttpHead { get { return (Bitmap)ResourceManager.GetObject("HttpHead"); } }
        internal static Bitmap Languages { get { return (Bitmap)ResourceManager.GetObject("Languages"); } }
        internal static Bitmap ListInfo { get { return (Bitmap)ResourceManager.GetObject("ListInfo"); } }
        internal static Bitmap Local { get { return (Bitmap)ResourceManager.GetObject("Local"); } }
        internal static Bitmap MailCheck { get { return (Bitmap)ResourceManager.GetObject("MailCheck"); } }
        internal static Bitmap MailHead { get { return (Bitmap)ResourceManager.GetObject("MailHead"); } }
        internal static Bitmap MultiPing { get { return (Bitmap)ResourceManager.GetObject("MultiPing"); } }
        internal static Bitmap Open { get { return (Bitmap)ResourceManager.GetObject("Open"); } }
        internal static Bitmap Paste { get { return (Bitmap)ResourceManager.GetObject("Paste"); } }
        internal static Bitmap Ping { get { return (Bitmap)ResourceManager.GetObject("Ping"); } }
        internal static Bitmap Save { get { return (Bitmap)ResourceManager.GetObject("Save"); } }
        internal static Bitmap SaveSel { get { return (Bitmap)ResourceManager.GetObject("SaveSel"); } }
        internal static Bitmap SelectAll { get { return (Bitmap)ResourceManager.GetObject("SelectAll"); } }
        internal static Bitmap Settings { get { return (Bitmap)ResourceManager.GetObject("Settings"); } }
        internal static Bitmap Start { get { return (Bitmap)ResourceManager.GetObject("Start"); } }
        internal static Bitmap Stop { get { return (Bitmap)ResourceManager.GetObject("Stop"); } }
        internal static Bitmap Support { get { return (Bitmap)ResourceManager.GetObject("Support"); } }
        internal static Bitmap Time { get { return (Bitmap)ResourceManager.GetObject("Time"); } }
        internal static Bitmap Trace { get { return (Bitmap)ResourceManager.GetObject("Trace"); } }
        internal static Bitmap Whois { get { return (Bitmap)ResourceManager.GetObject("Whois"); } }
        internal static Bitmap about_lng_german { get { return (Bitmap)ResourceManager.GetObject("about_lng_german"); } }
        internal static Bitmap about_lnk_email { get { return (Bitmap)ResourceManager.GetObject("about_lnk_email"); } }
        internal static Bitmap about_lnk_website { get { return (Bitmap)ResourceManager.GetObject("about_lnk_website"); } }
        internal static Icon eToolz { get { return (Icon)ResourceManager.GetObject("eToolz"); } }
    }
}
