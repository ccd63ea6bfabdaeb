using System;
using System.Threading;
using System.Windows.Forms;
using TelvoLor.ExceptionHandling;
using TelvoLor.Forms;

namespace TelvoLor
{
    static class Program
    {
        /// <summary>
        /// Inserted between the configuration file's name and its extension (Settings.DefaultConfigPath).
        /// </summary>
        public static string configuationFileNameExtension = "";

        /// <summary>
        /// Set when an unhandled error ends the program; no more commands are queued then.
        /// </summary>
        public static bool abortingApp = false;

        /// <summary>
        /// Runs the main window. The /L option is read by FrmSonarDisplay from the command line.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                abortingApp = true;
                Error.HandleException_Exit(e.Exception);
            };
            Application.Run(new FrmMain());
        }
    }
}
