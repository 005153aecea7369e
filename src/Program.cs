using System;
using System.Windows.Forms;

namespace Teeboost_Fenvarex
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
            Globals.Main = new Main();
            Application.Run(Globals.Main);
        }
    }
}
