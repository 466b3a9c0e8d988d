/*
 * Implements ISiteManager for Nginx by handing each site operation to a single NginxManager built
 * from the path that the shared Nginx controller reports. Listing, existence checks and lookups
 * all go through the name list that NginxManager returns. The default documents and the .NET
 * version are read straight from the shared controller instead of from the NginxManager.
 */
using System;
using System.Collections.Generic;
using Mirevo.RemoteManager.Common.Nginx;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>Nginx站点操纵类（每个站点一个 conf\vhosts\站点名.conf）
    /// </summary>
    public class NginxSiteManager : ISiteManager
    {
        private NginxManager nginxManager = null;

        public NginxSiteManager()
        {
            // The path is read only once, here, so this instance keeps using the path the
            // controller reported at construction.
            nginxManager = new NginxManager(WebServerController.GetNginxController().GetPath());
        }

        public List<WebSiteInfo> GetWebSiteList()
        {
            List<WebSiteInfo> list = new List<WebSiteInfo>();
            // Names for which getWebSiteInfo returns null are skipped, so the result can be
            // shorter than the name list.
            foreach (string name in GetAllSiteName())
            {
                WebSiteInfo info = nginxManager.getWebSiteInfo(name);
                if (info != null) list.Add(info);
            }
            return list;
        }

        public string[] GetAllSiteName()
        {
            return nginxManager.GetAllWebSiteName();
        }

        public bool Exist(string siteName)
        {
            foreach (string name in GetAllSiteName())
            {
                // Comparison is case-insensitive, so "Site.com" matches "site.com"; siteName must
                // not be null because ToLower is called on it, and the name list is fetched again
                // on every call.
                if (name.ToLower() == siteName.ToLower()) return true;
            }
            return false;
        }

        public bool CreateWebSite(WebSiteInfo siteInfo)
        {
            return nginxManager.crtWebSite(siteInfo);
        }

        public bool EditWebSite(string oldSiteName, WebSiteInfo siteInfo)
        {
            // NginxManager takes the new info first and the old name second, the reverse of this
            // method's parameters.
            return nginxManager.edtWebSite(siteInfo, oldSiteName);
        }

        public bool DeleteWebSite(WebSiteInfo siteInfo)
        {
            // Only WebSiteName is used to pick the site to delete.
            return nginxManager.delWebSite(siteInfo.WebSiteName);
        }

        public bool DeleteWebSite(string siteName)
        {
            return nginxManager.delWebSite(siteName);
        }

        public bool StartWebSite(string siteName)
        {
            return nginxManager.setWebSiteStatus(siteName, true);
        }

        public bool StopWebSite(string sitename)
        {
            return nginxManager.setWebSiteStatus(sitename, false);
        }

        public WebSiteInfo GetWebSiteByName(string sitename)
        {
            return nginxManager.getWebSiteInfo(sitename);
        }

        public WebSiteInfo GetDefaultWebSite()
        {
            return nginxManager.getDefWebSite();
        }

        public bool IsDefaultWebSite(string siteName)
        {
            return nginxManager.isDefWebSite(siteName);
        }

        /// <summary>
        /// 服务器默认文档，每个后面带一个空格
        /// </summary>
        public string GetRootDefautlDoc()
        {
            // Each document is followed by one space, so "index.html" and "index.htm" give
            // "index.html index.htm " and an empty list gives "".
            string docslist = "";
            foreach (string doc in WebServerController.GetNginxController().GetServerDefaultDoc())
            {
                docslist += doc + " ";
            }
            return docslist;
        }

        public string GetNetVersion()
        {
            return WebServerController.GetNginxController().GetAspNetVersion();
        }
    }
}
