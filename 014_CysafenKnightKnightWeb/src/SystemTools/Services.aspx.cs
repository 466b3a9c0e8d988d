/*
 * Binds the page's ObjectDataSource to the shared InnerSvrCls.Instance proxy.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.SystemTools
{
    public partial class Services : System.Web.UI.Page
    {
        protected ObjectDataSource ods;

        #region 事件
        protected void Page_Load(object sender, EventArgs e)
        {
            // Attached on every load, because event handlers do not persist between requests. It
            // hands the data source the existing proxy instead of a newly constructed object.
            ods.ObjectCreating += (s, a) => a.ObjectInstance = InnerSvrCls.Instance;
        }
        #endregion
    }
}
