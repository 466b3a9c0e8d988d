/*
 * Downloads and installs a queue of products one after another, reporting progress through
 * GlobalEvent and errors through a small log wrapper. InstallManager holds contexts in the order
 * they were added. For each one it fetches the package, using a cached copy first, and records its
 * path on the product. It then runs the installer's commands, which read that downloaded path to
 * launch an exe, feed wusa.exe or unzip. An MSI P/Invoke helper and the standard Windows Installer
 * result codes sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.Compress;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.SoftInstall
{
    /// <summary>
    /// 安装上下文：一个安装程序及其日志
    /// </summary>
    public class InstallerContext
    {
        /// <summary>
        /// Links both ways: the context keeps the installer and sets the installer's Context back
        /// to itself, so a second context built on the same installer replaces the first link.
        /// </summary>
        public InstallerContext(Installer installer)
        {
            Installer = installer;
            installer.Context = this;
        }

        public Installer Installer { get; private set; }

        public string ProductName
        {
            // Empty when the installer has no product, in which case the log file is named just
            // ".install.log".
            get { return Installer.Product != null ? Installer.Product.ProductName : string.Empty; }
        }

        /// <summary>
        /// 安装日志：应用程序根目录下 Logs\{产品名}.install.log
        /// </summary>
        public string GetLogFileName()
        {
            string dir = Path.Combine(StringUtility.GetAppRoot(), "Logs");
            // Creating the folder here lets callers write to the returned path at once.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return Path.Combine(dir, ProductName + ".install.log");
        }
    }

    /// <summary>
    /// 安装管理：依次下载（或取缓存）并安装各产品
    /// </summary>
    public class InstallManager
    {
        private readonly List<InstallerContext> contexts = new List<InstallerContext>();

        /// <summary>
        /// Appends without filtering duplicates, so a context added twice is installed twice.
        /// </summary>
        public void InstallerContexts(InstallerContext context)
        {
            contexts.Add(context);
        }

        public int InstallerContextCount
        {
            get { return contexts.Count; }
        }

        public void StartSynchronousInstallation()
        {
            foreach (InstallerContext context in contexts)
            {
                Product product = context.Installer.Product;
                GlobalEvent.Enqueue(string.Format("正在下载[{0}]", context.ProductName));
                if (!Download(context))
                {
                    GlobalEvent.Enqueue(string.Format("下载[{0}]失败", context.ProductName));
                    continue;
                }
                GlobalEvent.Enqueue(string.Format("正在安装[{0}]", context.ProductName));
                // A product with no commands starts as failed, so it is reported as an install
                // failure rather than a success.
                bool done = context.Installer.InstallCommands.Count > 0;
                foreach (InstallCommand command in context.Installer.InstallCommands)
                {
                    bool ok = false;
                    // Each command gets one attempt plus RetryCount retries and stops at the first
                    // success; with RetryCount 2 there are up to three runs. An exception only
                    // ends that attempt.
                    for (int i = 0; i <= command.RetryCount && !ok; i++)
                    {
                        try { ok = command.Run(this, context); }
                        catch (Exception ex) { Logging.LogMessage(TraceEventType.Error, ex.Message); }
                    }
                    // Any failed command marks the product failed, but later commands still run.
                    done &= ok;
                }
                GlobalEvent.Enqueue(string.Format(done ? "[{0}]安装完成" : "[{0}]安装失败", context.ProductName));
            }
        }

        /// <summary>
        /// 先找 DownloadTemp\{产品名} 中的缓存安装包，没有再从 ProductLink 下载到该目录
        /// </summary>
        private bool Download(InstallerContext context)
        {
            Product product = context.Installer.Product;
            string location;
            // A cached installer wins and skips the network; its path becomes the
            // DownloadedLocation that the install commands use.
            if (context.Installer.CheckForCachedInstaller(product.ProductName, out location))
            {
                product.DownloadedLocation = location;
                return true;
            }
            try
            {
                string root = StringUtility.GetAppRoot();
                // The cache folder sits beside the first "bin" in the application root:
                // "D:\App\bin\Debug\" gives "D:\App\DownloadTemp\{name}". A root without "bin"
                // makes Substring throw, and the catch turns that into a failed download.
                string dir = Path.Combine(root.Substring(0, root.IndexOf("bin")), string.Format(@"DownloadTemp\{0}", product.ProductName));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // The file keeps the link's own file name; a link path ending in /files/setup.exe
                // is saved as setup.exe.
                location = Path.Combine(dir, Path.GetFileName(product.ProductLink.LocalPath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(product.ProductLink, location);
                }
                product.DownloadedLocation = location;
                return true;
            }
            catch (Exception ex)
            {
                Logging.LogMessage(TraceEventType.Error, ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// 运行安装程序（exe），参数为替换后的 InstallArguments
    /// </summary>
    internal class ExeInstallCommand : InstallCommand
    {
        internal ExeInstallCommand(Installer installer) : base(installer) { }

        /// <summary>
        /// Runs the downloaded file with the substituted arguments, hidden and without the shell,
        /// and waits for it. Only exit code 0 counts as success, and Done is set so the command's
        /// state matches the return value.
        /// </summary>
        internal override bool Run(InstallManager installManager, InstallerContext installerContext)
        {
            Product product = installerContext.Installer.Product;
            string args = ReplaceEnvironmentVariables(product.InstallArguments, product.InstallDir, false);
            using (Process p = Process.Start(new ProcessStartInfo(product.DownloadedLocation, args) { UseShellExecute = false, CreateNoWindow = true }))
            {
                p.WaitForExit();
                Logging.LogMessage(TraceEventType.Information, string.Format("Exe install return value for product '{0}' is {1}", installerContext.ProductName, p.ExitCode));
                Done = p.ExitCode == 0;
            }
            return Done;
        }

        internal override int InstallTime { get { return 200; } }
    }

    /// <summary>
    /// 安装系统更新包（msu），由 wusa.exe 静默安装
    /// </summary>
    internal class MsuInstallCommand : InstallCommand
    {
        internal MsuInstallCommand(Installer installer) : base(installer) { }

        internal override bool Run(InstallManager installManager, InstallerContext installerContext)
        {
            Product product = installerContext.Installer.Product;
            // The package path is quoted so a path with spaces stays one argument; /quiet and
            // /norestart keep wusa silent and leave any reboot to the operator.
            string args = string.Format("\"{0}\" /quiet /norestart {1}", product.DownloadedLocation,
                ReplaceEnvironmentVariables(product.InstallArguments, product.InstallDir, false));
            using (Process p = Process.Start(new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "wusa.exe"), args) { UseShellExecute = false, CreateNoWindow = true }))
            {
                p.WaitForExit();
                // 3010: 安装成功，需要重启
                Done = p.ExitCode == 0 || p.ExitCode == 3010;
            }
            return Done;
        }

        internal override int InstallTime { get { return 200; } }
    }

    /// <summary>
    /// 解压安装包到 InstallDir\{产品名}
    /// </summary>
    internal class UnzipCommand : InstallCommand
    {
        internal UnzipCommand(Installer installer) : base(installer) { }

        internal override bool Run(InstallManager installManager, InstallerContext installerContext)
        {
            Product product = installerContext.Installer.Product;
            // Extracts into a folder named after the product under InstallDir; InstallDir
            // "C:\Soft" and product "Php" give "C:\Soft\Php".
            Done = new FileZip().UnZip(product.DownloadedLocation, Path.Combine(product.InstallDir, product.ProductName));
            return Done;
        }

        internal override int InstallTime { get { return 100; } }
    }

    /// <summary>
    /// Windows Installer 返回值
    /// </summary>
    public enum MSIInstallStatus : uint
    {
        ERROR_SUCCESS = 0,
        ERROR_INSTALL_USEREXIT = 1602,
        ERROR_INSTALL_FAILURE = 1603,
        ERROR_SUCCESS_REBOOT_INITIATED = 1641,
        ERROR_SUCCESS_REBOOT_REQUIRED = 3010
    }

    /// <summary>
    /// msi.dll 安装接口
    /// </summary>
    internal static class MsiUtil
    {
        private const int INSTALLUILEVEL_NONE = 2;
        private const int INSTALLLOGMODE_VERBOSE = 0x1000;

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiSetInternalUI(int dwUILevel, IntPtr phWnd);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern uint MsiEnableLog(int dwLogMode, string szLogFile, int dwLogAttributes);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern uint MsiInstallProduct(string szPackagePath, string szCommandLine);

        /// <summary>
        /// UI level and logging are set first because MSI applies them to the installs that follow
        /// in this process. The returned code can be compared with MSIInstallStatus, where 0 and
        /// 3010 mean success.
        /// </summary>
        internal static uint InstallProduct(string packagePath, string commandLine, string logFile)
        {
            MsiSetInternalUI(INSTALLUILEVEL_NONE, IntPtr.Zero);
            MsiEnableLog(INSTALLLOGMODE_VERBOSE, logFile, 0);
            return MsiInstallProduct(packagePath, commandLine);
        }
    }

    /// <summary>
    /// 安装日志
    /// </summary>
    internal static class Logging
    {
        internal static void LogMessage(TraceEventType type, string message)
        {
            // Error and Critical go to the error log; every other level goes to the trace log.
            new Logs().WriteLog(type == TraceEventType.Error || type == TraceEventType.Critical ? LogFile.Error : LogFile.Trace, message);
        }
    }

    /// <summary>
    /// 安装消息参数
    /// </summary>
    public class InstallArgs : EventArgs
    {
    }
}
