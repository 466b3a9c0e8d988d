/*
 * Implements WebSvr for IIS through the w3svc service. At construction it chooses an
 * IIS6Controller or an IIS7Controller from the OS major version and passes PHP, rewrite and
 * phpMyAdmin calls to it. Start, stop and status go through SystemService. Install and uninstall
 * do nothing, and the root path is empty.
 */
using System;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.WebComponent;
using Cysafen.Knight.Entity;
namespace Cysafen.Knight.Core.WebComponent
{
    public class IISController : WebSvr
    {
        protected readonly string ServiceName = "w3svc";
        /// <summary>
        /// Set once in the constructor; the switch's default case covers every value, so it is
        /// never left null.
        /// </summary>
        private IisSvr IIS = null;
        public IISController()
        {
            // Version() returns only "6" or "7". Other OS versions give "", which is not parsed
            // and falls to the default case, using IIS7Controller.
            int major;
            switch (int.TryParse(Version(), out major) ? major : 0)
            {
                case 5:
                case 6:
                    IIS = new IIS6Controller();
                    break;
                case 7:
                default:
                    IIS = new IIS7Controller();
                    break;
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
        /// <summary>
        /// Gives an IIS generation from the OS major version: 5 gives "6", 6 gives "7", and
        /// anything else gives "".
        /// </summary>
        public override string Version()
        {
            string str = string.Empty;
            global::System.Version v = Environment.OSVersion.Version;
            if (v.Major == 5)
            {
                str = "6";
            }
            else if (v.Major == 6)
            {
                str = "7";
            }
            return str;
        }
        /// <summary>
        /// The empty root makes WebSvrController.UnInstallSofts skip deleting a server folder for
        /// IIS.
        /// </summary>
        public override string GetRootPath()
        {
            return string.Empty;
        }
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
            // Stop() && Start() short-circuits, so a failed stop skips the start.
            return Stop() && Start();
        }
        public override bool Status()
        {
            return SystemService.GetServiceState(ServiceName) == 1;
        }
        #region 安装 卸载
        public override bool InstallServer(string Path, int Port)
        {
            // Reports success without doing anything, so the server registration step in
            // InstallSofts has no effect for IIS.
            return true;
        }
        public override void UnInstallServer()
        {
        }
        public override bool PhpExist()
        {
            return IIS.PhpExist();
        }
        public override string PhpVersion()
        {
            return IIS.PhpVersion();
        }
        public override string PhpRootPath()
        {
            return IIS.PhpRootPath();
        }
        public override bool PhpSupport(string PhpDir)
        {
            // PhpManager.InitExtPath runs on the PHP folder before the version-specific controller
            // enables PHP.
            new PhpManager(PhpDir).InitExtPath();
            return IIS.PhpSupport(PhpDir);
        }
        public override bool DisabledPhp()
        {
            return IIS.DisabledPhp();
        }

        public override bool RewriteExist()
        {
            return IIS.RewriteExist();
        }
        public override bool RewriteEnable()
        {
            return IIS.RewriteEnable();
        }
        public override bool DisabledRewrite()
        {
            return IIS.DisabledRewrite();
        }

        public override bool PhpMyAdminExist()
        {
            return IIS.PhpMyAdminExist();
        }
        public override string PhpMyAdminPath()
        {
            return IIS.PhpMyAdminPath();
        }
        public override bool InstallPhpAdmin(string PhpAdminPath)
        {
            return IIS.InstallPhpAdmin(PhpAdminPath);
        }
        #endregion
    }
}
