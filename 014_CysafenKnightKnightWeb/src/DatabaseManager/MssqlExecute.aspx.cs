/*
 * Runs one SQL statement, typed by the user, against MS SQL through the shared InnerSvrCls
 * instance. Page_Load first sends the browser to the Tips page with a URL-encoded message when MS
 * SQL is not installed or its service is not running. The button handler checks the text and
 * executes it. It shows the outcome in lblMsg through ShowMsg and writes a log4net line tagged
 * with the session's user name.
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

    public class MssqlExecute : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TextBox txtSQL;
        protected Button btnCreate;
        protected Label lblMsg;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            string tips = "Tips.aspx?tips=";
            string mes = string.Empty;
            if (!InnerSvrCls.Instance.MsSQLExist())
            {
                mes = "没有mssql服务;请安装mssql数据库后,重新操作";
                // Redirect ends the response here, so the service-state check below runs only when
                // MS SQL exists.
                Response.Redirect(tips + Server.UrlEncode(mes));
            }
            if (!InnerSvrCls.Instance.MsSQLState())
            {
                mes = "MSSQL服务启动;请启动服务后,重新操作";
                Response.Redirect(tips + Server.UrlEncode(mes));
            }

        }

        protected void btnCreate_Click(object sender, System.EventArgs e)
        {
            string sqlStr = txtSQL.Text;
            // Only null or empty text is rejected; whitespace-only text is still sent to the
            // server.
            if (string.IsNullOrEmpty(sqlStr))
            {
                ShowMsg("sql字符串不能为空", System.Drawing.Color.Red);
            }
            else
            {
                if (InnerSvrCls.Instance.ExecNonQuery(KnightServer.DatabaseType.MsSQL, sqlStr))
                {
                    ShowMsg("执行成功", System.Drawing.Color.Green);
                    // The box is cleared only on success, so a failed statement stays in it for
                    // editing.
                    txtSQL.Text = string.Empty;

                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(MssqlExecute));
                    // log4net is configured from the XML config before each write, and its
                    // repository is shut down right after, so every log entry sets up and tears
                    // down logging on its own.
                    log4net.Config.XmlConfigurator.Configure();
                    // Session["UserName"] must be set before this runs, because calling ToString
                    // on a missing entry throws.
                    log.Info(string.Format("[{0}] --成功执行MSSQL数据库sql语句 {1}", Session["UserName"].ToString(), sqlStr));
                    log.Logger.Repository.Shutdown();
                }
                else
                {
                    ShowMsg("执行失败", System.Drawing.Color.Red);

                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(MssqlExecute));
                    log4net.Config.XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] --执行MSsql数据库sql语句 {1}失败", Session["UserName"].ToString(), sqlStr));
                    log.Logger.Repository.Shutdown();
                }
            }

        }
        /// <summary>
        /// Shared by both outcomes to set the label's text and colour: red for errors, green for
        /// success.
        /// </summary>
        public void ShowMsg(string msg, System.Drawing.Color color)
        {
            lblMsg.ForeColor = color;
            lblMsg.Text = msg;
        }
    }
}
