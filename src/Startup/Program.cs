using System;
using System.Windows.Forms;
using EDBtoPSTConverter;

namespace Startup
{
    static class ApplicationHost
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any control is created.
            Application.EnableVisualStyles();
            // Must run before the first window exists, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EDBtoPSTConverter.EDBtoPSTConverter());
        }
    }
}
