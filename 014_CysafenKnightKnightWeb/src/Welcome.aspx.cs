/*
 * Code-behind for the welcome page; its load handler is empty, so the page renders only its
 * markup.
 */
namespace Cysafen.Knight.KnightWeb
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class Welcome : System.Web.UI.Page
	{
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
    }
}
