/*
 * Shows and changes Apache settings through the shared service proxy. If Apache is missing,
 * Page_Load shows the install panel and stops. Otherwise, on first load, SetControl sets the
 * start/stop buttons and chooses which component lines to show, then DisPlay fills those lines,
 * the port box and the default-document list. SetControl must run first, because DisPlay fills a
 * component line only when that line is visible. Every start, stop, restart or save that succeeds
 * repeats the same pair to refresh the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class ApacheSetting : System.Web.UI.Page
    {
        #region 事件

        /// <summary>
        /// 页面载入
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            //判断apache是否安装
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Apache))
            {
                // The panels are switched on every request, postbacks included, so the settings
                // panel stays hidden whenever Apache is not installed.
                pnlSetting.Visible = true;
                pnlInstall.Visible = false;
            }
            else
            {
                pnlSetting.Visible = false;
                pnlInstall.Visible = true;
                // Returning here skips the rest of the load, so no Apache settings are queried
                // when Apache is not installed.
                return;
            }

            if (!IsPostBack)
            {
                SetControl();
                DisPlay();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置控件
        /// </summary>
        private void SetControl()
        {
            //判断apache当前状态
            if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.Apache))
            {
                lbtnStart.Enabled = false;
                lbtnStop.Enabled = true;

            }
            else
            {
                lbtnStart.Enabled = true;
                lbtnStop.Enabled = false;
            }
            //判断是否安装了mysql
            Literal1.Visible = false;
            // Literal1, the save-result line, is hidden just above, so each refresh starts without
            // an old message. The component lines below are only ever switched on here, never off.
            if (InnerSvrCls.Instance.MySQLExist())
            {
                litMysql.Visible = true;
            }
            if (InnerSvrCls.Instance.PhpExist(WebSvrType.Apache))
            {
                litPHP.Visible = true;
                lbtnPHP.Visible = true;
            }
            if (InnerSvrCls.Instance.PhpMyAdminExist(WebSvrType.Apache))
            {
                litphpMyAdmin.Visible = true;
            }
        }

        private void DisPlay()
        {
            // The service returns the default documents as one space-separated string, e.g.
            // "index.html index.php" becomes two list items. Two spaces in a row would add an
            // empty item.
            string temp = InnerSvrCls.Instance.DefDocument(WebSvrType.Apache);
            if (!string.IsNullOrEmpty(temp))
            {
                string[] str = temp.Split(new char[] { ' ' });
                // The list is cleared only when there is something to show, so an empty result
                // leaves the existing items in place.
                lbxDefDoc.Items.Clear();
                for (int i = 0; i < str.Length; i++)
                {
                    lbxDefDoc.Items.Add(str[i]);
                }
            }
    
            //读取端口
            txtPort.Text = InnerSvrCls.Instance.WebSvrPort(WebSvrType.Apache).ToString();

            //显示apache服务器版本
            litApache.Text = "<li>Apache " + InnerSvrCls.Instance.WebSvrVer(WebSvrType.Apache) + "</li>";
            
            //显示mysql版本
            if (litMysql.Visible)
            { 
                litMysql.Text =  "<li>Mysql " + InnerSvrCls.Instance.MySqlVer() + "</li>";
            }

            //显示php版本
            if (litPHP.Visible)
            { 
                litPHP.Text = "<li>PHP " + InnerSvrCls.Instance.PhpVersion(WebSvrType.Apache) + "</li>";
            }

            //显示phpmyadmin版本
            if (litphpMyAdmin.Visible)
            { 
                litphpMyAdmin.Text ="<li>phpMyAdmin" + InnerSvrCls.Instance.PhpMyAdminVersion() + "</li>";
            }

            //显示zend版本
            if (litZend.Visible)
            { 
                litZend.Text = "<li>Zend " + InnerSvrCls.Instance.ZendVer(WebSvrType.Apache) + "</li>";
            }
                    
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        protected void lbtnStart_Click(object sender, EventArgs e)
        {
            // The controls are refreshed only on success. After a failure the page keeps its
            // previous state and shows no message; the stop and restart handlers behave the same
            // way.
            if (InnerSvrCls.Instance.WebSvrStart(WebSvrType.Apache))
            {
                SetControl();
                DisPlay();
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        protected void lbtnStop_Click(object sender, EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrStop(WebSvrType.Apache))
            {
                SetControl();
                DisPlay();
            }
        }

        /// <summary>
        /// 重启
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        protected void lbtnReStart_Click(object sender, EventArgs e)
        {
            if (InnerSvrCls.Instance.WebSvrRestart(WebSvrType.Apache))
            {

                SetControl();
                DisPlay();
            }
        }

        /// <summary>
        /// 设置端口
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        protected void btnSet_Click(object sender, EventArgs e)
        {
            int port;
            // A non-numeric port fails before any service call and shows the same message as a
            // failed save.
            if (!int.TryParse(txtPort.Text, out port))
            {
                Literal1.Visible = true;
                Literal1.Text = "修改失败";
                return;
            }
            // A port the service reports as in use is rejected before either setting is written.
            if (InnerSvrCls.Instance.IsUsedPort(port))
            {
                Literal1.Visible = true;
                Literal1.Text = "端口被占用，请切换端口。";
            }
            else if (InnerSvrCls.Instance.DefDocumentEdt(WebSvrType.Apache, hiddenDefDoc.Value)
                && InnerSvrCls.Instance.WebSvrPortEdt(WebSvrType.Apache, port))
            {

                // Reached only when both edits return true. Because && short-circuits, a failed
                // default-document edit leaves the port unchanged. The documents come from
                // hiddenDefDoc, which no code here writes, so it holds whatever the browser
                // posted.
                SetControl();
                DisPlay();
                Literal1.Visible = true;
                Literal1.Text = "修改成功";

            }
            else 
            {
                Literal1.Visible = true;
                Literal1.Text = "修改失败";
            }
        }

        /// <summary>
        /// 跳转到php设置页
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void lbtnPHP_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends this request; type=Apache in the query string is the only
            // state passed to the next page.
            Response.Redirect("PhpSetting.aspx?type=Apache");
        }

        #endregion
    }
}
