using System;
using System.Windows.Forms;

namespace AttendanceConnector
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Login is the main form, and the application exits when it closes.
            Application.Run(new Login());
        }
    }
}
