/*
 * Code-behind for a page whose load handler is empty, so it sets up no server-side state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    public partial class FtpSetting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
