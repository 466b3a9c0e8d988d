using System;
using System.IO;
using Mirevo.RemoteManager.Common.IIS.v6;
using Mirevo.RemoteManager.Common.Utility;
using Cysafen.Knight.Core.WebComponent;

namespace Mirevo.RemoteManager.Common.IIS
{
    /// <summary>
    /// IIS 服务控制器（服务名 w3svc，站点与设置在 IIS 元数据库中）。
    /// </summary>
    public class IISController : IServerController
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        private const string ServiceName = "w3svc";

        /// <summary>
        /// phpMyAdmin 站点名称
        /// </summary>
        private const string PhpMyAdminSite = "127.0.0.1";

        #region IServerController Members

        public bool Exist()
        {
            return ServiceHelper.ExistService(ServiceName);
        }

        public bool CanUse()
        {
            return ServiceHelper.CanStartService(ServiceName);
        }

        /// <summary>
        /// IIS 主版本号，如 "6"、"7"
        /// </summary>
        public string GetVersion()
        {
            return IISHelper.Instance.GetIISVersion().ToString();
        }

        public string GetPath()
        {
            return Environment.SystemDirectory + @"\inetsrv\";
        }

        public bool ExistPhp()
        {
            return IISHelper.Instance.HasPhpScript();
        }

        public string GetPhpVersion()
        {
            return FileVersionHelper.GetProductVersion(IISHelper.Instance.GetPhpScript());
        }

        /// <summary>
        /// PHP 目录（.php 脚本映射所指程序所在的目录）
        /// </summary>
        public string GetPhpPath()
        {
            string script = IISHelper.Instance.GetPhpScript();
            return script.Substring(0, script.LastIndexOf(@"\"));
        }

        public bool AddPhpSupport(string phpDir)
        {
            return new IIS6Operator().AddPhpSupport(phpDir);
        }

        public bool RemovePhp()
        {
            return new IIS6Operator().RemovePhpSupport();
        }

        public bool ExistUrlRewrite()
        {
            return IISHelper.Instance.ExistsUrlRewrite();
        }

        public bool AddUrlRewrite()
        {
            return IISHelper.Instance.AddUrlRewrite();
        }

        public bool RemoveUrlRewrite()
        {
            return IISHelper.Instance.RemoveUrlRewrite();
        }

        public bool ExistPhpMyAdmin()
        {
            WebSiteInfo info = new IISSiteManager().GetWebSiteByName(PhpMyAdminSite);
            return info != null && Directory.Exists(info.Documentroot);
        }

        public string GetPhpMyAdminVersion()
        {
            return "2.10.2";
        }

        public string GetPhpMyAdminPath()
        {
            return new IISSiteManager().GetWebSiteByName(PhpMyAdminSite).Documentroot;
        }

        public bool InstallPhpMyAdmin(string phpMyAdminDir)
        {
            try
            {
                IISSiteManager mgr = new IISSiteManager();
                if (mgr.GetWebSiteByName(PhpMyAdminSite) == null)
                {
                    // 从1314开始，找一个未被占用的端口
                    int port = 1314;
                    Random r = new Random();
                    while (Cysafen.Knight.Core.System.CommonCommand.IsPortUsed(port))
                    {
                        port = r.Next(1000, 65535);
                    }
                    WebSiteInfo info = new WebSiteInfo();
                    info.WebSiteName = PhpMyAdminSite;
                    info.Port = port;
                    info.DefaultDoc = "index.php";
                    info.Documentroot = phpMyAdminDir;
                    info.Domain = PhpMyAdminSite;
                    return mgr.CreateWebSite(info);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetAspNetVersion()
        {
            return new IIS6Operator().GetAspNetVersion();
        }

        /// <summary>
        /// 默认站点（编号1）的端口
        /// </summary>
        public int GetServerPort()
        {
            WebSiteInfo info = new IISSiteManager().GetDefaultWebSite();
            return info == null ? 80 : info.Port;
        }

        public bool EditServerPort(string port)
        {
            IISSiteManager mgr = new IISSiteManager();
            WebSiteInfo info = mgr.GetDefaultWebSite();
            info.Port = int.Parse(port);
            return mgr.EditWebSite(info.WebSiteName, info);
        }

        public string[] GetServerDefaultDoc()
        {
            return IISHelper.Instance.GetdefalutDoc(0);
        }

        public void SetServerDefaultDoc(string[] docs)
        {
            IISHelper.Instance.SetDefaultDoc(0, docs);
        }

        public string GetDefaultSiteUrl()
        {
            return IISHelper.Instance.GetDefaultSiteUrl();
        }

        public bool StartServer()
        {
            return ServiceHelper.StartService(ServiceName);
        }

        public bool StopServer()
        {
            return ServiceHelper.StopService(ServiceName);
        }

        public bool RestartServer()
        {
            return StopServer() && StartServer();
        }

        public bool GetServerStatus()
        {
            return ServiceHelper.GetServiceState(ServiceName) == 1;
        }

        /// <summary>
        /// 安装IIS：Windows 6.0 起用 pkgmgr（IIS7），之前用 sysocmgr 和安装源目录（IIS6）
        /// </summary>
        /// <param name="path">IIS6 安装源目录</param>
        public bool InstallServer(string path)
        {
            bool result = Environment.OSVersion.Version.Major >= 6 ? DotNetAssist.InstallIis7(true) : DotNetAssist.InstallIis6(path);
            if (result) IISHelper.Instance.InitIIS();
            return result;
        }

        public bool InstallServer(string path, int port)
        {
            return InstallServer(path) && EditServerPort(port.ToString());
        }

        public void UninstallServer()
        {
            if (Environment.OSVersion.Version.Major >= 6) DotNetAssist.InstallIis7(false);
            else DotNetAssist.UninstallIis6();
        }

        #endregion
    }
}
