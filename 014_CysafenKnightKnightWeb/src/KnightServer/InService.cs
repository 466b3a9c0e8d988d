namespace Cysafen.Knight.KnightWeb.KnightServer {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SoftwareInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarshalByRefObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class InService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback MySQLPwdReSetOperationCompleted;
        private System.Threading.SendOrPostCallback MsSQLExistOperationCompleted;
        private System.Threading.SendOrPostCallback MsSQLStateOperationCompleted;
        private System.Threading.SendOrPostCallback DataBasePathOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseCrtOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseBakOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseDelOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseZipOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseAttachOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseRecoverOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseExistsOperationCompleted;
        private System.Threading.SendOrPostCallback DataBaseUserCrtOperationCompleted;
        private System.Threading.SendOrPostCallback ExecNonQueryOperationCompleted;
        private System.Threading.SendOrPostCallback ExecDataSetOperationCompleted;
        private System.Threading.SendOrPostCallback ExecSqlFileOperationCompleted;
        private System.Threading.SendOrPostCallback DatabaseStatusOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlConfigOperationCompleted;
        private System.Threading.SendOrPostCallback MySQLConfigureExistOperationCompleted;
        private System.Threading.SendOrPostCallback DatabasesOperationCompleted;
        private System.Threading.SendOrPostCallback GlobalMsgOperationCompleted;
        private System.Threading.SendOrPostCallback AdminLoginOperationCompleted;
        private System.Threading.SendOrPostCallback AdminEditOperationCompleted;
        private System.Threading.SendOrPostCallback SysInfoOperationCompleted;
        private System.Threading.SendOrPostCallback SystemRebootOperationCompleted;
        private System.Threading.SendOrPostCallback RemoteDesktopPortOperationCompleted;
        private System.Threading.SendOrPostCallback RemoteDesktopPortEdtOperationCompleted;
        private System.Threading.SendOrPostCallback RemoteDesktopStateOperationCompleted;
        private System.Threading.SendOrPostCallback RemoteDesktopConfigOperationCompleted;
        private System.Threading.SendOrPostCallback FirewallEnableOperationCompleted;
        private System.Threading.SendOrPostCallback FirewallConfigOperationCompleted;
        private System.Threading.SendOrPostCallback FirewallPortRuleConfigOperationCompleted;
        private System.Threading.SendOrPostCallback CpuUsageOperationCompleted;
        private System.Threading.SendOrPostCallback DiskReadRecordOperationCompleted;
        private System.Threading.SendOrPostCallback DiskWriteRecordOperationCompleted;
        private System.Threading.SendOrPostCallback PhyMemoryRecordOperationCompleted;
        private System.Threading.SendOrPostCallback VirtualMemoryRecordOperationCompleted;
        private System.Threading.SendOrPostCallback NetSentRecordOperationCompleted;
        private System.Threading.SendOrPostCallback NetRecvRecordOperationCompleted;
        private System.Threading.SendOrPostCallback ProcListOperationCompleted;
        private System.Threading.SendOrPostCallback ProcKillOperationCompleted;
        private System.Threading.SendOrPostCallback OsSvrListOperationCompleted;
        private System.Threading.SendOrPostCallback OsSvrStopOperationCompleted;
        private System.Threading.SendOrPostCallback OsSvrStartOperationCompleted;
        private System.Threading.SendOrPostCallback OsSoftListOperationCompleted;
        private System.Threading.SendOrPostCallback GetDiskUsedChartOperationCompleted;
        private System.Threading.SendOrPostCallback IsUsedPortOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrExistOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrCanUseOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrStatusOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrStopOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrStartOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrRestartOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrInstallOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrUnInstallOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrVerOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrPortOperationCompleted;
        private System.Threading.SendOrPostCallback WebSvrPortEdtOperationCompleted;
        private System.Threading.SendOrPostCallback DefDocumentOperationCompleted;
        private System.Threading.SendOrPostCallback DefDocumentEdtOperationCompleted;
        private System.Threading.SendOrPostCallback DotNetVerOperationCompleted;
        private System.Threading.SendOrPostCallback DotNetDefVerOperationCompleted;
        private System.Threading.SendOrPostCallback SoftsInstallOperationCompleted;
        private System.Threading.SendOrPostCallback SoftsUnInstallOperationCompleted;
        private System.Threading.SendOrPostCallback FtpExistOperationCompleted;
        private System.Threading.SendOrPostCallback FtpPathOperationCompleted;
        private System.Threading.SendOrPostCallback FtpVerOperationCompleted;
        private System.Threading.SendOrPostCallback FtpVersionOperationCompleted;
        private System.Threading.SendOrPostCallback ZendExistOperationCompleted;
        private System.Threading.SendOrPostCallback ZendPathOperationCompleted;
        private System.Threading.SendOrPostCallback ZendVerOperationCompleted;
        private System.Threading.SendOrPostCallback ZendVersionOperationCompleted;
        private System.Threading.SendOrPostCallback SitesOperationCompleted;
        private System.Threading.SendOrPostCallback SiteInfoOperationCompleted;
        private System.Threading.SendOrPostCallback SiteCrtOperationCompleted;
        private System.Threading.SendOrPostCallback SiteEdtOperationCompleted;
        private System.Threading.SendOrPostCallback SiteDelOperationCompleted;
        private System.Threading.SendOrPostCallback SiteExistOperationCompleted;
        private System.Threading.SendOrPostCallback SiteStatusOperationCompleted;
        private System.Threading.SendOrPostCallback PhpExistOperationCompleted;
        private System.Threading.SendOrPostCallback PhpVersionOperationCompleted;
        private System.Threading.SendOrPostCallback PhpRootPathOperationCompleted;
        private System.Threading.SendOrPostCallback PhpUploadMaxSizeSettingOperationCompleted;
        private System.Threading.SendOrPostCallback PhpUploadMaxSizeOperationCompleted;
        private System.Threading.SendOrPostCallback PhpExtendOperationCompleted;
        private System.Threading.SendOrPostCallback PhpFileCanUploadOperationCompleted;
        private System.Threading.SendOrPostCallback PhpFileUploadSettingOperationCompleted;
        private System.Threading.SendOrPostCallback PhpSupportOperationCompleted;
        private System.Threading.SendOrPostCallback PhpDisabledOperationCompleted;
        private System.Threading.SendOrPostCallback RewriteExistOperationCompleted;
        private System.Threading.SendOrPostCallback RewriteSupportOperationCompleted;
        private System.Threading.SendOrPostCallback RewriteDisabledOperationCompleted;
        private System.Threading.SendOrPostCallback PhpMyAdminExistOperationCompleted;
        private System.Threading.SendOrPostCallback PhpMyAdminPathOperationCompleted;
        private System.Threading.SendOrPostCallback InstallPhpMyAdminOperationCompleted;
        private System.Threading.SendOrPostCallback PhpMyAdminVerOperationCompleted;
        private System.Threading.SendOrPostCallback PhpMyAdminVersionOperationCompleted;
        private System.Threading.SendOrPostCallback MySQLExistOperationCompleted;
        private System.Threading.SendOrPostCallback MySQLStateOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlPathOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlVerOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlVerionOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlListenPortSettingOperationCompleted;
        private System.Threading.SendOrPostCallback MySqlListenPortOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        public InService() {
            this.Url = global::Cysafen.Knight.KnightWeb.Properties.Settings.Default.KnightWeb_KnightServer_InService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event MySQLPwdReSetCompletedEventHandler MySQLPwdReSetCompleted;
        
        public event MsSQLExistCompletedEventHandler MsSQLExistCompleted;
        
        public event MsSQLStateCompletedEventHandler MsSQLStateCompleted;
        
        public event DataBasePathCompletedEventHandler DataBasePathCompleted;
        
        public event DataBaseCrtCompletedEventHandler DataBaseCrtCompleted;
        
        public event DataBaseBakCompletedEventHandler DataBaseBakCompleted;
        
        public event DataBaseDelCompletedEventHandler DataBaseDelCompleted;
        
        public event DataBaseZipCompletedEventHandler DataBaseZipCompleted;
        
        public event DataBaseAttachCompletedEventHandler DataBaseAttachCompleted;
        
        public event DataBaseRecoverCompletedEventHandler DataBaseRecoverCompleted;
        
        public event DataBaseExistsCompletedEventHandler DataBaseExistsCompleted;
        
        public event DataBaseUserCrtCompletedEventHandler DataBaseUserCrtCompleted;
        
        public event ExecNonQueryCompletedEventHandler ExecNonQueryCompleted;
        
        public event ExecDataSetCompletedEventHandler ExecDataSetCompleted;
        
        public event ExecSqlFileCompletedEventHandler ExecSqlFileCompleted;
    }
}
