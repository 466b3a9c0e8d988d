/*
 * Implements IisSvr for IIS 7 and later by editing applicationHost.config through
 * Microsoft.Web.Administration. PHP support is tracked through entries named or described "PHP" in
 * the handlers, ISAPI filter and ISAPI/CGI restriction sections, and phpMyAdmin is tracked as a
 * /phpadmin virtual directory in the first application of the site with Id 1. Every method opens
 * its own ServerManager, and edits take effect only when that same manager's CommitChanges runs,
 * so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Web.Administration;
using System.IO;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.Files;

namespace Cysafen.Knight.Core.WebComponent
{
    class IIS7Controller:IisSvr
    {

        #region Php

        /// <summary>
        /// 是否存在PHP，存在返回true,不存在false
        /// </summary>
        /// <returns></returns>
        public bool PhpExist()
        {
            ServerManager srvmgr = new ServerManager();
            Microsoft.Web.Administration.Configuration configuration = srvmgr.GetApplicationHostConfiguration();
            ConfigurationSection cs = configuration.GetSection("system.webServer/handlers");
            ConfigurationElementCollection cec = cs.GetCollection();

            foreach (ConfigurationElement ce in cec)
            {
                // Name matching ignores case, and an entry counts only when its scriptProcessor
                // file exists on disk, so a PHP handler pointing at a deleted executable reports
                // false.
                if (ce.GetAttributeValue("name").ToString().ToLower() == "PHP".ToLower() && File.Exists(ce.GetAttributeValue("scriptProcessor").ToString()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 返回PHP软件版本
        /// </summary>
        /// <returns></returns>
        public string PhpVersion()
        {
            // PhpPath returns an empty string when no usable PHP handler exists, which is the only
            // case that skips the version read.
            string path = PhpPath();
            if (path.Length > 0)
            {
                return FileOpt.GetInstance(path).GetVersion();
            }
            return string.Empty;
        }

        /// <summary>
        /// 返回当前Php.安装路径
        /// </summary>
        /// <returns></returns>
        private string PhpPath()
        {
            Microsoft.Web.Administration.ServerManager srvmgr = new Microsoft.Web.Administration.ServerManager();
            Microsoft.Web.Administration.Configuration configuration = srvmgr.GetApplicationHostConfiguration();
            ConfigurationSection cs = configuration.GetSection("system.webServer/handlers");
            ConfigurationElementCollection cec = cs.GetCollection();

            // Returns the first PHP-named handler whose scriptProcessor file exists, skipping any
            // whose file is gone.
            foreach (ConfigurationElement ce in cec)
            {
                if (ce.GetAttributeValue("name").ToString().ToLower() == "PHP".ToLower())
                {
                    string path = ce.GetAttributeValue("scriptProcessor").ToString();
                    if (File.Exists(path))
                        return path;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 返回Php安装根目录
        /// </summary>
        /// <returns></returns>
        public string PhpRootPath()
        {
            string path = PhpPath();
            if (path.Length > 0)
            {
                // Cuts at the last backslash, so "C:\php\php-cgi.exe" yields "C:\php" without a
                // trailing separator.
                return path.Substring(0, path.LastIndexOf("\\"));

            }
            return string.Empty;
        }

        /// <summary>
        /// 是否支持PHP
        /// </summary>
        public bool PhpSupport(string PhpDir)
        {
            //判断最新的PHP是由ISAPI加载器还是Fastcgi加载器
            PhpDir = StringUtility.StringEndWith(PhpDir, "\\");
            // Prefers the ISAPI module when php5isapi.dll is present; otherwise php-cgi.exe is
            // used without checking that it exists, e.g. PhpDir "C:\php" becomes
            // "C:\php\php5isapi.dll" or "C:\php\php-cgi.exe".
            string phpPath = PhpDir + "php5isapi.dll";
            if (!File.Exists(phpPath))
            {
                phpPath = PhpDir + "php-cgi.exe";
            }

            ServerManager serverManager = new ServerManager();
            Microsoft.Web.Administration.Configuration config = serverManager.GetApplicationHostConfiguration();
            ConfigurationElement filePhp = null;

            #region Isapi PHP

            ConfigurationSection isapiFilters = config.GetSection("system.webServer/isapiFilters");
            ConfigurationElementCollection isapiFiltersCollection = isapiFilters.GetCollection();
            // An existing PHP filter is replaced with one pointing at phpPath; none is added when
            // none existed.
            if (isapiFiltersCollection.ChildElements["PHP"] != null)
            {
                isapiFiltersCollection.Remove(isapiFiltersCollection.ChildElements["PHP"]);
                filePhp = isapiFiltersCollection.CreateElement("filter");

                filePhp["name"] = @"PHP";
                filePhp["path"] = phpPath;
                isapiFiltersCollection.Add(filePhp);
            }

            ConfigurationSection security = config.GetSection("system.webServer/security/isapiCgiRestriction");
            ConfigurationElementCollection securityCollection = security.GetCollection();
            // Only an existing restriction entry described as PHP is replaced, with allowed set to
            // true, and the loop breaks right after the change so enumeration does not continue
            // over the modified collection.
            foreach (ConfigurationElement ce in securityCollection)
            {
                if (ce.GetAttributeValue("description").ToString().ToLower() == "PHP".ToLower())
                {
                    securityCollection.Remove(ce);
                    filePhp = securityCollection.CreateElement("add");

                    filePhp["allowed"] = @"true";
                    filePhp["path"] = phpPath;
                    filePhp["description"] = @"PHP";
                    securityCollection.Add(filePhp);
                    break;
                }
            }

            #endregion

            #region Fastcgi PHP

            ConfigurationSection handlers = config.GetSection("system.webServer/handlers");
            ConfigurationElementCollection handlersCollection = handlers.GetCollection();
            // Unlike the two sections above, the handler is always written: any old PHP entry is
            // removed and a fresh one is added.
            if (handlersCollection.ChildElements["PHP"] != null)
            {
                handlersCollection.Remove(handlersCollection.ChildElements["PHP"]);
            }
            filePhp = handlersCollection.CreateElement("add");
            filePhp["name"] = @"PHP";
            filePhp["path"] = @"*.php";
            filePhp["verb"] = @"*";
            // The file extension picks the module: php-cgi.exe runs through FastCgiModule,
            // php5isapi.dll through IsapiModule.
            if (phpPath.EndsWith(".exe"))
                filePhp["modules"] = @"FastCgiModule";
            else
                filePhp["modules"] = @"IsapiModule";

            filePhp["scriptProcessor"] = phpPath;

            // Inserted at index 0 because IIS checks handlers in order and the first match for
            // *.php wins.
            handlersCollection.AddAt(0, filePhp);
            #endregion
            // One commit writes the edits to all three sections together; nothing is saved if an
            // earlier step throws.
            serverManager.CommitChanges();
            return true;
        }

        /// <summary>
        /// 停用站点PHP功能
        /// </summary>
        public bool DisabledPhp()
        {
            // Removes the same three PHP entries that PhpSupport writes; absent entries are
            // skipped, so calling it twice is harmless.
            ServerManager serverManager = new ServerManager();
            Microsoft.Web.Administration.Configuration config = serverManager.GetApplicationHostConfiguration();
            ConfigurationElement filePhp = null;

            #region Isapi PHP

            ConfigurationSection isapiFilters = config.GetSection("system.webServer/isapiFilters");
            ConfigurationElementCollection isapiFiltersCollection = isapiFilters.GetCollection();
            if (isapiFiltersCollection.ChildElements["PHP"] != null)
            {
                isapiFiltersCollection.Remove(isapiFiltersCollection.ChildElements["PHP"]);
            }

            ConfigurationSection security = config.GetSection("system.webServer/security/isapiCgiRestriction");
            ConfigurationElementCollection securityCollection = security.GetCollection();
            foreach (ConfigurationElement ce in securityCollection)
            {
                if (ce.GetAttributeValue("description").ToString().ToLower() == "PHP".ToLower())
                {
                    securityCollection.Remove(ce);
                    break;
                }
            }

            #endregion

            #region Fastcgi PHP

            ConfigurationSection handlers = config.GetSection("system.webServer/handlers");
            ConfigurationElementCollection handlersCollection = handlers.GetCollection();
            if (handlersCollection.ChildElements["PHP"] != null)
            {
                handlersCollection.Remove(handlersCollection.ChildElements["PHP"]);
            }
            #endregion

            serverManager.CommitChanges();
            return true;
        }
        #endregion



        #region Rewrite

        /// <summary>
        /// 是否安装了rewrite组件
        /// </summary>
        /// <returns></returns>
        public bool RewriteExist()
        {
            ServerManager srvmgr = new ServerManager();
            
            // Returns false in every case.
            return false;
        }

        /// <summary>
        /// 启用rewrite
        /// </summary>
        /// <returns></returns>
        public bool RewriteEnable() 
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 停用rewrite
        /// </summary>
        /// <returns></returns>
        public bool DisabledRewrite()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region PhpMyAdmin

        /// <summary>
        /// 是否存在PhpMyAdmin
        /// </summary>
        /// <returns></returns>
        public bool PhpMyAdminExist()
        {
            ServerManager iismgr = new ServerManager();
            SiteCollection sites = iismgr.Sites;

            Site site = null;
            // Site ids are unique, so the loop finds at most the site with Id 1, and the method
            // reports false when there is none.
            foreach (Site el in sites)
            {
                if (el.Id == 1)
                    site = el;
            }
            if (site != null)
            {
                // Applications[0] is the site's first application, and the virtual directory is
                // looked up there by the path "/phpadmin".
                VirtualDirectory vdir = site.Applications[0].VirtualDirectories[string.Format("/{0}", "phpadmin")];
                string path = vdir == null ? string.Empty : ((string)vdir.Attributes["physicalPath"].Value).ToString();
                // Needs both a configured physical path and an existing directory at that path.
                if (!string.IsNullOrEmpty(path)&& Directory.Exists(path))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取phpmyadmin安装目录
        /// </summary>
        /// <returns></returns>
        public string PhpMyAdminPath()
        {
            ServerManager iismgr = new ServerManager();
            SiteCollection sites = iismgr.Sites;

            Site site = null;
            foreach (Site el in sites)
            {
                if (el.Id == 1)
                    site = el;
            }
            if (site != null)
            {
                VirtualDirectory vdir = site.Applications[0].VirtualDirectories[string.Format("/{0}", "phpadmin")];
                string path = vdir == null ? string.Empty : ((string)vdir.Attributes["physicalPath"].Value).ToString();
                // Unlike PhpMyAdminExist, the directory itself is not checked, so a configured but
                // deleted folder is still returned.
                if (!string.IsNullOrEmpty(path))
                    return path;
            }
            return string.Empty;
        }

        /// <summary>
        /// 安装phpmyadmin
        /// </summary>
        /// <param name="PhpAdminPath"></param>
        /// <returns></returns>
        public bool InstallPhpAdmin(string PhpAdminPath)
        {
            ServerManager iismgr = new ServerManager();
            SiteCollection sites = iismgr.Sites;

            Site site = null;
            foreach (Site el in sites)
            {
                if (el.Id == 1)
                    site = el;
            }
            // Without site 1 nothing is changed and false is returned; otherwise the virtual
            // directory is added and committed at once.
            if (site != null)
            {
                //添加虚拟目录[phpadmin]
                site.Applications[0].VirtualDirectories.Add(string.Format("/{0}", "phpadmin"), PhpAdminPath);
                iismgr.CommitChanges();
                return true;
            }
            return false;
        }
#endregion
    }

}
