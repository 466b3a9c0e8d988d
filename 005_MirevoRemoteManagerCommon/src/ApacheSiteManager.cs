/*
 * Manages Apache virtual-host sites behind the ISiteManager interface. The constructor locates
 * conf\extra\httpd-vhosts.conf under the Apache install path once. It hands that path to an
 * ApacheVhost instance, and listing, creating, editing, deleting, starting, stopping and lookups
 * are all delegated to it. Before creating or editing a site, the code adds a Listen entry for the
 * site's port when Apache does not already listen on it.
 */
using System;
using System.Collections.Generic;
using Mirevo.RemoteManager.Common.Apache;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>站点操纵类
    /// </summary>
    public class ApacheSiteManager : ISiteManager
    {
        /// <summary>
        /// Set once in the constructor, so every operation of this instance works on the same vhost
        /// file.
        /// </summary>
        private string vhostFilePath = "";
        private ApacheVhost ApacheVhostOperator=null;

        public ApacheSiteManager()
        {
            vhostFilePath = WebServerController.GetApacheController().GetPath() + @"\conf\extra\httpd-vhosts.conf";
            ApacheVhostOperator = new ApacheVhost(vhostFilePath);
        }

     

        /// <summary>获取web站点列表
        /// </summary>
        /// <returns></returns>
        public List<WebSiteInfo> GetWebSiteList()
        {
            return ApacheVhostOperator.GetWebSiteList();
        }

        public string[] GetAllSiteName()
        {
            return ApacheVhostOperator.GetWebSiteNames();
        }


        /// <summary>新建Web站点
        /// </summary>
        /// <param name="siteInfo"></param>
        /// <returns></returns>
        public bool CreateWebSite(WebSiteInfo siteInfo)
        {
            string apachePath= WebServerController.GetApacheController().GetPath();

            // The port is passed in its string form, and the Listen entry is added only when
            // IsApacheListenPort reports it missing.
            if (!ApacheSvrOper.IsApacheListenPort(apachePath, siteInfo.Port.ToString()))
            {
                ApacheSvrOper.AddApacheListenPort(apachePath, siteInfo.Port.ToString());
            }

           return ApacheVhostOperator.CreateWebSite(siteInfo);
        }

        /// <summary>编辑指定站点信息
        /// </summary>
        /// <param name="oldSiteName"></param>
        /// <param name="siteInfo"></param>
        /// <returns></returns>
        public bool EditWebSite(string oldSiteName,WebSiteInfo siteInfo)
        {
            string apachePath = WebServerController.GetApacheController().GetPath();

            // Runs the same port check as CreateWebSite against the new port, before the vhost
            // entry stored under oldSiteName is rewritten.
            if (!ApacheSvrOper.IsApacheListenPort(apachePath, siteInfo.Port.ToString()))
            {
                ApacheSvrOper.AddApacheListenPort(apachePath, siteInfo.Port.ToString());
            }

            return ApacheVhostOperator.EditWebSite(oldSiteName,siteInfo);
        }

        /// <summary>删除Web站点
        /// </summary>
        /// <param name="siteInfo"></param>
        /// <returns></returns>
        public bool DeleteWebSite(WebSiteInfo siteInfo)
        {
            return ApacheVhostOperator.DelWebSite(siteInfo.WebSiteName);
        }

        /// <summary>删除指定网站
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public bool DeleteWebSite(string siteName)
        {
            return ApacheVhostOperator.DelWebSite(siteName);
        }

        /// <summary>启动站点
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public bool StartWebSite(string siteName)
        {
           // StopOrStartWebSite takes a stop flag, so starting passes false here and stopping
           // passes true below.
           return ApacheVhostOperator.StopOrStartWebSite(siteName,false);
        }

        /// <summary>停止站点
        /// </summary>
        /// <param name="sitename"></param>
        /// <returns></returns>
        public bool StopWebSite(string sitename)
        {
            return ApacheVhostOperator.StopOrStartWebSite(sitename, true);
        }

        /// <summary>获取指定站点信息
        /// </summary>
        /// <param name="sitename"></param>
        /// <returns></returns>
        public WebSiteInfo GetWebSiteByName(string sitename)
        {
            return ApacheVhostOperator.GetWebSiteInfo(sitename);
        }


        /// <summary>是否是默认站点
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public bool IsDefaultWebSite(string siteName)
        {
            return ApacheVhostOperator.IsDefaultWebSite(siteName);
        }

        /// <summary>获取默认站点
        /// </summary>
        /// <returns></returns>
        public WebSiteInfo GetDefaultWebSite()
        {
            return ApacheVhostOperator.ReadDefWebSiteMessage();
        }

      
        /// <summary>站点是否存在
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public bool Exist(string siteName)
        {
            // Reads the full site list on each call and compares names case-insensitively through
            // ToLower; an empty list gives false.
            var WebSiteName = GetWebSiteList();
            foreach (WebSiteInfo Vhost in WebSiteName)
            {
                if (Vhost.WebSiteName.ToLower() == siteName.ToLower()) return true;
            }
            return false;
        }

        public string GetNetVersion()
        {
            throw new NotImplementedException();
        }

        public string GetRootDefautlDoc()
        {
            // Joins the server's default documents with a space after each one. For example,
            // index.html and index.php give "index.html index.php " with a trailing space, and no
            // documents give "".
            var docs=new ApacheController().GetServerDefaultDoc();
            var docslist = "";
            foreach (var doc in docs)
            {
                docslist += doc + " ";
            }
            return docslist;
        }
    }
}
