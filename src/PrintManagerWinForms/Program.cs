using System;
using System.Windows.Forms;

namespace PrintManager
{
    static class Program
    {
        /// <summary>
        /// Entry point of the Windows Forms print manager.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
