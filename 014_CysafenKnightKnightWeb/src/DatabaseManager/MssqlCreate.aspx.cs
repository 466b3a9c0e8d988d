/*
 * Lets an administrator create a new SQL Server database, or attach uploaded data and log files,
 * through InnerSvrCls.Instance. Every load first checks that the service is installed and running,
 * and otherwise redirects to Tips.aspx with an encoded reason. Each button handler checks its
 * inputs, calls the service, shows a green or red message and writes one log4net line naming the
 * session user and the database. Attaching stages both uploads in App_Data/temp and empties that
 * folder afterwards.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Drawing;
using log4net;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public class MssqlCreate : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtDBName;
        protected TextBox txtPath;
        protected TextBox txtDBSize;
        protected TextBox txtDBLogSize;
        protected Button btnCreate;
        protected Label lblCreateMsg;
        protected FileUpload fileDb;
        protected FileUpload fileDbLog;
        protected Button btnAdditional;
        protected Label lblAdditionalMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string tipsurl = "Tips.aspx?tips=";
            string tips = string.Empty;
            // Response.Redirect ends the request by default, so a missing service stops the page
            // here and the running-state check is never reached.
            if (!InnerSvrCls.Instance.MsSQLExist())
            {
                tips = "没有mssql服务;请安装mssql数据库后,重新操作";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
            if (!InnerSvrCls.Instance.MsSQLState())
            {
                tips = "MSSQL服务启动;请启动服务后,重新操作";
                Response.Redirect(tipsurl + Server.UrlEncode(tips));
            }
            // Messages are cleared on every load; click events run after Page_Load, so a message
            // set by a handler still appears in the reply.
            lblCreateMsg.Text = string.Empty;
            // The default data path is filled only on the first load, so a path the user typed
            // survives postbacks.
            if (!this.Page.IsPostBack)
            {
                this.txtPath.Text = InnerSvrCls.Instance.DataBasePath(DatabaseType.MsSQL);
            }
            PageInit();
            
        }

        public void PageInit()
        {
            lblAdditionalMsg.Text = string.Empty;
            lblCreateMsg.Text = string.Empty;
        }
        protected void btnCreate_Click(object sender, EventArgs e)
        {
            string dbname = txtDBName.Text;
            int dbSize;
            int dbLogSize;
            // Both sizes must parse as int. If the first fails, the second is not parsed and
            // nothing is created.
            if (!int.TryParse(txtDBSize.Text, out dbSize) || !int.TryParse(txtDBLogSize.Text, out dbLogSize))
            {
                lblCreateMsg.ForeColor = Color.Red;
                lblCreateMsg.Text = "请输入有效的数字";
                return;
            }
            string path = txtPath.Text;
            if (InnerSvrCls.Instance.DataBaseCrt(DatabaseType.MsSQL, dbname, dbSize, path, dbLogSize))
            {
                lblCreateMsg.ForeColor = Color.Green;
                lblCreateMsg.Text = "创建数据库成功";
                // After a successful create the form resets to a blank name with sizes 10 and 3.
                txtDBName.Text = string.Empty;
                txtDBSize.Text = "10";
                txtDBLogSize.Text = "3";
                // Each log write configures log4net from the XML config, logs and then shuts the
                // repository down. Session["UserName"] must be set, or ToString throws.
                ILog log = LogManager.GetLogger(typeof(MssqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --成功MSSQL创建数据库{1}", Session["UserName"].ToString(), dbname));
                log.Logger.Repository.Shutdown();
            }
            else
            {
                lblCreateMsg.ForeColor = Color.Red;
                lblCreateMsg.Text = "创建失败";
                ILog log = LogManager.GetLogger(typeof(MssqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --创建MSSQL数据库{1}失败", Session["UserName"].ToString(), dbname));
                log.Logger.Repository.Shutdown();
            }
        }
        protected void btnAdditional_Click(object sender, EventArgs e)
        {
            // Both the data upload and the log upload are required before anything is written to
            // disk.
            if (!fileDb.HasFile)
            {
                lblAdditionalMsg.ForeColor = Color.Red;
                lblAdditionalMsg.Text = "请选择数据库文件";
                return;
            }
            if (!fileDbLog.HasFile)
            {
                lblAdditionalMsg.ForeColor = Color.Red;
                lblAdditionalMsg.Text = "请选择数据库日志文件";
                return;
            }
            string tempFilesDir = Server.MapPath("~/App_Data/temp/");
            string fileDir = tempFilesDir;
            if (!Directory.Exists(fileDir))
                Directory.CreateDirectory(fileDir);
            string fileName = fileDb.FileName;
            // The database name is the data file name up to its last dot, e.g. shop.mdf gives
            // shop. A name with no dot makes LastIndexOf return -1, and Substring then throws.
            string dbName = fileName.Substring(0, fileName.LastIndexOf('.'));
           
            string Tips = string.Empty;
            try
            {
                // fileDir becomes the full path of the saved data file, which is the only path
                // DataBaseAttach receives. The log file just sits beside it under its own name.
                fileDir += fileName;
                fileDb.SaveAs(fileDir);
                
            }
            catch
            {
                Tips += "数据库文件上传失败;";
            }


            string fileLogName = fileDbLog.FileName;
            try
            {
                string logFileDir = tempFilesDir + fileLogName;
                fileDbLog.SaveAs(logFileDir);
            }
            catch
            {
                lblAdditionalMsg.ForeColor = Color.Red;
                Tips += "数据库文件上传失败;";
            }
            // Any failed save stops here, before the attach and before the temp folder is cleared.
            if (!string.IsNullOrEmpty(Tips))
            {
                lblAdditionalMsg.ForeColor = Color.Red;
                lblAdditionalMsg.Text = Tips;
                return;
            }
            if (InnerSvrCls.Instance.DataBaseAttach(DatabaseType.MsSQL,fileDir, dbName))
            {
                lblAdditionalMsg.ForeColor = Color.Green;
                lblAdditionalMsg.Text = "附加数据库成功";
                ILog log = LogManager.GetLogger(typeof(MssqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --成功附加mssql数据库{1}", Session["UserName"].ToString(), dbName));
                log.Logger.Repository.Shutdown();
            }
            else
            {
                lblAdditionalMsg.ForeColor = Color.Red;
                lblAdditionalMsg.Text = "操作失败";
                ILog log = LogManager.GetLogger(typeof(MssqlCreate));
                log4net.Config.XmlConfigurator.Configure();
                log.Info(string.Format("[{0}] --附加MSSQL数据库{1}失败", Session["UserName"].ToString(), dbName));
                log.Logger.Repository.Shutdown();
            }
            // The temp folder is deleted with its contents and recreated so the next upload starts
            // empty. Errors here are ignored.
            try
            {
                Directory.Delete(tempFilesDir, true);
                Directory.CreateDirectory(tempFilesDir);
            }
            catch
            {
                
            }
        }
    }
}
