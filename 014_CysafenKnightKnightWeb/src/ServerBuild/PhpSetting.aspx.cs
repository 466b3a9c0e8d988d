/*
 * Edits two PHP settings for one web server: whether file upload is allowed and the maximum upload
 * size. The server type arrives as the type query string on first load and is kept in the hidden
 * field hidwebtype. This is needed because webtype is an ordinary field that resets to IIS on
 * every request, so btnOK_Click maps the hidden value back to webtype before saving. SetControl
 * sets the yes/no radios from the current upload permission, and DisPlay shows the current size;
 * both run after the first load and after each save.
 */
namespace Cysafen.Knight.KnightWeb.ServerBuild
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using KnightServer;

    public class PhpSetting : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        //返回链接按钮
        protected LinkButton lbtnCancel;
        //存储服务器类型
        protected HtmlInputHidden hidwebtype;
        //文件选项控件
        protected HtmlInputRadioButton rdoYes;
        protected HtmlInputRadioButton rdoNo;
        //文件大小控件
        protected TextBox txtFileSize;
        protected Button btnOK;
        protected Literal litTip;

        /// <summary>
        /// Stays IIS whenever the hidden value matches none of the three names, on both the load
        /// path and the save path.
        /// </summary>
        private WebSvrType webtype = WebSvrType.IIS;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                //载入服务器类型
                if (Request.QueryString["type"] != null && Request.QueryString["type"] != "")
                {
                    hidwebtype.Value = Request.QueryString["type"];
                }
                // Matching is case-sensitive: type=iis matches nothing, so webtype stays IIS, and
                // lbtnCancel_Click, which uses the same strings, will not redirect.
                switch (hidwebtype.Value)
                {
                    case "IIS":
                        webtype = WebSvrType.IIS;
                        break;
                    case "Apache":
                        webtype = WebSvrType.Apache;
                        break;
                    case "Nginx":
                        webtype = WebSvrType.Nginx;
                        break;
                }

                //设置控件状态
                SetControl();
                DisPlay();
            }

        }

        private void DisPlay()
        {
            // The size is shown as the bare number PhpUploadMaxSize returns, with no unit added.
            txtFileSize.Text = InnerSvrCls.Instance.PhpUploadMaxSize(webtype).ToString();
            
        }

        private void SetControl()
        {
            //设置radiobtn状态
            if (InnerSvrCls.Instance.PhpFileCanUpload(webtype))
            {
                rdoYes.Checked = true;
                rdoNo.Checked = false;
            }
            else
            {
                rdoYes.Checked = false;
                rdoNo.Checked = true;
            }
        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            // This mapping is repeated because webtype does not survive the postback; without it,
            // a save for Apache or Nginx would go to IIS.
            switch (hidwebtype.Value)
            {
                case "IIS":
                    webtype = WebSvrType.IIS;
                    break;
                case "Apache":
                    webtype = WebSvrType.Apache;
                    break;
                case "Nginx":
                    webtype = WebSvrType.Nginx;
                    break;
            }


            // Turning uploads off saves only the permission; the size box is ignored.
            if (rdoNo.Checked)
            {
                if (InnerSvrCls.Instance.PhpFileUploadSetting(webtype, false))
                {
                    litTip.Visible = true;
                    litTip.Text = "设置成功";
                }
                else
                {
                    litTip.Visible = true;
                    litTip.Text = "设置失败";
                }

            }
            else
            {
                // A blank or non-numeric size saves nothing. Because of the short-circuit,
                // uploads are enabled only after the size has been saved.
                int size;
                // For example, " 8 " trims to 8 and is saved, while "8M" fails TryParse and shows
                // failure without calling the server.
                if (int.TryParse(txtFileSize.Text.Trim(), out size)
                    && InnerSvrCls.Instance.PhpUploadMaxSizeSetting(webtype, size)
                    && InnerSvrCls.Instance.PhpFileUploadSetting(webtype, true)
                    )
                {
                    litTip.Visible = true;
                    litTip.Text = "设置成功";
                }
                else
                {
                    litTip.Visible = true;
                    litTip.Text = "设置失败";
                }
            }
            // Radios and size are re-read after either outcome, so they show what the server now
            // reports rather than what was typed.
            SetControl();
            DisPlay();
        }

        protected void lbtnCancel_Click(object sender, System.EventArgs e)
        {
            // Each server type returns to its own settings page; an unrecognised value leaves the
            // user on this page.
            switch (hidwebtype.Value)
            {
                case "IIS":
                    Response.Redirect("IisSetting.aspx");
                    break;
                case "Apache":
                    Response.Redirect("ApacheSetting.aspx");
                    break;
                case "Nginx":
                    Response.Redirect("Nginx.aspx");
                    break;
            }
        }
    }
}
