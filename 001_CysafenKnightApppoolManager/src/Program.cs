/*
 * Starts the Windows Forms application with at most one running instance. When another process has
 * the same name, it brings the window titled "应用程序池管理" to the front and exits; otherwise it opens
 * MainForm.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cysafen.Knight.ApppoolManager
{
    static class Program
    {
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(String lpClassName, String lpWindowName);
        [DllImport("user32.dll")]
        static extern int SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    // FindWindow with a null class matches on the exact title. If no window
                    // matches, it returns zero and the process still exits.
                    IntPtr ptr = FindWindow(null, "应用程序池管理");
                    SetForegroundWindow(ptr);
                    return;
                }
            }

            Application.Run(new MainForm());
        }
    }
}
