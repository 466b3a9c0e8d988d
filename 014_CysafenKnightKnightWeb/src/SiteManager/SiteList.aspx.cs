/*
 * Lists the sites of one web server (IIS, Apache or Nginx) in a grid. The user can switch server,
 * start or stop the server or single sites, delete sites, or open the view, settings and FTP
 * pages. The chosen server type lives in Session["webtype"]: it is set to the first installed
 * server on the first visit, changed by the switch buttons, and cast back to WebSvrType by every
 * lookup. Each refresh calls SetControl, then BindData, then SetWebInfo, in that order, because
 * SetWebInfo may disable links inside the rows that BindData has just created.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb.SiteManager
{
    public partial class SiteList : System.Web.UI.Page
    {
        /// <summary>
        /// Filled by GetSiteList. A new page object is created for each request, so the list starts
        /// empty every time.
        /// </summary>
        ArrayList sitesList = new ArrayList();


        #region 事件

        protected void Page_Load(object sender, EventArgs e)
        {

            //清空信息
            lbMsg.Text = string.Empty;
            // lbMsg is cleared just above on every request, so a message lasts for one response
            // only. The grid and labels are built only on first load; postbacks rely on view state
            // until a handler rebinds.
            if (!IsPostBack)
            {
                // An existing choice in the session is kept, so returning to this page shows the
                // server selected last time.
                if (Session["webtype"] == null)
                {
                    WriteSession();
                }
                SetControl();
                BindData();
                SetWebInfo();
            }
        }
        /// <summary>
        /// 写入默认web服务器类型到session
        /// </summary>
        private void WriteSession()
        {
            // The order sets the preference: IIS before Apache, Apache before Nginx. If none is
            // installed, the session value stays null and both SetWebInfo and GetSiteList do
            // nothing.
            if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.IIS))
            {
                Session["webtype"] = WebSvrType.IIS;
            }
            else if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Apache))
            {
                Session["webtype"] = WebSvrType.Apache;
            }
            else if (InnerSvrCls.Instance.WebSvrExist(WebSvrType.Nginx))
            {
                Session["webtype"] = WebSvrType.Nginx;
            }
        }

        /// <summary>
        /// 隐藏未安装的web服务器切换按钮
        /// </summary>
        private void SetControl()
        {
            //判断是否安装IIS
            if (!InnerSvrCls.Instance.WebSvrExist(WebSvrType.IIS))
            {
                // The switch buttons are only ever hidden here, never shown again.
                lbIIS.Visible = false;
            }
            //判断是否安装apache
            if (!InnerSvrCls.Instance.WebSvrExist(WebSvrType.Apache))
            {
                lbApache.Visible = false;
            }
            //判断是否安装Nginx
            if (!InnerSvrCls.Instance.WebSvrExist(WebSvrType.Nginx))
            {
                lbNginx.Visible = false;
            }
        }
        /// <summary>
        /// 设置web服务器信息
        /// </summary>
        private void SetWebInfo()
        {
            string msg1 = string.Empty;
            // Without a chosen server, the action button keeps its existing text.
            if (Session["webtype"] == null)
            {
                return;
            }
            // The button text names both the action and the server, e.g. a running Apache gives
            // "关闭Apache服务". lbWebSer_Click matches these exact strings, so the two places must
            // stay in step.
            switch ((WebSvrType)Session["webtype"])
            {
                case WebSvrType.IIS:
                    if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.IIS))
                    {
                        msg1 = "关闭IIS服务";
                    }
                    else
                    {
                        msg1 = "开启IIS服务";
                        // With the server stopped, SetStatus disables the start/stop link in every
                        // row. This works only because BindData has already filled the grid.
                        SetStatus();
                    }
                    ltServerName.Text = "IIS站点管理";

                    break;
                case WebSvrType.Apache:
                    if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.Apache))
                    {
                        msg1 = "关闭Apache服务";
                    }
                    else
                    {
                        msg1 = "开启Apache服务";
                        SetStatus();
                    }
                    ltServerName.Text = "Apache站点管理";

                    break;
                case WebSvrType.Nginx:
                    if (InnerSvrCls.Instance.WebSvrStatus(WebSvrType.Nginx))
                    {
                        msg1 = "关闭Nginx服务";
                    }
                    else
                    {
                        msg1 = "开启Nginx服务";
                        SetStatus();
                    }
                    ltServerName.Text = "Nginx站点管理";

                    break;
            }
            lbWebSer.Text = msg1;
        }

       
        
        /// <summary>
        /// 获取站点列表
        /// </summary>
        /// <returns>站点名称列表，返回arraylist类型</returns>
        private ArrayList GetSiteList()
        {
            // Returns the still-empty list when no server is chosen. This also means the per-site
            // Session casts in BindData never run without a type.
            if (Session["webtype"] == null)
            {
                return sitesList;
            }
            WebSvrType type = (WebSvrType)Session["webtype"];
            object[] obj = InnerSvrCls.Instance.Sites(type);
            // A null or empty array from the service gives an empty list and so an empty grid.
            if (obj != null && obj.Length > 0)
            {
                for (int i = 0; i < obj.Length; i++)
                {
                    sitesList.Add(obj[i].ToString());
                }
            }
           
            return sitesList;
        }

        /// <summary>
        /// 获取FTP信息
        /// </summary>
        /// <param name="sitename">站点名称</param>
        /// <returns>FTP信息，目前总为空字符串</returns>
        private string GetFTPinfo(string sitename)
        {
            string msg = string.Empty;
            WebSvrType type = (WebSvrType)Session["webtype"];
            return msg;
        }

        /// <summary>
        /// 判断站点状态
        /// </summary>
        /// <returns>站点状态信息，返回字符串格式</returns>
        private string GetStatusinfo(string sitename)
        {
            string status = "停止";
            WebSvrType type = (WebSvrType)Session["webtype"];
            WebSiteInfo msg = InnerSvrCls.Instance.SiteInfo(type, sitename);
            bool temp = false;
            // A site for which the service returns no info is shown as stopped.
            if (msg != null)
            {
                temp = msg.SiteStatus;
            }
            status = temp ? "启动" : "停止";
            return status;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // The columns come in pairs of a value and its link text: siteFTPinfo/siteFTP for FTP,
            // and siteStatusinfo/siteStatus for the state, whose link shows the opposite action.
            DataTable odt = new DataTable();
            odt.Columns.Add("siteName", typeof(string));
            odt.Columns.Add("siteFTPinfo", typeof(string));
            odt.Columns.Add("siteFTP", typeof(string));
            odt.Columns.Add("siteStatusinfo", typeof(string));
            odt.Columns.Add("siteStatus", typeof(string));

            sitesList = GetSiteList();
            if (sitesList != null)
            {
                for (int i = 0; i < sitesList.Count; i++)
                {
                    string sitename = sitesList[i].ToString();
                    string tempFTP = GetFTPinfo(sitename);
                    string tempSta = GetStatusinfo(sitename);
    
                    DataRow odr = odt.NewRow();
                    odr["siteName"] = sitename;

                    // GetFTPinfo returns an empty string, so every row takes the else branch and
                    // shows "暂无信息" with an "添加" link.
                    if (!string.IsNullOrEmpty(tempFTP))
                    {
                        odr["siteFTPinfo"] = tempFTP;
                        odr["siteFTP"] = "设置";
                    }
                    else
                    {
                        odr["siteFTPinfo"] = "暂无信息";
                        odr["siteFTP"] = "添加";
                    }

                    // Example: a running site gets the status "启动" and the link "停止". Any other
                    // status, including one from missing site info, gets "停止" and the link "启动".
                    if (tempSta == "启动")
                    {
                        odr["siteStatusinfo"] = tempSta;
                        odr["siteStatus"] = "停止";
                    }
                    else
                    {
                        odr["siteStatusinfo"] = "停止";
                        odr["siteStatus"] = "启动";
                    }
                    odt.Rows.Add(odr);
                }

                // The grid is bound even when there are no rows, so switching to a server without
                // sites clears the old list.
                GridView1.DataSource = odt;
                GridView1.DataBind();
            }
        }

        /// <summary>
        /// 切换到IIS服务器,调用bindata方法
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbIIS_Click(object sender, EventArgs e)
        {
            // Each server button follows the same sequence: store the type, then refresh in the
            // order SetControl, BindData, SetWebInfo.
            Session["webtype"] = WebSvrType.IIS;
            SetControl();
            BindData();
            SetWebInfo();
        }

        /// <summary>
        /// 切换到Apache服务器,调用bindata方法
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbApache_Click(object sender, EventArgs e)
        {
            Session["webtype"] = WebSvrType.Apache;
            SetControl();
            BindData();
            SetWebInfo();
        }

        /// <summary>
        /// 切换到Nginx服务器，调用bindata方法
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbNginx_Click(object sender, EventArgs e)
        {
            Session["webtype"] = WebSvrType.Nginx;
            SetControl();
            BindData();
            SetWebInfo();
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid does not rebind by itself when the page changes, so BindData runs again to
            // show the rows for the new index.
            GridView1.PageIndex = e.NewPageIndex;
            BindData();
        }

        /// <summary>
        /// 查看指定站点
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbSiteName_Click(object sender, EventArgs e)
        {
            // The link's own text is the site name; the redirect ends the request.
            LinkButton lbtemp = sender as LinkButton;
            string sitename = lbtemp.Text.Trim();
            string url = "View.aspx?sitename=" + sitename + "&opertype=view";
            Response.Redirect(url);
        }

        /// <summary>
        /// 删除选中的站点
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbDel_Click(object sender, EventArgs e)
        {
            WebSvrType type = (WebSvrType)Session["webtype"];
            
            // GridView.Rows holds only the rows of the current page, so only checked sites on that
            // page are deleted. The return value of SiteDel is not read.
            foreach (GridViewRow gvr in GridView1.Rows)
            {
                CheckBox cbx = (CheckBox)gvr.FindControl("cbxSelect");
                if (cbx.Checked)
                {
                    LinkButton lbSitename = (LinkButton)gvr.FindControl("lbSiteName");
                    string sitename = lbSitename.Text.Trim();
                    InnerSvrCls.Instance.SiteDel(type, sitename);
                }
            }
            // Rebinding after the loop shows the list without the deleted sites.
            BindData();
            lbMsg.Text = "删除成功！";
        }

        /// <summary>
        /// 开启/关闭web服务器
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">参数</param>
        protected void lbWebSer_Click(object sender, EventArgs e)
        {
            bool result = false;
            // Text that matches no case leaves result false, so the user sees "操作失败！".
            switch (lbWebSer.Text)
            {
                case "关闭IIS服务":
                    result = InnerSvrCls.Instance.WebSvrStop(WebSvrType.IIS);
                    break;
                case "开启IIS服务":
                    result = InnerSvrCls.Instance.WebSvrStart(WebSvrType.IIS);
                    break;
                case "关闭Apache服务":
                    result = InnerSvrCls.Instance.WebSvrStop(WebSvrType.Apache);
                    break;
                case "开启Apache服务":
                    result = InnerSvrCls.Instance.WebSvrStart(WebSvrType.Apache);
                    break;
                case "关闭Nginx服务":
                    result = InnerSvrCls.Instance.WebSvrStop(WebSvrType.Nginx);
                    break;
                case "开启Nginx服务":
                    result = InnerSvrCls.Instance.WebSvrStart(WebSvrType.Nginx);
                    break;
            }
            string msg = string.Empty;
            msg = result ? "操作成功！" : "操作失败！";
            lbMsg.Text = msg;
            // A full refresh makes the button text and the per-site links match the new server
            // state.
            SetControl();
            BindData();
            SetWebInfo();
        }

        /// <summary>
        /// 设置FTP信息
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbFTP_Click(object sender, EventArgs e)
        {
            LinkButton lbtemp = sender as LinkButton;
            // The clicked link is found by reference among the controls with the same ID in each
            // row, which ties the click to that row's site name.
            string sitename = GetSiteNamebyCol(lbtemp);
            // operType passes the link text, "添加" or "设置", to the FTP page.
            Response.Redirect("FTPinfo.aspx?sitename=" + sitename + "&operType=" + lbtemp.Text);
        }

        /// <summary>
        /// 设置站点状态
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        protected void lbState_Click(object sender, EventArgs e)
        {
            LinkButton lbtemp = sender as LinkButton;
            string sitename = GetSiteNamebyCol(lbtemp);
            WebSvrType type = (WebSvrType)Session["webtype"];
            bool temp = false;
            // The link shows the action to take: "启动" starts the site (true), and any other text
            // stops it (false).
            if (lbtemp.Text == "启动")
            {
                temp = true;
            }
            else
            {
                temp = false;
            }
            // On success the grid is rebound to show the new state; on failure the rows stay as
            // they are and only the message changes.
            if (InnerSvrCls.Instance.SiteStatus(type, sitename, temp))
            {
                BindData();
            }
            else
            {
                lbMsg.Text = "操作失败";
            }

        }

        /// <summary>
        /// 修改站点信息
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void lbSet_Click1(object sender, EventArgs e)
        {
            LinkButton lbtemp = sender as LinkButton;
           
            string sitename = GetSiteNamebyCol(lbtemp);
            string url = "View.aspx?sitename=" + sitename + "&opertype=set";
            Response.Redirect(url);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 根据按钮控件获取站点名称
        /// </summary>
        /// <param name="lb">记录所在行的按钮控件</param>
        /// <returns>站点名称；如没有则返回空字符串</returns>
        private string GetSiteNamebyCol(LinkButton lb)
        {
            string temp = "";
            foreach (GridViewRow gvr in GridView1.Rows)
            {
                // The comparison is by reference, so only the row that owns the clicked control
                // matches. If no row matches, the empty string is returned.
                if (lb == gvr.FindControl(lb.ID))
                {
                    temp = ((LinkButton)gvr.FindControl("lbSiteName")).Text.Trim();
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// 设置站点状态,web服务停止时禁用单独站点启/停按钮
        /// </summary>
        private void SetStatus()
        {
            foreach (GridViewRow gvr in GridView1.Rows)
            {
                // Every row's template is expected to hold a control named lbState.
                LinkButton lbSta  = (LinkButton)gvr.FindControl("lbState");
                lbSta.Enabled = false;
            }
        }
        /// <summary>
        /// 在页面显示消息
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="title">标题名</param>
        /// <param name="msg">消息体</param>
        private void WriteScript(string key,string title, string msg)
        {
           
            // Only msg is used; key and title do not affect the output.
            lbMsg.Text=msg;
        }
        #endregion
    }
}
