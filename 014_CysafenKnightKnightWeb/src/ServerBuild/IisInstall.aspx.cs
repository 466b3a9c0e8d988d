/*
 * Reports the state of an IIS-based stack with the same panel logic as the Apache page, passing
 * WebSvrType.IIS to every server-specific query. PageInit runs on each request, postbacks
 * included. MySQL and the FTP server are checked first, and then IIS decides whether anything
 * further is looked up. Without IIS all panels revert to their install state; without PHP the Zend
 * panel does. Both cases return early.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class IisInstall : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Because this also runs on postbacks, the panels show the server state at the time of
            // each request, not what view state held.
            this.PageInit();
        }

        public void PageInit()
        {
            if (InnerSvrCls.Instance.MySQLExist())
            {
                this.pnlMysqlInstall.Visible = false;
                this.pnlMysqlUninstall.Visible = true;
                this.ltrMysqlVersion.Text = InnerSvrCls.Instance.MySqlVerion();
                this.ltrMysqlPath.Text = InnerSvrCls.Instance.MySqlPath();
            }
            else
            {
                this.pnlMysqlInstall.Visible = true;
                this.pnlMysqlUninstall.Visible = false;
            }

            if (InnerSvrCls.Instance.FtpExist())
            {
                this.pnlServUInstall.Visible = false;
                this.pnlServUUninstall.Visible = true;
                this.ltrServUVersion.Text = InnerSvrCls.Instance.FtpVersion();
                this.ltrServUPath.Text = InnerSvrCls.Instance.FtpPath();
            }
            else
            {
                this.pnlServUInstall.Visible = true;
                this.pnlServUUninstall.Visible = false;
            }
            // The port is converted with ToString for display only; the txtPort box is not touched
            // here.
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.IIS))
            {
                this.pnlServerInstall.Visible = false;
                this.pnlServerUninstall.Visible = true;
                this.ltrServerVersion.Text = InnerSvrCls.Instance.WebSvrVer(WebSvrType.IIS);
                this.ltrPort.Text = InnerSvrCls.Instance.WebSvrPort(WebSvrType.IIS).ToString();
                this.btnAllUninstall.Enabled = true;

            }
            else
            {
                this.pnlServerInstall.Visible = true;
                this.pnlServerUninstall.Visible = false;
                // The remove-all button follows the IIS result alone.
                this.btnAllUninstall.Enabled = false;

                this.pnlPhpMyAdminInstall.Visible = true;
                this.pnlPhpMyAdminUninstall.Visible = false;

                this.pnlPHPInstall.Visible = true;
                this.pnlPHPUninstall.Visible = false;



                // This replaces the MySQL and FTP outcomes from the checks above, so without IIS
                // both show their install panels even when installed.
                this.pnlMysqlInstall.Visible = true;
                this.pnlMysqlUninstall.Visible = false;

                this.pnlServUInstall.Visible = true;
                this.pnlServUUninstall.Visible = false;

                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
                return;
            }

            // This check does not depend on the PHP check that follows, and phpMyAdmin's version
            // query takes no server type.
            if (InnerSvrCls.Instance.PhpMyAdminExist(WebSvrType.IIS))
            {
                this.pnlPhpMyAdminInstall.Visible = false;
                this.pnlPhpMyAdminUninstall.Visible = true;
                this.ltrPhpMyAdminPath.Text = InnerSvrCls.Instance.PhpMyAdminPath(WebSvrType.IIS);
                this.ltrPhpMyAdminVersion.Text = InnerSvrCls.Instance.PhpMyAdminVersion();
            }
            else
            {
                this.pnlPhpMyAdminInstall.Visible = true;
                this.pnlPhpMyAdminUninstall.Visible = false;
            }

            if (InnerSvrCls.Instance.PhpExist(WebSvrType.IIS))
            {
                this.pnlPHPInstall.Visible = false;
                this.pnlPHPUninstall.Visible = true;
                this.ltrPhpPath.Text = InnerSvrCls.Instance.PhpRootPath(WebSvrType.IIS);
                this.ltrPhpVersion.Text = InnerSvrCls.Instance.PhpVersion(WebSvrType.IIS);
            }
            else
            {
                this.pnlPHPInstall.Visible = true;
                this.pnlPHPUninstall.Visible = false;
                // Without PHP, Zend is reported missing, and the return skips its query.
                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
                return;
            }

            // Only reached with both IIS and PHP present; an absent Zend just shows the install
            // panel.
            if (InnerSvrCls.Instance.ZendExist(WebSvrType.IIS))
            {
                this.pnlZendInstall.Visible = false;
                this.pnlZendUninstall.Visible = true;
                this.ltrZendPath.Text = InnerSvrCls.Instance.ZendPath(WebSvrType.IIS);
                this.ltrZendVersion.Text = InnerSvrCls.Instance.ZendVersion(WebSvrType.IIS);
            }
            else
            {
                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
            }
        }
  
    }

}
