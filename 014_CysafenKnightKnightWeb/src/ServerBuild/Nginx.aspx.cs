/*
 * Manages an installed Nginx server: start, stop and restart links, a default-document list, the
 * listening port, and a summary of which companion components are present. When Nginx is absent,
 * Page_Load shows only the install panel and returns. Otherwise the first GET runs SetControl and
 * then DisPlay. SetControl must come first, because DisPlay fills only the literals that
 * SetControl has left visible. The start, stop, restart and settings handlers repeat that pair
 * after a successful server call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class Nginx : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Nginx))
            {
                this.pnlSetting.Visible = true;
                this.pnlInstall.Visible = false;
            }
            else
            {
                this.pnlSetting.Visible = false;
                this.pnlInstall.Visible = true;
                // This return comes before the first-GET setup, so none of the settings controls
                // are filled when Nginx is missing.
                return;

            }


            if (!IsPostBack)
            {
                this.SetControl();
                this.DisPlay();
            }
        }

        private void SetControl()
        {
            if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.Nginx))
            {
                this.lbtnStart.Enabled = false;
                this.lbtnStop.Enabled = true;
            }
            else
            {
                this.lbtnStart.Enabled = true;
                this.lbtnStop.Enabled = false;
            }

            // Hiding the message literal means a refresh clears any earlier result; the settings
            // handler sets its message after calling this.
            this.Literal1.Visible = false;


            // These checks only make literals visible and never hide them, so a component that
            // disappears keeps whatever visibility its literal already had.
            if (InnerSvrCls.Instance.MySQLExist())
            {
                this.litMysql.Visible = true;
            }



            if (InnerSvrCls.Instance.PhpExist(WebSvrType.Nginx))
            {
                this.litPHP.Visible = true;
                this.lbtnPHP.Visible = true;
            }

            if (InnerSvrCls.Instance.PhpMyAdminExist(WebSvrType.Nginx))
            {
                this.litphpMyAdmin.Visible = true;
            }

        }

        private void DisPlay()
        {
            string values = InnerSvrCls.Instance.DefDocument(WebSvrType.Nginx);
            // The setting is a space-separated list: "index.html index.php" becomes two list
            // items, and two spaces in a row add an empty item. An empty value leaves the list as
            // it was instead of clearing it.
            if (!string.IsNullOrEmpty(values))
            {
                string[] strValues = values.Split(new char[] { ' ' });
                this.lbxDefDoc.Items.Clear();
                for (int i = 0; i < strValues.Length; i++)
                {
                    this.lbxDefDoc.Items.Add(strValues[i]);
                }
            }

            this.txtPort.Text = InnerSvrCls.Instance.WebSvrPort(WebSvrType.Nginx).ToString();

            this.litNginx.Text = "<li>Nginx " + InnerSvrCls.Instance.WebSvrVer(WebSvrType.Nginx) + "</li>";

            if (this.litMysql.Visible)
            {
                this.litMysql.Text = "<li>Mysql" + InnerSvrCls.Instance.MySqlVer() + "</li>";
            }

            if (this.litPHP.Visible)
            {
                this.litPHP.Text = "<li>PHP " + InnerSvrCls.Instance.PhpVersion(WebSvrType.Nginx) + "</li>";
            }

            if (this.litphpMyAdmin.Visible)
            {
                this.litphpMyAdmin.Text = "<li>phpMyAdmin" + InnerSvrCls.Instance.PhpMyAdminVersion() + "</li>";
            }

            if (this.litZend.Visible)
            {
                this.litZend.Text = "<li>Zend " + InnerSvrCls.Instance.ZendVer(WebSvrType.Nginx) + "</li>";
            }
        }

        protected void lbtnStart_Click(object sender, EventArgs e)
        {
            // On failure nothing is refreshed and no message is shown; the same holds for stop and
            // restart.
            if (InnerSvrCls.Instance.WebSvrStart(WebSvrType.Nginx))
            {
                this.SetControl();
                this.DisPlay();
            }
        }

        protected void lbtnStop_Click(object sender, EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrStop(WebSvrType.Nginx))
            {
                this.SetControl();
                this.DisPlay();
            }
        }

        protected void lbtnReStart_Click(object sender, EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrRestart(WebSvrType.Nginx))
            {
                this.SetControl();
                this.DisPlay();
            }
        }

        protected void btnSet_Click(object sender, EventArgs e)
        {

            int port;
            // A non-numeric port gets the same text as a failed save.
            if (!int.TryParse(this.txtPort.Text, out port))
            {
                this.Literal1.Visible = true;
                this.Literal1.Text = "修改失败";
                return;
            }

            if (InnerSvrCls.Instance.IsUsedPort(port))
            {
                this.Literal1.Visible = true;
                this.Literal1.Text = "端口被占用，请切换端口。";
                return;
            }

            // The default documents come from the hidden field and are saved first, and && skips
            // the port change if that save fails. If the documents save but the port change then
            // fails, the page still reports failure with the documents already changed.
            if (InnerSvrCls.Instance.DefDocumentEdt(WebSvrType.Nginx, this.hiddenDefDoc.Value) && InnerSvrCls.Instance.WebSvrPortEdt(WebSvrType.Nginx, port))
            {
                this.SetControl();
                this.DisPlay();
                this.Literal1.Visible = true;
                this.Literal1.Text = "修改成功";

            }
            else
            {
                this.Literal1.Visible = true;
                this.Literal1.Text = "修改失败";
            }
        }

        protected void lbtnPHP_Click(object sender, EventArgs e)
        {
            Response.Redirect("PhpSetting.aspx?type=Nginx");
        }
    }

}
