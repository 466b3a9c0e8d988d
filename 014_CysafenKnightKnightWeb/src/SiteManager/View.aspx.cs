/*
 * Shows one site's settings read-only or lets them be edited, depending on the opertype query
 * value. The site type comes from session and the site name from the query string. On the first
 * load SetASP, DisPlay and SetControl run in that order. Domains and default documents are stored
 * as space-separated strings: they are split into list boxes and joined back by GetDomain and
 * GetDefDoc. Saving reads the site again, overwrites its fields and calls SiteEdt, then returns to
 * SiteList.aspx on success.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Cysafen.Knight.KnightWeb.KnightServer;
namespace Cysafen.Knight.KnightWeb.SiteManager
{
    /// <summary>
    /// 站点信息查看/管理
    /// </summary>
    public class View : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected HtmlInputHidden hiddendefdoc;
        protected HtmlInputHidden hiddendomain;
        protected HtmlGenericControl leg;
        protected Panel pnlShow;
        protected TextBox txtSiteName;
        protected TextBox txtSitePath;
        protected TextBox txtLogPath;
        protected ListBox lbDomain;
        protected HtmlGenericControl p1;
        protected TextBox txtDomain;
        protected LinkButton lbtnDomainAdd;
        protected LinkButton lbtnDomainRemove;
        protected ListBox lbDefDoc;
        protected HtmlGenericControl p2;
        protected TextBox txtdefdoc;
        protected LinkButton lbtnDocAdd;
        protected LinkButton lbtnDocRemove;
        protected TextBox txtPort;
        protected TextBox txtMaxNum;
        protected TextBox txtMaxWidth;
        protected DropDownList drlASPver;
        protected HtmlInputCheckBox cboIsSingleAppPool;
        protected Panel pnlSet;
        protected Button btnSet;
        protected Button btnCancel;
        protected Literal litFaile;

        /// <summary>
        /// Read from session on every request, postbacks included, before any handler uses it.
        /// </summary>
        WebSvrType siteType;
        /// <summary>
        /// Holds the site name set by DisPlay plus a mode suffix, and becomes the encoded legend
        /// text.
        /// </summary>
        string legtxt;
        public string opertype;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a site type in session the request is sent back to the site list and ends
            // there.
            if (Session["webtype"] == null)
                Response.Redirect("SiteList.aspx");
            siteType = (WebSvrType)Session["webtype"];
            opertype = Request.QueryString["opertype"];
            if (!IsPostBack)
            {
                // SetASP fills the version list before DisPlay selects info.NetVer in it. DisPlay
                // runs before SetControl so the app-pool box is loaded when SetControl decides
                // whether to lock the version list.
                SetASP();
                DisPlay();
                SetControl(opertype);
                if (opertype == "view")
                {
                    // DisPlay has already set legtxt to the site name, so a site named site1
                    // becomes site1 followed by the view suffix.
                    legtxt += ":站点信息查看";
                }
                else { legtxt += ":站点信息高级设置"; }
                leg.InnerHtml = Server.HtmlEncode(legtxt);
            }
        }
        /// <summary>
        /// 加载值
        /// </summary>
        private void DisPlay()
        {
            // A missing name, or one for which SiteInfo returns null, leaves the fields empty.
            string sitename = Request.QueryString["sitename"];
            legtxt = sitename;
            if (!string.IsNullOrEmpty(sitename))
            {
                WebSiteInfo info = InnerSvrCls.Instance.SiteInfo(siteType, sitename);
                if (info != null)
                {
                    this.txtSiteName.Text = sitename;
                    this.txtSitePath.Text = info.SiteDir;
                    this.txtLogPath.Text = info.SiteLogDir;
                    SetDomain(info.Domain);
                    this.txtPort.Text = info.Port.ToString();
                    this.txtMaxNum.Text = info.ConnLimit.ToString();
                    this.txtMaxWidth.Text = info.BandLimit.ToString();
                    this.drlASPver.Text = info.NetVer;
                    SetDefDoc(info.DefDoc);
                    this.cboIsSingleAppPool.Checked = info.IsSingleAppPool;
                }
            }
        }
        /// <summary>
        /// 设置操作类型
        /// </summary>
        /// <param name="opertype"></param>
        private void SetControl(string opertype)
        {
            // Only the exact value view makes the form read-only; any other value, including none,
            // allows editing.
            bool iseditstr = opertype == "view" ? false : true;
            this.txtSiteName.Enabled = iseditstr;
            this.txtSitePath.Enabled = iseditstr;
            this.txtLogPath.Enabled = iseditstr;
            this.lbDomain.Enabled = iseditstr;
            this.lbDefDoc.Enabled = iseditstr;
            this.txtPort.Enabled = iseditstr;
            this.txtMaxNum.Enabled = iseditstr;
            this.txtMaxWidth.Enabled = iseditstr;
            this.drlASPver.Enabled = iseditstr;
            // The check box is an HTML input, so it takes the inverted Disabled flag instead of
            // Enabled.
            this.cboIsSingleAppPool.Disabled = !iseditstr;
            if (iseditstr)
            {
                // In edit mode the version list stays locked unless the site has its own
                // application pool.
                if (!this.cboIsSingleAppPool.Checked)
                {
                    drlASPver.Enabled = false;
                }
            }
            p1.Visible = iseditstr;
            p2.Visible = iseditstr;
            this.btnSet.Visible = iseditstr;
            this.btnCancel.Visible = iseditstr;
        }
        /// <summary>
        /// 设置域名
        /// </summary>
        private void SetDomain(string domain)
        {
            string urltmp = domain.Trim();
            string[] urltmps = urltmp.Split(' ');
            for (int i = 0; i < urltmps.Length; i++)
            {
                this.lbDomain.Items.Add(urltmps[i]);
            }
            if (urltmps.Length > 0)
                this.txtDomain.Text = urltmps[0];
        }
        /// <summary>
        /// 获得ListBox内容
        /// </summary>
        /// <returns></returns>
        private string GetDomain()
        {
            int i = lbDomain.Items.Count;
            string str = string.Empty;
            string domain = txtDomain.Text.Trim();
            // Items are joined with single spaces, then the trimmed box value is appended when it
            // is non-empty and not already an item. E.g. items a.com and b.com with c.com in the
            // box give a.com b.com c.com; with no items the result starts with a space.
            for (int j = 0; j < i; j++)
            {
                str += lbDomain.Items[j].Text;
                if (j < i - 1)
                    str += " ";
            }
            if (domain != "")
            {
                if (lbDomain.Items.FindByText(domain) == null)
                {
                    str += " ";
                    str += domain;
                }
            }
            return str;
        }
        private void SetDefDoc(string defdoc)
        {
            string urltmp = defdoc;
            // Splits the same way as SetDomain, but the input is not trimmed first.
            string[] urltmps = urltmp.Split(' ');
            for (int i = 0; i < urltmps.Length; i++)
            {
                this.lbDefDoc.Items.Add(urltmps[i]);
            }
            if (urltmps.Length > 0)
                this.txtdefdoc.Text = urltmps[0];
        }
        private string GetDefDoc()
        {
            int i = lbDefDoc.Items.Count;
            string str = string.Empty;
            // Unlike GetDomain, the box value is used untrimmed for both the lookup and the
            // append.
            string domain = txtdefdoc.Text;
            for (int j = 0; j < i; j++)
            {
                str += lbDefDoc.Items[j].Text;
                if (j < i - 1)
                    str += " ";
            }
            if (domain != "")
            {
                if (lbDefDoc.Items.FindByText(domain) == null)
                {
                    str += " ";
                    str += domain;
                }
            }
            return str;
        }
        /// <summary>
        /// 设置ASP .NET版本信息
        /// </summary>
        private void SetASP()
        {
            string[] DotNetvers = InnerSvrCls.Instance.DotNetVer();
            for (int i = 0; i < DotNetvers.Length; i++)
            {
                drlASPver.Items.Add(DotNetvers[i]);
            }
        }
        /// <summary>
        /// 高级设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSet_Click(object sender, EventArgs e)
        {
            string sitename = Request.QueryString["sitename"];
            long bandLimit, connLimit;
            int port;
            // All three numbers must parse, or the failure literal is shown and nothing is saved.
            if (!long.TryParse(txtMaxWidth.Text.Trim(), out bandLimit)
                || !long.TryParse(txtMaxNum.Text.Trim(), out connLimit)
                || !int.TryParse(this.txtPort.Text, out port))
            {
                this.litFaile.Visible = true;
                return;
            }
            // The site is read again by its original query-string name and every editable field is
            // overwritten. SiteStatus is always set to true, and SiteEdt receives the original
            // name alongside the edited info.
            WebSiteInfo info= InnerSvrCls.Instance.SiteInfo (siteType, sitename);
            info.BandLimit = bandLimit;
            info.ConnLimit = connLimit;
            info.DefDoc = GetDefDoc();
            info.Domain = GetDomain();
            info.IsSingleAppPool = this.cboIsSingleAppPool.Checked;
            info.Name = txtSiteName.Text.Trim();
            info.NetVer = drlASPver.SelectedValue;
            info.Port = port;
            info.SiteDir = this.txtSitePath.Text;
            info.SiteLogDir = this.txtLogPath.Text;
            info.SiteStatus = true;
            if (InnerSvrCls.Instance.SiteEdt(siteType, sitename, info))
            {
                Response.Redirect("SiteList.aspx");
            }
            else
            {
                this.litFaile.Visible = true;
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("SiteList.aspx");
        }

        protected void lbtnDocAdd_Click(object sender, EventArgs e)
        {
            string text = txtdefdoc.Text;
            // There is no duplicate check, so adding the same text twice lists it twice.
            if (!string.IsNullOrEmpty(text))
            {
                string docs = GetDefDoc();
                this.lbDefDoc.Items.Add(text);
            }
        }

        protected void lbtnDocRemove_Click(object sender, EventArgs e)
        {
            if (lbDefDoc.SelectedIndex != -1)
            {
                // Clearing the box when it holds the removed entry stops GetDefDoc from appending
                // that entry again on save.
                if (txtdefdoc.Text == this.lbDefDoc.SelectedItem.Text)
                    txtdefdoc.Text = "";
                lbDefDoc.Items.Remove(this.lbDefDoc.SelectedItem);
            }
        }

        protected void lbtnDomainAdd_Click(object sender, EventArgs e)
        {
            string text = txtDomain.Text;
            if (!string.IsNullOrEmpty(text))
            {
                string domain = GetDomain();
                this.lbDomain.Items.Add(text);
            }
        }

        protected void lbtnDomainRemove_Click(object sender, EventArgs e)
        {
            if (lbDomain.SelectedIndex != -1)
            {
                // A cleared box stops GetDomain from adding the removed domain back on save.
                if (txtDomain.Text.Trim() == this.lbDomain.SelectedItem.Text)
                    txtDomain.Text = "";
                this.lbDomain.Items.Remove(this.lbDomain.SelectedItem);
            }
        }
    }
}
