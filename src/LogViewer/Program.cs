using System;
using System.Windows.Forms;

namespace PrintManager
{
    static class Program
    {
        /// <summary>
        /// The log viewer: Form_Log shows the messages that VAT_ShowLogMs sends to port 23455.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Log());
        }
    }
}
