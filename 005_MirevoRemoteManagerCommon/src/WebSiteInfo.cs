/*
 * Serializable data holder for one web site, filled by ApacheVhost when parsing a virtual-hosts
 * block and read back when generating one. Each backing field starts with a default, so a new
 * instance already describes a site on port 80 with index.html and index.htm as default documents,
 * empty paths and names, and a stopped status. The limit fields default to 4294967295, the largest
 * unsigned 32-bit value, stored as long. Properties are plain get/set with no validation.
 */
using System;
using System.Xml.Serialization;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 站点信息结构定义
    /// </summary>
    [Serializable]
    public class WebSiteInfo
    {
        //站点名称
        private string _webSiteName = string.Empty;
        //端口
        private int _port = 80;
        //根目录
        private string _documentRoot = string.Empty;
        //日志目录
        private string _logDir = string.Empty;
        //域名
        private string _domain = string.Empty;
        //默认文档
        private string _defaultDoc = "index.html index.htm";
        //带宽
        private long _bandLimit = 4294967295U;
        //连接数
        private long _connectNumLimit = 4294967295U;

        //站点状态
        private bool _webSiteStatus = false;
        //独立应用程序池
        private bool _independentApplicationPool = false;
        /// <summary>
        /// Backing field for NETVersion, empty by default.
        /// </summary>
        private string _NETVersion = string.Empty;
        /// <summary>
        /// Backing field for ScriptMap, empty by default.
        /// </summary>
        private string _scriptMap = string.Empty;

        /// <summary>
        /// 脚本映射
        /// </summary>
        public string ScriptMap
        {
            get { return _scriptMap; }
            set { _scriptMap = value; }
        }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string WebSiteName
        {
            // ApacheVhost finds sites by this value on their ServerName line. "localhost" also
            // changes the generated VirtualHost address.
            set { _webSiteName = value; }
            get { return _webSiteName; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            // Stays 80 when a parsed block has no recognizable VirtualHost port.
            set { _port = value; }
            get { return _port; }
        }
        /// <summary>
        /// 根目录
        /// </summary>
        public string Documentroot
        {
            // Parsing stores this with backslashes, and block generation converts it back to
            // forward slashes.
            set { _documentRoot = value; }
            get { return _documentRoot; }
        }
        /// <summary>
        /// 日志目录
        /// </summary>
        public string LogDir
        {
            // Generated log file names append the site name directly to this value, so it needs a
            // trailing separator.
            set { _logDir = value; }
            get { return _logDir; }
        }
        /// <summary>
        /// 域名
        /// </summary>
        public string Domain
        {
            // Written verbatim as the ServerAlias value and may hold several space-separated
            // names.
            set { _domain = value; }
            get { return _domain; }
        }
        /// <summary>
        /// 默认文档
        /// </summary>
        public string DefaultDoc
        {
            // Space-separated list written verbatim after DirectoryIndex.
            set { _defaultDoc = value; }
            get { return _defaultDoc; }
        }
        /// <summary>
        /// 带宽
        /// </summary>
        public long BandLimit
        {
            // Defaults to the largest unsigned 32-bit value.
            set { _bandLimit = value; }
            get { return _bandLimit; }
        }
        /// <summary>
        /// 连接数
        /// </summary>
        public long ConnectNumLimit
        {
            set { _connectNumLimit = value; }
            get { return _connectNumLimit; }
        }
        /// <summary>
        /// 站点状态
        /// </summary>
        public bool WebSiteStatus
        {
            // Parsing sets this to true only for a block that contains no '#'.
            set { _webSiteStatus = value; }
            get { return _webSiteStatus; }
        }
        /// <summary>
        /// 独立应用程序池
        /// </summary>
        public bool IndependentApplicationPool
        {
            set { _independentApplicationPool = value; }
            get { return _independentApplicationPool; }
        }
        /// <summary>
        /// .NetVersion
        /// </summary>
        public string NETVersion
        {
            set { _NETVersion = value; }
            get { return _NETVersion; }
        }
    }
}
