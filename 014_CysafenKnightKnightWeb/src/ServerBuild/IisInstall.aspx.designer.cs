namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class IisInstall
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Panel pnlServerInstall;
        protected global::System.Web.UI.WebControls.TextBox txtPort;
        protected global::System.Web.UI.WebControls.Panel pnlServerUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrServerVersion;
        protected global::System.Web.UI.WebControls.Literal ltrPort;
        protected global::System.Web.UI.WebControls.Panel pnlPHPInstall;
        protected global::System.Web.UI.WebControls.Button btnInstallPhp;
        protected global::System.Web.UI.WebControls.Panel pnlPHPUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrPhpVersion;
        protected global::System.Web.UI.WebControls.Literal ltrPhpPath;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Panel pnlMysqlInstall;
        protected global::System.Web.UI.WebControls.Button btnInstallMysql;
        protected global::System.Web.UI.WebControls.Panel pnlMysqlUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrMysqlVersion;
        protected global::System.Web.UI.WebControls.Literal ltrMysqlPath;
        protected global::System.Web.UI.WebControls.Button btnUnistallMysql;
        protected global::System.Web.UI.WebControls.Panel pnlPhpMyAdminInstall;
        protected global::System.Web.UI.WebControls.Button btnInstallPhpMyAdmin;
        protected global::System.Web.UI.WebControls.Panel pnlPhpMyAdminUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrPhpMyAdminVersion;
        protected global::System.Web.UI.WebControls.Literal ltrPhpMyAdminPath;
        protected global::System.Web.UI.WebControls.Button Button5;
        protected global::System.Web.UI.WebControls.Panel pnlServUInstall;
        protected global::System.Web.UI.WebControls.Button btnServUInstall;
        protected global::System.Web.UI.WebControls.Panel pnlServUUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrServUVersion;
        protected global::System.Web.UI.WebControls.Literal ltrServUPath;
        protected global::System.Web.UI.WebControls.Button btnServUUninstall;
        protected global::System.Web.UI.WebControls.Panel pnlZendInstall;
        protected global::System.Web.UI.WebControls.Button btnZendInstall;
        protected global::System.Web.UI.WebControls.Panel pnlZendUninstall;
        protected global::System.Web.UI.WebControls.Literal ltrZendVersion;
        protected global::System.Web.UI.WebControls.Literal ltrZendPath;
        protected global::System.Web.UI.WebControls.Button btnZendUninstall;
        protected global::System.Web.UI.WebControls.TextBox txtPath;
        protected global::System.Web.UI.WebControls.Button btnAllInstall;
        protected global::System.Web.UI.WebControls.Button btnAllUninstall;
    }
}
