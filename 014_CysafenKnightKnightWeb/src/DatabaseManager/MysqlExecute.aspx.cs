/*
 * Runs an SQL statement typed by the administrator against MySQL through
 * InnerSvrCls.Instance.ExecNonQuery. Each load checks that MySQL is installed, that a connection
 * configuration exists and that the service runs, and otherwise redirects to Tips.aspx with a
 * reason. The button handler passes the text to ExecuteSql, which shows the result through ShowMsg
 * and logs the statement with the session user. Any exception sends the user to Tips.aspx with a
 * link to MysqlConfig.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using log4net;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public class MysqlExecute : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtSQL;
        protected Button btnCreate;
        protected Label lblMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string tipsurl = "Tips.aspx?tips=";
            string tips = string.Empty;
            if (!InnerSvrCls.Instance.MySQLExist())
            {
                tips = "没有mysql服务;请安装mysql数据库后,重新操作";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
            if (!InnerSvrCls.Instance.MySQLConfigureExist())
            {
                // The message carries anchor markup, which Tips.aspx renders as a link back to the
                // connection page.
                tips = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
            if (!InnerSvrCls.Instance.MySQLState())
            {
                tips = "MySQL服务启动;请启动服务后,重新操作";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
            
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCreate_Click(object sender, EventArgs e)
        {
            string sql = txtSQL.Text;
            // Any exception from ExecuteSql, including one raised while logging, is reported as a
            // failed connection and redirected.
            try
            {
                ExecuteSql(sql);
            }
            catch
            {
                string tips = string.Empty;
                string tipsurl = "Tips.aspx?tips=";
                 tips = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
        }
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <param name="sqlStr"></param>
        public void ExecuteSql(string sqlStr)
        {
            // Empty input is rejected without touching the database.
            if (string.IsNullOrEmpty(sqlStr))
            {
                ShowMsg("sql字符串不能为空", Color.Red);
            }
            else
            {
                if (InnerSvrCls.Instance.ExecNonQuery(DatabaseType.MySQL,sqlStr))
                {
                    ShowMsg("执行成功", Color.Green);
                    // The box is cleared only on success, so a failed statement stays in place to
                    // be corrected and resent.
                    txtSQL.Text = string.Empty;
                    ILog log = LogManager.GetLogger(typeof(MysqlExecute));
                    log4net.Config.XmlConfigurator.Configure();
                    // The full statement text goes into the log line.
                    log.Info(string.Format("[{0}] --MySql 执行{1} 成功", Session["UserName"].ToString(), sqlStr ));
                    log.Logger.Repository.Shutdown();
                }
                else
                {
                    ShowMsg("执行失败", Color.Red);
                    ILog log = LogManager.GetLogger(typeof(MysqlExecute));
                    log4net.Config.XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] --MySql 执行{1} 失败", Session["UserName"].ToString(), sqlStr));
                    log.Logger.Repository.Shutdown();
                }
            }
        }
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="color"></param>
        public void ShowMsg(string msg, Color color)
        {
            lblMsg.ForeColor = color;
            lblMsg.Text = msg;
        }
    }
}
