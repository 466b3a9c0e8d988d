/*
 * Fixed dialog that shows an exception's message in a label and its full ToString text, stack
 * trace included, in a read-only scrolling box; the close button and the Enter key both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.MainApplication
{
    /// <summary>
    /// 异常报告窗体：显示程序未处理的异常
    /// </summary>
    public class ExceptionReportForm : Form
    {
        private Label labMessage;
        private TextBox tbDetail;
        private Button btnClose;

        /// <param name="ex">异常，可以为 null</param>
        public ExceptionReportForm(Exception ex)
        {
            InitializeComponent();
            // A null exception gets a generic message and an empty detail box instead of failing.
            if (ex == null)
            {
                labMessage.Text = "程序发生未知错误。";
                tbDetail.Text = string.Empty;
            }
            else
            {
                labMessage.Text = "程序发生错误：" + ex.Message;
                tbDetail.Text = ex.ToString();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labMessage = new System.Windows.Forms.Label();
            this.tbDetail = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new System.Drawing.Point(12, 9);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(460, 36);
            this.labMessage.TabIndex = 0;
            // 
            // tbDetail
            // 
            this.tbDetail.Location = new System.Drawing.Point(12, 48);
            this.tbDetail.Multiline = true;
            this.tbDetail.Name = "tbDetail";
            this.tbDetail.ReadOnly = true;
            this.tbDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbDetail.Size = new System.Drawing.Size(460, 200);
            this.tbDetail.TabIndex = 1;
            this.tbDetail.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 258);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExceptionReportForm
            // 
            this.AcceptButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 291);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.tbDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "错误报告";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
