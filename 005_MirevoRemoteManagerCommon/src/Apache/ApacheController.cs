using System;
using System.IO;
using Mirevo.RemoteManager.Common.Utility;
using Cysafen.Knight.Core.System;

namespace Mirevo.RemoteManager.Common.Apache
{
    /// <summary>
    /// Apache 服务控制器（服务名 Apache2.2，配置见 conf\httpd.conf）。
    /// </summary>
    public class ApacheController : IServerController
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        private const string ServiceName = "Apache2.2";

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

        public string GetVersion()
        {
            return FileVersionHelper.GetProductVersion(RegisterHelper.GetServicePath(ServiceName));
        }

        /// <summary>
        /// 安装目录，由服务的 bin\httpd.exe 路径得出，如 C:\Apache2.2
        /// </summary>
        public string GetPath()
        {
            string exe = RegisterHelper.GetServicePath(ServiceName);
            return exe.Substring(0, exe.LastIndexOf(@"\bin\", StringComparison.OrdinalIgnoreCase));
        }

        public bool ExistPhp()
        {
            string phpPath;
            return ApacheSvrOper.ExistPhp(GetPath(), out phpPath);
        }

        public string GetPhpVersion()
        {
            string phpPath;
            ApacheSvrOper.ExistPhp(GetPath(), out phpPath);
            return FileVersionHelper.GetProductVersion(phpPath);
        }

        /// <summary>
        /// PHP 目录（httpd.conf 所载 PHP 模块所在的目录）
        /// </summary>
        public string GetPhpPath()
        {
            string phpPath;
            ApacheSvrOper.ExistPhp(GetPath(), out phpPath);
            return phpPath.Substring(0, phpPath.LastIndexOf(@"\") + 1).TrimEnd('\\');
        }

        public bool AddPhpSupport(string phpDir)
        {
            return ApacheSvrOper.SupposedPHP(GetPath(), phpDir);
        }

        public bool RemovePhp()
        {
            return ApacheSvrOper.RemoveSupposedPHP(GetPath());
        }

        public bool ExistUrlRewrite()
        {
            return ApacheSvrOper.SupportReWrite(GetPath());
        }

        public bool AddUrlRewrite()
        {
            return ApacheSvrOper.SupportReWrite(GetPath(), true);
        }

        public bool RemoveUrlRewrite()
        {
            return ApacheSvrOper.SupportReWrite(GetPath(), false);
        }

        public bool ExistPhpMyAdmin()
        {
            WebSiteInfo info = new ApacheSiteManager().GetWebSiteByName(PhpMyAdminSite);
            return info != null && Directory.Exists(info.Documentroot);
        }

        public string GetPhpMyAdminVersion()
        {
            return "2.10.2";
        }

        public string GetPhpMyAdminPath()
        {
            return new ApacheSiteManager().GetWebSiteByName(PhpMyAdminSite).Documentroot;
        }

        public bool InstallPhpMyAdmin(string phpMyAdminDir)
        {
            try
            {
                ApacheSiteManager mgr = new ApacheSiteManager();
                if (mgr.GetWebSiteByName(PhpMyAdminSite) == null)
                {
                    // 从1314开始，找一个未被占用的端口
                    int port = 1314;
                    Random r = new Random();
                    while (CommonCommand.IsPortUsed(port))
                    {
                        port = r.Next(1000, 65535);
                    }
                    WebSiteInfo info = new WebSiteInfo();
                    info.WebSiteName = PhpMyAdminSite;
                    info.Port = port;
                    info.DefaultDoc = "index.php";
                    info.Documentroot = phpMyAdminDir;
                    info.Domain = PhpMyAdminSite;
                    info.LogDir = GetPath() + @"\logs\";
                    mgr.CreateWebSite(info);
                    RestartServer();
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
            return "";
        }

        public int GetServerPort()
        {
            return ApacheSvrOper.GetDefPort(GetPath());
        }

        public bool EditServerPort(string port)
        {
            return ApacheSvrOper.EdtDefPort(GetPath(), int.Parse(port));
        }

        public string[] GetServerDefaultDoc()
        {
            return ApacheSvrOper.GetDefDocPage(GetPath());
        }

        public void SetServerDefaultDoc(string[] docs)
        {
            ApacheSvrOper.SetDefDocPage(GetPath(), string.Join(" ", docs), true);
        }

        public string GetDefaultSiteUrl()
        {
            return ApacheSvrOper.GetDefUrl(GetPath());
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
        /// 初始化 httpd.conf 后把 bin\httpd.exe 安装为服务并启动
        /// </summary>
        public bool InstallServer(string path)
        {
            string pat = path.EndsWith(@"\") ? path : path + @"\";
            if (!ApacheSvrOper.InitServer(pat)) return false;
            Command.RunCommand(string.Format("\"{0}bin\\httpd.exe\" -k install", pat));
            return ServiceHelper.StartService(ServiceName);
        }

        public bool InstallServer(string path, int port)
        {
            bool r = ApacheSvrOper.EdtDefPort(path, port);
            return InstallServer(path) && r;
        }

        public void UninstallServer()
        {
            string exe = RegisterHelper.GetServicePath(ServiceName);
            ServiceHelper.StopService(ServiceName);
            Command.RunCommand(string.Format("\"{0}\" -k uninstall", exe));
        }

        #endregion
    }
}
