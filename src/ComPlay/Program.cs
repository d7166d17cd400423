using System;
using System.Windows;
using System.Windows.Forms;

namespace ComPlay
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both must run before any window is created, so they precede Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the Datalogger form closes.
            Application.Run(new Datalogger());

        }
    }
}
