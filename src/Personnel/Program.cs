/*
 * Starts the WinForms application, refusing to run a second copy of the named executable, and
 * keeps the main form in a static field for other code.
 */
using System;
 
using System.Windows.Forms;
using System.Diagnostics;

namespace Personnel
{
    static class Program
    {
        public static FrmMain frmMain;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int pcount = 0;
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // ProcessName has no ".exe" suffix, so it is added before comparing; the current
                // process also matches.
                if (process.ProcessName.ToLower() + ".exe" == "星浩招聘软件.exe")
                {
                    pcount++;
                }
            }
            // The running copy counts itself, so more than one match means another copy is already
            // open.
            if (pcount > 1)
            {
                // No message loop is running yet, so Main simply returns and the process ends.
                Application.Exit();
            }
            else
            {
                Application.Run(frmMain = new FrmMain());
            }
        }
    }
}
