using System;
using System.Windows.Forms;

namespace MapInfoConverter
{
    internal static class Program
    {
        /// <summary>
        /// Both WinForms and the OLE drag and drop in SelectType need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // These settings must come before the first form, the splash, is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (SplashForm splash = new SplashForm())
            {
                splash.ShowDialog();
            }
            Application.Run(new MainForm());
        }
    }
}
