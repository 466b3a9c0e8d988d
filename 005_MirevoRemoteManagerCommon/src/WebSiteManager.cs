/*
 * Routes site and web-server operations to an IIS, Apache or Nginx back end picked by WebSvrType,
 * and keeps FTP accounts, firewall ports, folder permissions and a Site.xml record in step with
 * site changes. Site methods build a new ISiteManager for the type and make one call on it, while
 * server-wide calls go through WebServerController. Create, edit and delete change the site first
 * and only then handle the FTP account, whose name comes from the server type and site name. The
 * private XML helpers share Site.xml beside the executable: each loads it, changes one Site
 * element under SiteList and saves it.
 */
using Cysafen.Knight.Core.System;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Mirevo.RemoteManager.Common.IIS;
using Cysafen.Knight.Core.WebComponent;
using System.DirectoryServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Common
{
    public class WebSiteManager
    {
        /// <summary>
        /// 获取站点列表
        /// </summary>
        /// <param name="siteType">web服务器类型</param>
        /// <returns>站点列表</returns>
        public static List<WebSiteInfo> GetSiteList(WebSvrType siteType)
        {
            // Returns null, not an empty list, when IsExistWebServer reports the server as not
            // usable, so callers such as SiteHasExisted and IsPortInNginxListenPort test the
            // result for null.
            ISiteManager siteMgr = null;
            //先判断需求的站点类型是否存在
            if (IsExistWebServer(siteType))
            {
                // Maps each WebSvrType to its ISiteManager implementation; the same three-way
                // switch recurs in many methods below.
                switch (siteType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                return siteMgr.GetWebSiteList();
            }
            else
                return null;
        }
        /// <summary>
        /// 获取指定Web服务器下所有站点名称
        /// </summary>
        /// <param name="siteType">web服务器类型</param>
        /// <returns>所有站点名称列表</returns>
        public static string[] GetAllSite(WebSvrType siteType)
        {
            // Uses the same guard as GetSiteList: null when the server is not usable, otherwise
            // the names the manager reports.
            ISiteManager siteMgr = null;
            //先判断需求的站点类型是否存在
            if (IsExistWebServer(siteType))
            {
                switch (siteType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                return siteMgr.GetAllSiteName();
            }
            else
                return null;
        }
        /// <summary>
        /// 获取指定Web站点的信息
        /// </summary>
        /// <param name="siteName">站点的名称</param>
        /// <param name="siteType">web服务器类型</param>
        /// <returns>对应站点的信息</returns>
        public static WebSiteInfo GetWebSiteInformation(string siteName, WebSvrType siteType)
        {
            // Unlike GetSiteList and WebSiteInformation, this method makes no IsExistWebServer
            // check, so the manager is queried even when the server is not reported as usable.
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            return siteMgr.GetWebSiteByName(siteName);
        }
        /// <summary>
        /// 创建站点
        /// </summary>
        /// <param name="siteInfo">站点基本信息</param>
        /// <param name="siteType">创建的站点类型</param>
        /// <param name="addFTPUserSuccessfully">是否成功添加FTP账户</param>
        /// <returns>站点创建是否成功</returns>
        public static bool CreateWebSite(WebSiteInfo siteInfo, WebSvrType siteType, string ftpPwd, int DiskQuota, out bool addFTPUserSuccessfully)
        {
            // The out flag starts true, so it stays true when no FTP password is given and no
            // account is touched.
            addFTPUserSuccessfully = true;
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            //先创建站点
            if (siteMgr.CreateWebSite(siteInfo))
            {
                //当创建站点成功，然后创建相对应的FTP账户
                if (!string.IsNullOrEmpty(ftpPwd))
                {
                    // Derives the FTP account name by cutting the enum name at "WebSvr" and
                    // appending the site name with dots replaced by underscores; e.g. IISWebSvr
                    // and site "my.site" give "IIS_my_site". EditWebSite and both DelWebSite
                    // overloads build the name the same way, so all of them must stay in step.
                    string siteType_first = siteType.ToString();
                    siteType_first = siteType_first.Substring(0, siteType_first.IndexOf("WebSvr"));
                    string ftpUserName = siteType_first + "_" + siteInfo.WebSiteName.Replace(".", "_");
                    // An account that already has this name is updated in place, with the same old
                    // and new name, rather than added again, so re-creating a site reuses the
                    // account.
                    if (FtpManager.Instance.ExistUser(ftpUserName))
                    {
                        addFTPUserSuccessfully = FtpManager.Instance.AlterFTPUser(ftpUserName, ftpUserName, ftpPwd, DiskQuota, siteInfo.Documentroot);
                    }
                    else
                    {
                        addFTPUserSuccessfully = FtpManager.Instance.AddFTPUser(ftpUserName, ftpPwd, DiskQuota, siteInfo.Documentroot);
                    }
                    // Site.xml is written and the FTP service restarted only when the account call
                    // succeeded. On failure the site still exists, and the caller learns of the
                    // failure only through addFTPUserSuccessfully.
                    if (addFTPUserSuccessfully)
                    {
                        WriteOrAlterSiteXML(siteInfo.WebSiteName, ftpUserName, ftpPwd, DiskQuota);
                        FtpManager.Instance.Restart();
                    }
                }
                // The firewall port and the Users-group permission on the document root are
                // applied whether or not the FTP step succeeded.
                Cysafen.Knight.Core.System.Firewall.AddPort(siteInfo.WebSiteName, siteInfo.Port);

                //为站点物理路径"Users"组添加完全控制权限
                Permission.AddDirectoryPower(siteInfo.Documentroot, "Users");

                // True means the site itself was created; the FTP outcome is reported separately
                // through the out parameter.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 编辑站点
        /// </summary>
        /// <param name="siteInfo">站点基本信息</param>
        /// <param name="siteType">创建的站点类型</param>
        /// <param name="oldSiteName">旧站点名称</param>
        /// <param name="alterFTPUserSuccessfully">是否成功修改FTP用户账户的用户名</param>
        /// <returns>站点编辑是否成功</returns>
        public static bool EditWebSite(WebSiteInfo siteInfo, WebSvrType siteType, string oldSiteName, string ftpPwd, int DiskQuota, out bool alterFTPUserSuccessfully)
        {
            // Starts true, so an edit with no FTP password reports success without touching any
            // account.
            alterFTPUserSuccessfully = true;
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }

            //先编辑站点
            if (siteMgr.EditWebSite(oldSiteName, siteInfo))
            {
                //当编辑站点成功，然后编辑相对应的FTP账户
                if (!string.IsNullOrEmpty(ftpPwd))
                {
                    // Both names follow the "<server>_<site with dots as underscores>" rule used
                    // in CreateWebSite; e.g. renaming "a.b" to "c.d" on Apache maps "Apache_a_b"
                    // to "Apache_c_d".
                    string siteType_first = siteType.ToString();
                    siteType_first = siteType_first.Substring(0, siteType_first.IndexOf("WebSvr"));
                    string oldFTPUserName = siteType_first + "_" + oldSiteName.Replace(".", "_");
                    string currFTPUserName = siteType_first + "_" + siteInfo.WebSiteName.Replace(".", "_");
                    // If an account exists under the old name, it is renamed and updated.
                    // Otherwise a new account is added under the current name, so an edit can also
                    // create a missing account.
                    if (FtpManager.Instance.ExistUser(oldFTPUserName))
                    {
                        alterFTPUserSuccessfully = FtpManager.Instance.AlterFTPUser(oldFTPUserName, currFTPUserName, ftpPwd, DiskQuota, siteInfo.Documentroot);
                    }
                    else
                    {
                        alterFTPUserSuccessfully = FtpManager.Instance.AddFTPUser(currFTPUserName, ftpPwd, DiskQuota, siteInfo.Documentroot);
                    }

                    if (alterFTPUserSuccessfully)
                    {
                        // The old Site.xml record is detected by its non-empty stored password and
                        // removed, then a record is written for the current name. When the site
                        // name is unchanged, the old and current user names are equal and the
                        // record is simply rewritten.
                        if (!string.IsNullOrEmpty(ReadSiteXMLFtpPwd(oldSiteName, oldFTPUserName)))
                        {
                            DelSiteXMLNode(oldSiteName, oldFTPUserName);
                        }
                        WriteOrAlterSiteXML(siteInfo.WebSiteName, currFTPUserName, ftpPwd, DiskQuota);
                        FtpManager.Instance.Restart();
                    }
                }
                // As in CreateWebSite, the port and folder permission are reapplied after every
                // successful edit, regardless of the FTP result.
                Cysafen.Knight.Core.System.Firewall.AddPort(siteInfo.WebSiteName, siteInfo.Port);

                //为站点物理路径"Users"组添加完全控制权限
                Permission.AddDirectoryPower(siteInfo.Documentroot, "Users");

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="siteInfo">站点基本信息</param>
        /// <param name="siteType">要删除的站点的类型</param>
        /// <param name="hasFTP">是否删除FTP用户账户</param>
        /// <returns> 站点删除是否成功</returns>
        public static bool DelWebSite(WebSiteInfo siteInfo, WebSvrType siteType, bool hasFTP, out bool delFTPUserSuccessfully)
        {
            // Stays true when hasFTP is false, since no account deletion is attempted.
            delFTPUserSuccessfully = true;
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            //先删除站点
            if (siteMgr.DeleteWebSite(siteInfo))
            {
                //当删除站点成功，然后删除相对应的FTP账户
                if (hasFTP)
                {
                    // Rebuilds the account name with the creation rule; e.g. NginxWebSvr and
                    // "my.site" give "Nginx_my_site".
                    string siteType_first = siteType.ToString();
                    siteType_first = siteType_first.Substring(0, siteType_first.IndexOf("WebSvr"));
                    string ftpUserName = siteType_first + "_" + siteInfo.WebSiteName.Replace(".", "_");
                    // The Site.xml record is removed only after the FTP account is deleted. If the
                    // deletion fails, the record is kept and delFTPUserSuccessfully becomes false.
                    if (FtpManager.Instance.DelFTPUser(ftpUserName))
                    {
                        // The record is looked up by its stored password first, so DelSiteXMLNode
                        // runs only when a matching record exists.
                        if (!string.IsNullOrEmpty(ReadSiteXMLFtpPwd(siteInfo.WebSiteName, ftpUserName)))
                        {
                            DelSiteXMLNode(siteInfo.WebSiteName, ftpUserName);
                        }
                    }
                    else
                    {
                        delFTPUserSuccessfully = false;
                    }
                }
                // Returns true whenever the site itself was deleted, even if the FTP account
                // deletion failed.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <param name="siteType">要删除的站点的类型</param>
        /// <param name="hasFTP">是否删除FTP用户账户</param>
        /// <returns> 站点删除是否成功</returns>
        public static bool DelWebSite(string siteName, WebSvrType siteType, bool hasFTP, out bool delFTPUserSuccessfully)
        {
            // Follows the same flow as the WebSiteInfo overload, but the site is identified and
            // deleted by name alone.
            delFTPUserSuccessfully = true;
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            //先删除站点
            if (siteMgr.DeleteWebSite(siteName))
            {
                //当删除站点成功，然后删除相对应的FTP账户
                if (hasFTP)
                {
                    string siteType_first = siteType.ToString();
                    siteType_first = siteType_first.Substring(0, siteType_first.IndexOf("WebSvr"));
                    string ftpUserName = siteType_first + "_" + siteName.Replace(".", "_");
                    // As in the other overload, a failed account deletion leaves the Site.xml
                    // record in place and reports false through the out parameter.
                    if (FtpManager.Instance.DelFTPUser(ftpUserName))
                    {
                        if (!string.IsNullOrEmpty(ReadSiteXMLFtpPwd(siteName, ftpUserName)))
                        {
                            DelSiteXMLNode(siteName, ftpUserName);
                        }
                    }
                    else
                    {
                        delFTPUserSuccessfully = false;
                    }
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 启动站点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <param name="siteType">要操作的站点的类型</param>
        /// <returns>是否成功启动站点</returns>
        public static bool StartWebSite(string siteName, WebSvrType siteType)
        {
            // Delegates to the chosen manager without checking that the server is usable; the
            // result is whatever the manager reports.
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            return siteMgr.StartWebSite(siteName);
        }
        /// <summary>
        /// 停用站点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <param name="siteType">要操作的站点的类型</param>
        /// <returns>是否成功停用站点</returns>
        public static bool StopWebSite(string siteName, WebSvrType siteType)
        {
            // Mirrors StartWebSite: there is no usability check, and the manager's result is
            // returned as is.
            ISiteManager siteMgr = null;
            switch (siteType)
            {
                case WebSvrType.IISWebSvr:
                    siteMgr = new IISSiteManager();
                    break;
                case WebSvrType.ApacheWebSvr:
                    siteMgr = new ApacheSiteManager();
                    break;
                case WebSvrType.NginxWebSvr:
                    siteMgr = new NginxSiteManager();
                    break;
            }
            return siteMgr.StopWebSite(siteName);
        }
        /// <summary>
        /// Behaves like GetWebSiteInformation but returns null when the server is not usable. The
        /// WebSiteInfo created first only serves as an initial value and is replaced by the
        /// manager's result.
        /// </summary>
        public static WebSiteInfo WebSiteInformation(string sitename, WebSvrType siteType)
        {
            if (IsExistWebServer(siteType))
            {
                WebSiteInfo info = new WebSiteInfo();
                ISiteManager siteMgr = null;
                switch (siteType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                info = siteMgr.GetWebSiteByName(sitename);
                return info;
            }
            else
                return null;
        }

        /// <summary>
        /// 判断指定站点名称是否为所属的web服务器类型的默认站点，默认站点名称有(Web Site/Default Web Site/Default )
        /// </summary>
        /// <param name="siteName">要比较的站点名称</param>
        /// <param name="siteType">web服务器类型</param>
        public static bool IsDefaultWebSite(string siteName, WebSvrType siteType)
        {
            // Returns false without asking any manager when the server is not usable, so an absent
            // server never reports a default site.
            if (IsExistWebServer(siteType))
            {
                ISiteManager siteMgr = null;
                switch (siteType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                return siteMgr.IsDefaultWebSite(siteName);
            }
            else
                return false;
        }

        /// <summary>
        /// 获取WEB服务器设置的默认文档
        /// </summary>
        /// <param name="serverType">WEB服务器类型</param>
        /// <returns>文档数组</returns>
        public static string[] GetServerDefaultDoc(WebSvrType serverType)
        {
            // Returns null when the server is not usable; the empty array below is only an initial
            // value.
            if (IsExistWebServer(serverType))
            {
                string[] defaultDocs = new string[] { };
                ISiteManager siteMgr = null;
                switch (serverType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                // The manager returns the default documents as one space-separated string.
                // Splitting with RemoveEmptyEntries drops repeated spaces, so "index.html
                // default.aspx" gives two entries.
                string strDefaultDocs = siteMgr.GetRootDefautlDoc();
                defaultDocs = strDefaultDocs.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                return defaultDocs;
            }
            else
                return null;
        }
        /// <summary>
        /// 判断站点名是否已被占用（全盘占用）
        /// </summary>
        public static bool WebSiteHasExisted(string siteName)
        {
            // Checks IIS, then Apache, then Nginx, and stops at the first match. Servers that are
            // not usable are skipped inside SiteHasExisted, and names are compared
            // case-insensitively.
            if (SiteHasExisted(siteName, WebSvrType.IISWebSvr))
            {
                return true;
            }
            else if (SiteHasExisted(siteName, WebSvrType.ApacheWebSvr))
            {
                return true;
            }
            else if (SiteHasExisted(siteName, WebSvrType.NginxWebSvr))
            {
                return true;
            }
            // Reached only when none of the usable servers has a site with this name.
            return false;
        }

        /// <summary>
        /// 获取IIS的.NET版本
        /// </summary>
        public static string GetIISNETVersion()
        {
            // Always uses the IIS manager, with no IsExistWebServer check.
            ISiteManager siteMgr = new IISSiteManager();
            return siteMgr.GetNetVersion();
        }
        /// <summary>
        /// 获取web服务器的端口
        /// </summary>
        public static int GetServerPort(WebSvrType serverType)
        {
            // 80 is returned for IIS and for any type not listed; only Apache and Nginx ask their
            // controller.
            int port = 80;
            switch (serverType)
            {
                case WebSvrType.ApacheWebSvr:
                    port = WebServerController.GetApacheController().GetServerPort();
                    break;
                case WebSvrType.NginxWebSvr:
                    port = WebServerController.GetNginxController().GetServerPort();
                    break;
            }
            return port;
        }
        /// <summary>
        /// 获取web服务器配置文件路径
        /// </summary>
        public static string GetServerPath(WebSvrType serverType)
        {
            // Stays empty for IIS and for unlisted types; only Apache and Nginx have a path looked
            // up.
            string filepath = string.Empty;
            switch (serverType)
            {
                case WebSvrType.ApacheWebSvr:
                    filepath = WebServerController.GetApacheController().GetPath();
                    break;
                case WebSvrType.NginxWebSvr:
                    filepath = WebServerController.GetNginxController().GetPath();
                    break;
            }
            return filepath;
        }

        /// <summary>
        /// 启动服务器
        /// </summary>
        /// <param name="serverType">web服务器类型</param>
        /// <returns>启动是否成功</returns>
        public static bool StartWebServer(WebSvrType serverType)
        {
            // flag stays false for any WebSvrType outside the three cases.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    flag = WebServerController.GetIISController().StartServer();
                    break;
                case WebSvrType.ApacheWebSvr:
                    flag = WebServerController.GetApacheController().StartServer();
                    break;
                case WebSvrType.NginxWebSvr:
                    flag = WebServerController.GetNginxController().StartServer();
                    break;
            }
            return flag;
        }
        /// <summary>
        /// 停止web服务器
        /// </summary>
        /// <param name="serverType">web服务器类型</param>
        /// <returns>停止是否成功</returns>
        public static bool StopWebServer(WebSvrType serverType)
        {
            // Uses the same dispatch as StartWebServer and returns false for unlisted types.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    flag = WebServerController.GetIISController().StopServer();
                    break;
                case WebSvrType.ApacheWebSvr:
                    flag = WebServerController.GetApacheController().StopServer();
                    break;
                case WebSvrType.NginxWebSvr:
                    flag = WebServerController.GetNginxController().StopServer();
                    break;
            }
            return flag;
        }
        /// <summary>
        /// 重启服务器
        /// </summary>
        /// <param name="serverType">web服务器类型</param>
        /// <returns>重启是否成功</returns>
        public static bool RestartWebServer(WebSvrType serverType)
        {
            // Uses the same dispatch as StartWebServer; unlisted types return false without
            // restarting anything.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    flag = WebServerController.GetIISController().RestartServer();
                    break;
                case WebSvrType.ApacheWebSvr:
                    flag = WebServerController.GetApacheController().RestartServer();
                    break;
                case WebSvrType.NginxWebSvr:
                    flag = WebServerController.GetNginxController().RestartServer();
                    break;
            }
            return flag;
        }
        /// <summary>
        /// 获取web服务器状态
        /// </summary>
        /// <param name="serverType">web服务器类型</param>
        /// <returns>web服务器状态</returns>
        public static bool GetWebServerStatus(WebSvrType serverType)
        {
            // The status comes from the matching controller; unlisted types read as false.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    flag = WebServerController.GetIISController().GetServerStatus();
                    break;
                case WebSvrType.ApacheWebSvr:
                    flag = WebServerController.GetApacheController().GetServerStatus();
                    break;
                case WebSvrType.NginxWebSvr:
                    flag = WebServerController.GetNginxController().GetServerStatus();
                    break;
            }
            return flag;
        }

        /// <summary>
        /// 判断指定的web服务器是否存在
        /// </summary>
        /// <param name="serverType">web服务器类型</param>
        /// <returns>是否存在</returns>
        public static bool IsExistWebServer(WebSvrType serverType)
        {
            // Relies on WebServerController's ExistUseful checks. Many methods here call this
            // first, and their null or false results for an absent server come from this check.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    if (WebServerController.ExistUsefulIIS())
                        flag = true;
                    break;
                case WebSvrType.ApacheWebSvr:
                    if (WebServerController.ExistUsefulApache())
                        flag = true;
                    break;
                case WebSvrType.NginxWebSvr:
                    if (WebServerController.ExistUsefulNginx())
                        flag = true;
                    break;
            }
            return flag;
        }

        /// <summary>
        /// 判断是否是IIS7
        /// </summary>
        /// <returns>为真时是IIS7</returns>
        public static bool IsIIS7()
        {
            // Compares the version string exactly with "7"; any other string that GetVersion
            // returns yields false.
            return WebServerController.GetIISController().GetVersion() == "7";
        }

        public static bool IsAdminUser()
        {
            // Delegates the administrator check to WindowsAccount.IsAdmin.
            return Mirevo.RemoteManager.Common.Utility.WindowsAccount.IsAdmin();
        }

        public static bool DealApacheSupposetSites()
        {
            // Calls OpenApacheSupportedSites only when HasApacheSupportedSites returns false for
            // the Apache path, and returns that call's result; otherwise returns true without
            // changes.
            string apachePath = WebServerController.GetApacheController().GetPath();
            if (!Mirevo.RemoteManager.Common.Apache.ApacheSvrOper.HasApacheSupportedSites(apachePath))
            {
                return Mirevo.RemoteManager.Common.Apache.ApacheSvrOper.OpenApacheSupportedSites(apachePath);
            }
            return true;
        }

        /// <summary>
        /// 获取将受影响的站点
        /// </summary>
        /// <param name="siteName">所要改变的站点名</param>
        /// <param name="documentroot">所要改变的站点根目录</param>
        public static string GetAffectSiteList(string siteName, string documentroot) 
        {
            // Collects, across all three servers, the other sites whose document root lies under
            // documentroot. Each non-empty per-server list gets a trailing comma, then the last
            // comma is cut; e.g. IIS "a,b", Apache "" and Nginx "c" build "a,b,c," and return
            // "a,b,c". The result is empty when nothing is affected.
            string affectSiteList = string.Empty;
            string iisAffectSite = GetServerAffectSiteList(siteName, documentroot, WebSvrType.IISWebSvr);
            string apacheAffectSite = GetServerAffectSiteList(siteName, documentroot, WebSvrType.ApacheWebSvr);
            string nginxAffectSite = GetServerAffectSiteList(siteName, documentroot, WebSvrType.NginxWebSvr);

            if (!string.IsNullOrEmpty(iisAffectSite))
            {
                affectSiteList += iisAffectSite + ",";
            }
            if (!string.IsNullOrEmpty(apacheAffectSite))
            {
                affectSiteList += apacheAffectSite + ",";
            }
            if (!string.IsNullOrEmpty(nginxAffectSite))
            {
                affectSiteList += nginxAffectSite + ",";
            }
            if (affectSiteList.EndsWith(","))
            {
                affectSiteList = affectSiteList.Substring(0, affectSiteList.Length - 1);
            }

            return affectSiteList.Trim();
        }

        /// <summary>
        /// web服务器是否启用伪静态
        /// </summary>
        public static bool ExistUrlRewrite(WebSvrType serverType)
        {
            // Returns false for types outside the three cases; otherwise the matching controller
            // decides.
            bool flag = false;
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    flag= WebServerController.GetIISController().ExistUrlRewrite();
                    break;
                case WebSvrType.ApacheWebSvr:
                    flag=WebServerController.GetApacheController().ExistUrlRewrite();
                    break;
                case WebSvrType.NginxWebSvr:
                    flag=WebServerController.GetNginxController().ExistUrlRewrite();
                    break;
            }
            return flag;
        }

        #region 私有方法
        /// <summary>
        /// 判断站点是否已被占用
        /// </summary>
        private static bool SiteHasExisted(string siteName, WebSvrType siteType)
        {
            // Uses a culture-aware, case-insensitive comparison, so "Site1" and "site1" collide.
            // GetSiteList repeats the existence check, and a null list counts as no match.
            if (IsExistWebServer(siteType))
            {
                List<WebSiteInfo> allSites = GetSiteList(siteType);
                if (allSites != null)
                {
                    foreach (WebSiteInfo site in allSites)
                    {
                        if (site.WebSiteName.Equals(siteName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取指定web服务器内的受影响的站点,所要改变的站点名称
        /// </summary>
        /// <param name="siteName">所要改变的站点名</param>
        /// <param name="documentroot">所要改变的站点根目录</param>
        /// <param name="siteType">获取受影响的站点的服务器</param>
        private static string GetServerAffectSiteList(string siteName, string documentroot, WebSvrType siteType)
        {
            // Returns an empty string when the server is not usable or no other site matches.
            List<string> lstAffectSite = new List<string>();
            ISiteManager siteMgr = null;
            //先判断需求的站点类型是否存在
            if (IsExistWebServer(siteType))
            {
                switch (siteType)
                {
                    case WebSvrType.IISWebSvr:
                        siteMgr = new IISSiteManager();
                        break;
                    case WebSvrType.ApacheWebSvr:
                        siteMgr = new ApacheSiteManager();
                        break;
                    case WebSvrType.NginxWebSvr:
                        siteMgr = new NginxSiteManager();
                        break;
                }
                List<WebSiteInfo> lstWebSiteInfo = siteMgr.GetWebSiteList();
                if (lstWebSiteInfo != null)
                {
                    foreach (WebSiteInfo item in lstWebSiteInfo)
                    {
                        // Skips the site being changed, compared case-insensitively, so it never
                        // lists itself.
                        if (item.WebSiteName.Equals(siteName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }
                        // Uses a plain case-insensitive string prefix; e.g. documentroot "D:\web"
                        // matches a site rooted at "D:\web\blog".
                        if (item.Documentroot.StartsWith(documentroot, StringComparison.CurrentCultureIgnoreCase))
                        {
                            lstAffectSite.Add(item.WebSiteName);
                        }
                    }
                }
            }
            // Joins the names with commas and no spaces, e.g. "a" and "b" give "a,b", which is the
            // format GetAffectSiteList concatenates.
            return string.Join(",", lstAffectSite.ToArray());
        }
        /// <summary>
        /// 写入站点XML配置信息
        /// </summary>
        private static bool WriteSiteXML(string siteName, string ftpUserName, string ftpPwd, int DiskQuota) 
        {
            try
            {
                // Site.xml must already exist beside the executable and contain a SiteList
                // element. A missing file or element throws inside the try, and the method returns
                // false. A new Site element is appended without checking for an existing one;
                // WriteOrAlterSiteXML does that check first.
                string strXmlPath = Application.StartupPath + "\\Site.xml";
                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops the document from resolving external resources
                // while loading; every helper below does the same.
                doc.XmlResolver = null;
                doc.Load(strXmlPath);
                XmlNode root = doc.SelectSingleNode("//SiteList");
                XmlElement elem = doc.CreateElement("Site");
                elem.SetAttribute("siteName", siteName);
                elem.SetAttribute("ftpUserName", ftpUserName);
                elem.SetAttribute("ftpPwd", ftpPwd);
                elem.SetAttribute("DiskQuota", DiskQuota.ToString());
                root.AppendChild(elem);
                doc.Save(strXmlPath);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 读取站点FTP密码
        /// </summary>
        /// <returns>FTP密码</returns>
        private static string ReadSiteXMLFtpPwd(string siteName, string ftpUserName)
        {
            // Returns the stored password of the first Site element whose siteName and ftpUserName
            // both match case-insensitively, or an empty string if none does. Unlike the other
            // helpers, this method has no try/catch, so a missing or malformed Site.xml throws to
            // the caller.
            string ftpPwd = string.Empty;
            string strXmlPath = Application.StartupPath + "\\Site.xml";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strXmlPath);
            if (doc.SelectSingleNode("//SiteList").ChildNodes.Count > 0)
            {
                XmlNodeList nodeList = doc.SelectSingleNode("//SiteList").ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    // Every child of SiteList is cast to XmlElement, so the file is expected to
                    // hold only elements there.
                    XmlElement elem = (XmlElement)node;
                    if (elem.Name.ToLower() == "site")
                    {
                        // An element emptied by DelSiteXMLNode has no attributes, so GetAttribute
                        // returns empty strings for it and it never matches a real site name.
                        if (elem.GetAttribute("siteName").ToLower() == siteName.ToLower() && elem.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                        {
                            ftpPwd = elem.GetAttribute("ftpPwd");
                            return ftpPwd;
                        }
                    }
                }
            }
            return ftpPwd;
        }

        /// <summary>
        /// Uses a non-empty stored password as the test that a record exists. Callers reach this
        /// method only with a non-empty ftpPwd, so records written here always pass that test, and
        /// the same site and user pair is updated rather than duplicated. The results of both
        /// helpers are discarded.
        /// </summary>
        private static void WriteOrAlterSiteXML(string siteName, string ftpUserName, string ftpPwd, int DiskQuota) 
        {
            if (!string.IsNullOrEmpty(ReadSiteXMLFtpPwd(siteName, ftpUserName)))
            {
                AlterSiteXMLFtpPwd(siteName, ftpUserName, ftpPwd, DiskQuota);
            }
            else
            {
                WriteSiteXML( siteName,  ftpUserName,  ftpPwd,  DiskQuota);
            }

        }
        /// <summary>
        /// 删除指定表里指定节点
        /// </summary>
        private static bool DelSiteXMLNode(string siteName, string ftpUserName)
        {
            // Returns true after removing the first matching record, and false when none matches
            // or the file cannot be read or saved.
            try
            {
                // Each helper reloads Site.xml from disk, so changes saved by one call are seen by
                // the next.
                string strXmlPath = Application.StartupPath + "\\Site.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strXmlPath);
                if (doc.SelectSingleNode("//SiteList").ChildNodes.Count > 0)
                {
                    XmlNodeList nodeList = doc.SelectSingleNode("//SiteList").ChildNodes;
                    foreach (XmlNode node in nodeList)
                    {
                        XmlElement elem = (XmlElement)node;
                        if (elem.Name.ToLower() == "site")
                        {
                            if (elem.GetAttribute("siteName").ToLower() == siteName.ToLower() && elem.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                            {

                                // RemoveAll clears the element's attributes and children but
                                // leaves an empty Site element inside SiteList; later lookups pass
                                // over it because its attributes read as empty.
                                elem.RemoveAll();
                                doc.Save(strXmlPath);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 更改站点FTP密码
        /// </summary>
        private static bool AlterSiteXMLFtpPwd(string siteName, string ftpUserName, string ftpPwd, int DiskQuota)
        {
            // Updates the password and quota on the first matching record and saves the file.
            // Returns false when no record matches or any XML step throws. The siteName and
            // ftpUserName attributes are left as they are.
            try
            {
                string strXmlPath = Application.StartupPath + "\\Site.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strXmlPath);
                if (doc.SelectSingleNode("//SiteList").ChildNodes.Count > 0)
                {
                    XmlNodeList nodeList = doc.SelectSingleNode("//SiteList").ChildNodes;
                    foreach (XmlNode node in nodeList)
                    {
                        XmlElement elem = (XmlElement)node;
                        if (elem.Name.ToLower() == "site")
                        {
                            if (elem.GetAttribute("siteName").ToLower() == siteName.ToLower() && elem.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                            {
                                elem.SetAttribute("ftpPwd", ftpPwd);
                                elem.SetAttribute("DiskQuota", DiskQuota.ToString());
                                doc.Save(strXmlPath);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        } 
        #endregion

        /// <summary>
        /// Returns true only when a running Nginx site, one whose WebSiteStatus is true, listens on
        /// the port; stopped sites on that port are ignored. Returns false when Nginx is not
        /// usable, because GetSiteList then returns null.
        /// </summary>
        public static bool IsPortInNginxListenPort(int port)
        {
            bool flag = false;
            List<WebSiteInfo> lstNginxWebSite = GetSiteList(WebSvrType.NginxWebSvr);
            if (lstNginxWebSite != null)
            {
                foreach (WebSiteInfo item in lstNginxWebSite)
                {
                    if (item.Port == port)
                    {
                        if (item.WebSiteStatus)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }
            return flag;
        }
    }
}
