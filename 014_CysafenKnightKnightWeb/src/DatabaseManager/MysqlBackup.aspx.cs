/*
 * Backs up a MySQL database chosen from a drop-down list. Each load runs three checks against the
 * shared InnerSvrCls instance. If one fails, the user goes to Tips.aspx with a URL-encoded
 * message. The first GET fills the list with the server's database names. The backup click
 * validates the selection and the path box, calls DataBaseBak, shows the outcome in a coloured
 * label and logs it with the session's UserName.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public partial class MysqlBackup : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string urlTips = "Tips.aspx?tips=";
            string tips = string.Empty;

            // Response.Redirect ends the response, so only the first failing check takes effect
            // and the later checks never run.
            if (!InnerSvrCls.Instance.MySQLExist())
            {
                tips = "没有mysql服务;请安装mysql数据库后,重新操作";
                Response.Redirect(urlTips + Server.UrlEncode(tips));
            }

            if (!InnerSvrCls.Instance.MySQLConfigureExist())
            {
                tips = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                Response.Redirect(urlTips + Server.UrlEncode(tips));
            }

            if (!InnerSvrCls.Instance.MySQLState())
            {
                tips = "MySQL服务启动;请启动服务后,重新操作";
                Response.Redirect(urlTips + Server.UrlEncode(tips));
            }

            // Postbacks keep the list and the user's selection in view state, so binding only on
            // the first GET stops the choice being reset before the click handler reads it.
            if (!IsPostBack)
            {
                try
                {
                    BindDDLDatabase(InnerSvrCls.Instance.Databases(DatabaseType.MySQL));
                }
                catch
                {
                    tips = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                    Response.Redirect(urlTips + Server.UrlEncode(tips));
                }
            }
        }

        protected void btnBackup_Click(object sender, EventArgs e)
        {
            string remark = this.txtPath.Text;
            string dbName = this.ddlDatabase.SelectedValue;
            // This flag is always false here, so every backup from this page is requested with it
            // off.
            bool fullBackup = false;
            string tips = string.Empty;
            // Both problems can be reported together: with no database and an empty path, the two
            // messages are joined and shown in red.
            if (string.IsNullOrEmpty(dbName))
                tips += "请选择数据库;";
            if (string.IsNullOrEmpty(remark))
                tips += "请输入路径;";
            if (!string.IsNullOrEmpty(tips))
            {
                this.ShowMsg(tips, System.Drawing.Color.Red);
            }
            else
            {
                if (InnerSvrCls.Instance.DataBaseBak(DatabaseType.MySQL, dbName, remark, fullBackup))
                {
                    this.ShowMsg("备份成功", System.Drawing.Color.Green);

                    log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlBackup));
                    // log4net is configured from the application's XML config before writing, and
                    // its repository is shut down after. Each entry is therefore a full configure,
                    // write and shutdown cycle.
                    log4net.Config.XmlConfigurator.Configure();
                    logger.Info(string.Format("[{0}] -- 备份MySql数据库{1} 成功", Session["UserName"].ToString(), dbName));
                    logger.Logger.Repository.Shutdown();
                }
                else
                {
                    this.ShowMsg("备份失败", System.Drawing.Color.Red);

                    log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlBackup));
                    log4net.Config.XmlConfigurator.Configure();
                    logger.Info(string.Format("[{0}] -- 备份MySql数据库{1} 失败", Session["UserName"].ToString(), dbName));
                    logger.Logger.Repository.Shutdown();
                }
            }

        }

        public void BindDDLDatabase(DataSet ds)
        {
            this.ddlDatabase.Items.Clear();
            this.ddlDatabase.Items.Add(new ListItem("选择数据库", ""));
            // Bound rows are appended, so the placeholder stays first. The click handler's
            // IsNullOrEmpty check reads its empty value as no selection.
            this.ddlDatabase.AppendDataBoundItems = true;

            this.ddlDatabase.DataTextField = "database";
            this.ddlDatabase.DataValueField = "database";
            this.ddlDatabase.DataSource = ds;
            this.ddlDatabase.DataBind();
        }

        public void ShowMsg(string msg, System.Drawing.Color color)
        {
            this.lblMsg.ForeColor = color;
            this.lblMsg.Text = msg;
        }

    }
}
