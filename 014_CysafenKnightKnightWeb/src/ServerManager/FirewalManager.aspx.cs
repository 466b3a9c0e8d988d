/*
 * Shows whether the firewall is on and switches it through the shared service proxy. Each
 * successful change is written to the log4net log with the session's UserName.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using log4net;
using log4net.Config;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerManager
{
    public partial class FirewalManager : System.Web.UI.Page
    {
        #region 事件

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The state is read from the service only on first load. On later requests the label
            // and button text come back from view state.
            if (!Page.IsPostBack)
            {
                bool temp = InnerSvrCls.Instance.FirewallEnable();
                lState.Text = temp ? "已启用" : "未启用";
                btnOpen.Text = temp ? "关闭" : "开启";
            }
        }

        /// <summary>
        /// 开启/关闭防火墙
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void btnOpen_Click(object sender, EventArgs e)
        {
            // The button text doubles as the stored state. "关闭" means the firewall was on when the
            // page was last refreshed, so a click turns it off. Example: with lState showing
            // "已启用", the button reads "关闭" and FirewallConfig(false) is called.
            if (btnOpen.Text.Equals("关闭"))
            {
                // The text changes and the log entry is written only on success. A failed call
                // leaves the page unchanged and shows no message.
                if (InnerSvrCls.Instance.FirewallConfig(false))
                {
                    btnOpen.Text = "开启";
                    lState.Text = "未启用";
                    //下面为添加操作日志
                    ILog log = LogManager.GetLogger(typeof(FirewalManager));
                    XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] --关闭防火墙", Session["UserName"].ToString()));
                    log.Logger.Repository.Shutdown();
                }
            }
            else
            {
                if (InnerSvrCls.Instance.FirewallConfig(true))
                {
                    btnOpen.Text = "关闭";
                    lState.Text = "已启用";
                    ILog log = LogManager.GetLogger(typeof(FirewalManager));
                    XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] --开启防火墙", Session["UserName"].ToString()));
                    log.Logger.Repository.Shutdown();
                }
            }
        }
        #endregion
    }
}
