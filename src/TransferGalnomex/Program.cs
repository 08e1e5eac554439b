using System;
using System.Windows.Forms;
using TransferGalnomex.View;

namespace TransferGalnomex
{
    static class Program
    {
        /// <summary>
        /// Runs the transfer wizard on the installation that the registry names.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TransferGalnomexView());
        }
    }
}
