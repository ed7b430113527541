using System;
using System.Windows.Forms;

namespace ImageAutoRotate
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles must be enabled before any control is created, or the first forms draw
            // with the classic theme.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The command-line arguments go to the main form. When the app is started from the
            // folder context menu, they carry the folder path.
            Application.Run(new FormImageAutoRotator(args));
        }
    }
}
