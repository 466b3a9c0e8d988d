/*
 * Controls the Apache service registered as "Apache2.2" through the WebSvr operations: service
 * checks, start and stop, registration with httpd.exe -k install and -k uninstall, and PHP,
 * rewrite and phpMyAdmin settings handed to an ApacheManager for the server root. The root comes
 * from the service's executable path in the registry, so most operations need the service to
 * exist. Callers use either the lazily created Instance or a new object, and both share the static
 * PhpDir that PhpExist fills.
 */
using System;
using System.IO;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.Files;

namespace Cysafen.Knight.Core.WebComponent
{
    public class ApacheController : WebSvr
    {
        private readonly string ServiceName = "Apache2.2";
        public ApacheController()
        { }
        private static readonly string SvrPath = "SvrPath";

        private static object lockObj = new object();
        private static ApacheController instance = null;
        private static string PhpDir = string.Empty;

        /// <summary>
        /// Double-checked locking: the lock is taken only while instance is null, and the second
        /// check stops two threads from each creating an object.
        /// </summary>
        public static ApacheController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new ApacheController();
                        }
                    }
                }
                return instance;
            }
        }
        public override bool Exist()
        {
            return SystemService.ExistService(ServiceName);
        }
        public override bool CanUse()
        {
            return SystemService.CanStartService(ServiceName);
        }
        public override string Version()
        {
            string execPath = new Register(RegisterType.LocalMachine).GetExecPath(ServiceName);

            FileOpt file = FileOpt.GetInstance(execPath);

            return file.GetVersion();
        }
        /// <summary>
        /// Cuts the executable path at the first "bin", so "C:\Apache\bin\httpd.exe" gives
        /// "C:\Apache\" with the trailing backslash kept.
        /// </summary>
        public override string GetRootPath()
        {

            string execPath = new Register(RegisterType.LocalMachine).GetExecPath(ServiceName);
            if (string.IsNullOrEmpty(execPath))
                throw new Exception("Service does not exist!");
            return execPath.Substring(0, execPath.IndexOf("bin"));
        }
        #region 启动 停止 重启 状态
        public override bool Start()
        {
            return SystemService.StartService(ServiceName);
        }
        public override bool Stop()
        {
            return SystemService.StopService(ServiceName);
        }
        public override bool Restart()
        {
            // && short-circuits, so if Stop fails, Start is not attempted and false is returned.
            return Stop() && Start();
        }
        public override bool Status()
        {
            return SystemService.GetServiceState(ServiceName) == 1;
        }
        #endregion

        #region 安装 卸载
        public override bool InstallServer(string Path, int Port)
        {
            Path = StringUtility.StringEndWith(Path, @"\");
            // The port is written to the configuration only when it is not 80; for port 80 the
            // configuration's port is left as it is.
            bool Result = Port != 80 ? ApacheManager.GetInstance(Path).SvrPortEdt(Port) : true;

            ApacheManager.GetInstance(Path).ResetApacheCgibinPath();

            // The executable is Path + "bin\httpd.exe", so Path has to end with a backslash, and
            // the service is started right after registration.
            Command.RunCommand(string.Format("\"{0}\" -k install", Path + @"bin\httpd.exe"));

            SystemService.StartService(this.ServiceName);

            return true;
        }
        public override void UnInstallServer()
        {
            string execPath = new Register(RegisterType.LocalMachine).GetExecPath(ServiceName);
            Command.RunCommand(string.Format("\"{0}\" -k uninstall", execPath));
        }
        /// <summary>
        /// Fills the static PhpDir through the out parameter; PhpVersion and PhpRootPath read that
        /// field, so PhpExist must be called first.
        /// </summary>
        public override bool PhpExist()
        {
            return ApacheManager.GetInstance(GetRootPath()).ExistPhp(out PhpDir);
        }
        public override string PhpVersion()
        {
            return FileOpt.GetInstance(PhpDir).GetVersion();
        }
        public override string PhpRootPath()
        {
            // Drops the last backslash segment, so "C:\php\x.dll" gives "C:\php"; an empty PhpDir
            // gives "".
            return string.IsNullOrEmpty(PhpDir) ? "" : PhpDir.Substring(0, PhpDir.LastIndexOf(@"\"));
        }
        /// <summary>
        /// The parameter hides the static PhpDir field, so enabling PHP here leaves that field
        /// unchanged.
        /// </summary>
        public override bool PhpSupport(string PhpDir)
        {
            return ApacheManager.GetInstance(GetRootPath()).SupportPhp(PhpDir);
        }
        public override bool DisabledPhp()
        {
            return ApacheManager.GetInstance(GetRootPath()).DisablePhp();
        }

        public override bool RewriteExist()
        {
            return ApacheManager.GetInstance(GetRootPath()).RewriteExist();
        }
        public override bool RewriteEnable()
        {
            return ApacheManager.GetInstance(GetRootPath()).RewriteEnable(true);
        }
        public override bool DisabledRewrite()
        {
            return ApacheManager.GetInstance(GetRootPath()).RewriteEnable(false);
        }

        public override bool PhpMyAdminExist()
        {
            ApacheManager mgr = ApacheManager.GetInstance(GetRootPath());
            // phpMyAdmin counts as present only when the "phpadmin" virtual directory is
            // configured and its folder exists on disk.
            return mgr.DefvDirExist("phpadmin") && Directory.Exists(mgr.DefvDirPath("phpadmin"));
        }
        public override string PhpMyAdminPath()
        {
            return ApacheManager.GetInstance(GetRootPath()).DefvDirPath("phpadmin");
        }
        public override bool InstallPhpAdmin(string PhpAdminPath)
        {
            return ApacheManager.GetInstance(GetRootPath()).DefvDirCrt(PhpAdminPath, "phpadmin");
        }
        #endregion
    }
}
