using System;
using System.Windows.Forms;
using ZenraVo.ITF;
using ZenraVo.BLL;
namespace ObdaRex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
        // Visual styles must be enabled before the first form is created, or controls keep the
        // classic look.
        Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks on the message loop until the main form closes.
            Application.Run(new frmMain());
        }
    }
}
