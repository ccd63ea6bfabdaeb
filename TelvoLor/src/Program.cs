using System;
using System.Windows.Forms;
using TelvoLor.Forms;

namespace TelvoLor
{
    static class Program
    {
        /// <summary>
        /// Text put between the configuration file name and its extension; empty gives
        /// CurrentSettings.ini beside the exe.
        /// </summary>
        public static string configuationFileNameExtension = "";

        /// <summary>
        /// Set while the application shuts down; no command is queued then.
        /// </summary>
        public static bool abortingApp;

        /// <summary>
        /// Runs the main window. FrmSonarDisplay reads the /L option from the command line.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
            abortingApp = true;
        }
    }
}
