namespace Cysafen.Knight.KnightWeb.DatabaseManager
{
    public partial class MysqlBackup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ddlDatabase;
        protected global::System.Web.UI.WebControls.TextBox txtPath;
        protected global::System.Web.UI.WebControls.Button btnBackup;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
