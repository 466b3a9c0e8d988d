// The operations, data types and completion types of the proxy, from the service's WSDL (Mono wsdl); InService.cs holds the async callbacks, and InService.SystemEvents.cs, InService.WebServerEvents.cs and InService.SiteEvents.cs the completion events.
namespace Cysafen.Knight.KnightWeb.KnightServer {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each private field holds a delegate of the completion handler type declared further down
        /// for the operation of the same name.
        /// </summary>
        private DatabaseStatusCompletedEventHandler databaseStatusCompleted;
        private MySqlConfigCompletedEventHandler mySqlConfigCompleted;
        private MySQLConfigureExistCompletedEventHandler mySQLConfigureExistCompleted;
        private DatabasesCompletedEventHandler databasesCompleted;
        private GlobalMsgCompletedEventHandler globalMsgCompleted;
        private AdminLoginCompletedEventHandler adminLoginCompleted;
        private AdminEditCompletedEventHandler adminEditCompleted;
        private SysInfoCompletedEventHandler sysInfoCompleted;
        private SystemRebootCompletedEventHandler systemRebootCompleted;
        private RemoteDesktopPortCompletedEventHandler remoteDesktopPortCompleted;
        private RemoteDesktopPortEdtCompletedEventHandler remoteDesktopPortEdtCompleted;
        private RemoteDesktopStateCompletedEventHandler remoteDesktopStateCompleted;
        private RemoteDesktopConfigCompletedEventHandler remoteDesktopConfigCompleted;
        private FirewallEnableCompletedEventHandler firewallEnableCompleted;
        private FirewallConfigCompletedEventHandler firewallConfigCompleted;
        private FirewallPortRuleConfigCompletedEventHandler firewallPortRuleConfigCompleted;
        private CpuUsageCompletedEventHandler cpuUsageCompleted;
        private DiskReadRecordCompletedEventHandler diskReadRecordCompleted;
        private DiskWriteRecordCompletedEventHandler diskWriteRecordCompleted;
        private PhyMemoryRecordCompletedEventHandler phyMemoryRecordCompleted;
        private VirtualMemoryRecordCompletedEventHandler virtualMemoryRecordCompleted;
        private NetSentRecordCompletedEventHandler netSentRecordCompleted;
        private NetRecvRecordCompletedEventHandler netRecvRecordCompleted;
        private ProcListCompletedEventHandler procListCompleted;
        private ProcKillCompletedEventHandler procKillCompleted;
        private OsSvrListCompletedEventHandler osSvrListCompleted;
        private OsSvrStopCompletedEventHandler osSvrStopCompleted;
        private OsSvrStartCompletedEventHandler osSvrStartCompleted;
        private OsSoftListCompletedEventHandler osSoftListCompleted;
        private GetDiskUsedChartCompletedEventHandler getDiskUsedChartCompleted;
        private IsUsedPortCompletedEventHandler isUsedPortCompleted;
        private WebSvrExistCompletedEventHandler webSvrExistCompleted;
        private WebSvrCanUseCompletedEventHandler webSvrCanUseCompleted;
        private WebSvrStatusCompletedEventHandler webSvrStatusCompleted;
        private WebSvrStopCompletedEventHandler webSvrStopCompleted;
        private WebSvrStartCompletedEventHandler webSvrStartCompleted;
        private WebSvrRestartCompletedEventHandler webSvrRestartCompleted;
        private WebSvrInstallCompletedEventHandler webSvrInstallCompleted;
        private WebSvrUnInstallCompletedEventHandler webSvrUnInstallCompleted;
        private WebSvrVerCompletedEventHandler webSvrVerCompleted;
        private WebSvrPortCompletedEventHandler webSvrPortCompleted;
        private WebSvrPortEdtCompletedEventHandler webSvrPortEdtCompleted;
        private DefDocumentCompletedEventHandler defDocumentCompleted;
        private DefDocumentEdtCompletedEventHandler defDocumentEdtCompleted;
        private DotNetVerCompletedEventHandler dotNetVerCompleted;
        private DotNetDefVerCompletedEventHandler dotNetDefVerCompleted;
        private SoftsInstallCompletedEventHandler softsInstallCompleted;
        private SoftsUnInstallCompletedEventHandler softsUnInstallCompleted;
        private FtpExistCompletedEventHandler ftpExistCompleted;
        private FtpPathCompletedEventHandler ftpPathCompleted;
        private FtpVerCompletedEventHandler ftpVerCompleted;
        private FtpVersionCompletedEventHandler ftpVersionCompleted;
        private ZendExistCompletedEventHandler zendExistCompleted;
        private ZendPathCompletedEventHandler zendPathCompleted;
        private ZendVerCompletedEventHandler zendVerCompleted;
        private ZendVersionCompletedEventHandler zendVersionCompleted;
        private SitesCompletedEventHandler sitesCompleted;
        private SiteInfoCompletedEventHandler siteInfoCompleted;
        private SiteCrtCompletedEventHandler siteCrtCompleted;
        private SiteEdtCompletedEventHandler siteEdtCompleted;
        private SiteDelCompletedEventHandler siteDelCompleted;
        private SiteExistCompletedEventHandler siteExistCompleted;
        private SiteStatusCompletedEventHandler siteStatusCompleted;
        private PhpExistCompletedEventHandler phpExistCompleted;
        private PhpVersionCompletedEventHandler phpVersionCompleted;
        private PhpRootPathCompletedEventHandler phpRootPathCompleted;
        private PhpUploadMaxSizeSettingCompletedEventHandler phpUploadMaxSizeSettingCompleted;
        private PhpUploadMaxSizeCompletedEventHandler phpUploadMaxSizeCompleted;
        private PhpExtendCompletedEventHandler phpExtendCompleted;
        private PhpFileCanUploadCompletedEventHandler phpFileCanUploadCompleted;
        private PhpFileUploadSettingCompletedEventHandler phpFileUploadSettingCompleted;
        private PhpSupportCompletedEventHandler phpSupportCompleted;
        private PhpDisabledCompletedEventHandler phpDisabledCompleted;
        private RewriteExistCompletedEventHandler rewriteExistCompleted;
        private RewriteSupportCompletedEventHandler rewriteSupportCompleted;
        private RewriteDisabledCompletedEventHandler rewriteDisabledCompleted;
        private PhpMyAdminExistCompletedEventHandler phpMyAdminExistCompleted;
        private PhpMyAdminPathCompletedEventHandler phpMyAdminPathCompleted;
        private InstallPhpMyAdminCompletedEventHandler installPhpMyAdminCompleted;
        private PhpMyAdminVerCompletedEventHandler phpMyAdminVerCompleted;
        private PhpMyAdminVersionCompletedEventHandler phpMyAdminVersionCompleted;
        private MySQLExistCompletedEventHandler mySQLExistCompleted;
        private MySQLStateCompletedEventHandler mySQLStateCompleted;
        private MySqlPathCompletedEventHandler mySqlPathCompleted;
        private MySqlVerCompletedEventHandler mySqlVerCompleted;

        /// <summary>
        /// Public completion events for three operations. Handlers receive the matching args type
        /// and should check Error and Cancelled before reading Result.
        /// </summary>
        public event MySqlVerionCompletedEventHandler MySqlVerionCompleted;
        public event MySqlListenPortSettingCompletedEventHandler MySqlListenPortSettingCompleted;
        public event MySqlListenPortCompletedEventHandler MySqlListenPortCompleted;

