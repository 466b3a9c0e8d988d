/*
 * Shows the Remote Desktop state and port and lets the user switch it on or off or change its
 * port, all through the shared service proxy. Page_Load runs Display on every request, so the
 * state button's text is current before a click handler reads it to decide which way to switch.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using log4net;
using log4net.Config;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.ServerManager
{
    public partial class RemoteDesktop : System.Web.UI.Page
    {
        /// <summary>
        /// Refers to the same shared proxy as InnerSvrCls.Instance; this page creates no proxy of
        /// its own.
        /// </summary>
        InService inservice = InnerSvrCls.Instance;

        #region 事件
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both message lines are hidden on every request, so a message shows only in the
            // response to the click that set it.
            liChange.Visible = false;
            liStateTip.Visible = false;
            Display();
        }

        /// <summary>
        /// 修改远程桌面端口
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            liChange.Visible = true;
            int port;
            // Whitespace is trimmed before parsing. Non-numeric input skips the service call and
            // sets no new text, so liChange shows whatever text it already holds.
            if(int.TryParse(txtPort.Text.Trim(), out port)){
                if (RemoteDesktopPortEdit(port))
                {
                    liChange.Text = "修改成功";
                    // Display runs again because Page_Load read the old port before this handler
                    // ran.
                    Display();
                }
                else
                {
                    liChange.Text = "修改失败";
                }
            }
        }

        /// <summary>
        /// 开关远程桌面
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void btnState_Click(object sender, EventArgs e)
        {
            // Display set this text during this request's Page_Load, e.g. "关闭" while Remote
            // Desktop is on. It serves both as the command and in the result message, such as
            // "关闭成功".
            string temp = btnState.Text;
            
            if (RemoteDesktopConfig(temp))
            {

                
                // Display runs again so the state label and the button reflect the switch just
                // made.
                Display();
                liStateTip.Visible = true;
                liStateTip.Text = temp + "成功";

                //下面为添加操作日志
                ILog log = LogManager.GetLogger(typeof(RemoteDesktop));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --{1}远程桌面成功", Session["UserName"].ToString(), temp));
                log.Logger.Repository.Shutdown();
            }
            else
            {
                liStateTip.Visible = true;
                liStateTip.Text = temp + "失败";

                //下面为添加操作日志
                ILog log = LogManager.GetLogger(typeof(RemoteDesktop));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --{1}远程桌面失败", Session["UserName"].ToString(), temp));
                log.Logger.Repository.Shutdown();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示当前远程桌面信息
        /// </summary>
        private void Display()
        {
            if (inservice.RemoteDesktopState())
            {
                liState.Text = "开启";
                btnState.Text = "关闭";
            }
            else
            {
                liState.Text = "关闭";
                btnState.Text = "开启";
            }
            liPort.Text = inservice.RemoteDesktopPort().ToString();
        }

        /// <summary>
        /// 开启/关闭远程桌面
        /// </summary>
        /// <param name="msg">控制参数信息</param>
        /// <returns>成功为true,失败为false</returns>
        private bool RemoteDesktopConfig(string msg)
        {
            // Only the two button texts lead to a service call: "开启" sends true and "关闭" sends
            // false. Any other text returns false without contacting the service.
            if (msg == "开启")
            {
                if (inservice.RemoteDesktopConfig(true))
                {
                    return true;
                }   
            }
            else if (msg == "关闭")
            {
                if (inservice.RemoteDesktopConfig(false))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 修改远程桌面端口号
        /// </summary>
        /// <param name="port">要修改的端口号</param>
        /// <returns>成功则为true,出错则为false</returns>
        private bool RemoteDesktopPortEdit(int port)
        {
            // Returns the service result unchanged.
            if (inservice.RemoteDesktopPortEdt(port))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
