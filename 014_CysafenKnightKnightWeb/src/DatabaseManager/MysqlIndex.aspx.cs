/*
 * Lists the MySQL databases in Repeater1. Page_Load checks, in order, that MySQL is installed,
 * that a connection has been configured and that the service is running. It redirects to the Tips
 * page with a message at the first failed check, since Redirect ends the response.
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

    public class MysqlIndex : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Repeater Repeater1;
        protected System.Web.UI.WebControls.Button btnRefresh;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            string tips = "Tips.aspx?tips=";
            string mes = string.Empty;
            if (!InnerSvrCls.Instance.MySQLExist())
            {
                mes = "没有mysql服务;请安装mysql数据库后,重新操作";
                Response.Redirect(tips + Server.UrlEncode(mes));
            }
            if (!InnerSvrCls.Instance.MySQLConfigureExist())
            {
                // The message carries an HTML link back to MysqlConfig.aspx and is URL-encoded so
                // it survives the query string.
                mes = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                Response.Redirect(tips + Server.UrlEncode(mes));
            }
            if (!InnerSvrCls.Instance.MySQLState())
            {
                mes = "MySQL服务启动;请启动服务后,重新操作";
                Response.Redirect(tips + Server.UrlEncode(mes));
            }
            try
            {
                // Binding runs on every load, postbacks included, so each postback re-reads the
                // list. Any error while listing is treated as a broken connection and sent to the
                // same tip as an unconfigured one.
                BindList();
            }
            catch 
            {
                mes = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
                Response.Redirect(tips + Server.UrlEncode(mes));
            }
        }
        public void BindList()
        {
            Repeater1.DataSource = InnerSvrCls.Instance.Databases(KnightServer.DatabaseType.MySQL);
            Repeater1.DataBind();
        }
    }
}
