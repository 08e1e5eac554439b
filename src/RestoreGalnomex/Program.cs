using System;
using System.Windows.Forms;
using RestoreGalnomex.View;

namespace RestoreGalnomex
{
    static class Program
    {
        /// <summary>
        /// Runs the restore wizard; it looks for Galnomex_Transfer beside this executable.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RestoreGalnomexView());
        }
    }
}
