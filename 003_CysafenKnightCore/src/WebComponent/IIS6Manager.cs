namespace Cysafen.Knight.Core.WebComponent
{
    using global::System;
    using global::System.Collections;
    using global::System.DirectoryServices;
    using global::System.IO;
    using Cysafen.Knight.Entity;
    using Cysafen.Knight.Core.Common;
    using Cysafen.Knight.Core.System;

    /// <summary>  
    /// IIS6.0管理
    /// </summary>
    class IIS6Manager : DirectoryBase,WebSvrSites
    {
        #region 属性定义

        /// <summary>
        /// IIS6服务目录
        /// </summary>
        private static readonly string iisEntry = "IIS://LOCALHOST/W3SVC";

        #endregion
        #region 构建函数
        /// <summary>
        /// 构建类
        /// </summary>
        public IIS6Manager() : base(iisEntry){ }
        #endregion

        #region 方法定义

        /// <summary>
        /// 设置服务器侦听端口
        /// </summary>
        /// <param name="Port">端口</param>
        /// <returns>bool</returns>
        public Boolean SvrPortEdt(int Port)
        {
            // Stores the port in the value attribute of DefPort in Knight.config, found under
            // InnerService one folder above the app root, and returns whatever the XmlUtility call
            // reports.
            return XmlUtility.GetInstance(
                Path.Combine(StringUtility.GetAppRoot(),
                "..\\InnerService\\Knight.config")).xPathAttribute("DefPort", "value", Port.ToString());
        }

        /// <summary>
        /// 服务器侦听端口
        /// </summary>
        /// <returns>Int</returns>  
        public int SvrPort()
        {
            string value = XmlUtility.GetInstance(
                Path.Combine(StringUtility.GetAppRoot(),
                "..\\InnerService\\Knight.config")).xPathAttributeValue("DefPort", "value");

            // A missing or empty value falls back to 80. A non-numeric value makes int.Parse throw
            // to the caller.
            return string.IsNullOrEmpty(value) ? 80 : int.Parse(value);
        }

        /// <summary>
        /// 设置默认文档
        /// </summary>
        /// <param name="DefPage">默认文档</param>
        /// <returns>bool</returns>  
        public Boolean SvrDefDocEdt(String DefPage)
        {
            // Default documents are switched on first, then the list is written, each in its own
            // commit. Spaces become commas, so "index.htm default.aspx" is stored as
            // "index.htm,default.aspx". Returns true unless an exception propagates.
            PropertyValue("EnableDefaultDoc", true);
            PropertyValue("DefaultDoc", DefPage.Replace(" ", ","));
            return true;
        }

        /// <summary>
        /// 服务器默认文档
        /// </summary>
        /// <returns>string</returns> 
        public String GetDefDoc()
        {
            // The reverse of SvrDefDocEdt: commas become spaces, so values round-trip between the
            // two methods.
            return PropertyValue("DefaultDoc").ToString().Replace(",", " ");
        }

        /// <summary>
        /// 创建站点
        /// </summary>
        /// <param name="site">网站信息</param>
        public Boolean WebSiteCrt(WebSiteInfo site)
        {
            // Passes index -1 and false, where WebSiteEdt passes the existing site's index and
            // true.
            return iis6Assist.SiteConfig(site, -1, false);
        }

        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="name">站点名称</param>
        public Boolean WebSiteDel(string name)
        {
            DirectoryEntry site = iis6Assist.FindSite(name);
            // Returns true even when no site has that name.
            if (site != null) entry.Children.Remove(site);
            return true;

        }

        /// <summary>
        /// 更改站点
        /// </summary>
        /// <param name="site">网站信息</param>
        /// <param name="oldName">原网置名称</param>
        public Boolean WebSiteEdt(WebSiteInfo site, string oldName)
        {
            int i = 0;
            // GetSiteConfig returns the site's index through the out parameter; null means no site
            // has oldName, so the method returns false.
            WebSiteInfo siteInfo = iis6Assist.GetSiteConfig(oldName, out i);
            return siteInfo == null ? false : iis6Assist.SiteConfig(site, i, true);
        }

        /// <summary>
        /// 启用/停用该站点
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="isRun">状态</param>
        public Boolean WebSiteStatus(string Name, bool isRun)
        {
            int index = 0;
            WebSiteInfo siteInfo = iis6Assist.GetSiteConfig(Name, out index);
            if (siteInfo == null) return false;

            string action = isRun ? "Start" : "Stop";

            DirectoryEntry objEntry = Entry(string.Format("{0}/{1}", iisEntry, index));
            EntryInvoke(objEntry, action);
            Dispose(objEntry);

            return true;
        }

        /// <summary>
        /// 获取该服务器上的站点名称
        /// </summary>
        public ArrayList Sites()
        {
            ArrayList sitelist = new ArrayList();

            foreach (DirectoryEntry rs in entry.Children)
            {
                // Only IIsWebServer children count as sites; each contributes its ServerComment
                // value, the name that SiteExist matches against.
                if (rs.SchemaClassName == "IIsWebServer")
                {
                    sitelist.Add(PropertyValue(rs, "ServerComment"));
                }
            }
            return sitelist;
        }

        /// <summary>
        /// 获取站点信息
        /// </summary>
        /// <param name="Name">站点名称</param>
        public WebSiteInfo SiteInfo(string Name)
        {
            int index = 0;
            return iis6Assist.GetSiteConfig(Name, out index);
        }

        /// <summary>
        /// 判断实例站点是否存在
        /// </summary>
        /// <param name="Name">站点名称</param>
        public Boolean SiteExist(string Name)
        {
            // Contains uses Equals, so the name must match a ServerComment value exactly,
            // including case.
            return Sites().Contains(Name);
        }
        #endregion

    }
}
