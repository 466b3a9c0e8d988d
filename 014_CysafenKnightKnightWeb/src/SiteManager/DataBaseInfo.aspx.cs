/*
 * Page for a database operation on one site, named by the operType and sitename query values.
 * Page_Load puts the operation name on the set button and writes an HTML-encoded heading into leg.
 * Clicking set always reports that the operation failed, and cancel returns to SiteList.aspx.
 */
namespace Cysafen.Knight.KnightWeb.SiteManager
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class DataBaseInfo : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        //组头控件
        protected HtmlGenericControl leg;
        //输入控件
        protected TextBox txtname;
        protected TextBox txtuser;
        protected TextBox txtpwd;
        protected Button btnSet;
        protected Button btnCancel;
        protected Literal liTip;

        string opertype = string.Empty;
        string sitename = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both values are read on every request, postbacks included, so the click handlers see
            // them too; a missing parameter yields null.
            opertype = Request.QueryString["operType"];
            sitename = Request.QueryString["sitename"];

            //对页面中相应控件进行初始化
            //按钮值
            btnSet.Text = opertype;
            //组头隐藏控件值
            leg.InnerHtml = HttpUtility.HtmlEncode(sitename) + "：数据库" + HttpUtility.HtmlEncode(opertype);
        }

        private void DisPlay()
        {
            if (opertype == "设置")
            {
            }
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("SiteList.aspx");
        }

        protected void btnSet_Click(object sender, System.EventArgs e)
        {
            // opertype is HTML-encoded because the literal writes its text into the page as
            // markup.
            liTip.Visible = true;
            liTip.Text = HttpUtility.HtmlEncode(opertype) + "失败！";
        }

    }
}
