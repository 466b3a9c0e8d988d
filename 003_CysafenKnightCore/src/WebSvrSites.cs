using System.Management;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.WebComponent;
using System.Collections;
using Cysafen.Knight.Entity;
using Cysafen.Knight.Core.System;


namespace Cysafen.Knight.Core
{
    /// <summary>
    /// Server-wide settings (port, default document) plus per-site create, edit, delete, start/stop
    /// and lookup. Sites are addressed by name, and WebSiteEdt takes the old name so that a site
    /// can be renamed. Sites returns an untyped ArrayList.
    /// </summary>
    public interface WebSvrSites
    {
        /// <summary>
        /// 设置服务器端口
        /// </summary>
        /// <param name="Port"></param>
        /// <returns></returns>
        bool SvrPortEdt(int Port);

        /// <summary>
        /// 获取服务器端口
        /// </summary>
        /// <returns></returns>
        int SvrPort();

        /// <summary>
        /// 设置服务器默认文档
        /// </summary>
        /// <param name="DefPage"></param>
        /// <returns></returns>
        bool SvrDefDocEdt(string DefPage);

        /// <summary>
        /// 获取服务器默认文档
        /// </summary>
        /// <returns></returns>
        string GetDefDoc();

        /// <summary>
        /// 创建站点
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
        bool WebSiteCrt(WebSiteInfo site);

        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool WebSiteDel(string name);

        /// <summary>
        /// 修改站点
        /// </summary>
        /// <param name="site"></param>
        /// <param name="oldName"></param>
        /// <returns></returns>
        bool WebSiteEdt(Cysafen.Knight.Entity.WebSiteInfo site, string oldName);

        /// <summary>
        /// 站点状态控制
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="isRun"></param>
        /// <returns></returns>
        bool WebSiteStatus(string Name, bool isRun);

        /// <summary>
        /// 获取全部站点信息
        /// </summary>
        /// <returns></returns>
        ArrayList Sites();

        /// <summary>
        /// 获取站点信息
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        WebSiteInfo SiteInfo(string Name);

        /// <summary>
        /// 站点是否存在
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        bool SiteExist(string Name);



        
    }
}
