/*
 * Exposes server administration as SOAP web methods, each a thin wrapper that forwards its
 * arguments to a Core manager or controller and returns that result, so the service keeps no state
 * of its own between calls. Web-server and site operations build a fresh WebSvrController or
 * WebSiteController from the WebSvrType argument on every call, and PHP and Zend operations take
 * the PHP root path from that controller before constructing a PhpManager. Database operations
 * choose their implementation through DataBaseController.GetInstance(type). Admin credentials and
 * MySQL settings are read from and written to the shared CoreConfiguration instance, with user
 * name and password passed through Encrypt so stored and supplied values are compared in the same
 * encrypted form. Most methods let exceptions reach the SOAP caller as faults; only AdminEdit and
 * the remote desktop setters log the error and return false, and PhpExist returns false without
 * logging.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.Database;
using Cysafen.Knight.Core.Monitor;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.WebComponent;
using Cysafen.Knight.Entity;
using CoreConfiguration = Cysafen.Knight.Core.Configuration;

namespace Cysafen.Knight.InnerService
{
    /// <summary>
    /// RequestElement routing makes ASP.NET dispatch each SOAP request by the name of the first
    /// element in the body rather than by the SOAPAction header, and ToolboxItem(false) keeps the
    /// class out of the designer toolbox.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [SoapDocumentService(RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
    [ToolboxItem(false)]
    public class InService : WebService
    {
        #region 服务器操作事件及通用方法

        [WebMethod(Description = "服务器当前操作事件")]
        public string GlobalMsg()
        {
            // Returns whatever GlobalEvent reports as the current operation; this service adds
            // nothing to it.
            return GlobalEvent.CurrentEvent();
        }

        [WebMethod(Description = "用户登录")]
        public bool AdminLogin(string UserName, string PassWord)
        {
            // The stored values are compared against encrypted input below, so they must already
            // be in the encrypted form that AdminEdit writes through UserInfo.
            string myUser = CoreConfiguration.Instance.User();
            string myPwd = CoreConfiguration.Instance.Pwd();
            // Both inputs go through the same transform used when storing, so the check compares
            // cipher text to cipher text; the plain password is never compared directly.
            UserName = Encrypt(UserName);
            PassWord = Encrypt(PassWord);
            // Both parts must match with ordinal, case-sensitive string equality; if the stored
            // user or password is null, calling Equals on it throws and the caller receives a SOAP
            // fault instead of false.
            if (myUser.Equals(UserName) && myPwd.Equals(PassWord))
                return true;
            return false;
        }

        [WebMethod(Description = "用户信息编辑")]
        public bool AdminEdit(string UserName, string PassWord)
        {
            // Encrypting here, before storing, is what lets a later AdminLogin call, which
            // encrypts its input the same way, match the new values.
            UserName = Encrypt(UserName);
            PassWord = Encrypt(PassWord);

            try
            {
                // The configuration's own result is passed back unchanged; only an exception is
                // turned into false.
                return CoreConfiguration.Instance.UserInfo(UserName, PassWord);
            }
            catch (Exception ex)
            {
                // A new Logs instance is made for each failure; only ex.Message is written, not
                // the stack trace.
                Logs myLog = new Logs();
                myLog.WriteLog(LogFile.Error, "On edit admin information error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 密钥加密
        /// </summary>
        /// <param name="keyStr">需要加密的字符</param>
        /// <returns>加密后的密文</returns>
        private string Encrypt(string keyStr)
        {
            // Shared by AdminLogin and AdminEdit; both must go through this one method, because if
            // the two used different transforms, credentials saved by AdminEdit would no longer
            // match at login.
            return EncryptManager.EncryptTokenForPassword(keyStr);
        }

        #endregion

        #region 服务器属性、管理及操作

        [WebMethod(Description = "获取服务器信息")]
        public SystemInformation SysInfo()
        {
            // The SystemInformation object is serialized by the SOAP layer as returned by
            // SystemManager.
            return SystemManager.GetSystemInformation();
        }

        /// <summary>
        /// 重启系统
        /// </summary>
        [WebMethod(Description = "重启系统")]
        public void SystemReboot()
        {
            // Returns nothing, so the caller gets no confirmation that the restart was accepted.
            SystemManager.Restart();
        }

        [WebMethod(Description = "获取远程桌面端口")]
        public int RemoteDesktopPort()
        {
            // Reads the current port straight from RemoteDesktop on each call; nothing is cached
            // here.
            return RemoteDesktop.Port;
        }

        [WebMethod(Description = "修改远程桌面端口")]
        public bool RemoteDesktopPortEdt(int Port)
        {
            try
            {
                // True only means the setter returned without throwing; the new port is not read
                // back or checked.
                RemoteDesktop.Port = Port;
                return true;
            }
            catch (Exception ex)
            {
                Logs myLog = new Logs();
                // The catch turns any failure of the setter into false after logging its message.
                myLog.WriteLog(LogFile.Error, "On edit remote desktop prot error:" + ex.Message);
                return false;
            }
        }

        [WebMethod(Description = "远程桌面状态")]
        public bool RemoteDesktopState()
        {
            return RemoteDesktop.Enabled;
        }

        [WebMethod(Description = "远程桌面状态编辑")]
        public bool RemoteDesktopConfig(bool isEnable)
        {
            try
            {
                // As with the port, success is the absence of an exception from the setter, not a
                // re-read of the state.
                RemoteDesktop.Enabled = isEnable;
                return true;
            }
            catch (Exception ex)
            {
                Logs myLog = new Logs();
                myLog.WriteLog(LogFile.Error, "On get remote desktop configuration error:" + ex.Message);
                return false;
            }
        }

        [WebMethod(Description = "防火墙状态")]
        public bool FirewallEnable()
        {
            // Reads the current firewall state on each call.
            return Firewall.Enabled;
        }

        [WebMethod(Description = "设置防火墙")]
        public bool FirewallConfig(bool isEnable)
        {
            // No try/catch here, so the method returns true whenever the setter does not throw; a
            // failure reaches the caller as a SOAP fault.
            Firewall.Enabled = isEnable;
            return true;
        }

        [WebMethod(Description = "设置防火墙端口访问规则，isUse?添加：删除")]
        public bool FirewallPortRuleConfig(int Port, bool isUse)
        {
            // When isUse is true the rule is added under a name equal to the port number, e.g.
            // Port 8080 adds a rule named "8080" for port 8080; when false the rule is removed by
            // port alone.
            return isUse
                       ? Firewall.AddPort(Port.ToString(), Port)
                       : Firewall.RemovePort(Port);
        }

        #endregion

        #region 服务器系统监控

        /// <summary>
        /// cpu使用率
        /// </summary>
        [WebMethod(Description = "CPU使用率")]
        public string CpuUsage()
        {
            // The monitor singletons build these strings themselves, so their format is whatever
            // each monitor produces; this method calls DiskData on the CPU monitor and returns it
            // unchanged.
            return CpuMonitor.Instance.DiskData();
        }

        /// <summary>
        /// 硬盘读记录
        /// </summary>
        [WebMethod(Description = "硬盘读记录")]
        public string DiskReadRecord()
        {
            // Read and write histories come from two separate calls on the same DiskMonitor
            // singleton.
            return DiskMonitor.Instance.GetDiskReadData();
        }

        /// <summary>
        /// 硬盘写记录
        /// </summary>
        [WebMethod(Description = "硬盘写记录")]
        public string DiskWriteRecord()
        {
            return DiskMonitor.Instance.GetDiskWriteData();
        }

        /// <summary>
        /// 物理内存使用记录
        /// </summary>
        [WebMethod(Description = "物理内存使用记录")]
        public string PhyMemoryRecord()
        {
            // Physical and virtual memory histories are two separate calls on the MemoryMonitor
            // singleton.
            return MemoryMonitor.Instance.GetPhysicMemoryData();
        }

        /// <summary>
        /// 虚拟内存使用记录
        /// </summary>
        [WebMethod(Description = "虚拟内存使用记录")]
        public string VirtualMemoryRecord()
        {
            return MemoryMonitor.Instance.GetVirtualMemoryData();
        }

        /// <summary>
        /// 网络发送记录
        /// </summary>
        [WebMethod(Description = "网络发送记录")]
        public string NetSentRecord()
        {
            // Sent and received traffic are two separate calls on the NetworkMonitor singleton.
            return NetworkMonitor.Instance.NetSentData();
        }

        /// <summary>
        /// 网络接收记录
        /// </summary>
        [WebMethod(Description = "网络接收记录")]
        public string NetRecvRecord()
        {
            return NetworkMonitor.Instance.NetRecvData();
        }

        #endregion

        #region 服务器进程、服务、软件管理

        /// <summary>
        /// 进程列表
        /// </summary>
        [WebMethod(Description = "服务器进程列表")]
        [XmlInclude(typeof(Cysafen.Knight.Entity.ProcessInfo))]
        public ArrayList ProcList()
        {
            // The result is an untyped ArrayList, so the XmlInclude attribute is what tells
            // XmlSerializer to expect ProcessInfo elements; without it serializing those items
            // fails.
            return SystemProcess.ProcessList();
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        [WebMethod(Description = "结束进程")]
        public bool ProcKill(int pid)
        {
            // The result comes from SystemProcess.Kill for the given process id.
            return SystemProcess.Kill(pid);
        }

        /// <summary>
        /// 服务器服务列表
        /// </summary>
        [WebMethod(Description = "服务器服务列表")]
        [XmlInclude(typeof(ServiceInfo))]
        public ArrayList OsSvrList()
        {
            // XmlInclude(ServiceInfo) plays the same role here, letting the ArrayList of services
            // serialize.
            return SystemService.GetServiceList();
        }

        /// <summary>
        /// 停止服务器服务
        /// </summary>
        [WebMethod(Description = "停止服务")]
        public bool OsSvrStop(string SvrName)
        {
            // The service is identified only by the name string passed in; the outcome comes from
            // SystemService.
            return SystemService.StopService(SvrName);
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        [WebMethod(Description = "启动服务")]
        public bool OsSvrStart(string SvrName)
        {
            return SystemService.StartService(SvrName);
        }

        /// <summary>
        /// 服务器软件系列表
        /// </summary>
        [WebMethod(Description = "服务器软件列表")]
        [XmlInclude(typeof(SoftwareInfo))]
        public ArrayList OsSoftList()
        {
            // XmlInclude(SoftwareInfo) is needed for the same reason as the process and service
            // lists.
            return Software.GetSoftwareList();
        }

        /// <summary>
        /// 磁盘使用率
        /// </summary>
        [WebMethod(Description = "操作系统磁盘使用率")]
        public string GetDiskUsedChart()
        {
            // Drives that are not ready are filtered out first, because DriveFormat, TotalSize and
            // TotalFreeSpace throw IOException on a drive that is not ready, such as an empty
            // optical drive.
            DriveInfo[] drive = Array.FindAll(DriveInfo.GetDrives(), d => d.IsReady);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The text is built by hand as an array of objects whose keys and string values use
            // single quotes, so a client must parse it with a parser that accepts that form.
            sb.Append("[");
            for (int i = 0; i < drive.Length; i++)
            {
                sb.Append("{");
                sb.AppendFormat("'DriveFormat':'{0}',", drive[i].DriveFormat);
                // A root name such as "C:\" is trimmed to "C:".
                sb.AppendFormat("'Name':'{0}',", drive[i].Name.TrimEnd('\\'));
                // Sizes are bytes divided by 1024^3 and printed with two decimals, e.g.
                // 53687091200 bytes of free space becomes 50.00; these values are written without
                // quotes so they arrive as numbers.
                sb.AppendFormat("'TotalFreeSpace':{0},", (drive[i].TotalFreeSpace / 1073741824.0).ToString("F2"));
                sb.AppendFormat("'TotalSize':{0},", (drive[i].TotalSize / 1073741824.0).ToString("F2"));
                // A drive with an empty volume label gets the fixed label meaning "system disk"
                // instead.
                sb.AppendFormat("'VolumeLabel':'{0}'", drive[i].VolumeLabel == "" ? "系统磁盘" : drive[i].VolumeLabel);
                sb.Append("}");
                // A comma is written between objects but not after the last one; with no ready
                // drives the loop never runs and the result is "[]".
                if (i < drive.Length - 1)
                    sb.Append(",");
            }
            sb.Append("]");
            return sb.ToString();
        }

        #endregion

        #region 服务器Web服务配置

        /// <summary>
        /// 端口是否被使用
        /// </summary>
        /// <param name="Port">端口</param>
        /// <returns>True--使用，false--空闲</returns>
        [WebMethod(Description = "检测端口是否被占用")]
        public bool IsUsedPort(int Port)
        {
            // True means the port is in use and false means it is free, as decided by
            // CommonCommand.IsPortUsed.
            return CommonCommand.IsPortUsed(Port);
        }

        /// <summary>
        /// 服务器是否存在
        /// </summary>
        /// <returns>True：存在 False：不存在</returns>
        [WebMethod(Description = "获取服务器是否存在")]
        public bool WebSvrExist(WebSvrType type)
        {
            // A new controller is built on every call, and its WebServer property supplies the
            // implementation for the requested server type; the web-server methods below all
            // follow this pattern and keep nothing between calls.
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.Exist();
        }

        /// <summary>
        /// 服务器是否可用
        /// </summary>
        /// <returns>True：可用 FALSE：不可用</returns>
        [WebMethod(Description = "获取服务器是否可用")]
        public bool WebSvrCanUse(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // Exist, CanUse and Status are three separate checks on the server implementation, and
            // each is answered independently.
            return srv.WebServer.CanUse();
        }

        /// <summary>
        /// 服务状态
        /// </summary>
        /// <returns>True--启动状态，False--停止</returns>
        [WebMethod(Description = "获取服务状态")]
        public bool WebSvrStatus(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.Status();
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        [WebMethod(Description = "服务停止")]
        public bool WebSvrStop(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // Stop, Start and Restart return the implementation's own success flag unchanged.
            return srv.WebServer.Stop();
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <returns>True--正常，False--异常</returns>
        [WebMethod(Description = "服务启动")]
        public bool WebSvrStart(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.Start();
        }

        /// <summary>
        /// 服务重启
        /// </summary>
        [WebMethod(Description = "服务重启")]
        public bool WebSvrRestart(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.Restart();
        }

        /// <summary>
        /// 安装服务器
        /// </summary>
        [WebMethod(Description = "服务安装")]
        [Obsolete("该方法已过时")]
        public bool WebSvrInstall(WebSvrType type, string Path, int Port)
        {
            WebSvrController srv = new WebSvrController(type);
            // The install path and port go straight to the server implementation; nothing is
            // validated here.
            return srv.WebServer.InstallServer(Path, Port);
        }

        /// <summary>
        /// 卸载服务，需重新启动系统
        /// </summary>
        [WebMethod(Description = "服务卸载")]
        [Obsolete("该方法已过时")]
        public bool WebSvrUnInstall(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            srv.WebServer.UnInstallServer();
            // The result of UnInstallServer is not inspected, so this returns true unless the call
            // throws.
            return true;
        }

        /// <summary>
        /// 服务版本
        /// </summary>
        [WebMethod(Description = "服务版本")]
        public string WebSvrVer(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.Version();
        }

        /// <summary>
        /// Web服务端口
        /// </summary>
        [WebMethod(Description = "服务端口")]
        public int WebSvrPort(WebSvrType type)
        {
            // Port and default-document operations go through WebSiteController rather than
            // WebSvrController, though both are chosen by the same WebSvrType.
            WebSiteController srv = new WebSiteController(type);
            return srv.WebSite.SvrPort();
        }

        /// <summary>
        /// 编辑Web服务端口
        /// </summary>
        /// <returns>True--成功，false--失败</returns>
        [WebMethod(Description = "编辑服务端口")]
        public bool WebSvrPortEdt(WebSvrType type, int Port)
        {
            WebSiteController srv = new WebSiteController(type);
            return srv.WebSite.SvrPortEdt(Port);
        }

        /// <summary>
        /// 默认文档列表
        /// </summary>
        [WebMethod(Description = "服务默认文档，多个值以空格隔开")]
        public string DefDocument(WebSvrType type)
        {
            WebSiteController srv = new WebSiteController(type);
            // Several default documents come back as one string separated by spaces, and
            // DefDocumentEdt expects the same format.
            return srv.WebSite.GetDefDoc();
        }

        /// <summary>
        /// 编辑默认文档,多个值以空格隔开
        /// </summary>
        /// <param name="DefPage">首页文件名</param>
        [WebMethod(Description = "编辑服务默认文档，多个值以空格隔开")]
        public bool DefDocumentEdt(WebSvrType type, string DefPage)
        {
            WebSiteController srv = new WebSiteController(type);
            return srv.WebSite.SvrDefDocEdt(DefPage);
        }

        /// <summary>
        /// 获取IIS上DotNet版本
        /// </summary>
        [WebMethod(Description = "获取IIS上DotNet版本")]
        public string[] DotNetVer()
        {
            // The version list comes from DotNetAssist as an array of strings.
            return DotNetAssist.GetAspNetVersions();
        }

        /// <summary>
        /// 获取IIS上默认DotNet
        /// </summary>
        [WebMethod(Description = "获取IIS上默认DotNet")]
        public string DotNetDefVer()
        {
            var ds = DotNetAssist.GetSitesAspNetVersion();
            // Prefers the value stored under the key "1" and falls back to the one under "1/root"
            // only when the first is null; if both are null the caller receives null.
            return ds["1"] != null ? ds["1"] : ds["1/root"];
        }

        /// <summary>
        /// IIS的环境配置-软件安装
        /// </summary>
        /// <param name="SoftList">应安装的软件枚举</param>
        /// <param name="InstallPath">安装路径</param>
        /// <param name="Port">端口</param>
        [WebMethod(Description = "环境配置安装软件")]
        public void SoftsInstall(WebSvrType type, ArrayList SoftList, string InstallPath, int Port)
        {
            WebSvrController srv = new WebSvrController(type);
            // The type is given both to the constructor and again to InstallSofts; the list items,
            // install path and port are passed through untouched.
            srv.InstallSofts(type, SoftList, InstallPath, Port);
        }

        /// <summary>
        /// IIS的环境配置-软件卸载
        /// </summary>
        /// <param name="SoftList">应卸载的软件枚举</param>
        /// <param name="IsUnstallSvr">是否卸载服务？True：是，False:否</param>
        [WebMethod(Description = "环境配置卸载软件，IsUnstallSvr--是否卸载服务？")]
        public void SoftsUnInstall(WebSvrType type, ArrayList SoftList, bool IsUnstallSvr)
        {
            WebSvrController srv = new WebSvrController(type);
            // IsUnstallSvr is passed through so that UnInstallSofts decides whether to remove the
            // web server as well as the listed software.
            srv.UnInstallSofts(type, SoftList, IsUnstallSvr);
        }

        #endregion

        #region Ftp服务器

        /// <summary>
        /// ftp是否存在
        /// </summary>
        [WebMethod(Description = "Ftp是否存在")]
        public bool FtpExist()
        {
            // The FTP queries all go to the FtpManager singleton and describe what is currently
            // installed.
            return FtpManager.Instance.Exist();
        }

        /// <summary>
        /// ftp路径
        /// </summary>
        [WebMethod(Description = "Ftp路径")]
        public string FtpPath()
        {
            return FtpManager.Instance.GetPath();
        }

        /// <summary>
        /// ftp版本
        /// </summary>
        [WebMethod(Description = "Ftp安装版本")]
        public string FtpVer()
        {
            return FtpManager.Instance.GetVersion();
        }

        /// <summary>
        /// 环境配置中的ftp版本
        /// </summary>
        [WebMethod(Description = "Ftp提供版本")]
        public string FtpVersion()
        {
            // Unlike FtpVer, which reports the installed version, this reads the version offered
            // by the environment software configuration, looking up its node by a fixed name.
            var myNode = new Core.SoftInstall.EnvironmentSoftUtility();
            if (myNode.NodeExist("Serv-U"))
                return myNode.ProductVersion("Serv-U");
            // An empty string, not null, signals that the configuration has no such node.
            return string.Empty;
        }

        #endregion

        #region Php和Zend

        /// <summary>
        /// Zend是否存在
        /// </summary>
        [WebMethod(Description = "Zend是否存在")]
        public bool ZendExist(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // The PHP root of the chosen web server type is used to build the PhpManager, so each
            // Zend query refers to the PHP install of that server type.
            return new PhpManager(srv.WebServer.PhpRootPath()).ZendExist();
        }

        /// <summary>
        /// Zend路径
        /// </summary>
        [WebMethod(Description = "Zend所在路径")]
        public string ZendPath(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return new PhpManager(srv.WebServer.PhpRootPath()).ZendPath();
        }

        /// <summary>
        /// Zend版本
        /// </summary>
        [WebMethod(Description = "Zend安装版本")]
        public string ZendVer(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return new PhpManager(srv.WebServer.PhpRootPath()).ZendVersion();
        }

        /// <summary>
        /// 环境配置中的Zend版本
        /// </summary>
        [WebMethod(Description = "Zend提供版本")]
        public string ZendVersion(WebSvrType type)
        {
            // The type parameter is not used; the offered version comes only from the environment
            // configuration, and an empty string means the node is absent.
            var myNode = new Core.SoftInstall.EnvironmentSoftUtility();
            if (myNode.NodeExist("Zend"))
                return myNode.ProductVersion("Zend");
            return string.Empty;
        }

        #endregion

        #region 网站管理

        /// <summary>
        /// 站点列表
        /// </summary>
        [WebMethod(Description = "站点列表")]
        public ArrayList Sites(WebSvrType type)
        {
            WebSiteController srv = new WebSiteController(type);
            // The site list is returned as an untyped ArrayList produced by the site
            // implementation.
            return srv.WebSite.Sites();
        }

        /// <summary>
        /// 网站信息
        /// </summary>
        [WebMethod(Description = "站点信息")]
        public WebSiteInfo SiteInfo(WebSvrType type, string Name)
        {
            WebSiteController srv = new WebSiteController(type);
            // The site is looked up by name through the site implementation of the given server
            // type.
            return srv.WebSite.SiteInfo(Name);
        }

        [WebMethod(Description = "创建站点")]
        public bool SiteCrt(WebSvrType type, WebSiteInfo site)
        {
            // A port of 0, which is also what a WebSiteInfo sent without a port deserializes to,
            // becomes 80; any other value, e.g. 8080, is kept.
            site.Port = site.Port == 0 ? 80 : site.Port;
            WebSiteController srv = new WebSiteController(type);
            // The extra steps run only when the site was created: an account named after the site
            // is made with a random 8-character password, then that account is granted rights on
            // SiteDir. The account must exist before the grant, and neither of their results is
            // checked, so an exception here arrives after the site already exists.
            if (srv.WebSite.WebSiteCrt(site))
            {
                Account.CreateAccount(site.Name, StringUtility.RandomStr(8),
                                      string.Format("匿名访问站点：{0} 的用户", site.Name));
                Permission.AddDirectoryPower(site.SiteDir, site.Name);
                return true;
            }
            return false;
        }

        [WebMethod(Description = "站点编辑")]
        public bool SiteEdt(WebSvrType type, string oldName, WebSiteInfo site)
        {
            // The same 0-to-80 default as SiteCrt applies; oldName identifies the site being
            // edited, so the new name in site may differ from it.
            site.Port = site.Port == 0 ? 80 : site.Port;
            WebSiteController srv = new WebSiteController(type);
            return srv.WebSite.WebSiteEdt(site, oldName);
        }

        [WebMethod(Description = "删除站点")]
        public bool SiteDel(WebSvrType type, string Name)
        {
            WebSiteController srv = new WebSiteController(type);
            // The account with the same name as the site, the one SiteCrt creates, is deleted only
            // after the site itself was removed successfully.
            if (srv.WebSite.WebSiteDel(Name))
            {
                Account.DeleteAccount(Name);
                return true;
            }
            return false;
        }

        [WebMethod(Description = "站点是否存在")]
        public bool SiteExist(WebSvrType type, string Name)
        {
            WebSiteController srv = new WebSiteController(type);
            return srv.WebSite.SiteExist(Name);
        }

        [WebMethod(Description = "启动或停止站点;True-启动，False-停止")]
        public bool SiteStatus(WebSvrType type, string Name, bool isRun)
        {
            WebSiteController srv = new WebSiteController(type);
            // isRun true asks the implementation to start the site and false to stop it.
            return srv.WebSite.WebSiteStatus(Name, isRun);
        }

        #endregion

        #region Web服务环境配置(PHP)

        /// <summary>
        /// 是否安装过php
        /// </summary>
        [WebMethod(Description = "PHP是否存在")]
        public bool PhpExist(WebSvrType type)
        {
            // Any exception, including one from building the controller, is swallowed and reported
            // as false, with nothing logged.
            try
            {
                WebSvrController srv = new WebSvrController(type);
                return srv.WebServer.PhpExist();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// php版本
        /// </summary>
        [WebMethod(Description = "PHP版本")]
        public string PhpVersion(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // PhpVersion and PhpRootPath are answered by the server implementation of the chosen
            // type.
            return srv.WebServer.PhpVersion();
        }

        /// <summary>
        /// php根目录
        /// </summary>
        [WebMethod(Description = "PHP根目录")]
        public string PhpRootPath(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.PhpRootPath();
        }

        /// <summary>
        /// php设置可上传文件大小
        /// </summary>
        [WebMethod(Description = "PHP上传文件大小设置")]
        public bool PhpUploadMaxSizeSetting(WebSvrType type, int Size)
        {
            WebSvrController srv = new WebSvrController(type);
            // Returns true whenever no exception is thrown; the outcome of SetMaxUploadFileSize is
            // not checked, and the unit of Size is decided by PhpManager.
            new PhpManager(srv.WebServer.PhpRootPath()).SetMaxUploadFileSize(Size);
            return true;
        }

        /// <summary>
        /// php上载最大文件大小
        /// </summary>
        [WebMethod(Description = "获取PHP上传文件大小")]
        public string PhpUploadMaxSize(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return new PhpManager(srv.WebServer.PhpRootPath()).GetMaxUploadFileSize();
        }

        /// <summary>
        /// php扩展
        /// </summary>
        [WebMethod(Description = "设置PHP应用扩展")]
        public bool PhpExtend(WebSvrType type, bool Open, PhpExtend Extend)
        {
            WebSvrController srv = new WebSvrController(type);
            // PhpExtendSetting takes its arguments in the reverse order of this method, extension
            // first and then the on/off flag.
            return new PhpManager(srv.WebServer.PhpRootPath()).PhpExtendSetting(Extend, Open);
        }

        /// <summary>
        /// php文件上传限制？
        /// </summary>
        [WebMethod(Description = "PHP是否允许上传")]
        public bool PhpFileCanUpload(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // The parameterless FileUpload overload reads the current upload setting, while the
            // overload with a bool in PhpFileUploadSetting changes it.
            return new PhpManager(srv.WebServer.PhpRootPath()).FileUpload();
        }

        /// <summary>
        /// php文件上传限制设置
        /// </summary>
        [WebMethod(Description = "PHP是否允许上传")]
        public bool PhpFileUploadSetting(WebSvrType type, bool Open)
        {
            WebSvrController srv = new WebSvrController(type);
            return new PhpManager(srv.WebServer.PhpRootPath()).FileUpload(Open);
        }

        /// <summary>
        /// 添加php支持
        /// </summary>
        [WebMethod(Description = "安装PHP支持")]
        [Obsolete("该方法已过时")]
        public bool PhpSupport(WebSvrType type, string PhpDir)
        {
            WebSvrController srv = new WebSvrController(type);
            // PhpDir goes straight to the server implementation, which adds PHP support from that
            // directory.
            return srv.WebServer.PhpSupport(PhpDir);
        }

        /// <summary>
        /// 卸载php支持
        /// </summary>
        [WebMethod(Description = "卸载PHP")]
        [Obsolete("该方法已过时")]
        public bool PhpDisabled(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.DisabledPhp();
        }

        #endregion

        #region 支持环境

        /// <summary>
        /// 伪静态
        /// </summary>
        [WebMethod(Description = "伪静态是否存在")]
        public bool RewriteExist(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // Checking, enabling and disabling URL rewriting each build their own controller and
            // pass back the server implementation's result.
            return srv.WebServer.RewriteExist();
        }

        /// <summary>
        /// 伪静态支持
        /// </summary>
        [WebMethod(Description = "启用伪静态")]
        public bool RewriteSupport(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.RewriteEnable();
        }

        /// <summary>
        /// 卸载伪静态
        /// </summary>
        [WebMethod(Description = "禁用伪静态")]
        public bool RewriteDisabled(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.DisabledRewrite();
        }

        #endregion

        #region phpMyAdmin

        /// <summary>
        /// PhpMyAdmin是否存在
        /// </summary>
        [WebMethod(Description = "PhpMyAdmin是否存在")]
        public bool PhpMyAdminExist(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            // Existence and path of phpMyAdmin come from the server implementation of the chosen
            // type.
            return srv.WebServer.PhpMyAdminExist();
        }


        /// <summary>
        /// PhpMyAdmin安装路径
        /// </summary>
        [WebMethod(Description = "PhpMyAdmin的路径")]
        public string PhpMyAdminPath(WebSvrType type)
        {
            WebSvrController srv = new WebSvrController(type);
            return srv.WebServer.PhpMyAdminPath();
        }

        /// <summary>
        /// 安装PhpMyAdmin
        /// </summary>
        [Obsolete("该方法已过时")]
        [WebMethod(Description = "PhpMyAdmin安装")]
        public bool InstallPhpMyAdmin(WebSvrType type, string PhpAdminDir)
        {
            WebSvrController srv = new WebSvrController(type);
            // The directory is passed through unchanged to InstallPhpAdmin.
            return srv.WebServer.InstallPhpAdmin(PhpAdminDir);
        }

        /// <summary>
        /// PhpMyAdmin版本
        /// </summary>
        [WebMethod(Description = "PhpMyAdmin安装版本")]
        public string PhpMyAdminVer()
        {
            return string.Empty;
        }

        /// <summary>
        /// 环境配置中的PhpMyAdmin版本
        /// </summary>
        [WebMethod(Description = "PhpMyAdmin提供版本")]
        public string PhpMyAdminVersion()
        {
            // Reads the offered version from the environment configuration by node name, returning
            // an empty string when the node is absent.
            var myNode = new Core.SoftInstall.EnvironmentSoftUtility();
            if (myNode.NodeExist("PhpMyAdmin"))
                return myNode.ProductVersion("PhpMyAdmin");
            return string.Empty;
        }

        #endregion

        #region 数据库(MySQL|MsSQL)

        /// <summary>
        /// MySQL是否存在
        /// </summary>
        [WebMethod(Description = "MySQL是否存在")]
        public bool MySQLExist()
        {
            // Existence and running state are separate DataBaseUtility checks, one pair for MySQL
            // and one for MsSQL below.
            return DataBaseUtility.ChkMYSQLSvrExists();
        }

        /// <summary>
        /// MySQL状态
        /// </summary>
        [WebMethod(Description = "MySQL状态")]
        public bool MySQLState()
        {
            return DataBaseUtility.ChkMYSvrIsRun();
        }

        /// <summary>
        /// 获取MySQL安装路径
        /// </summary>
        [WebMethod(Description = "MySQL安装路径")]
        public string MySqlPath()
        {
            // Path and installed version come from the MySqlManager singleton; MySqlVerion below
            // reports the configured offering instead.
            return MySqlManager.Instance.GetRootPath();
        }

        /// <summary>
        /// 获取MySQL版本
        /// </summary>
        [WebMethod(Description = "MySQL安装版本")]
        public string MySqlVer()
        {
            return MySqlManager.Instance.GetVersion();
        }

        /// <summary>
        /// 环境配置中的MySQL版本
        /// </summary>
        [WebMethod(Description = "MySQL提供版本")]
        public string MySqlVerion()
        {
            var myNode = new Core.SoftInstall.EnvironmentSoftUtility();
            if (myNode.NodeExist("MySQL"))
                return myNode.ProductVersion("MySQL");
            return string.Empty;
        }

        /// <summary>
        /// 设置监听端口
        /// </summary>
        [WebMethod(Description = "设置MySQL 监听端口")]
        public bool MySqlListenPortSetting(int Port)
        {
            // The overload with a port argument changes the listening port; the parameterless
            // ResetListenPort in MySqlListenPort only returns the current one.
            return MySqlManager.Instance.ResetListenPort(Port);
        }

        /// <summary>
        /// 获取mysql端口
        /// </summary>
        [WebMethod(Description = "获取MySQL监听端口")]
        public int MySqlListenPort()
        {
            return MySqlManager.Instance.ResetListenPort();
        }

        /// <summary>
        /// root密码修改
        /// </summary>
        [WebMethod(Description = "设置MySQL密码")]
        public bool MySQLPwdReSet(string Pwd)
        {
            // Only the new password is sent; which account it applies to is decided by
            // MySqlManager.
            return MySqlManager.Instance.ResetPassword(Pwd);
        }

        /// <summary>
        /// MsSQL是否存在
        /// </summary>
        [WebMethod(Description = "MsSQL是否存在")]
        public bool MsSQLExist()
        {
            return DataBaseUtility.ChkMSSvrExists();
        }

        /// <summary>
        /// MsSQL状态
        /// </summary>
        [WebMethod(Description = "MsSQL状态")]
        public bool MsSQLState()
        {
            return DataBaseUtility.ChkMSSvrIsRun();
        }

        /// <summary>
        /// 数据库存放路径
        /// </summary>
        [WebMethod(Description = "数据库存放路径")]
        public string DataBasePath(DatabaseType type)
        {
            // Static lookup of the storage folder for the database type; DataBaseAttach also calls
            // it to find where to copy files.
            return DataBaseController.GetDbPath(type);
        }

        /// <summary>
        /// 新建数据库
        /// </summary>
        [WebMethod(Description = "数据库创建")]
        public bool DataBaseCrt(DatabaseType type, string DbName, int DbSize, string DbPath, int DbLogSize)
        {
            // GetInstance picks the implementation for the database type, and the name, sizes and
            // path are passed through unchanged.
            return DataBaseController.GetInstance(type).DataBaseCrt(DbName, DbSize, DbPath, DbLogSize);
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        [WebMethod(Description = "数据库备份")]
        public bool DataBaseBak(DatabaseType type, string DbName, string BakPath, bool reName)
        {
            return DataBaseController.GetInstance(type).DataBaseBak(DbName, BakPath, reName);
        }

        /// <summary>
        /// 删除数据库
        /// </summary>
        [WebMethod(Description = "数据库删除")]
        public bool DataBaseDel(DatabaseType type, string DbName)
        {
            return DataBaseController.GetInstance(type).DataBaseDel(DbName);
        }

        /// <summary>
        /// 压缩数据库
        /// </summary>
        [WebMethod(Description = "压缩数据库")]
        public bool DataBaseZip(DatabaseType type, string DbName)
        {
            return DataBaseController.GetInstance(type).DataBaseZip(DbName);
        }

        /// <summary>
        /// 附加数据库
        /// </summary>
        [WebMethod(Description = "附加数据库")]
        public bool DataBaseAttach(DatabaseType type, string dbPath, string dbName)
        {
            // Only MsSQL gets this copy step; every other type attaches straight from dbPath.
            if (type == DatabaseType.MsSQL)
            {
                //先拷文件到数据库存储目录
                string myPath = DataBasePath(type);
                // Only files directly inside dbPath are copied, not subfolders; File.Copy does not
                // overwrite, so a file of the same name already in the storage folder throws
                // IOException and the attach is never attempted.
                string[] myFiles = Directory.GetFiles(dbPath);
                foreach (string filePath in myFiles)
                {
                    File.Copy(filePath, Path.Combine(myPath, Path.GetFileName(filePath)));
                }
            }
            // The original dbPath, not the copy destination, is what AttachDatabase receives.
            return DataBaseController.GetInstance(type).AttachDatabase(dbPath, dbName);
        }

        /// <summary>
        /// 数据库恢复
        /// </summary>
        [WebMethod(Description = "数据库恢复")]
        public bool DataBaseRecover(DatabaseType type, string DbName, string BakPath)
        {
            // Restoring passes the database name and backup path through to the chosen
            // implementation.
            return DataBaseController.GetInstance(type).DataBaseRecover(DbName, BakPath);
        }

        /// <summary>
        /// 数据库是否存在
        /// </summary>
        [WebMethod(Description = "数据库是否存在")]
        public bool DataBaseExists(DatabaseType type, string DbName)
        {
            return DataBaseController.GetInstance(type).DataBaseExists(DbName);
        }

        /// <summary>
        /// 创建指定数据库的用户
        /// </summary>
        /// <param name="type">数据库类型</param>
        /// <param name="User">用户名</param>
        /// <param name="Pwd">密码</param>
        /// <param name="dbName">数据库名称</param>
        [WebMethod(Description = "创建数据库用户")]
        public bool DataBaseUserCrt(DatabaseType type, string User, string Pwd, string dbName)
        {
            // The new user is created for the named database by the implementation of the chosen
            // type.
            return DataBaseController.GetInstance(type).DataBaseUserCrt(User, Pwd, dbName);
        }

        /// <summary>
        /// 执行SQL语句,返回受影响的行
        /// </summary>
        [WebMethod(Description = "执行SQL语句，返回受影响的行")]
        public bool ExecNonQuery(DatabaseType type, string SqlQuery)
        {
            // Any count above -1 counts as success, so a statement that affects 0 rows, e.g. an
            // UPDATE matching nothing, still returns true; only -1 gives false.
            return DataBaseController.GetInstance(type).ExecQuery(SqlQuery) > -1;
        }

        /// <summary>
        /// 执行SQL语句,返回DataSet
        /// </summary>
        [WebMethod(Description = "执行SQL语句，返回DataSet对象")]
        public System.Data.DataSet ExecDataSet(DatabaseType type, string SqlQuery)
        {
            // The DataSet is serialized back to the caller as returned by DoExecSql.
            return DataBaseController.GetInstance(type).DoExecSql(SqlQuery);
        }

        /// <summary>
        /// 执行SQL文件exec
        /// </summary>
        [WebMethod(Description = "执行SQL文件")]
        public bool ExecSqlFile(DatabaseType type, string file)
        {
            // The file argument goes to ExecSqlStr, and only a result of exactly -1 is treated as
            // failure.
            return DataBaseController.GetInstance(type).ExecSqlStr(file) != -1;
        }

        /// <summary>
        /// 设置Sql服务的运行状态
        /// </summary>
        [WebMethod(Description = "设置Sql服务的运行状态：启动|停止")]
        public bool DatabaseStatus(DatabaseType type, bool isRun)
        {
            // isRun true asks the chosen database implementation to start its service and false to
            // stop it.
            return DataBaseController.GetInstance(type).DatabaseStatus(isRun);
        }

        /// <summary>
        /// 设置MySQL配置文件
        /// </summary>
        [WebMethod(Description = "配置MySQL数据库信息")]
        public bool MySqlConfig(string Server, string Uid, string Pwd, int Port, string Nick)
        {
            // Connection settings for MySQL are written through CoreConfiguration;
            // MySQLConfigureExist later tests for them with the parameterless overload.
            return CoreConfiguration.Instance.MySqlStr(Server, Uid, Pwd, Port, Nick);
        }

        /// <summary>
        /// 检测MySql的配置是否存在
        /// </summary>
        [WebMethod(Description = "检测MySql的配置是否存在")]
        public bool MySQLConfigureExist()
        {
            // A non-null result from the parameterless MySqlStr is taken to mean a MySQL
            // configuration has been saved.
            return CoreConfiguration.Instance.MySqlStr() != null;
        }

        /// <summary>
        /// 数据库列表
        /// </summary>
        [WebMethod(Description = "获取所有数据库列表")]
        public System.Data.DataSet Databases(DatabaseType type)
        {
            // The database list is returned as a DataSet from the implementation for the given
            // type.
            return DataBaseController.GetInstance(type).Databases();
        }

        #endregion
    }
}
