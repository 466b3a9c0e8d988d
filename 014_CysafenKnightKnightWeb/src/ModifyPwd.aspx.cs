/*
 * Changes an administrator password. The handler trims the name and both password entries,
 * requires the two passwords to match, then passes the name and password to AdminEdit and shows a
 * green or red result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Cysafen.Knight.KnightWeb.KnightServer;
namespace Cysafen.Knight.KnightWeb
{
    public class ModifyPwd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtName;
        protected TextBox txtPwd1;
        protected TextBox txtPwd2;
        protected Button btnOK;
        protected Label lbMsg;

        /// <summary>
        /// Each page instance takes the shared InnerSvrCls.Instance as its InService.
        /// </summary>
        InService inservice = InnerSvrCls.Instance;
        protected void Page_Load(object sender, EventArgs e)
        {
            lbMsg.Text = string.Empty;
        }
        
        protected void btnOK_Click(object sender, EventArgs e)
        {
            string adminName = this.txtName.Text.Trim();
            string pwd1 = txtPwd1.Text.Trim();
            string pwd2 = txtPwd2.Text.Trim();
            // Two empty entries count as matching and are still sent to AdminEdit.
            if (pwd1 == pwd2)
            {
                if ( inservice.AdminEdit(adminName, pwd1))
                {
                    lbMsg.ForeColor = Color.Green;
                    lbMsg.Text = "操作成功";
                }
                else
                {
                    lbMsg.ForeColor = Color.Red;
                    lbMsg.Text = "操作失败";
                }
            }
            else
            {
                lbMsg.ForeColor = Color.Red;
                lbMsg.Text = "两次密码输入不一致！";
            }
        }
    }
}
