/*
 * Lets only one copy of the Windows Forms app run per user data path: a named mutex decides
 * whether this process is the first copy. A later copy finds the running window, restores it,
 * brings it to the front and exits. The first copy hooks both exception events to show a report
 * dialog over the main form, then runs the message loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Mirevo.RemoteManager.MainApplication
{
    static class Program
    {
        //声明
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(
            IntPtr hWnd,//窗体的句柄
            int nCmdShow//可选值
        );

        [DllImport("user32.dll",EntryPoint= "BringWindowToTop")]
        static extern int BringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);//,查找窗体句柄必须不可缺少

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern int SetForegroundWindow(IntPtr hWnd);
        
        /// <summary>
        /// 是否只启动一次小骑士
        /// </summary>
        public static bool bOnlyOneInstance = false;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bOnlyOneInstance = false;
            // Backslashes are replaced because a named mutex treats them as a namespace separator,
            // so "a\b" becomes "a_b". The out flag is true only when this call created the mutex.
            Mutex mtx = new Mutex(true, Application.UserAppDataPath.Replace("\\", "_"), out bOnlyOneInstance);
            if (!bOnlyOneInstance)
            {
                // Looks up the running copy by its exact window title (MainForm.Text).
                IntPtr hWnd = FindWindow(null, "青松坊小骑士");
                // 1 is SW_SHOWNORMAL, which restores a minimized window.
                ShowWindow(hWnd, 1);
                SetForegroundWindow(hWnd);

                // Ends the second process before any form is created.
                System.Environment.Exit(0);
            }
            else
            {
                // Exceptions on the UI thread go to ThreadException, and exceptions on other
                // threads reach UnhandledException.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                MainForm newForm = new MainForm();
                _mainForm = newForm;
                Application.Run(newForm);
                // Keeps the mutex reachable until Run returns, so it is not collected and released
                // while the form is open.
                GC.KeepAlive(mtx);
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionReportForm from = new ExceptionReportForm(
e.ExceptionObject as Exception);
            from.ShowDialog(_mainForm);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionReportForm from = new ExceptionReportForm(
e.Exception);
            from.ShowDialog(_mainForm);
        }

        /// <summary>
        /// Set before Run so that both handlers can show the report dialog owned by the main
        /// window.
        /// </summary>
        private static MainForm _mainForm = null;
    }
}
