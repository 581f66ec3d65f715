using System;
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Forms;

namespace Miritra.Zaltanex.TRI_KA_2
{
    static class Program
    {
        /// <summary>
        /// Start: the main window on the data folder given as first argument, or on the default
        /// one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args.Length > 0 ? args[0] : null));
        }
    }
}
