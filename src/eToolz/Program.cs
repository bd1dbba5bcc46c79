/*
 * Starts the program: hands the command-line arguments to Settings, then runs the main form until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace eToolz
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Assigned before formMain is constructed, so the form can already read them.
            Settings.CmdLineArgs = args;
            Application.EnableVisualStyles();
            Application.Run(new formMain());
        }
    }
}