        /// <summary>
        /// Sends the GlobalMsg operation with no arguments and blocks the calling thread until the
        /// reply arrives or the proxy Timeout runs out, 100 seconds unless changed. The Action
        /// string goes out as the SOAPAction header. Wrapped style puts the call in one GlobalMsg
        /// element in the tempuri namespace. A transport failure surfaces as WebException and a
        /// SOAP fault as SoapException, both thrown from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GlobalMsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GlobalMsg() {
            // Invoke looks up this method's metadata by the name string, so the string and the C#
            // method name must stay identical if either is renamed.
            object[] results = this.Invoke("GlobalMsg", new object[0]);
            // Slot 0 of the reply array is the return value; the string cast lets an absent value
            // come back as null rather than throwing.
            return ((string)(results[0]));
        }

        /// <summary>
        /// UserName and PassWord are written as child elements named after the C# parameters, so
        /// renaming a parameter changes the XML the service receives even though callers still
        /// compile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdminLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AdminLogin(string UserName, string PassWord) {
            // Values are matched to the method's parameters by position, so this array must list
            // them in signature order.
            object[] results = this.Invoke("AdminLogin", new object[] {
                        UserName,
                        PassWord});
            // Unboxing to bool has no null fallback: a reply with no value throws
            // NullReferenceException here instead of returning false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same request shape as AdminLogin, two strings named UserName and PassWord, but sent
        /// under the AdminEdit action and element; the bool reply is returned as received.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdminEdit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AdminEdit(string UserName, string PassWord) {
            object[] results = this.Invoke("AdminEdit", new object[] {
                        UserName,
                        PassWord});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The reply element is deserialized into a SystemInformation by its public property names.
        /// Any property the reply leaves out keeps its default: null for strings, 0 for numbers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SysInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SystemInformation SysInfo() {
            object[] results = this.Invoke("SysInfo", new object[0]);
            return ((SystemInformation)(results[0]));
        }

        /// <summary>
        /// Returns nothing: the result array from Invoke is dropped, so failure shows only as an
        /// exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemReboot", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SystemReboot() {
            this.Invoke("SystemReboot", new object[0]);
        }

        /// <summary>
        /// The int comes back exactly as the service sent it; no range or sign check is made on
        /// this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoteDesktopPort", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoteDesktopPort() {
            // An empty reply slot makes the int unboxing below throw rather than yield 0.
            object[] results = this.Invoke("RemoteDesktopPort", new object[0]);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Port is boxed into the parameter array without validation, so values such as 0 or 70000
        /// reach the service unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoteDesktopPortEdt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoteDesktopPortEdt(int Port) {
            object[] results = this.Invoke("RemoteDesktopPortEdt", new object[] {
                        Port});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Parameterless query; its bool reply is unboxed straight from slot 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoteDesktopState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoteDesktopState() {
            object[] results = this.Invoke("RemoteDesktopState", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// isEnable is serialized as an xs:boolean element holding true or false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoteDesktopConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoteDesktopConfig(bool isEnable) {
            object[] results = this.Invoke("RemoteDesktopConfig", new object[] {
                        isEnable});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes no arguments and only reads a bool; FirewallConfig below is the variant that
        /// carries a flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FirewallEnable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FirewallEnable() {
            object[] results = this.Invoke("FirewallEnable", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The single flag goes as an element named isEnable, matching the parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FirewallConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FirewallConfig(bool isEnable) {
            object[] results = this.Invoke("FirewallConfig", new object[] {
                        isEnable});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Port and isUse keep the same order in the signature and in the array; swapping them in
        /// only one place would send an int where a bool is expected.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FirewallPortRuleConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FirewallPortRuleConfig(int Port, bool isUse) {
            object[] results = this.Invoke("FirewallPortRuleConfig", new object[] {
                        Port,
                        isUse});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The reply text is returned untouched; parsing or formatting it is left to callers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CpuUsage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CpuUsage() {
            object[] results = this.Invoke("CpuUsage", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// No arguments and one string reply; a missing reply value becomes null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DiskReadRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DiskReadRecord() {
            object[] results = this.Invoke("DiskReadRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Mirrors DiskReadRecord under its own action name and element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DiskWriteRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DiskWriteRecord() {
            object[] results = this.Invoke("DiskWriteRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Parameterless string query; the text is handed back without trimming or parsing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhyMemoryRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhyMemoryRecord() {
            object[] results = this.Invoke("PhyMemoryRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Same shape as PhyMemoryRecord, sent under the VirtualMemoryRecord action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VirtualMemoryRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string VirtualMemoryRecord() {
            object[] results = this.Invoke("VirtualMemoryRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// String reply for NetSentRecord; callers should allow for null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NetSentRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NetSentRecord() {
            object[] results = this.Invoke("NetSentRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Counterpart of NetSentRecord with the same no-argument, string-reply shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NetRecvRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NetRecvRecord() {
            object[] results = this.Invoke("NetRecvRecord", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// The reply is cast to object[] as a whole. Elements keep whatever type the serializer
        /// produced, so callers cast each one, and the array itself is null if the reply carries
        /// none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] ProcList() {
            object[] results = this.Invoke("ProcList", new object[0]);
            return ((object[])(results[0]));
        }

        /// <summary>
        /// pid is sent as an xs:int; the bool reply is the only result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcKill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcKill(int pid) {
            object[] results = this.Invoke("ProcKill", new object[] {
                        pid});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The object[] reply is handled as in ProcList, with no per-element typing here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OsSvrList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] OsSvrList() {
            object[] results = this.Invoke("OsSvrList", new object[0]);
            return ((object[])(results[0]));
        }

        /// <summary>
        /// SvrName goes as a single string element, and the bool reply is unboxed directly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OsSvrStop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OsSvrStop(string SvrName) {
            object[] results = this.Invoke("OsSvrStop", new object[] {
                        SvrName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same request shape as OsSvrStop, sent under the OsSvrStart action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OsSvrStart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OsSvrStart(string SvrName) {
            object[] results = this.Invoke("OsSvrStart", new object[] {
                        SvrName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Another object[] reply, so an empty array and null both need handling by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OsSoftList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] OsSoftList() {
            object[] results = this.Invoke("OsSoftList", new object[0]);
            return ((object[])(results[0]));
        }

        /// <summary>
        /// Returns the reply string unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiskUsedChart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDiskUsedChart() {
            object[] results = this.Invoke("GetDiskUsedChart", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends one int, Port, and unboxes a bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsUsedPort", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUsedPort(int Port) {
            object[] results = this.Invoke("IsUsedPort", new object[] {
                        Port});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The type argument is written as the enum member name, so WebSvrType.Apache goes out as
        /// the text Apache and the numeric value never reaches the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrExist(WebSvrType type) {
            object[] results = this.Invoke("WebSvrExist", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same single-enum request as WebSvrExist, under the WebSvrCanUse action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrCanUse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrCanUse(WebSvrType type) {
            object[] results = this.Invoke("WebSvrCanUse", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// One WebSvrType in, one bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrStatus(WebSvrType type) {
            object[] results = this.Invoke("WebSvrStatus", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The request carries only the server type; the bool reply is returned as received.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrStop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrStop(WebSvrType type) {
            object[] results = this.Invoke("WebSvrStop", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same shape as WebSvrStop, sent under WebSvrStart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrStart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrStart(WebSvrType type) {
            object[] results = this.Invoke("WebSvrStart", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Single-enum request and bool reply under the WebSvrRestart action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrRestart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrRestart(WebSvrType type) {
            object[] results = this.Invoke("WebSvrRestart", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Three values in signature order: type, Path and Port. Path is sent as given and Port is
        /// not checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrInstall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrInstall(WebSvrType type, string Path, int Port) {
            // Changing this array's order without changing the signature would put values under
            // the wrong element names or fail serialization.
            object[] results = this.Invoke("WebSvrInstall", new object[] {
                        type,
                        Path,
                        Port});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Only the server type is sent, with no path or port as in WebSvrInstall.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrUnInstall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrUnInstall(WebSvrType type) {
            object[] results = this.Invoke("WebSvrUnInstall", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// String reply for one server type, null when the reply has no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WebSvrVer(WebSvrType type) {
            object[] results = this.Invoke("WebSvrVer", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns an int for the given type; unboxing throws if the reply is empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrPort", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WebSvrPort(WebSvrType type) {
            object[] results = this.Invoke("WebSvrPort", new object[] {
                        type});
            return ((int)(results[0]));
        }

        /// <summary>
        /// type, then Port, both positional; Port is not range-checked on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebSvrPortEdt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WebSvrPortEdt(WebSvrType type, int Port) {
            object[] results = this.Invoke("WebSvrPortEdt", new object[] {
                        type,
                        Port});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns the reply string for the given type without splitting or parsing it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DefDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DefDocument(WebSvrType type) {
            object[] results = this.Invoke("DefDocument", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// DefPage is sent as one string alongside the type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DefDocumentEdt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DefDocumentEdt(WebSvrType type, string DefPage) {
            object[] results = this.Invoke("DefDocumentEdt", new object[] {
                        type,
                        DefPage});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The reply is cast to string[]; a reply with no array gives null rather than an empty
        /// array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DotNetVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] DotNetVer() {
            object[] results = this.Invoke("DotNetVer", new object[0]);
            return ((string[])(results[0]));
        }

        /// <summary>
        /// Single string reply, no arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DotNetDefVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DotNetDefVer() {
            object[] results = this.Invoke("DotNetDefVer", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// No return value is read. SoftList is an object[] whose elements are serialized by their
        /// runtime types, so only types the serializer can map may be put in it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SoftsInstall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SoftsInstall(WebSvrType type, object[] SoftList, string InstallPath, int Port) {
            this.Invoke("SoftsInstall", new object[] {
                        type,
                        SoftList,
                        InstallPath,
                        Port});
        }

        /// <summary>
        /// Like SoftsInstall it discards the result; IsUnstallSvr is sent under that exact element
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SoftsUnInstall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SoftsUnInstall(WebSvrType type, object[] SoftList, bool IsUnstallSvr) {
            this.Invoke("SoftsUnInstall", new object[] {
                        type,
                        SoftList,
                        IsUnstallSvr});
        }

        /// <summary>
        /// Parameterless bool query under FtpExist.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FtpExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FtpExist() {
            object[] results = this.Invoke("FtpExist", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns the FtpPath reply text as is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FtpPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FtpPath() {
            object[] results = this.Invoke("FtpPath", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// No arguments, string reply. FtpVer and FtpVersion are separate operations with separate
        /// actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FtpVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FtpVer() {
            object[] results = this.Invoke("FtpVer", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// A separate operation from FtpVer despite the similar name; both return strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FtpVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FtpVersion() {
            object[] results = this.Invoke("FtpVersion", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Takes a WebSvrType, unlike the Ftp calls above, which take nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ZendExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ZendExist(WebSvrType type) {
            object[] results = this.Invoke("ZendExist", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// String reply for the given server type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ZendPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ZendPath(WebSvrType type) {
            object[] results = this.Invoke("ZendPath", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// type in, string out, under the ZendVer action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ZendVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ZendVer(WebSvrType type) {
            object[] results = this.Invoke("ZendVer", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Distinct from ZendVer, with the same request and reply shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ZendVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ZendVersion(WebSvrType type) {
            object[] results = this.Invoke("ZendVersion", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// object[] reply for one server type; element types are not checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Sites", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] Sites(WebSvrType type) {
            object[] results = this.Invoke("Sites", new object[] {
                        type});
            return ((object[])(results[0]));
        }

        /// <summary>
        /// Returns a WebSiteInfo built from the reply, or null if the reply has none; Name is sent
        /// alongside the type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebSiteInfo SiteInfo(WebSvrType type, string Name) {
            object[] results = this.Invoke("SiteInfo", new object[] {
                        type,
                        Name});
            return ((WebSiteInfo)(results[0]));
        }

        /// <summary>
        /// site is serialized through its public properties: null strings are left out of the XML,
        /// while numbers and bools are always written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteCrt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SiteCrt(WebSvrType type, WebSiteInfo site) {
            object[] results = this.Invoke("SiteCrt", new object[] {
                        type,
                        site});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Three positional values: type, oldName, then the full site object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteEdt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SiteEdt(WebSvrType type, string oldName, WebSiteInfo site) {
            object[] results = this.Invoke("SiteEdt", new object[] {
                        type,
                        oldName,
                        site});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type and Name in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteDel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SiteDel(WebSvrType type, string Name) {
            object[] results = this.Invoke("SiteDel", new object[] {
                        type,
                        Name});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same two-value request as SiteDel, under SiteExist.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SiteExist(WebSvrType type, string Name) {
            object[] results = this.Invoke("SiteExist", new object[] {
                        type,
                        Name});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Name and isRun go with the type, and isRun is sent as xs:boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SiteStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SiteStatus(WebSvrType type, string Name, bool isRun) {
            object[] results = this.Invoke("SiteStatus", new object[] {
                        type,
                        Name,
                        isRun});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Single WebSvrType in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpExist(WebSvrType type) {
            object[] results = this.Invoke("PhpExist", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// String reply for the server type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpVersion(WebSvrType type) {
            object[] results = this.Invoke("PhpVersion", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns the PhpRootPath text for the type, or null if it is absent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpRootPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpRootPath(WebSvrType type) {
            object[] results = this.Invoke("PhpRootPath", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Size is an int sent without bounds checking.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpUploadMaxSizeSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpUploadMaxSizeSetting(WebSvrType type, int Size) {
            object[] results = this.Invoke("PhpUploadMaxSizeSetting", new object[] {
                        type,
                        Size});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns a string even though PhpUploadMaxSizeSetting takes an int; callers convert if
        /// they need a number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpUploadMaxSize", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpUploadMaxSize(WebSvrType type) {
            object[] results = this.Invoke("PhpUploadMaxSize", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Extend is sent as the PhpExtend member name, for example Socket or Pdo, next to the type
        /// and the Open flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpExtend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpExtend(WebSvrType type, bool Open, PhpExtend Extend) {
            object[] results = this.Invoke("PhpExtend", new object[] {
                        type,
                        Open,
                        Extend});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// WebSvrType in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpFileCanUpload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpFileCanUpload(WebSvrType type) {
            object[] results = this.Invoke("PhpFileCanUpload", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type and Open in that order; bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpFileUploadSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpFileUploadSetting(WebSvrType type, bool Open) {
            object[] results = this.Invoke("PhpFileUploadSetting", new object[] {
                        type,
                        Open});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// PhpDir is sent as a plain string with the type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpSupport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpSupport(WebSvrType type, string PhpDir) {
            object[] results = this.Invoke("PhpSupport", new object[] {
                        type,
                        PhpDir});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Single enum in, bool out, under PhpDisabled.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpDisabled", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpDisabled(WebSvrType type) {
            object[] results = this.Invoke("PhpDisabled", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Single WebSvrType request; the bool reply is unboxed from slot 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RewriteExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RewriteExist(WebSvrType type) {
            object[] results = this.Invoke("RewriteExist", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same request and reply shape as RewriteExist, under its own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RewriteSupport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RewriteSupport(WebSvrType type) {
            object[] results = this.Invoke("RewriteSupport", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type in, bool out, under RewriteDisabled.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RewriteDisabled", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RewriteDisabled(WebSvrType type) {
            object[] results = this.Invoke("RewriteDisabled", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpMyAdminExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PhpMyAdminExist(WebSvrType type) {
            object[] results = this.Invoke("PhpMyAdminExist", new object[] {
                        type});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// String reply for the given type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpMyAdminPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpMyAdminPath(WebSvrType type) {
            object[] results = this.Invoke("PhpMyAdminPath", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// PhpAdminDir goes with the type; bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstallPhpMyAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InstallPhpMyAdmin(WebSvrType type, string PhpAdminDir) {
            object[] results = this.Invoke("InstallPhpMyAdmin", new object[] {
                        type,
                        PhpAdminDir});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes no arguments, unlike the type-taking PhpMyAdmin calls just above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpMyAdminVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpMyAdminVer() {
            object[] results = this.Invoke("PhpMyAdminVer", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// A separate operation from PhpMyAdminVer with the same no-argument, string shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PhpMyAdminVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PhpMyAdminVersion() {
            object[] results = this.Invoke("PhpMyAdminVersion", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Parameterless bool query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySQLExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySQLExist() {
            object[] results = this.Invoke("MySQLExist", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// No arguments; the bool reply is unboxed directly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySQLState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySQLState() {
            object[] results = this.Invoke("MySQLState", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// String reply with no arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MySqlPath() {
            object[] results = this.Invoke("MySqlPath", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns the MySqlVer text, or null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MySqlVer() {
            object[] results = this.Invoke("MySqlVer", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Its own operation, separate from MySqlVer, and the action string spells MySqlVerion
        /// exactly as the method does.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlVerion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MySqlVerion() {
            object[] results = this.Invoke("MySqlVerion", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Port is sent as an int without a range check.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlListenPortSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySqlListenPortSetting(int Port) {
            object[] results = this.Invoke("MySqlListenPortSetting", new object[] {
                        Port});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// int reply; an empty slot makes the unboxing throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlListenPort", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MySqlListenPort() {
            object[] results = this.Invoke("MySqlListenPort", new object[0]);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Pwd is sent as a plain string element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySQLPwdReSet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySQLPwdReSet(string Pwd) {
            object[] results = this.Invoke("MySQLPwdReSet", new object[] {
                        Pwd});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Parameterless bool query for MsSQLExist.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MsSQLExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MsSQLExist() {
            object[] results = this.Invoke("MsSQLExist", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same shape as MsSQLExist under the MsSQLState action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MsSQLState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MsSQLState() {
            object[] results = this.Invoke("MsSQLState", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// DatabaseType is written as its member name, MsSQL or MySQL.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBasePath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DataBasePath(DatabaseType type) {
            object[] results = this.Invoke("DataBasePath", new object[] {
                        type});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Five positional values. DbSize and DbLogSize are ints sent unchecked, and DbName comes
        /// before DbPath.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseCrt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseCrt(DatabaseType type, string DbName, int DbSize, string DbPath, int DbLogSize) {
            object[] results = this.Invoke("DataBaseCrt", new object[] {
                        type,
                        DbName,
                        DbSize,
                        DbPath,
                        DbLogSize});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// reName is the last element; all four values are positional.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseBak", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseBak(DatabaseType type, string DbName, string BakPath, bool reName) {
            object[] results = this.Invoke("DataBaseBak", new object[] {
                        type,
                        DbName,
                        BakPath,
                        reName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type and DbName in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseDel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseDel(DatabaseType type, string DbName) {
            object[] results = this.Invoke("DataBaseDel", new object[] {
                        type,
                        DbName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same request as DataBaseDel, under DataBaseZip.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseZip", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseZip(DatabaseType type, string DbName) {
            object[] results = this.Invoke("DataBaseZip", new object[] {
                        type,
                        DbName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// dbPath is sent before dbName here, the reverse of DataBaseCrt, where the name comes
        /// first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseAttach", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseAttach(DatabaseType type, string dbPath, string dbName) {
            object[] results = this.Invoke("DataBaseAttach", new object[] {
                        type,
                        dbPath,
                        dbName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// DbName, then BakPath, after the type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseRecover", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseRecover(DatabaseType type, string DbName, string BakPath) {
            object[] results = this.Invoke("DataBaseRecover", new object[] {
                        type,
                        DbName,
                        BakPath});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type and DbName; bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseExists(DatabaseType type, string DbName) {
            object[] results = this.Invoke("DataBaseExists", new object[] {
                        type,
                        DbName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Four values: type, User, Pwd, dbName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataBaseUserCrt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataBaseUserCrt(DatabaseType type, string User, string Pwd, string dbName) {
            object[] results = this.Invoke("DataBaseUserCrt", new object[] {
                        type,
                        User,
                        Pwd,
                        dbName});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// SqlQuery is passed as one string exactly as given; this side neither splits nor alters
        /// it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExecNonQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExecNonQuery(DatabaseType type, string SqlQuery) {
            object[] results = this.Invoke("ExecNonQuery", new object[] {
                        type,
                        SqlQuery});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Same request as ExecNonQuery, but the reply is deserialized into a DataSet, with tables
        /// built from the schema and rows it carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExecDataSet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExecDataSet(DatabaseType type, string SqlQuery) {
            object[] results = this.Invoke("ExecDataSet", new object[] {
                        type,
                        SqlQuery});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// file is sent as a string with the type; bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExecSqlFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExecSqlFile(DatabaseType type, string file) {
            object[] results = this.Invoke("ExecSqlFile", new object[] {
                        type,
                        file});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// type and isRun in, bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DatabaseStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DatabaseStatus(DatabaseType type, bool isRun) {
            object[] results = this.Invoke("DatabaseStatus", new object[] {
                        type,
                        isRun});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Five values in order: Server, Uid, Pwd, Port, Nick.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySqlConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySqlConfig(string Server, string Uid, string Pwd, int Port, string Nick) {
            object[] results = this.Invoke("MySqlConfig", new object[] {
                        Server,
                        Uid,
                        Pwd,
                        Port,
                        Nick});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// No arguments, bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MySQLConfigureExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MySQLConfigureExist() {
            object[] results = this.Invoke("MySQLConfigureExist", new object[0]);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// DataSet reply for one DatabaseType, or null if the reply carries none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Databases", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Databases(DatabaseType type) {
            object[] results = this.Invoke("Databases", new object[] {
                        type});
            return ((System.Data.DataSet)(results[0]));
        }

        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty input returns false before any Uri parsing.
            if (((url == null) || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed string throws UriFormatException here rather than returning
            // false.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localhost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SystemInformation : MarshalByRefObject {
        
        /// <summary>
        /// SystemInformation derives from the abstract MarshalByRefObject declared in this
        /// namespace, which takes precedence over System.MarshalByRefObject here. The XmlInclude on
        /// that base lets the serializer map SystemInformation wherever the base is expected. Each
        /// field backs the public property of the matching name, and the serializer works through
        /// those properties, so property names are the element names on the wire.
        /// </summary>
        private string machineNameField;
        
        private string ipAddressField;
        
        private string osVersionField;
        
        private int runTimeField;
        
        private string cpuTypeField;
        
        private int cpuCountField;
        
        private string hardDiskTypeField;
        
        /// <summary>
        /// The disk and memory totals are float, which holds about seven significant digits, so
        /// very large values lose their low-order digits.
        /// </summary>
        private float hardDiskTotalField;
        
        private float hardDiskRemainField;
        
        private float memoryTotalField;
        
        private float memoryUsedField;
        
        private float memoryAvailField;
        
        private float virtualMemoryTotalField;
        
        private float virtualMemoryAvailField;
        
            /// <summary>
            /// Null when the reply omits the element.
            /// </summary>
            public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                this.machineNameField = value;
            }
        }
        
            public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
            public string OsVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }
        
            /// <summary>
            /// RunTime is an int, so a reply value outside 32 bits makes deserialization fail.
            /// </summary>
            public int RunTime {
            get {
                return this.runTimeField;
            }
            set {
                this.runTimeField = value;
            }
        }
        
            public string CpuType {
            get {
                return this.cpuTypeField;
            }
            set {
                this.cpuTypeField = value;
            }
        }
        
            /// <summary>
            /// CpuCount stays 0 when absent.
            /// </summary>
            public int CpuCount {
            get {
                return this.cpuCountField;
            }
            set {
                this.cpuCountField = value;
            }
        }
        
            public string HardDiskType {
            get {
                return this.hardDiskTypeField;
            }
            set {
                this.hardDiskTypeField = value;
            }
        }
        
            /// <summary>
            /// Read as xs:float; an absent element leaves 0.
            /// </summary>
            public float HardDiskTotal {
            get {
                return this.hardDiskTotalField;
            }
            set {
                this.hardDiskTotalField = value;
            }
        }
        
            public float HardDiskRemain {
            get {
                return this.hardDiskRemainField;
            }
            set {
                this.hardDiskRemainField = value;
            }
        }
        
            public float MemoryTotal {
            get {
                return this.memoryTotalField;
            }
            set {
                this.memoryTotalField = value;
            }
        }
        
            /// <summary>
            /// MemoryUsed and MemoryAvail are separate values from the reply; neither is computed
            /// from the other here.
            /// </summary>
            public float MemoryUsed {
            get {
                return this.memoryUsedField;
            }
            set {
                this.memoryUsedField = value;
            }
        }
        
            public float MemoryAvail {
            get {
                return this.memoryAvailField;
            }
            set {
                this.memoryAvailField = value;
            }
        }
        
            public float VirtualMemoryTotal {
            get {
                return this.virtualMemoryTotalField;
            }
            set {
                this.virtualMemoryTotalField = value;
            }
        }
        
            public float VirtualMemoryAvail {
            get {
                return this.virtualMemoryAvailField;
            }
            set {
                this.virtualMemoryAvailField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemInformation))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public abstract partial class MarshalByRefObject {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebSiteInfo {
        
        /// <summary>
        /// Exchanged in both directions: SiteInfo returns one, and SiteCrt and SiteEdt send one.
        /// The property names below are the element names on the wire.
        /// </summary>
        private string nameField;
        
        /// <summary>
        /// Port is a plain int with no range check in this class.
        /// </summary>
        private int portField;
        
        private string siteDirField;
        
        private string siteLogDirField;
        
        private string domainField;
        
        /// <summary>
        /// SiteStatus defaults to false when absent.
        /// </summary>
        private bool siteStatusField;
        
        private string defDocField;
        
        /// <summary>
        /// BandLimit and ConnLimit are 64-bit and default to 0 when absent.
        /// </summary>
        private long bandLimitField;
        
        private long connLimitField;
        
        /// <summary>
        /// A bool that is always written when sending, even when false.
        /// </summary>
        private bool isSingleAppPoolField;
        
        private string netVerField;
        
            /// <summary>
            /// Renaming this or any other property changes the element name and breaks the exchange
            /// with the service.
            /// </summary>
            public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
            public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
            public string SiteDir {
            get {
                return this.siteDirField;
            }
            set {
                this.siteDirField = value;
            }
        }
        
            public string SiteLogDir {
            get {
                return this.siteLogDirField;
            }
            set {
                this.siteLogDirField = value;
            }
        }
        
            public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
            public bool SiteStatus {
            get {
                return this.siteStatusField;
            }
            set {
                this.siteStatusField = value;
            }
        }
        
            public string DefDoc {
            get {
                return this.defDocField;
            }
            set {
                this.defDocField = value;
            }
        }
        
            public long BandLimit {
            get {
                return this.bandLimitField;
            }
            set {
                this.bandLimitField = value;
            }
        }
        
            public long ConnLimit {
            get {
                return this.connLimitField;
            }
            set {
                this.connLimitField = value;
            }
        }
        
            public bool IsSingleAppPool {
            get {
                return this.isSingleAppPoolField;
            }
            set {
                this.isSingleAppPoolField = value;
            }
        }
        
            public string NetVer {
            get {
                return this.netVerField;
            }
            set {
                this.netVerField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProcessInfo {
        
        /// <summary>
        /// PID, ProcessName, Description, MemoryUsed and StartTime are the element names; each
        /// private field only backs its property.
        /// </summary>
        private int pIDField;
        
        private string processNameField;
        
        private string descriptionField;
        
        private int memoryUsedField;
        
        /// <summary>
        /// A reply without StartTime leaves DateTime.MinValue; the value is read from xs:dateTime
        /// text.
        /// </summary>
        private System.DateTime startTimeField;
        
            public int PID {
            get {
                return this.pIDField;
            }
            set {
                this.pIDField = value;
            }
        }
        
            public string ProcessName {
            get {
                return this.processNameField;
            }
            set {
                this.processNameField = value;
            }
        }
        
            public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
            public int MemoryUsed {
            get {
                return this.memoryUsedField;
            }
            set {
                this.memoryUsedField = value;
            }
        }
        
            public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ServiceInfo {
        
        /// <summary>
        /// StartType is kept as text rather than an enum, so any string the service sends is
        /// accepted.
        /// </summary>
        private string serviceNameField;
        
        private string displayNameField;
        
        private string startTypeField;
        
        /// <summary>
        /// State is a bool that defaults to false when absent.
        /// </summary>
        private bool stateField;
        
            public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
            public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
            public string StartType {
            get {
                return this.startTypeField;
            }
            set {
                this.startTypeField = value;
            }
        }
        
            public bool State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SoftwareInfo {
        
        /// <summary>
        /// Every value is a string except InstallDate.
        /// </summary>
        private string keyField;
        
        private string displayNameField;
        
        private string publisherField;
        
        private string versionField;
        
        private string commentsField;
        
        /// <summary>
        /// InstallDate stays DateTime.MinValue if the reply omits it.
        /// </summary>
        private System.DateTime installDateField;
        
        private string locationField;
        
            public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
            public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
            public string Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
            public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
            public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
            public System.DateTime InstallDate {
            get {
                return this.installDateField;
            }
            set {
                this.installDateField = value;
            }
        }
        
            public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }
    
    /// <summary>
    /// Serialized by member name, so renaming IIS, Apache or Nginx changes the text sent and must
    /// match the service. Reordering only changes the C# numeric values, which never go on the
    /// wire.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WebSvrType {
        
            IIS,
        
            Apache,
        
            Nginx,
    }
    
    /// <summary>
    /// Sixteen members, each sent under its exact name, so spellings such as MutilStr must stay as
    /// they are to match the service.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum PhpExtend {
        
            MySQL,
        
            MySQLEx,
        
            MsSQL,
        
            ZipBz2,
        
            Zip,
        
            MutilStr,
        
            Mcrypt,
        
            Oracle8,
        
            OpenSSL,
        
            Socket,
        
            SOAP,
        
            Shmop,
        
            XmlRpc,
        
            XmlXsl,
        
            Pdo,
        
            Text,
    }
    
    /// <summary>
    /// Two members sent by name; MsSQL is 0 and MySQL is 1 only inside C#.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum DatabaseType {
        
            MsSQL,
        
            MySQL,
    }
    
    /// <summary>
    /// Handler shape for GlobalMsg completions; sender is the proxy, and the args carry either the
    /// reply or the failure.
    /// </summary>
    public delegate void GlobalMsgCompletedEventHandler(object sender, GlobalMsgCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GlobalMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the reply array as passed in, with the same layout as the synchronous call: slot 0
        /// is the return value.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only this assembly creates these args. exception, cancelled and userState
        /// go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal GlobalMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            /// <summary>
            /// Read Result only after checking Error and Cancelled, or be ready to catch what it
            /// throws.
            /// </summary>
            public string Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, or
                // InvalidOperationException when it was cancelled. In either case the results
                // array, which may be null then, is never indexed.
                this.RaiseExceptionIfNecessary();
                // The string cast lets a null reply value through.
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler shape for AdminLogin completions; its Result unboxes the bool reply.
    /// </summary>
    public delegate void AdminLoginCompletedEventHandler(object sender, AdminLoginCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AdminLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// userState is the token supplied when the call started, so one handler can tell
        /// overlapping AdminLogin calls apart.
        /// </summary>
        internal AdminLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unlike the string case, unboxing has no null fallback and throws
                // NullReferenceException on an empty slot.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler for AdminEdit completions. The args expose the same bool Result as AdminLogin's but
    /// are a separate type.
    /// </summary>
    public delegate void AdminEditCompletedEventHandler(object sender, AdminEditCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AdminEditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AdminEditCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxed only after the error and cancel check has passed.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler for SysInfo completions; Result yields the SystemInformation object or null.
    /// </summary>
    public delegate void SysInfoCompletedEventHandler(object sender, SysInfoCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SysInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SysInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public SystemInformation Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast passes null through when the reply carried no object.
                return ((SystemInformation)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SystemReboot completes with plain AsyncCompletedEventArgs; there is no reply to read, so
    /// handlers check only Error and Cancelled.
    /// </summary>
    public delegate void SystemRebootCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Handler for RemoteDesktopPort completions, whose Result is an int.
    /// </summary>
    public delegate void RemoteDesktopPortCompletedEventHandler(object sender, RemoteDesktopPortCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteDesktopPortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoteDesktopPortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to int fails on a null slot with NullReferenceException, and no default
                // is substituted.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Completion shape for RemoteDesktopPortEdt; Result is its bool reply.
    /// </summary>
    public delegate void RemoteDesktopPortEdtCompletedEventHandler(object sender, RemoteDesktopPortEdtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteDesktopPortEdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoteDesktopPortEdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler for RemoteDesktopState completions with a bool Result.
    /// </summary>
    public delegate void RemoteDesktopStateCompletedEventHandler(object sender, RemoteDesktopStateCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteDesktopStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoteDesktopStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler for RemoteDesktopConfig completions; Result throws first if the call failed or was
    /// cancelled.
    /// </summary>
    public delegate void RemoteDesktopConfigCompletedEventHandler(object sender, RemoteDesktopConfigCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteDesktopConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoteDesktopConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FirewallEnable completion with a bool Result.
    /// </summary>
    public delegate void FirewallEnableCompletedEventHandler(object sender, FirewallEnableCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FirewallEnableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FirewallEnableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FirewallConfig completion; its bool Result is read through the same check-then-unbox getter.
    /// </summary>
    public delegate void FirewallConfigCompletedEventHandler(object sender, FirewallConfigCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FirewallConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FirewallConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FirewallPortRuleConfig completion with a bool Result.
    /// </summary>
    public delegate void FirewallPortRuleConfigCompletedEventHandler(object sender, FirewallPortRuleConfigCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FirewallPortRuleConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FirewallPortRuleConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// CpuUsage completion; Result is the reply text or null.
    /// </summary>
    public delegate void CpuUsageCompletedEventHandler(object sender, CpuUsageCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CpuUsageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CpuUsageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DiskReadRecord completion carrying a string Result.
    /// </summary>
    public delegate void DiskReadRecordCompletedEventHandler(object sender, DiskReadRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DiskReadRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DiskReadRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DiskWriteRecord completion; the string Result is null when absent.
    /// </summary>
    public delegate void DiskWriteRecordCompletedEventHandler(object sender, DiskWriteRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DiskWriteRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DiskWriteRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhyMemoryRecord completion; Result returns the string as received.
    /// </summary>
    public delegate void PhyMemoryRecordCompletedEventHandler(object sender, PhyMemoryRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhyMemoryRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhyMemoryRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// VirtualMemoryRecord completion with a string Result.
    /// </summary>
    public delegate void VirtualMemoryRecordCompletedEventHandler(object sender, VirtualMemoryRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VirtualMemoryRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VirtualMemoryRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// NetSentRecord completion with a string Result.
    /// </summary>
    public delegate void NetSentRecordCompletedEventHandler(object sender, NetSentRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NetSentRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal NetSentRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// NetRecvRecord completion with a string Result.
    /// </summary>
    public delegate void NetRecvRecordCompletedEventHandler(object sender, NetRecvRecordCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NetRecvRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal NetRecvRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ProcList completion. Result is the object[] reply, and its elements still need casting by
    /// the handler.
    /// </summary>
    public delegate void ProcListCompletedEventHandler(object sender, ProcListCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast covers only the array; its elements are not typed here.
                return ((object[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ProcKill completion with a bool Result.
    /// </summary>
    public delegate void ProcKillCompletedEventHandler(object sender, ProcKillCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcKillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcKillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// OsSvrList completion, returning an object[] Result that may be null.
    /// </summary>
    public delegate void OsSvrListCompletedEventHandler(object sender, OsSvrListCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OsSvrListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OsSvrListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// OsSvrStop completion with a bool Result.
    /// </summary>
    public delegate void OsSvrStopCompletedEventHandler(object sender, OsSvrStopCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OsSvrStopCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OsSvrStopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// OsSvrStart completion with a bool Result.
    /// </summary>
    public delegate void OsSvrStartCompletedEventHandler(object sender, OsSvrStartCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OsSvrStartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OsSvrStartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// OsSoftList completion with an object[] Result.
    /// </summary>
    public delegate void OsSoftListCompletedEventHandler(object sender, OsSoftListCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OsSoftListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OsSoftListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null reply array passes through as null.
                return ((object[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// GetDiskUsedChart completion; the Result string is passed on untouched.
    /// </summary>
    public delegate void GetDiskUsedChartCompletedEventHandler(object sender, GetDiskUsedChartCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDiskUsedChartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDiskUsedChartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// IsUsedPort completion; Result unboxes a bool.
    /// </summary>
    public delegate void IsUsedPortCompletedEventHandler(object sender, IsUsedPortCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsUsedPortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsUsedPortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrExist completion with a bool Result.
    /// </summary>
    public delegate void WebSvrExistCompletedEventHandler(object sender, WebSvrExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrCanUse completion with a bool Result.
    /// </summary>
    public delegate void WebSvrCanUseCompletedEventHandler(object sender, WebSvrCanUseCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrCanUseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrCanUseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrStatus completion with a bool Result.
    /// </summary>
    public delegate void WebSvrStatusCompletedEventHandler(object sender, WebSvrStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrStop completion with a bool Result.
    /// </summary>
    public delegate void WebSvrStopCompletedEventHandler(object sender, WebSvrStopCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrStopCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrStopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrStart completion with a bool Result.
    /// </summary>
    public delegate void WebSvrStartCompletedEventHandler(object sender, WebSvrStartCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrStartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrStartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrRestart completion with a bool Result.
    /// </summary>
    public delegate void WebSvrRestartCompletedEventHandler(object sender, WebSvrRestartCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrRestartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrRestartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrInstall completion with a bool Result.
    /// </summary>
    public delegate void WebSvrInstallCompletedEventHandler(object sender, WebSvrInstallCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrInstallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrInstallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrUnInstall completion with a bool Result.
    /// </summary>
    public delegate void WebSvrUnInstallCompletedEventHandler(object sender, WebSvrUnInstallCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrUnInstallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrUnInstallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrVer completion; Result is a string or null.
    /// </summary>
    public delegate void WebSvrVerCompletedEventHandler(object sender, WebSvrVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrPort completion; Result unboxes an int.
    /// </summary>
    public delegate void WebSvrPortCompletedEventHandler(object sender, WebSvrPortCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrPortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrPortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Throws on an empty slot instead of returning 0.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// WebSvrPortEdt completion with a bool Result.
    /// </summary>
    public delegate void WebSvrPortEdtCompletedEventHandler(object sender, WebSvrPortEdtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebSvrPortEdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WebSvrPortEdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DefDocument completion; Result is the reply string.
    /// </summary>
    public delegate void DefDocumentCompletedEventHandler(object sender, DefDocumentCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DefDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DefDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DefDocumentEdt completion with a bool Result.
    /// </summary>
    public delegate void DefDocumentEdtCompletedEventHandler(object sender, DefDocumentEdtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DefDocumentEdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DefDocumentEdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DotNetVer completion; Result is a string array or null.
    /// </summary>
    public delegate void DotNetVerCompletedEventHandler(object sender, DotNetVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DotNetVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DotNetVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null array is returned as null, not as an empty array.
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DotNetDefVer completion with a string Result.
    /// </summary>
    public delegate void DotNetDefVerCompletedEventHandler(object sender, DotNetDefVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DotNetDefVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DotNetDefVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SoftsInstall completes with plain AsyncCompletedEventArgs, since the operation returns
    /// nothing.
    /// </summary>
    public delegate void SoftsInstallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The same holds for SoftsUnInstall: only Error, Cancelled and UserState are available.
    /// </summary>
    public delegate void SoftsUnInstallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// FtpExist completion with a bool Result.
    /// </summary>
    public delegate void FtpExistCompletedEventHandler(object sender, FtpExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FtpExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FtpExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FtpPath completion with a string Result.
    /// </summary>
    public delegate void FtpPathCompletedEventHandler(object sender, FtpPathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FtpPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FtpPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FtpVer completion with a string Result.
    /// </summary>
    public delegate void FtpVerCompletedEventHandler(object sender, FtpVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FtpVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FtpVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// FtpVersion completion, a separate type from FtpVer's, also with a string Result.
    /// </summary>
    public delegate void FtpVersionCompletedEventHandler(object sender, FtpVersionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FtpVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FtpVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ZendExist completion with a bool Result.
    /// </summary>
    public delegate void ZendExistCompletedEventHandler(object sender, ZendExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZendExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ZendExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ZendPath completion with a string Result.
    /// </summary>
    public delegate void ZendPathCompletedEventHandler(object sender, ZendPathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZendPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ZendPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ZendVer completion with a string Result.
    /// </summary>
    public delegate void ZendVerCompletedEventHandler(object sender, ZendVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZendVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ZendVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ZendVersion completion with a string Result.
    /// </summary>
    public delegate void ZendVersionCompletedEventHandler(object sender, ZendVersionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZendVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ZendVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Sites completion; Result is an object[] whose elements the handler must cast.
    /// </summary>
    public delegate void SitesCompletedEventHandler(object sender, SitesCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SitesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SitesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Only the outer array is cast here.
                return ((object[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteInfo completion; Result is a WebSiteInfo or null.
    /// </summary>
    public delegate void SiteInfoCompletedEventHandler(object sender, SiteInfoCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public WebSiteInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Properties the reply omitted keep their defaults inside the returned object.
                return ((WebSiteInfo)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteCrt completion with a bool Result.
    /// </summary>
    public delegate void SiteCrtCompletedEventHandler(object sender, SiteCrtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteCrtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteCrtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteEdt completion with a bool Result.
    /// </summary>
    public delegate void SiteEdtCompletedEventHandler(object sender, SiteEdtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteEdtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteEdtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteDel completion with a bool Result.
    /// </summary>
    public delegate void SiteDelCompletedEventHandler(object sender, SiteDelCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteDelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteDelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteExist completion with a bool Result.
    /// </summary>
    public delegate void SiteExistCompletedEventHandler(object sender, SiteExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// SiteStatus completion with a bool Result.
    /// </summary>
    public delegate void SiteStatusCompletedEventHandler(object sender, SiteStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SiteStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SiteStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpExist completion with a bool Result.
    /// </summary>
    public delegate void PhpExistCompletedEventHandler(object sender, PhpExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpVersion completion with a string Result.
    /// </summary>
    public delegate void PhpVersionCompletedEventHandler(object sender, PhpVersionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpRootPath completion with a string Result.
    /// </summary>
    public delegate void PhpRootPathCompletedEventHandler(object sender, PhpRootPathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpRootPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpRootPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpUploadMaxSizeSetting completion with a bool Result.
    /// </summary>
    public delegate void PhpUploadMaxSizeSettingCompletedEventHandler(object sender, PhpUploadMaxSizeSettingCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpUploadMaxSizeSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpUploadMaxSizeSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpUploadMaxSize completion; Result is a string, not a number.
    /// </summary>
    public delegate void PhpUploadMaxSizeCompletedEventHandler(object sender, PhpUploadMaxSizeCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpUploadMaxSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpUploadMaxSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpExtend completion with a bool Result.
    /// </summary>
    public delegate void PhpExtendCompletedEventHandler(object sender, PhpExtendCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpExtendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpExtendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpFileCanUpload completion with a bool Result.
    /// </summary>
    public delegate void PhpFileCanUploadCompletedEventHandler(object sender, PhpFileCanUploadCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpFileCanUploadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpFileCanUploadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpFileUploadSetting completion with a bool Result.
    /// </summary>
    public delegate void PhpFileUploadSettingCompletedEventHandler(object sender, PhpFileUploadSettingCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpFileUploadSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpFileUploadSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpSupport completion with a bool Result.
    /// </summary>
    public delegate void PhpSupportCompletedEventHandler(object sender, PhpSupportCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpDisabled completion with a bool Result.
    /// </summary>
    public delegate void PhpDisabledCompletedEventHandler(object sender, PhpDisabledCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpDisabledCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpDisabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// RewriteExist completion with a bool Result.
    /// </summary>
    public delegate void RewriteExistCompletedEventHandler(object sender, RewriteExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RewriteExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RewriteExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// RewriteSupport completion with a bool Result.
    /// </summary>
    public delegate void RewriteSupportCompletedEventHandler(object sender, RewriteSupportCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RewriteSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RewriteSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// RewriteDisabled completion with a bool Result.
    /// </summary>
    public delegate void RewriteDisabledCompletedEventHandler(object sender, RewriteDisabledCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RewriteDisabledCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RewriteDisabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpMyAdminExist completion with a bool Result.
    /// </summary>
    public delegate void PhpMyAdminExistCompletedEventHandler(object sender, PhpMyAdminExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpMyAdminExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpMyAdminExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpMyAdminPath completion with a string Result.
    /// </summary>
    public delegate void PhpMyAdminPathCompletedEventHandler(object sender, PhpMyAdminPathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpMyAdminPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpMyAdminPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// InstallPhpMyAdmin completion with a bool Result.
    /// </summary>
    public delegate void InstallPhpMyAdminCompletedEventHandler(object sender, InstallPhpMyAdminCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InstallPhpMyAdminCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InstallPhpMyAdminCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpMyAdminVer completion with a string Result.
    /// </summary>
    public delegate void PhpMyAdminVerCompletedEventHandler(object sender, PhpMyAdminVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpMyAdminVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpMyAdminVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// PhpMyAdminVersion completion with a string Result.
    /// </summary>
    public delegate void PhpMyAdminVersionCompletedEventHandler(object sender, PhpMyAdminVersionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhpMyAdminVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PhpMyAdminVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySQLExist completion with a bool Result.
    /// </summary>
    public delegate void MySQLExistCompletedEventHandler(object sender, MySQLExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySQLExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySQLExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySQLState completion with a bool Result.
    /// </summary>
    public delegate void MySQLStateCompletedEventHandler(object sender, MySQLStateCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySQLStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySQLStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySqlPath completion with a string Result.
    /// </summary>
    public delegate void MySqlPathCompletedEventHandler(object sender, MySqlPathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySqlVer completion with a string Result.
    /// </summary>
    public delegate void MySqlVerCompletedEventHandler(object sender, MySqlVerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler type of the public MySqlVerionCompleted event; its Result is a string.
    /// </summary>
    public delegate void MySqlVerionCompletedEventHandler(object sender, MySqlVerionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlVerionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlVerionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler type of the public MySqlListenPortSettingCompleted event; its Result is a bool.
    /// </summary>
    public delegate void MySqlListenPortSettingCompletedEventHandler(object sender, MySqlListenPortSettingCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlListenPortSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlListenPortSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Handler type of the public MySqlListenPortCompleted event; its Result is an int.
    /// </summary>
    public delegate void MySqlListenPortCompletedEventHandler(object sender, MySqlListenPortCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlListenPortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlListenPortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing throws on an empty slot rather than returning 0.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySQLPwdReSet completion with a bool Result.
    /// </summary>
    public delegate void MySQLPwdReSetCompletedEventHandler(object sender, MySQLPwdReSetCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySQLPwdReSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySQLPwdReSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MsSQLExist completion with a bool Result.
    /// </summary>
    public delegate void MsSQLExistCompletedEventHandler(object sender, MsSQLExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MsSQLExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MsSQLExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MsSQLState completion with a bool Result.
    /// </summary>
    public delegate void MsSQLStateCompletedEventHandler(object sender, MsSQLStateCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MsSQLStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MsSQLStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBasePath completion with a string Result.
    /// </summary>
    public delegate void DataBasePathCompletedEventHandler(object sender, DataBasePathCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBasePathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBasePathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseCrt completion with a bool Result.
    /// </summary>
    public delegate void DataBaseCrtCompletedEventHandler(object sender, DataBaseCrtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseCrtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseCrtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseBak completion with a bool Result.
    /// </summary>
    public delegate void DataBaseBakCompletedEventHandler(object sender, DataBaseBakCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseBakCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseBakCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseDel completion with a bool Result.
    /// </summary>
    public delegate void DataBaseDelCompletedEventHandler(object sender, DataBaseDelCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseDelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseDelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseZip completion with a bool Result.
    /// </summary>
    public delegate void DataBaseZipCompletedEventHandler(object sender, DataBaseZipCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseZipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseZipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseAttach completion with a bool Result.
    /// </summary>
    public delegate void DataBaseAttachCompletedEventHandler(object sender, DataBaseAttachCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseAttachCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseAttachCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseRecover completion with a bool Result.
    /// </summary>
    public delegate void DataBaseRecoverCompletedEventHandler(object sender, DataBaseRecoverCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseRecoverCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseRecoverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseExists completion with a bool Result.
    /// </summary>
    public delegate void DataBaseExistsCompletedEventHandler(object sender, DataBaseExistsCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DataBaseUserCrt completion with a bool Result.
    /// </summary>
    public delegate void DataBaseUserCrtCompletedEventHandler(object sender, DataBaseUserCrtCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataBaseUserCrtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DataBaseUserCrtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ExecNonQuery completion with a bool Result.
    /// </summary>
    public delegate void ExecNonQueryCompletedEventHandler(object sender, ExecNonQueryCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecNonQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecNonQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ExecDataSet completion; Result is a DataSet or null.
    /// </summary>
    public delegate void ExecDataSetCompletedEventHandler(object sender, ExecDataSetCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecDataSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecDataSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The DataSet is returned as deserialized, with no tables checked or added here.
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// ExecSqlFile completion with a bool Result.
    /// </summary>
    public delegate void ExecSqlFileCompletedEventHandler(object sender, ExecSqlFileCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecSqlFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecSqlFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// DatabaseStatus completion with a bool Result.
    /// </summary>
    public delegate void DatabaseStatusCompletedEventHandler(object sender, DatabaseStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatabaseStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatabaseStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySqlConfig completion with a bool Result.
    /// </summary>
    public delegate void MySqlConfigCompletedEventHandler(object sender, MySqlConfigCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySqlConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySqlConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// MySQLConfigureExist completion with a bool Result.
    /// </summary>
    public delegate void MySQLConfigureExistCompletedEventHandler(object sender, MySQLConfigureExistCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MySQLConfigureExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MySQLConfigureExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Databases completion; Result is a DataSet, read only after the error and cancel check.
    /// </summary>
    public delegate void DatabasesCompletedEventHandler(object sender, DatabasesCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatabasesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatabasesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
            public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A reply without a DataSet comes back as null.
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
}
