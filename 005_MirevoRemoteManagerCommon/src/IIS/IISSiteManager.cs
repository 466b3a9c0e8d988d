using System;
using System.Collections.Generic;
using Mirevo.RemoteManager.Common.IIS.v6;

namespace Mirevo.RemoteManager.Common.IIS
{
    /// <summary>IIS站点操纵类（元数据库 IIS://LOCALHOST/W3SVC，默认站点编号为1）
    /// </summary>
    public class IISSiteManager : ISiteManager
    {
        private IIS6Operator iisOperator = new IIS6Operator();

        public List<WebSiteInfo> GetWebSiteList()
        {
            List<WebSiteInfo> list = new List<WebSiteInfo>();
            foreach (IisSiteInfo site in iisOperator.GetWebSites())
            {
                list.Add(ToWebSiteInfo(site));
            }
            return list;
        }

        public string[] GetAllSiteName()
        {
            return iisOperator.GetAllWebSiteName();
        }

        public bool Exist(string siteName)
        {
            return iisOperator.GetIISSiteByName(siteName) != null;
        }

        public bool CreateWebSite(WebSiteInfo siteInfo)
        {
            try
            {
                iisOperator.CreateSite(ToIisSiteInfo(siteInfo, new IisSiteInfo()));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool EditWebSite(string oldSiteName, WebSiteInfo siteInfo)
        {
            try
            {
                IisSiteInfo site = iisOperator.GetIISSiteByName(oldSiteName);
                if (site == null) return false;
                return iisOperator.SetWebSite(ToIisSiteInfo(siteInfo, site), site.WebSiteID, true);
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteWebSite(WebSiteInfo siteInfo)
        {
            return DeleteWebSite(siteInfo.WebSiteName);
        }

        public bool DeleteWebSite(string siteName)
        {
            IisSiteInfo site = iisOperator.GetIISSiteByName(siteName);
            if (site == null) return false;
            iisOperator.RemoveSite(site);
            return true;
        }

        public bool StartWebSite(string siteName)
        {
            IisSiteInfo site = iisOperator.GetIISSiteByName(siteName);
            return site != null && iisOperator.StartSite(site.WebSiteID);
        }

        public bool StopWebSite(string sitename)
        {
            IisSiteInfo site = iisOperator.GetIISSiteByName(sitename);
            return site != null && iisOperator.StopSite(site.WebSiteID);
        }

        public WebSiteInfo GetWebSiteByName(string sitename)
        {
            IisSiteInfo site = iisOperator.GetIISSiteByName(sitename);
            return site == null ? null : ToWebSiteInfo(site);
        }

        public WebSiteInfo GetDefaultWebSite()
        {
            foreach (IisSiteInfo site in iisOperator.GetWebSites())
            {
                if (site.WebSiteID == 1) return ToWebSiteInfo(site);
            }
            return null;
        }

        public bool IsDefaultWebSite(string siteName)
        {
            IisSiteInfo site = iisOperator.GetIISSiteByName(siteName);
            return site != null && site.WebSiteID == 1;
        }

        /// <summary>
        /// 服务器默认文档，以空格分隔
        /// </summary>
        public string GetRootDefautlDoc()
        {
            return iisOperator.GetServerDefaultDoc().Replace(',', ' ');
        }

        public string GetNetVersion()
        {
            return iisOperator.GetAspNetVersion();
        }

        #region 实体转换
        /// <summary>
        /// 元数据库站点信息转为站点信息：第一个绑定给出端口，各绑定的主机头以空格连成域名
        /// </summary>
        private static WebSiteInfo ToWebSiteInfo(IisSiteInfo site)
        {
            WebSiteInfo info = new WebSiteInfo();
            info.WebSiteName = site.ServerComment;
            info.Documentroot = site.RootPath;
            info.LogDir = site.LogFileDirectory;
            info.DefaultDoc = (site.DefaultDoc ?? "").Replace(',', ' ');
            info.BandLimit = site.MaxBandwidth;
            info.ConnectNumLimit = site.MaxConnections;
            // MD_SERVER_STATE_STARTED = 2
            info.WebSiteStatus = site.ServerState == 2;
            info.IndependentApplicationPool = !string.IsNullOrEmpty(site.AppPoolId) && !site.AppPoolId.Equals("DefaultAppPool", StringComparison.OrdinalIgnoreCase);
            info.NETVersion = site.DotNetVersion;
            List<string> headers = new List<string>();
            if (site.ServerBindings != null)
            {
                for (int i = 0; i < site.ServerBindings.Count; i++)
                {
                    if (i == 0) info.Port = site.ServerBindings[i].Port;
                    if (!string.IsNullOrEmpty(site.ServerBindings[i].Header)) headers.Add(site.ServerBindings[i].Header);
                }
            }
            info.Domain = string.Join(" ", headers.ToArray());
            return info;
        }

        /// <summary>
        /// 站点信息写入元数据库站点信息：每个域名一个绑定，独立应用程序池以站点名命名
        /// </summary>
        private static IisSiteInfo ToIisSiteInfo(WebSiteInfo info, IisSiteInfo site)
        {
            site.ServerComment = info.WebSiteName;
            site.RootPath = info.Documentroot;
            site.LogFileDirectory = info.LogDir;
            site.DefaultDoc = info.DefaultDoc.Trim().Replace(' ', ',');
            site.MaxBandwidth = (uint)info.BandLimit;
            site.MaxConnections = (uint)info.ConnectNumLimit;
            site.ServerAutoStart = true;
            site.AppPoolId = info.IndependentApplicationPool ? info.WebSiteName : "DefaultAppPool";
            if (!string.IsNullOrEmpty(info.NETVersion)) site.DotNetVersion = info.NETVersion;
            ServerBindings bindings = new ServerBindings();
            foreach (string domain in (info.Domain ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ServerBinding binding = new ServerBinding();
                binding.Port = info.Port;
                binding.Header = domain;
                bindings.Add(binding);
            }
            if (bindings.Count == 0)
            {
                ServerBinding binding = new ServerBinding();
                binding.Port = info.Port;
                bindings.Add(binding);
            }
            site.ServerBindings = bindings;
            return site;
        }
        #endregion
    }
}
