/*
 * Offers two entry points for web server work. WebSvrController picks a WebSvr implementation for
 * IIS, Apache or Nginx and installs or uninstalls a server together with its add-ons.
 * WebSiteController picks the matching site manager. An install reads each product's version,
 * link, type and arguments from EnvironmentSoftUtility, runs every installer synchronously, then
 * registers the server and configures each add-on before a restart. An uninstall stops the server,
 * removes the listed add-ons, removes PHP last, and then either removes the server or starts it
 * again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Cysafen.Knight.Core.WebComponent;
using Cysafen.Knight.Core.SoftInstall;

namespace Cysafen.Knight.Core
{
    public class WebSvrController
    {
        /// <summary>
        /// Shared by all WebSvrController instances, so each server type is resolved once per
        /// process: IIS gets a new IISController the first time, and Apache and Nginx get their
        /// singletons.
        /// </summary>
        private static Dictionary<WebSvrType, WebSvr> cache = new Dictionary<WebSvrType, WebSvr>();
        /// <summary>
        /// Web服务控制
        /// </summary>
        /// <param name="type">服务类型：iis apache nginx</param>
        public WebSvrController(WebSvrType type)
        {
            if (cache.ContainsKey(type))
            {
                svr = cache[type];
            }
            else
            {
                // A type outside the three cases leaves svr null, and that null is cached and
                // returned by WebServer.
                switch (type)
                {
                    case WebSvrType.IIS:
                        svr = new IISController();
                        break;
                    case WebSvrType.Apache:
                        svr = ApacheController.Instance;
                        break;
                    case WebSvrType.Nginx:
                        svr = NginxController.Instance;
                        break;
                }
                cache.Add(type, svr);
            }
        }
        private WebSvr svr = null;
        public WebSvr WebServer { get { return svr; } }

        #region 卸载软件
        /// <summary>
        /// 卸载软件
        /// </summary>
        /// <param name="type">服务类型</param>
        /// <param name="list">软件列表</param>
        /// <param name="UnInstallSvr">是否卸载服务</param>
        public void UnInstallSofts(WebSvrType type, global::System.Collections.ArrayList list,bool UnInstallSvr)
        {
            // Builds a new controller by type name instead of using the cached one;
            // WebSvrType.Apache resolves to "Cysafen.Knight.Core.WebComponent.ApacheController".
            // The server is stopped before any add-on is removed.
            WebSvr svr = (WebSvr)Activator.CreateInstance(Type.GetType(string.Format("Cysafen.Knight.Core.WebComponent.{0}Controller", type)));
            if (svr.Exist()) svr.Stop();

            string path = string.Empty;
            foreach (string ProductName in list)
            {
                switch (ProductName)
                {
                    case "MySQL":
                        if (MySqlManager.Instance.Exist())
                        {
                            path = MySqlManager.Instance.GetRootPath();
                            MySqlManager.Instance.Uninstall();
                            // The MySQL root path is read before the uninstall, and a 200 ms pause
                            // separates the uninstall from deleting that folder.
                            global::System.Threading.Thread.Sleep(200);
                            Directory.Delete(path, true);
                        }
                        break;
                    // phpMyAdmin has no uninstall step here; only its folder is deleted.
                    case "PhpMyAdmin":
                        if (svr.PhpMyAdminExist())
                        {
                            path = svr.PhpMyAdminPath();
                            global::System.Threading.Thread.Sleep(200);
                            Directory.Delete(path, true);
                        }
                        break;
                    case "Serv-U":
                        if (FtpManager.Instance.Exist())
                        {
                            path = FtpManager.Instance.GetPath();
                            FtpManager.Instance.Uninstall();
                            global::System.Threading.Thread.Sleep(200);
                            Directory.Delete(path, true);
                        }
                        break;
                    // Zend is handled inside the loop, before the PHP block below deletes the PHP
                    // folder, because locating Zend needs PhpRootPath from a PHP install that
                    // still exists.
                    case "Zend":
                        if (svr.PhpExist())
                        {
                            PhpManager zend = new PhpManager(svr.PhpRootPath());
                            if (zend.ZendExist())
                            {
                                path = zend.ZendPath();
                                zend.ZendDisabled();
                                global::System.Threading.Thread.Sleep(200);
                                Directory.Delete(path, true);
                            }
                        }
                        break;
                }
            }
            // PHP is removed after the loop wherever it sits in the list. PhpExist runs before
            // PhpRootPath because ApacheController fills the PHP location only inside PhpExist.
            if (list.Contains("PHP"))
            {
                if (svr.PhpExist())
                {
                    path = svr.PhpRootPath();
                    svr.DisabledPhp();
                    Directory.Delete(path, true);
                }
            }
            if (UnInstallSvr)
            {
                // For IIS, GetRootPath returns an empty string, so Directory.Exists is false and
                // no folder is deleted.
                path = svr.GetRootPath();
                svr.UnInstallServer();
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
            else
            {
                // When the server itself is kept, it is started again to undo the stop at the top
                // of the method.
                if (svr.Exist()) svr.Start();
            }
        }
        #endregion

        #region 安装软件
        /// <summary>
        /// Works in three stages: queue and run installers for the server (only if it is missing)
        /// and for each listed product, then register the server, then configure each product
        /// against it. Every product goes into a folder under installPath named after it.
        /// </summary>
        public void InstallSofts(WebSvrType type, global::System.Collections.ArrayList list, string installPath, int Port)
        {
            WebSvr svr = (WebSvr)Activator.CreateInstance(Type.GetType(string.Format("Cysafen.Knight.Core.WebComponent.{0}Controller", type)));

            InstallManager manager = new InstallManager();

            EnvironmentSoftUtility document = new EnvironmentSoftUtility();


            //安装服务
            if (!svr.Exist())
            {
                // If the server is missing and the configuration has no entry for its type, the
                // method returns before any product is installed.
                if (document.NodeExist(type.ToString()))
                {
                    GlobalEvent.Enqueue(string.Format("正在配置服务[{0}]的信息", type));
                    Product currentProduct = new Product();
                    currentProduct.ProductName = type.ToString();
                    currentProduct.ProductVer = document.ProductVersion(type.ToString());
                    // ProductUrl must give an absolute URI, since the Uri constructor throws on a
                    // relative or malformed string.
                    currentProduct.ProductLink = new Uri(document.ProductUrl(type.ToString()));
                    currentProduct.InstallArguments = document.ProductProperties(type.ToString());
                    currentProduct.InstallType = document.ProductType(type.ToString());
                    currentProduct.InstallDir = installPath;
                    manager.InstallerContexts(new InstallerContext(new Installer(currentProduct)));
                }
                else
                    return;
            }

            //安装软件
            foreach (String ProductName in list)
            {
                // A product with no configuration entry is not queued for installation, but the
                // configure loop below still handles it.
                EnvironmentSoftUtility softs = new EnvironmentSoftUtility();
                if (softs.NodeExist(ProductName))
                {
                    GlobalEvent.Enqueue(string.Format("正在配置软件[{0}]的信息", ProductName));
                    Product currentProduct = new Product();
                    currentProduct.ProductName = ProductName;
                    currentProduct.ProductVer = softs.ProductVersion(ProductName);
                    currentProduct.ProductLink = new Uri(softs.ProductUrl(ProductName));
                    currentProduct.InstallType = softs.ProductType(ProductName);
                    currentProduct.InstallArguments = softs.ProductProperties(ProductName);
                    currentProduct.InstallDir = installPath;
                    Installer installer = new Installer(currentProduct);
                    InstallerContext installerContext = new InstallerContext(installer);
                    manager.InstallerContexts(installerContext);
                }
            }
            //服务器部署
            if (manager.InstallerContextCount > 0)
            {
                // Every queued installer finishes before any server registration or product
                // configuration starts.
                manager.StartSynchronousInstallation();
            }

            // The server is registered when it is missing or cannot be started; its folder is
            // installPath plus the type name, so "D:\env" with Apache gives "D:\env\Apache".
            if (!(svr.Exist() && svr.CanUse()))
            {
                svr.InstallServer(Path.Combine(installPath, type.ToString()), Port);
            }

            foreach (string ProductName in list)
            {
                switch (ProductName)
                {
                    case "PHP":
                        GlobalEvent.Enqueue(string.Format("正在配置服务[{0}]上的PHP信息", type));
                        // Each product's folder is installPath plus its list name, for example
                        // "D:\env\PHP".
                        svr.PhpSupport(Path.Combine(installPath, ProductName));
                        break;
                    case "MySQL":
                        GlobalEvent.Enqueue("正在配置MySQL服务的信息");
                        MySqlManager.Instance.Install(Path.Combine(installPath, ProductName));
                        break;
                    case "PhpMyAdmin":
                        GlobalEvent.Enqueue("正在安装PhpMyAdmin站点");
                        svr.InstallPhpAdmin(Path.Combine(installPath, ProductName));
                        break;
                    case "Serv-U":
                        GlobalEvent.Enqueue("正在安装Serv-U");
                        FtpManager.Instance.Install(Path.Combine(installPath, ProductName));
                        break;
                    case "Zend":
                        GlobalEvent.Enqueue("正在配置Zend");
                        if (svr.PhpExist())
                            new PhpManager(svr.PhpRootPath()).ZendSupport(Path.Combine(installPath, ProductName));
                        break;
                }
            }
            // In the controllers shown, Restart is Stop() && Start(), so if Stop reports failure
            // the start is skipped.
            svr.Restart();
        }
        #endregion
    }
    /// <summary>
    /// Chooses the site manager for a server type. The Apache and Nginx managers are built from the
    /// server's root path, and ApacheController.GetRootPath throws when the service is not
    /// registered, so for Apache the constructor throws in that case.
    /// </summary>
    public class WebSiteController
    {
        private static Dictionary<WebSvrType, WebSvrSites> cache = new Dictionary<WebSvrType, WebSvrSites>();
        private WebSvrSites Site = null;
        public WebSiteController(WebSvrType type)
        {
            if (cache.ContainsKey(type))
            {
                Site = cache[type];
            }
            else
            {
                switch (type)
                {
                    case WebSvrType.IIS:
                        // Version() yields "6" or "7". Any other OS major version yields "", which
                        // falls to the default case, using IIS7Manager.
                        int major;
                        switch (int.TryParse(Version(), out major) ? major : 0)
                        {
                            case 5:
                            case 6:
                                Site = new IIS6Manager();
                                break;
                            case 7:
                            default:
                                Site = new IIS7Manager();
                                break;
                        }
                        break;
                    case WebSvrType.Apache:
                        Site = ApacheManager.GetInstance(ApacheController.Instance.GetRootPath());
                        break;
                    case WebSvrType.Nginx:
                        Site = NginxManager.GetInstance(NginxController.Instance.GetRootPath());
                        break;
                }
            }
        }
        public WebSvrSites WebSite { get { return Site; } }

        /// <summary>
        /// Maps the OS major version to an IIS generation: major 5 gives "6", major 6 gives "7",
        /// and any other major gives "".
        /// </summary>
        private string Version()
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
    }
}
