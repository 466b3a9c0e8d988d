/*
 * Shows which parts of an Apache-based stack are installed. For each component it shows either the
 * install panel or the uninstall panel, and fills version and path literals from the shared
 * InnerSvrCls instance. PageInit runs on every request, postbacks included, and checks MySQL and
 * the FTP server before Apache. A missing Apache forces every component back to its install panel
 * and stops there; a missing PHP does the same for Zend. So phpMyAdmin, PHP and Zend are queried
 * only when the layers under them exist.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class ApacheInstall : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PageInit();
        }

        public void PageInit()
        {
            // The MySQL and FTP checks take no server type, so they ask the same question as on
            // the IIS page.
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
            // Only an installed Apache enables the remove-all button.
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Apache))
            {
                this.pnlServerInstall.Visible = false;
                this.pnlServerUninstall.Visible = true;
                this.ltrServerVersion.Text = InnerSvrCls.Instance.WebSvrVer(WebSvrType.Apache);
                this.ltrPort.Text = InnerSvrCls.Instance.WebSvrPort(WebSvrType.Apache).ToString();
                this.btnAllUninstall.Enabled = true;

            }
            else
            {
                this.pnlServerInstall.Visible = true;
                this.pnlServerUninstall.Visible = false;
                this.btnAllUninstall.Enabled = false;

                this.pnlPhpMyAdminInstall.Visible = true;
                this.pnlPhpMyAdminUninstall.Visible = false;

                this.pnlPHPInstall.Visible = true;
                this.pnlPHPUninstall.Visible = false;

               

                // This overrides the MySQL and FTP results set above: with MySQL installed but no
                // Apache, the MySQL install panel is still the one shown.
                this.pnlMysqlInstall.Visible = true;
                this.pnlMysqlUninstall.Visible = false;

                this.pnlServUInstall.Visible = true;
                this.pnlServUUninstall.Visible = false;

                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
                // Returning here means no phpMyAdmin, PHP or Zend query is made while Apache is
                // absent.
                return;
            }

            // This check runs whether or not PHP is present; the PHP result below has no effect on
            // this panel.
            if (InnerSvrCls.Instance.PhpMyAdminExist(WebSvrType.Apache))
            {
                this.pnlPhpMyAdminInstall.Visible = false;
                this.pnlPhpMyAdminUninstall.Visible = true;
                this.ltrPhpMyAdminPath.Text = InnerSvrCls.Instance.PhpMyAdminPath(WebSvrType.Apache);
                this.ltrPhpMyAdminVersion.Text = InnerSvrCls.Instance.PhpMyAdminVersion();
            }
            else
            {
                this.pnlPhpMyAdminInstall.Visible = true;
                this.pnlPhpMyAdminUninstall.Visible = false;
            }

            if (InnerSvrCls.Instance.PhpExist(WebSvrType.Apache))
            {
                this.pnlPHPInstall.Visible = false;
                this.pnlPHPUninstall.Visible = true;
                this.ltrPhpPath.Text = InnerSvrCls.Instance.PhpRootPath(WebSvrType.Apache);
                this.ltrPhpVersion.Text = InnerSvrCls.Instance.PhpVersion(WebSvrType.Apache);
            }
            else
            {
                this.pnlPHPInstall.Visible = true;
                this.pnlPHPUninstall.Visible = false;
                // Without PHP, Zend is shown as not installed without being queried.
                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
                return;
             }

            // Reached only when Apache and PHP both exist.
            if (InnerSvrCls.Instance.ZendExist(WebSvrType.Apache))
            {
                this.pnlZendInstall.Visible = false;
                this.pnlZendUninstall.Visible = true;
                this.ltrZendPath.Text = InnerSvrCls.Instance.ZendPath(WebSvrType.Apache);
                this.ltrZendVersion.Text = InnerSvrCls.Instance.ZendVersion(WebSvrType.Apache);
            }
            else
            {
                this.pnlZendInstall.Visible = true;
                this.pnlZendUninstall.Visible = false;
            }
        }



    }
}
