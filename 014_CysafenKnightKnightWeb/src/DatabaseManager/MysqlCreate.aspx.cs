/*
 * Creates a new MySQL database, or attaches one from files in the site's ~/temp/ folder. Each load
 * runs the same three MySQL checks as the backup page and redirects to Tips.aspx on the first
 * failure. The first GET fills the path box with the server's database path. The create click
 * parses two sizes and calls DataBaseCrt. The attach click needs files in ~/temp/ and a name, then
 * calls DataBaseAttach with the folder path and empties the folder.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public partial class MysqlCreate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string urlTips = "Tips.aspx?tips=";
            string tips = string.Empty;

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
            // This label is cleared on every request, postbacks included, so an earlier result
            // does not linger; a click handler that runs later in the same request sets it again.
            this.lblCreateMsg.Text = string.Empty;

            if (!IsPostBack)
            {
                try
                {
                    // The box is filled only on the first GET, so a path the user edits survives
                    // postbacks.
                    this.txtPath.Text = InnerSvrCls.Instance.DataBasePath(DatabaseType.MySQL);
                }
                catch
                {
                    tips = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                    Response.Redirect(urlTips + Server.UrlEncode(tips));
                }
            }

        }

        /// <summary>
        /// Sizes must parse as integers; an empty or non-numeric box shows a message and returns
        /// before any database call.
        /// </summary>
        protected void btnCreate_Click(object sender, EventArgs e)
        {
            string dbName = this.txtDBName.Text;
            int dbSize;
            int dbLogSize;
            // The || short-circuits: when the size box fails to parse, the log size box is never
            // read. Zero and negative numbers parse and are passed on unchanged.
            if (!int.TryParse(this.txtDBSize.Text, out dbSize) || !int.TryParse(this.txtDBLogSize.Text, out dbLogSize))
            {
                this.lblCreateMsg.ForeColor = System.Drawing.Color.Red;
                this.lblCreateMsg.Text = "请输入有效的数字";
                return;
            }
            string dbPath = this.txtPath.Text;
            if (InnerSvrCls.Instance.DataBaseCrt(DatabaseType.MySQL, dbName, dbSize, dbPath, dbLogSize))
            {
                this.lblCreateMsg.ForeColor = System.Drawing.Color.Green;
                this.lblCreateMsg.Text = "创建数据库成功";
                // After a success the form returns to its starting values: empty name, size 10,
                // log size 3. The path box is left as it was.
                this.txtDBName.Text = string.Empty;
                this.txtDBSize.Text = "10";
                this.txtDBLogSize.Text = "3";

                log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                logger.Info(string.Format("[{0}] -- 创建MySql 数据库 {1} 成功", Session["UserName"].ToString(), dbName));
                logger.Logger.Repository.Shutdown();
            }
            else
            {
                this.lblCreateMsg.ForeColor = System.Drawing.Color.Red;
                this.lblCreateMsg.Text = "创建失败";

                log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                logger.Info(string.Format("[{0}] -- 创建MySql 数据库 {1} 失败", Session["UserName"].ToString(), dbName));
                logger.Logger.Repository.Shutdown();
            }
        }

        protected void btnAdditional_Click(object sender, EventArgs e)
        {
            // This stays null when MapPath throws, and the next check then reports that nothing
            // was uploaded.
            string pathDir = null;
            try
            {
                pathDir = Server.MapPath("~/temp/");
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(pathDir))
            {
                this.lblAdditionalMsg.ForeColor = System.Drawing.Color.Red;
                this.lblAdditionalMsg.Text = "请先上传文件";
                return;
            }
            DirectoryInfo di = new DirectoryInfo(pathDir);
            FileSystemInfo[] fsi = di.GetFileSystemInfos();
            // Files and subfolders both count, so a single entry of either kind is enough to go
            // on. An empty folder is reported before a missing name is.
            if (fsi.Length == 0)
            {
                this.lblAdditionalMsg.ForeColor = System.Drawing.Color.Red;
                this.lblAdditionalMsg.Text = "请先上传文件";
                return;
            }
            string dbName = this.txtAddtionalName.Text;
            if (string.IsNullOrEmpty(dbName))
            {
                this.lblAdditionalMsg.ForeColor = System.Drawing.Color.Red;
                this.lblAdditionalMsg.Text = "请填写数据库名";
                return;
            }

            // The attach receives the folder path rather than a single file.
            if (InnerSvrCls.Instance.DataBaseAttach(DatabaseType.MySQL, pathDir, dbName))
            {
                this.lblAdditionalMsg.ForeColor = System.Drawing.Color.Green;
                this.lblAdditionalMsg.Text = "附加数据成功";

                log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                logger.Info(string.Format("[{0}] -- 附加MySql 数据库 {1} 成功", Session["UserName"].ToString(), dbName));
                logger.Logger.Repository.Shutdown();
            }
            else
            {
                this.lblAdditionalMsg.ForeColor = System.Drawing.Color.Red;
                this.lblAdditionalMsg.Text = "操作失败";

                log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MysqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                logger.Info(string.Format("[{0}] -- 附加MySql 数据库 {1} 失败", Session["UserName"].ToString(), dbName));
                logger.Logger.Repository.Shutdown();
            }
            // This runs after success and failure alike. Deleting recursively and then recreating
            // leaves ~/temp/ empty, so the next attach cannot pick up these files. Errors here are
            // swallowed and leave the messages as already set.
            try
            {
                Directory.Delete(pathDir, true);
                Directory.CreateDirectory(pathDir);
            }
            catch
            {
            }
        }



    }
}
