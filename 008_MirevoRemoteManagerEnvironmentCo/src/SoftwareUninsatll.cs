/*
 * Removes installed server components and reports progress to subscribers of the Uninstalling
 * event as percentage and message pairs. Most methods follow the same order: read the install path
 * first, stop or unconfigure the component through IServerController or a manager singleton, then
 * delete its folder with DeleteDirectory. DeleteDirectory swallows every exception, so a missing,
 * locked or empty path never stops the sequence. Within one call the percentages rise and end at
 * 100, except in Uninstallphpmyadmin and UninstallServu, which raise no events when the component
 * is absent. The class keeps no state besides the event.
 */
using System;
using System.IO;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Utility;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    class SoftwareUninsatll
    {
        /// <summary>
        /// Raised several times per uninstall call, each time with a ProgressEventArgs built from a
        /// percentage between 5 and 100 and a status message.
        /// </summary>
        public event EventHandler<ProgressEventArgs> Uninstalling;

        /// <summary>
        /// Deletes recursively. Any exception, including a missing folder or an empty path, is
        /// caught and dropped, so callers get no sign of failure and go on to raise their 100
        /// event.
        /// </summary>
        private void DeleteDirectory(string dir)
        {
            try
            {
                Directory.Delete(dir, true);
            }
            catch
            {

            }
        }

        protected virtual void OnUninstalling(ProgressEventArgs e)
        {
            // With no subscribers the call does nothing, so uninstall methods can run without a
            // listener.
            if (Uninstalling != null)
            {
                Uninstalling(this, e);
            }
        }

        public void UninstallFolder(string dir)
        {
            OnUninstalling(new ProgressEventArgs(50, "正在删除安装文件夹"));
            DeleteDirectory(dir);
            OnUninstalling(new ProgressEventArgs(100, "删除完毕"));
        }

        /// <summary>
        /// 卸载Php
        /// </summary>
        /// <param name="serverController"></param>
        public void UninstallPhp(IServerController serverController)
        {
            // Stays empty when PHP is absent. The later DeleteDirectory call then fails silently,
            // and completion is still reported.
            string currentPhpPath = string.Empty;

            string serverTypeName = string.Empty;

            // serverTypeName is used only in the restart message and stays empty for any other
            // controller type.
            if (serverController is Mirevo.RemoteManager.Common.IIS.IISController) serverTypeName = "IIS";
            if (serverController is Mirevo.RemoteManager.Common.Apache.ApacheController) serverTypeName = "Apache";
            if (serverController is Mirevo.RemoteManager.Common.Nginx.NginxController) serverTypeName = "Nginx";

            //1:删除Php
            if (serverController.ExistPhp())
            {
                OnUninstalling(new ProgressEventArgs(5, "正在删除PHP配置信息！"));
                // The PHP path is read before RemovePhp runs and is kept for the folder delete
                // after the server restart.
                currentPhpPath = serverController.GetPhpPath();
                if (serverController.ExistPhp())
                {
                    serverController.RemovePhp();
                }
            }
            // The server restarts whether or not PHP was found. The 20 percent "restarting" event
            // is raised only after RestartServer returns.
            serverController.RestartServer();
            //2:卸载PHP
            OnUninstalling(new ProgressEventArgs(20, string.Format("正在重启{0}！", serverTypeName)));
            OnUninstalling(new ProgressEventArgs(50, "正在卸载PHP!"));
            DeleteDirectory(currentPhpPath);
            OnUninstalling(new ProgressEventArgs(100, "卸载PHP完成！"));
        }

        public void UninstallMysql()
        {
            OnUninstalling(new ProgressEventArgs(5, "正在检索MySql的相关信息"));
            // The path is read before Stop and Uninstall and is used afterwards to find the folder
            // to delete.
            string mysqlPath = Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.GetPath();
            OnUninstalling(new ProgressEventArgs(20, "正在停止MySql服务"));
            if (Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Exist())
            {
                Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Stop();
            }
            OnUninstalling(new ProgressEventArgs(50, "正在删除MySql服务"));
            Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Uninstall();
            OnUninstalling(new ProgressEventArgs(80, "正在删除MySql文件夹"));
            //删除MySQL整个目录
            int mysqlIndex = string.IsNullOrEmpty(mysqlPath) ? -1 : mysqlPath.IndexOf("MySql", StringComparison.OrdinalIgnoreCase);
            int mysqlEnd = mysqlIndex < 0 ? -1 : mysqlPath.IndexOfAny(new[] { '\\', '/' }, mysqlIndex);
            string mysqlPath1 = mysqlIndex < 0 ? string.Empty : (mysqlEnd < 0 ? mysqlPath : mysqlPath.Substring(0, mysqlEnd));
            if (Directory.Exists(mysqlPath1))
            {
                DeleteDirectory(mysqlPath1);
            }
            OnUninstalling(new ProgressEventArgs(100, "MySql组件卸载完成"));
        }

        /// <summary>
        /// 删除phyadmin
        /// </summary>
        /// <param name="serverController"></param>
        public void Uninstallphpmyadmin(IServerController serverController)
        {
            OnUninstalling(new ProgressEventArgs(10, "正在检索PHPMyAdmin的相关信息"));
            string phpmyAdminPath = string.Empty;
            if (serverController.ExistPhpMyAdmin())
            {
                phpmyAdminPath = serverController.GetPhpMyAdminPath();

                if (serverController == WebServerController.GetIISController())
                {
                    Mirevo.RemoteManager.Common.IIS.IISSiteManager manager = new Mirevo.RemoteManager.Common.IIS.IISSiteManager();
                    if (manager.GetWebSiteByName("127.0.0.1") != null) manager.DeleteWebSite("127.0.0.1");
                }

                OnUninstalling(new ProgressEventArgs(50, "正在删除PHPMyAdmin文件夹"));
                DeleteDirectory(phpmyAdminPath);
                OnUninstalling(new ProgressEventArgs(100, "PHPMyAdmin组件卸载完成"));
            }
        }

        /// <summary>
        /// 删除sev-u
        /// </summary>
        public void UninstallServu()
        {
            string servUPath = string.Empty;
            // The whole sequence, including every progress event, runs only when ExistUsefulFTP is
            // true.
            if (Cysafen.Knight.Core.WebComponent.FtpManager.ExistUsefulFTP())
            {
                OnUninstalling(new ProgressEventArgs(5, "正在检索Serv-u的相关配置"));
                servUPath = Cysafen.Knight.Core.WebComponent.FtpManager.Instance.GetPath();
                OnUninstalling(new ProgressEventArgs(20, "正在停止Serv-u服务"));
                Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Stop();
                OnUninstalling(new ProgressEventArgs(50, "正在删除Serv-u服务"));
                Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Uninstall();
                OnUninstalling(new ProgressEventArgs(80, "正在删除Serv-u文件夹"));
                DeleteDirectory(servUPath);
                OnUninstalling(new ProgressEventArgs(100, "Serv-u组件卸载完成"));
            }
        }

        /// <summary>
        /// 删除zend
        /// </summary>
        /// <param name="serverController"></param>
        public void UninstallZend(IServerController serverController)
        {
            OnUninstalling(new ProgressEventArgs(5, "正在检测Zend的配置信息"));
            // PhpManager edits this php.ini. When Zend is not supported, zendPath stays empty, the
            // folder delete fails silently, and completion is still reported.
            string phpIni = serverController.GetPhpPath() + "\\php.ini";
            string zendPath = string.Empty;
            Mirevo.RemoteManager.Common.Php.PhpManager manager = new Mirevo.RemoteManager.Common.Php.PhpManager(phpIni);
            OnUninstalling(new ProgressEventArgs(25, "正在删除Zend配置"));
            if (manager.IsSupportZend())
            {
                zendPath = manager.GetZendPath();
                manager.RemoveZendSupport();
            }
            // Only Apache is stopped around the folder delete. It is restarted after the 100
            // percent event has been raised.
            bool blApache = serverController == WebServerController.GetApacheController();
            if (blApache)
            {
                serverController.StopServer();
            }
            OnUninstalling(new ProgressEventArgs(70, "正在删除zend文件夹"));
            DeleteDirectory(zendPath);
            OnUninstalling(new ProgressEventArgs(100, "Zend组件卸载完成"));
            if (blApache)
            {
                serverController.StartServer();
            }
        }

        /// <summary>
        /// 卸载IIS
        /// </summary>
        public void UninstallIis(IServerController serverController)
        {
            // IIS removal is left entirely to UninstallServer, and no folder is deleted here.
            OnUninstalling(new ProgressEventArgs(50, "正在删除IIS..."));
            serverController.UninstallServer();
            OnUninstalling(new ProgressEventArgs(100, "IIS卸载完成！"));
        }

        /// <summary>
        /// 卸载apache
        /// </summary>
        public void UninstallApache(IServerController serverController)
        {
            // The path is read before UninstallServer so the folder can still be found and deleted
            // afterwards.
            string apachePath = serverController.GetPath();

            OnUninstalling(new ProgressEventArgs(5, "正在检测Apache2服务的配置..."));

            // The server is stopped only when GetServerStatus reports it running. UninstallServer
            // runs in every case.
            if (serverController.GetServerStatus())
            {
                OnUninstalling(new ProgressEventArgs(20, "正在停止Apache2的服务..."));
                serverController.StopServer();
            }

            OnUninstalling(new ProgressEventArgs(40, "正在删除Apache2服务..."));
            serverController.UninstallServer();

            OnUninstalling(new ProgressEventArgs(80, "正在删除Apache2安装文件夹..."));
            DeleteDirectory(apachePath);
            OnUninstalling(new ProgressEventArgs(100, "web服务Apache卸载完成！"));
        }

        /// <summary>
        /// 卸载Nginx
        /// </summary>
        public void UninstallNginx(IServerController serverController)
        {
            string ngnxiPath = serverController.GetPath();

            OnUninstalling(new ProgressEventArgs(5, "正在检测Nginx服务的配置..."));

            // Nginx decides whether to stop on Exist() rather than on GetServerStatus as Apache
            // does, and then uninstalls and deletes the folder in the same order.
            if (serverController.Exist())
            {
                OnUninstalling(new ProgressEventArgs(20, "正在停止Nginx的服务..."));
                serverController.StopServer();
            }

            OnUninstalling(new ProgressEventArgs(40, "正在删除Nginx服务..."));
            serverController.UninstallServer();

            OnUninstalling(new ProgressEventArgs(80, "正在删除Nginx的安装文件夹..."));
            DeleteDirectory(ngnxiPath);
            OnUninstalling(new ProgressEventArgs(100, "web服务Nginx卸载完成！"));
        }
    }
}
