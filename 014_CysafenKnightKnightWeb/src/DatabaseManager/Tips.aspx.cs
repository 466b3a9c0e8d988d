/*
 * Shows the message passed in the tips request value, which the database pages send with an
 * encoded explanation. Without that value it shows a fixed fallback message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public class Tips : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Literal ltTips;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request["tips"] != null)
                ltTips.Text = Request["tips"].ToString();
            else
                ltTips.Text = "非正常操作";
        }
    }
}
