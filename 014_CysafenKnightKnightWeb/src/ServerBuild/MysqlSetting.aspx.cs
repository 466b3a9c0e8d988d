/*
 * Shows either an install prompt or the MySQL settings panel, depending on whether
 * InnerSvrCls.Instance reports MySQL as present. The settings panel displays the version, path and
 * listening port, and enables the start or stop link by service state. Two check boxes choose
 * whether to apply a new port, a new password or both. After an apply, or a successful start or
 * stop, SetControl and DisPlay run again so the panel shows the new state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    /// <summary>
    /// MYSQL安装配置页面
    /// </summary>
    public class MysqlSetting : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Panel pnlInstall;
        protected Panel pnlSetting;
        protected Literal litVer;
        protected Literal litPath;
        protected LinkButton lbtnStart;
        protected LinkButton lbtnStop;
        protected HtmlInputCheckBox cbxPort;
        protected TextBox txtPort;
        protected HtmlInputCheckBox cbxPwd;
        protected TextBox txtPwd1;
        protected TextBox txtPwd2;
        protected Button btnOK;
        protected Literal litTip;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (InnerSvrCls.Instance.MySQLExist())
            {
                this.pnlInstall.Visible = false;
                this.pnlSetting.Visible = true;
            }
            else
            {
                this.pnlInstall.Visible = true;
                this.pnlSetting.Visible = false;
                // Without MySQL nothing else is loaded and the settings panel stays hidden.
                return;
            }
            if (!IsPostBack)
            {
                // Link states and values are loaded only on the first request. Postbacks keep them
                // through view state until a handler refreshes them.
                SetControl();
                DisPlay();
               
                
            }
        }

        /// <summary>
        /// 显示配置信息
        /// </summary>
        private void DisPlay()
        {
            if ( InnerSvrCls.Instance.MySQLExist())
            {
                litVer.Text = InnerSvrCls.Instance.MySqlVer();
                litPath.Text = InnerSvrCls.Instance.MySqlPath();
                txtPort.Text = InnerSvrCls.Instance.MySqlListenPort().ToString();
            }
        }
        /// <summary>
        /// Exactly one of the two links is enabled: stop while the service runs, start while it
        /// does not.
        /// </summary>
        private void SetControl()
        {
            if ( InnerSvrCls.Instance.MySQLState())
            {
                lbtnStart.Enabled = false;
                lbtnStop.Enabled = true;
            }
            else
            {
                lbtnStart.Enabled = true;
                lbtnStop.Enabled = false;
            }
        }
        private bool ResetPort()
        {
            int port;
            // An unparsable port returns false without calling the service, because && stops at
            // the failed parse.
            if (int.TryParse(txtPort.Text.Trim(), out port) && InnerSvrCls.Instance.MySqlListenPortSetting(port))
            {
                return true;
                
            }
            else
                return false;

        }
        private bool ResetPwd()
        {
            // Only the trimmed first password box is sent.
            if ( InnerSvrCls.Instance.MySQLPwdReSet(this.txtPwd1.Text.Trim()))
            {
                return true;
                
            }
            else
                return false;

        }
        /// <summary>
        /// 应用设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // With neither box checked nothing is applied, and the early return also skips the
            // refresh at the end.
            if (!this.cbxPwd.Checked && !this.cbxPort.Checked)
            {
                litTip.Visible = true;
                this.litTip.Text = "没有更改相关信息";
                return;
            }
            if (this.cbxPwd.Checked && !this.cbxPort.Checked)
            {

                if (ResetPwd())
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改成功";
                }
                else
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改失败";
                }

            }
            if (!this.cbxPwd.Checked && this.cbxPort.Checked)
            {

                if (ResetPort())
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改成功";
                }
                else
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改失败";
                }

            }
            if (this.cbxPwd.Checked && this.cbxPort.Checked)
            {
                // The port is applied first, and the password is reset only if that succeeded. A
                // failure in either step reports failure, even when the port has already changed.
                if (ResetPort() && ResetPwd())
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改成功";
                }
                else
                {
                    litTip.Visible = true;
                    this.litTip.Text = "修改失败";
                }
            }
            this.SetControl();
            this.DisPlay();
        }
        /// <summary>
        /// 启动数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnStart_Click(object sender, EventArgs e)
        {
            // The panel is refreshed only when the service call reports success; otherwise the
            // links keep their previous state.
            if ( InnerSvrCls.Instance.DatabaseStatus(KnightServer.DatabaseType.MySQL, true))
            {
                SetControl();
                DisPlay();

            }
        }
        /// <summary>
        /// 停止数据库服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnStop_Click(object sender, EventArgs e)
        {
            if ( InnerSvrCls.Instance.DatabaseStatus(KnightServer.DatabaseType.MySQL, false))
            {
                SetControl();
                DisPlay();

            }
        }
    }
}
