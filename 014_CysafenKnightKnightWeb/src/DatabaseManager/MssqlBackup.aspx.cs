/*
 * Backs up and restores SQL Server databases through the shared InnerSvrCls.Instance service
 * proxy. Page_Load sends the user to Tips.aspx unless SQL Server is installed and running, then
 * fills the database list on first load. The backup handler passes the chosen database name and a
 * typed target path to the service. The restore handler saves the uploaded backup into
 * App_Data/temp, passes that saved path to the service, then empties the folder. Each outcome is
 * shown in a label and written to log4net with the session's UserName.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using log4net;
using log4net.Config;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public partial class MssqlBackup : System.Web.UI.Page
    {
        #region 事件

        /// <summary>
        /// Page_Load事件
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The message is URL-encoded before it is appended, so semicolons and non-ASCII text
            // arrive as one query value.
            string msgUrl = "Tips.aspx?tips=";
            string msg = string.Empty;
            //判断是否安装mssql
            if (!InnerSvrCls.Instance.MsSQLExist())
            {
                msg = "没有mssql服务;请安装mssql数据库后,重新操作";
                // Response.Redirect ends the request, so a missing server never reaches the
                // running-state check below.
                Response.Redirect(msgUrl + Server.UrlEncode(msg));
            }
            //判断mssql是否启动
            if (!InnerSvrCls.Instance.MsSQLState())
            {
                msg = "MSSQL服务启动;请启动服务后,重新操作";
                Response.Redirect(msgUrl + Server.UrlEncode(msg));
            }
            // The list is filled only on first load. On postback its items and selection come back
            // from view state, and rebinding here would clear the chosen database before the click
            // handler reads it.
            if (!Page.IsPostBack)
            {
                BindDDLDatabase(InnerSvrCls.Instance.Databases(DatabaseType.MsSQL));
            }
        }

        /// <summary>
        /// btnBackup.Click事件
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void btnBackup_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text;
            string dbName = ddlDatabase.SelectedValue;
            // Always false on this page; it is passed to DataBaseBak unchanged.
            bool opentype = false;
            string msg = string.Empty;

            // Both checks run, so an empty form reports both problems at once, e.g.
            // "请选择数据库;请输入路径;". The placeholder item has the value "", so leaving it selected
            // counts as no database.
            if (string.IsNullOrEmpty(dbName))
                msg += "请选择数据库;";
            if (string.IsNullOrEmpty(path))
                msg += "请输入路径;";

            if (!string.IsNullOrEmpty(msg))
            {
                ShowMsg(msg, System.Drawing.Color.Red);
                return;
            }
            if (InnerSvrCls.Instance.DataBaseBak(DatabaseType.MsSQL, dbName, path, opentype))
            {
                ShowMsg("备份成功", System.Drawing.Color.Green);
                // Configure loads the log4net settings before the entry is written, and Shutdown
                // closes the appenders afterwards. This sequence repeats for every logged outcome
                // on the page. Session["UserName"] must be set, since its ToString result goes
                // into the entry.
                ILog log = LogManager.GetLogger(typeof(MssqlBackup));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --MSSQL数据库{1}成功备份到位置{2}", Session["UserName"].ToString(), dbName, path));
                log.Logger.Repository.Shutdown();
            }
            else
            {
                ShowMsg("备份失败", System.Drawing.Color.Red);
                ILog log = LogManager.GetLogger(typeof(MssqlBackup));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --备份MSSQL数据库{1}失败", Session["UserName"].ToString(), dbName));
                log.Logger.Repository.Shutdown();
            }
        }

        /// <summary>
        /// btnRestore.Click事件
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void btnRestore_Click(object sender, EventArgs e)
        {
            if (!fileBackup.HasFile)
            {
                lblRestoreMsg.ForeColor = System.Drawing.Color.Red;
                lblRestoreMsg.Text = "请选择数据库备份文件";
                return;
            }
            // Uploads go to a fixed folder under App_Data. It is created on demand because the
            // cleanup at the end deletes and recreates it.
            string savedir = Server.MapPath("~/App_Data/temp/");
            string path = savedir;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            string dbName = txtDBNameBackup.Text;
            string fileName = fileBackup.FileName;

            try
            {
                // GetFileName drops any directory part the browser sent, and the resolved full
                // path must then lie directly in the temp folder. Example: "db.bak" resolves to
                // ...\App_Data\temp\db.bak, whose directory matches. A name that resolves anywhere
                // else throws IOException, which the catch reports as an upload failure.
                fileName = Path.GetFileName(fileName);
                string fullDir = Path.GetFullPath(savedir);
                string fullPath = Path.GetFullPath(Path.Combine(fullDir, fileName));
                if (string.IsNullOrEmpty(fileName)
                    || !string.Equals(Path.GetDirectoryName(fullPath).TrimEnd(Path.DirectorySeparatorChar),
                        fullDir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                {
                    throw new IOException();
                }
                path = fullPath;
                fileBackup.SaveAs(path);
            }
            catch
            {
                lblRestoreMsg.ForeColor = System.Drawing.Color.Red;
                lblRestoreMsg.Text = "文件上传失败";
                return;
            }

            // The service receives the server-side path of the saved file, so the file stays in
            // place until this call returns; cleanup runs only afterwards.
            if (InnerSvrCls.Instance.DataBaseRecover(DatabaseType.MsSQL, dbName,path))
            {
                lblRestoreMsg.ForeColor = System.Drawing.Color.Green;
                lblRestoreMsg.Text = "还原数据成功";
                // The name is cleared only on success, so it stays filled in for a retry after a
                // failure.
                txtDBNameBackup.Text = string.Empty;
                ILog log = LogManager.GetLogger(typeof(MssqlBackup));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --成功还原MSSQL数据库{1}", Session["UserName"].ToString(), dbName));
                log.Logger.Repository.Shutdown();
            }
            else
            {
                lblRestoreMsg.ForeColor = System.Drawing.Color.Red;
                lblRestoreMsg.Text = "操作失败";
                ILog log = LogManager.GetLogger(typeof(MssqlBackup));
                XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --还原MSSQL数据库失败{1}", Session["UserName"].ToString(), dbName));
                log.Logger.Repository.Shutdown();
            }
            try
            {
                // Deleting the whole folder removes the uploaded file and anything left over.
                // Errors are swallowed so that a locked file does not turn a finished restore into
                // an error page.
                Directory.Delete(savedir, true);
                Directory.CreateDirectory(savedir);
            }
            catch 
            {
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 绑定下拉菜单
        /// </summary>
        /// <param name="ds">绑定数据源</param>
        public void BindDDLDatabase(System.Data.DataSet ds)
        {
            // The list is cleared first and AppendDataBoundItems is set, so the placeholder stays
            // the first item and binding adds one item per row. The "name" column serves as both
            // text and value.
            ddlDatabase.Items.Clear();
            ddlDatabase.Items.Add(new ListItem("选择数据库", ""));
            ddlDatabase.AppendDataBoundItems = true;
            ddlDatabase.DataTextField = "name";
            ddlDatabase.DataValueField = "name";
            ddlDatabase.DataSource = ds;
            ddlDatabase.DataBind();
        }

        /// <summary>
        /// 显示操作信息
        /// </summary>
        /// <param name="msg">信息内容</param>
        /// <param name="color">信息颜色</param>
        public void ShowMsg(string msg, System.Drawing.Color color)
        {
            // Only the backup section uses this helper; restore results are written to
            // lblRestoreMsg directly.
            lblMsg.ForeColor = color;
            lblMsg.Text = msg;
        }
        #endregion
    }
}
