using Microsoft.Web.Administration;

namespace Cysafen.Knight.Core.WebComponent
{
    #region PHP 扩展
    /// <summary>
    /// 枚举常用PHP扩展模块
    /// </summary>
    public enum PhpExtend
    {
        /// <summary>
        /// MySQL为 MySQL
        /// </summary>
        MySQL,
        /// <summary>
        /// MySQLEx为 MySQLi
        /// </summary>
        MySQLEx,
        /// <summary>
        /// MsSQL为 Mssql
        /// </summary>
        MsSQL,
        /// <summary>
        /// ZipBz2为 Bz2
        /// </summary>
        ZipBz2,
        /// <summary>
        /// Zip为 Zlib
        /// </summary>
        Zip,
        /// <summary>
        /// MutilStr为 Mbstring
        /// </summary>
        MutilStr,
        /// <summary>
        /// Mcrypt
        /// </summary>
        Mcrypt,
        /// <summary>
        /// Oracle8
        /// </summary>
        Oracle8,
        /// <summary>
        /// OpenSSL
        /// </summary>
        OpenSSL,
        /// <summary>
        /// Socket
        /// </summary>
        Socket,
        /// <summary>
        /// SOAP
        /// </summary>
        SOAP,
        /// <summary>
        /// Shmop
        /// </summary>
        Shmop,
        /// <summary>
        /// XmlRpc
        /// </summary>
        XmlRpc,
        /// <summary>
        /// XmlXsl
        /// </summary>
        XmlXsl,
        /// <summary>
        /// PDO
        /// </summary>
        Pdo,
        /// <summary>
        /// Text
        /// </summary>
        Text
    }
    #endregion

    /// <summary>
    /// Controls PHP, URL rewrite and the phpMyAdmin virtual directory in IIS. PhpSupport takes the
    /// PHP install folder, and IIS7Controller accepts it with or without a trailing backslash.
    /// </summary>
    public interface IisSvr
    {
        /// <summary>
        /// 是否存在PHP，存在返回true,不存在false
        /// </summary>
        /// <returns></returns>
        bool PhpExist();
        /// <summary>
        /// 返回PHP软件版本
        /// </summary>
        /// <returns></returns>
        string PhpVersion();
        /// <summary>
        /// 返回Php安装根目录
        /// </summary>
        /// <returns></returns>
        string PhpRootPath();
        /// <summary>
        /// 是否支持PHP
        /// </summary>
        bool PhpSupport(string PhpDir);
        /// <summary>
        /// 停用站点PHP功能
        /// </summary>
        bool DisabledPhp();
       
        /// <summary>
        /// 是否存在重写组件
        /// </summary>
        /// <returns></returns>
        bool RewriteExist();
        /// <summary>
        /// 加载重写组件
        /// </summary>
        /// <returns></returns>
        bool RewriteEnable();
        /// <summary>
        /// 关闭重写组件
        /// </summary>
        /// <returns></returns>
        bool DisabledRewrite();

        /// <summary>
        /// 是否存在PhpMyAdmin
        /// </summary>
        /// <returns></returns>
        bool PhpMyAdminExist();
        /// <summary>
        /// 获取phpmyadmin安装目录
        /// </summary>
        /// <returns></returns>
        string PhpMyAdminPath();
        /// <summary>
        /// 安装phpmyadmin
        /// </summary>
        /// <param name="PhpAdminPath"></param>
        /// <returns></returns>
        bool InstallPhpAdmin(string PhpAdminPath);

    }
}
