/*
 * Manages the local IIS server: starting, stopping and restarting it, showing its version and
 * those of MySQL, PHP and phpMyAdmin when present, and editing the default document list.
 * Page_Load shows either the install panel or the settings panel, depending on whether IIS exists.
 * On first load, SetControl decides which buttons and component lines are visible, and DisPlay
 * fills them. Each action handler calls InnerSvrCls and, on success, repeats SetControl and then
 * DisPlay, in that order, because DisPlay writes version text only for the literals SetControl
 * made visible.
 */
namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    using KnightServer;

    public class IisSetting : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        //未安装即存在的控件
        protected Panel pnlInstall;
        //已安装则存在的控件
        protected Panel pnlSetting;
        //服务控制按钮控件
        protected Literal litIIS;
        protected Literal litMysql;
        protected Literal litPHP;
        protected Literal litphpMyAdmin;
        protected Literal litZend;
        protected LinkButton lbtnStart;
        protected LinkButton lbtnStop;
        protected LinkButton lbtnReStart;
        protected LinkButton lbtnPHP;
        //默认文档控件
        protected HtmlInputHidden hiddenDefDoc;
        protected ListBox lbxDefDoc;
        protected TextBox txtDoc;
        protected DropDownList droASP;
        protected Button btnSet;
        protected Literal Literal1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            //如果存在，则使pnlSetting可见
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.IIS))
            {
                pnlSetting.Visible = true;
                pnlInstall.Visible = false;
            }
            else//否则，使pnlInstall可见
            {
                pnlSetting.Visible = false;
                pnlInstall.Visible = true;
                // Returning here skips all control setup when IIS is absent, so the settings
                // controls are never filled.
                return;
            }
            //页面状态为初次加载
            if (!IsPostBack)
            {
                //设置控件状态
                SetControl();
                DisPlay();
            }
        }
        private void SetControl()
        {
            //设置服务控制按钮状态
            if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.IIS))
            {
                lbtnStart.Enabled = false;
                lbtnStop.Enabled = true;
            }
            else
            {
                lbtnStart.Enabled = true;
                lbtnStop.Enabled = false;
            }

            //IIS隐藏上传设置选项
            Literal1.Visible = false;
            //如果存在mysql组件,则使component选项可见
            if (InnerSvrCls.Instance.MySQLExist())
            {
                // SetControl only ever turns these component literals on and never hides them
                // again.
                litMysql.Visible = true;
            }
            //如果存在php组件,则使component选项可见
            if (InnerSvrCls.Instance.PhpExist(WebSvrType.IIS))
            {
                litPHP.Visible = true;
                lbtnPHP.Visible = true;
            }
            //如果存在phpmyadmin组件,则使component选项可见
            if (InnerSvrCls.Instance.PhpMyAdminExist(WebSvrType.IIS))
            {
                litphpMyAdmin.Visible = true;
            }
        }
        private void DisPlay()
        {
            //获取默认文档
            string defDoc = InnerSvrCls.Instance.DefDocument(WebSvrType.IIS);
            // A null or empty result leaves the list box with whatever items it already holds.
            if (!string.IsNullOrEmpty(defDoc))
            {
                // The documents are split on single spaces, so "index.htm default.aspx" gives two
                // items, and two spaces in a row would add an empty item.
                string[] docs = defDoc.Split(' ');
                lbxDefDoc.Items.Clear();
                for (int i = 0; i < docs.Length; i++)
                {
                    lbxDefDoc.Items.Add(docs[i]);
                }
            }
            //获取应用程序支持
            string[] aspVersion = InnerSvrCls.Instance.DotNetVer();
            // The drop-down is cleared and refilled, so it holds only the versions returned by
            // this call.
            droASP.Items.Clear();
            for (int i = 0; i < aspVersion.Length; i++)
            {
                droASP.Items.Add(aspVersion[i]);
            }


            //显示服务器版本
            litIIS.Text = "<li>IIS " + InnerSvrCls.Instance.WebSvrVer(WebSvrType.IIS) + "</li>";
            // These version reads happen only for literals SetControl made visible, which is why
            // SetControl must run first.
            if (litMysql.Visible)
            {
                litMysql.Text = "<li>Mysql " + InnerSvrCls.Instance.MySqlVer() + "</li>";
            }
            if (litPHP.Visible)
            {
                litPHP.Text = "<li>PHP " + InnerSvrCls.Instance.PhpVersion(WebSvrType.IIS) + "</li>";
            }
            if (litphpMyAdmin.Visible)
            {
                litphpMyAdmin.Text = "<li>phpMyAdmin " + InnerSvrCls.Instance.PhpMyAdminVersion() + "</li>";
            }
        }

        protected void btnSet_Click(object sender, System.EventArgs e)
        {
            //调用IIS默认文档的修改方法
            if (InnerSvrCls.Instance.DefDocumentEdt(WebSvrType.IIS, hiddenDefDoc.Value))
            {
                //设置控件状态
                SetControl();
                DisPlay();
                // Literal1 is shown after the refresh because SetControl hides it.
                Literal1.Visible = true;
                Literal1.Text = "修改成功";
            }
            else
            {
                Literal1.Visible = true;
                Literal1.Text = "修改失败";
            }
        }

        protected void lbtnStart_Click(object sender, System.EventArgs e)
        {
            // On failure nothing on the page changes and no message is shown; the same holds for
            // Stop and Restart.
            if (InnerSvrCls.Instance.WebSvrStart(WebSvrType.IIS))
            {
                //设置控件状态
                SetControl();
                DisPlay();
            }
        }

        protected void lbtnStop_Click(object sender, System.EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrStop(WebSvrType.IIS))
            {
                //设置控件状态
                SetControl();
                DisPlay();
            }
        }

        protected void lbtnReStart_Click(object sender, System.EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrRestart(WebSvrType.IIS))
            {
                //设置控件状态
                SetControl();
                DisPlay();
            }
        }

        protected void lbtnPHP_Click(object sender, System.EventArgs e)
        {
            // type=IIS tells PhpSetting which server's PHP settings to edit and which page its
            // cancel link returns to.
            Response.Redirect("PhpSetting.aspx?type=IIS");
        }
    }
}
