/*
 * Lists SQL Server databases in a repeater after confirming the service exists and is running. A
 * failed check, or any exception while binding, redirects to Tips.aspx with an encoded message.
 * The list is rebound on every load, postbacks included, so the refresh button only has to post
 * back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public class MssqlIndex : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Repeater Repeater1;
        protected Button btnRefresh;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            string tipsurl = "Tips.aspx?tips=";
            string tips = string.Empty;
            if (!InnerSvrCls.Instance.MsSQLExist())
            {
                tips = "没有mssql服务;请安装mssql数据库后,重新操作";
                Response.Redirect( tipsurl +Server.UrlEncode(tips));
            }
            if (!InnerSvrCls.Instance.MsSQLState())
            {
                tips = "MSSQL服务启动;请启动服务后,重新操作";
                Response.Redirect( tipsurl +Server.UrlEncode(tips));
            }
            // Exceptions from BindList become a redirect to the tips page instead of an error
            // page.
            try
            {
                BindList();
            }
            catch 
            {
                //错误信息提示
                tips = "无法操作MSSQL数据库";
                Response.Redirect( tipsurl +Server.UrlEncode(tips));
            }
            
        }
        public void BindList()
        {
            Repeater1.DataSource =  InnerSvrCls.Instance.Databases(DatabaseType.MsSQL);
            Repeater1.DataBind();
        }
    }

}
