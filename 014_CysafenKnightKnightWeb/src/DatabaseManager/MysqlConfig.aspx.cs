/*
 * Collects MySQL connection settings (server, port, user, password and a connection name) and
 * hands them to InnerSvrCls.MySqlConfig. Page_Load redirects to the Tips page unless MySQL is
 * installed and its service is running. On submit, every input problem is gathered into one
 * semicolon-separated message before anything is sent. After a successful configuration, the
 * handler lists the MySQL databases as a connection test and logs the outcome with the session
 * user name.
 */
namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class MysqlConfig : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TextBox txtServer;
        protected TextBox txtPort;
        protected TextBox txtUserName;
        protected TextBox txtUsePwd;
        protected TextBox txtNick;
        protected Button btnConnect;
        protected Label lblMsg;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            string tips = "Tips.aspx?tips=";
            if (!InnerSvrCls.Instance.MySQLExist())
            {
                // Redirect ends the response, so the service-state check runs only when MySQL is
                // installed.
                Response.Redirect(tips + Server.UrlEncode("没有mysql服务;请安装mysql数据库后,重新操作"));
            }
            if (!InnerSvrCls.Instance.MySQLState())
            {
                Response.Redirect(tips + Server.UrlEncode("MySQL服务启动;请启动服务后,重新操作"));
            }
        }

        protected void btnConnect_Click(object sender, System.EventArgs e)
        {
            string server = txtServer.Text;
            string userName = txtUserName.Text;
            string userPwd = txtUsePwd.Text;
            string userNick = txtNick.Text;
            int port = 0;
            string err = string.Empty;
            try
            {
                // Convert.ToInt32 throws on blank text, non-numeric text or a value outside int
                // range. Each of these adds a message and leaves port at 0, for example "abc" or
                // "70000000000".
                port = System.Convert.ToInt32(txtPort.Text);
            }
            catch
            {
                err += "端口输入不正确;";
            }
            if (string.IsNullOrEmpty(server)) err += "请填写服务器信息;";
            if (string.IsNullOrEmpty(userName)) err += "请填写用户名;";
            if (string.IsNullOrEmpty(userPwd)) err += "请填写密码;";
            if (string.IsNullOrEmpty(userNick)) err += "请填写链接名称;";
            // All checks have run by now, so an empty server and a bad port together give both
            // messages, in the order checked, in one label.
            if (!string.IsNullOrEmpty(err))
            {
                ShowMsg(err, System.Drawing.Color.Red);
                return;
            }

            // A false result means MySqlConfig rejected the settings; nothing further is tried,
            // and only a failure line is logged.
            if (InnerSvrCls.Instance.MySqlConfig(server, userName, userPwd, port, userNick))
            {
                try
                {
                    // The returned list is discarded; the call only proves that the new settings
                    // reach MySQL. Any exception in this block, logging included, lands in the
                    // catch below.
                    InnerSvrCls.Instance.Databases(KnightServer.DatabaseType.MySQL);
                    ShowMsg("MySql链接成功;可从主菜单中选择其它操作了;", System.Drawing.Color.Green);

                    //写日志
                    log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlConfig));
                    log4net.Config.XmlConfigurator.Configure();
                    logger.Info(string.Format("[{0}] -- 配置MySql连接参数 成功 userName:{1},port:{2},userNickL:{3}",
                        Session["UserName"].ToString(), userName, port, userNick));
                    logger.Logger.Repository.Shutdown();
                }
                catch
                {
                    // This path shows the failure on the label only and writes no log line.
                    ShowMsg("配置失败", System.Drawing.Color.Red);
                }
            }
            else
            {
                ShowMsg("链接失败", System.Drawing.Color.Red);

                //写日志
                log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlConfig));
                log4net.Config.XmlConfigurator.Configure();
                logger.Info(string.Format("[{0}] -- 配置MySql连接参数 失败", Session["UserName"].ToString()));
                logger.Logger.Repository.Shutdown();
            }

        }

        public void ShowMsg(string msg, System.Drawing.Color color)
        {
            lblMsg.ForeColor = color;
            lblMsg.Text = msg;
        }

    }
}
