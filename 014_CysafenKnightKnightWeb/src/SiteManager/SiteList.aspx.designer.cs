namespace Cysafen.Knight.KnightWeb.SiteManager
{
    public partial class SiteList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton lbIIS;

        protected global::System.Web.UI.WebControls.LinkButton lbApache;

        protected global::System.Web.UI.WebControls.LinkButton lbNginx;

        protected global::System.Web.UI.WebControls.Literal ltServerName;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;

        protected global::System.Web.UI.WebControls.LinkButton lbInSite;

        protected global::System.Web.UI.WebControls.LinkButton lbOutSite;

        protected global::System.Web.UI.WebControls.LinkButton lbDel;

        protected global::System.Web.UI.WebControls.LinkButton lbWebSer;

        protected global::System.Web.UI.WebControls.Label lbMsg;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
