/*
 * Creates a website on IIS, Apache or Nginx from a name, a domain and a directory. Page_Load hides
 * the navigation bar when the referring URL path contains "index". On every request it shows only
 * the radio buttons for servers that exist. btnAdd_Click calls AddSite, which builds a WebSiteInfo
 * and passes it, with the chosen server type, to InnerSvrCls.SiteCrt. Success goes to
 * SiteList.aspx; failure shows a red message on this page.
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
    using KnightServer;

    public class Add : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel pnlNav;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        //服务器类型
        protected RadioButton rbtnIIS;
        protected RadioButton rbtnApa;
        protected RadioButton rbtnNgi;
        //网站名称
        protected TextBox txtSiteName;
        protected TextBox txtPath;
        protected ListBox ListBox1;
        protected TextBox txtDomain;
        protected Button btnAdd;
        protected Button btnCancel;
        protected Literal liAddtip;

        protected void Page_Load(object sender, EventArgs e)
        {
            //如果来自主界面，则不显示顶部导航，如果来至自列表界面，则显示导航条

            if (Request.UrlReferrer != null && Request.UrlReferrer.AbsolutePath.Contains("index"))
                pnlNav.Visible = false;
            else
                pnlNav.Visible = true;  
            //确定服务器类型按钮是否可用
            SetRadionbtn();
        }

        protected void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (AddSite())
            {
                // Only a true result from SiteCrt leaves the page; otherwise the form is shown
                // again with the message below.
                Response.Redirect("SiteList.aspx");
            }
            else
            {
                liAddtip.Visible = true;
                liAddtip.Text = "<span style='color:red'>添加失败！</span>"; 
            }
        }

        private void SetRadionbtn()
        {
            // Slots 0, 1 and 2 stand for IIS, Apache and Nginx, matching the three radio buttons
            // below.
            bool[] SvrExist = new bool[3];
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.IIS))
                SvrExist[0] = true;
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Apache))
                SvrExist[1] = true;
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Nginx))
                SvrExist[2] = true;
            // A missing server's radio button is hidden, so it is not rendered for choosing.
            rbtnIIS.Visible = SvrExist[0];
            rbtnApa.Visible = SvrExist[1];
            rbtnNgi.Visible = SvrExist[2];   
        }
        /// <summary>
        /// Later checks override earlier ones, so the last checked of IIS, Apache and Nginx wins;
        /// with none checked, the result is IIS.
        /// </summary>
        private WebSvrType GetSvrType()
        {
            WebSvrType wst = WebSvrType.IIS;
            if (rbtnIIS.Checked)
            {
                wst = WebSvrType.IIS;
            }
            if (rbtnApa.Checked)
            {
                wst = WebSvrType.Apache;
            }
            if (rbtnNgi.Checked)
            {
                wst = WebSvrType.Nginx;
            }
            return wst;
        }
        private bool AddSite()
        {
            // This initial true is always replaced by SiteCrt's return value.
            bool result = true;
            //实例化网站信息类
            KnightServer.WebSiteInfo info = new KnightServer.WebSiteInfo();
            //确定服务器类型
            WebSvrType ServerType = WebSvrType.IIS;
            //给通称配置值
            info.Name = txtSiteName.Text.Trim();
            // The domain comes from Hidden1, not from txtDomain or ListBox1; empty fields are
            // passed on as empty strings after Trim.
            info.Domain = Hidden1.Value.Trim();
            info.SiteDir = txtPath.Text.Trim();
            //确定服务器类型
            if (rbtnIIS.Checked)
            {
                // The checks run IIS, Apache, Nginx in turn, so, as in GetSvrType, the last
                // checked one wins, and no choice at all means IIS.
                ServerType = WebSvrType.IIS;
            }
            if (rbtnApa.Checked)
            {
                ServerType = WebSvrType.Apache;
            }
            if (rbtnNgi.Checked)
            {
                ServerType = WebSvrType.Nginx;
            }

            //生成网站
            result = InnerSvrCls.Instance.SiteCrt(ServerType, info); 
            return result;
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("SiteList.aspx");
        }

	}
}
