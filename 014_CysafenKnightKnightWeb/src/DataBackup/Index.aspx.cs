/*
 * Code-behind for a page that adds no behaviour of its own: the load handler is empty and only the
 * form control is declared.
 */
namespace Cysafen.Knight.KnightWeb.DataBackup
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class Index : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
