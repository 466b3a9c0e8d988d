using System.Collections.Generic;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 目前支持的服务器类型。
    /// </summary>
    public enum WebSvrType
    {
        /// <summary>
        /// IIS服务器
        /// </summary>
        IISWebSvr = 0,

        /// <summary>
        /// Apache服务器
        /// </summary>
        ApacheWebSvr,

        /// <summary>
        /// Ngnix服务器
        /// </summary>
        NginxWebSvr,
    }

    /// <summary>
    /// Web服务器站点管理接口类。
    /// </summary>
    public interface ISiteManager
    {
        /// <summary>
        /// 获取所有站点名称列表。
        /// </summary>
        /// <returns>返回站点名称列表</returns>
        List<WebSiteInfo> GetWebSiteList();

        /// <summary>
        /// 获取所有站点名称列表。
        /// </summary>
        /// <returns>返回站点名称列表</returns>
        string[] GetAllSiteName();

        /// <summary>
        /// 确认指定名称的站点是否已经存在。
        /// </summary>
        /// <param name="siteName">要确认的站点名称</param>
        /// <returns>如果站点已存在返回<b>true</b>，否则返回<b>false</b></returns>
        bool Exist(string siteName);

        /// <summary>
        /// 创建新的站点。
        /// </summary>
        /// <param name="siteInfo">描述要创建的站点的实体对象</param>
        /// <returns>成功创建返回<b>true</b>，否则返回<b>false</b></returns>
        bool CreateWebSite(WebSiteInfo siteInfo);

        /// <summary>
        /// 编辑指定名称站点的信息。
        /// </summary>
        /// <param name="oldSiteName">要编辑的站点名称</param>
        /// <param name="siteInfo">要编辑的站点的描述信息实体对象</param>
        /// <returns>成功编辑返回<b>true</b>，否则返回<b>false</b></returns>
        bool EditWebSite(string oldSiteName, WebSiteInfo siteInfo);

        /// <summary>
        /// 删除指定站点名称的站点。
        /// </summary>
        /// <param name="siteInfo">要删除的站点的描述信息实体对象</param>
        /// <returns>成功删除返回<b>true</b>，否则返回<b>false</b></returns>
        bool DeleteWebSite(WebSiteInfo siteInfo);

        /// <summary>
        /// 删除指定站点名称的站点。
        /// </summary>
        /// <param name="siteName">要删除的站点名称</param>
        /// <returns>成功删除返回<b>true</b>，否则返回<b>false</b></returns>
        bool DeleteWebSite(string siteName);

        /// <summary>
        /// 启动指定名称为站点。
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <returns>成功启动返回<b>true</b>，否则返回<b>false</b></returns>
        bool StartWebSite(string siteName);

        /// <summary>
        /// 停止指定名称的站点的运行。
        /// </summary>
        /// <param name="sitename">站点名称</param>
        /// <returns>成功停止返回<b>true</b>，否则返回<b>false</b></returns>
        bool StopWebSite(string sitename);

        /// <summary>
        /// 获取指定站点名称的站点的描述信息实体对象。
        /// </summary>
        /// <param name="sitename">站点名称</param>
        /// <returns>站点描述信息实体对象，如果找不到指定站点则返回空</returns>
        WebSiteInfo GetWebSiteByName(string sitename);

        /// <summary>
        /// 获取默认站点的描述信息实体对象。
        /// </summary>
        /// <returns>默认站点描述信息实体对象</returns>
        WebSiteInfo GetDefaultWebSite();

        /// <summary>
        /// 确认指定名称的站点是否为默认站点。
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <returns>如果是默认站点返回<b>true</b>，否则返回<b>false</b></returns>
        bool IsDefaultWebSite(string siteName);

        /// <summary>
        /// 获取默认站点首页。
        /// </summary>
        /// <returns>返回默认站点首页路径</returns>
        string GetRootDefautlDoc();

        /// <summary>
        /// 获取.net framework 版本
        /// </summary>
        /// <returns></returns>
        string GetNetVersion();
    }
}
