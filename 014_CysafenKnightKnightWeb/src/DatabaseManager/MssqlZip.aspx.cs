/*
 * Offers a dropdown of SQL Server databases and compresses the chosen one through
 * InnerSvrCls.Instance. The list is bound only on the first load and is kept by view state
 * afterwards. The button handler rejects the empty placeholder, and on success it also calls
 * DatabaseStatus with true. The outcome is then logged under the session user.
 */
using System;
using System.Data;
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
    public class MssqlZip : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected DropDownList ddlDatabase;
        protected Button btnZip;
        protected Label lblMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMsg.Text = string.Empty;
            if (!this.Page.IsPostBack)
                this.BindDDLDatabase(InnerSvrCls.Instance.Databases(DatabaseType.MsSQL));
        }
        /// <summary>
        /// Rebuilds the dropdown with a placeholder whose value is empty, followed by one item per
        /// row of the bound DataSet. The name column supplies both the text and the value.
        /// AppendDataBoundItems keeps the placeholder when DataBind adds the rows.
        /// </summary>
        public void BindDDLDatabase(DataSet ds)
        {
            ddlDatabase.Items.Clear();
            ddlDatabase.Items.Add(new ListItem("选择数据库", ""));
            ddlDatabase.AppendDataBoundItems = true;

            ddlDatabase.DataTextField = "name";
            ddlDatabase.DataValueField = "name";
            this.ddlDatabase.DataSource = ds;
            this.ddlDatabase.DataBind();
        }
        protected void btnZip_Click(object sender, EventArgs e)
        {
            string dbname = this.ddlDatabase.SelectedValue;
            // An empty value means the placeholder is still selected, so no service call is made.
            if (string.IsNullOrEmpty(dbname))
            {
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = "请选择数据库";
            }
            else
            {
                if (InnerSvrCls.Instance.DataBaseZip(DatabaseType.MsSQL, dbname))
                {
                    lblMsg.ForeColor = Color.Green;
                    lblMsg.Text = "压缩成功";
                    // DatabaseStatus with true is called only after a successful compression.
                    InnerSvrCls.Instance.DatabaseStatus(DatabaseType.MsSQL, true);
                    ILog log = LogManager.GetLogger(typeof(MssqlZip));
                    log4net.Config.XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] -- 压缩MMSQL数据库{1} 成功", Session["UserName"].ToString(), dbname));
                    log.Logger.Repository.Shutdown();
                }
                else
                {
                    lblMsg.ForeColor = Color.Red;
                    lblMsg.Text = "操作失败";
                    ILog log = LogManager.GetLogger(typeof(MssqlZip));
                    log4net.Config.XmlConfigurator.Configure();
                    log.Info(string.Format("[{0}] -- 压缩MMSQL数据库{1} 失败", Session["UserName"].ToString(), dbname));
                    log.Logger.Repository.Shutdown();
                }
            }
        }
    }
}
