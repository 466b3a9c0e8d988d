/*
 * Web服务器控制器接口
 * 
 * 1.提供对 WEB 服务器的创建、卸载操作；
 * 2.提供对 WEB 服务器站点的设置、启用、关闭等操作。
 * 
 */

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// Each web server type implements this contract. Methods that return bool report failure
    /// through false rather than exceptions, so callers should check the result.
    /// </summary>
    public interface IServerController
    {
        /// <summary>
        /// 是否已经安装
        /// </summary>
        bool Exist();

        /// <summary>
        /// 服务器是否安装，并且服务是否运行
        /// </summary>
        bool CanUse();

        /// <summary>
        /// 获取Web服务器的版本
        /// </summary>
        string GetVersion();

        /// <summary>
        /// 获取Web服务器的安装路径
        /// </summary>
        string GetPath();

        /// <summary>
        /// 判断PHP环境是否安装
        /// </summary>
        bool ExistPhp();

        /// <summary>
        /// 获取PHP版本信息
        /// </summary>
        /// <returns></returns>
        string GetPhpVersion();

        /// <summary>
        /// 获取PHP安装路径
        /// </summary>
        /// <returns></returns>
        string GetPhpPath();

        /// <summary>
        /// 安装php支持
        /// </summary>
        /// <param name="phpDir"></param>
        bool AddPhpSupport(string phpDir);

        /// <summary>
        /// 移除PHP支持
        /// </summary>
        bool RemovePhp();

        /// <summary>
        /// 是否已安装URLRewrite模块
        /// </summary>
        /// <returns></returns>
        bool ExistUrlRewrite();

        /// <summary>
        /// 安装URLRewrite
        /// </summary>
        bool AddUrlRewrite();

        /// <summary>
        /// 卸载URLRewrite模块
        /// </summary>
        /// <returns></returns>
        bool RemoveUrlRewrite();

        /// <summary>
        /// 是否安装PHPMyAdmin组件
        /// </summary>
        /// <returns></returns>
        bool ExistPhpMyAdmin();

        /// <summary>
        /// 获取phpMyAdmin的版本
        /// </summary>
        /// <returns></returns>
        string GetPhpMyAdminVersion();

        /// <summary>
        /// 获取PhpMyAdmin的路径
        /// </summary>
        string GetPhpMyAdminPath();

        /// <summary>
        /// 安装phpMyAdmin
        /// </summary>
        /// <param name="phpMyAdminDir"></param>
        bool InstallPhpMyAdmin(string phpMyAdminDir);

        /// <summary>
        /// 获取ASP.NET的版本
        /// </summary>
        string GetAspNetVersion();

        /// <summary>
        /// 获取服务器监听的端口
        /// </summary>
        int GetServerPort();

        /// <summary>
        /// 修改服务器监听的端口
        /// </summary>
        /// <param name="port"></param>
        bool EditServerPort(string port);

        /// <summary>
        /// 获取网站默认的首页
        /// </summary>
        string[] GetServerDefaultDoc();

        /// <summary>
        /// 设置网站默认的首页
        /// </summary>
        /// <param name="docs"></param>
        void SetServerDefaultDoc(string[] docs);

        /// <summary>
        /// 获取默认网站的URL
        /// </summary>
        /// <returns></returns>
        string GetDefaultSiteUrl();

        /// <summary>
        /// 启动Web服务器
        /// </summary>
        bool StartServer();

        /// <summary>
        /// 关闭Web服务器
        /// </summary>
        bool StopServer();

        /// <summary>
        /// 重启Web服务器
        /// </summary>
        bool RestartServer();

        /// <summary>
        /// 获取Web服务器是否启动
        /// </summary>
        bool GetServerStatus();

        /// <summary>
        /// 安装WEB服务器
        /// </summary>
        /// <param name="path">安装路径</param>
        bool InstallServer(string path);

        /// <summary>
        /// 安装WEB服务器
        /// </summary>
        /// <param name="path">安装路径</param>
        /// <param name="port">端口</param>
        bool InstallServer(string path, int port);

        /// <summary>
        /// 卸载WEB服务器
        /// </summary>
        void UninstallServer();
    }
}
