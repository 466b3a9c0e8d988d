/*
 * Dialog that passes the typed feedback and contact text to SysLog as one line, thanks the user
 * and closes with OK; Cancel or Esc closes it without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.MainApplication
{
    /// <summary>
    /// 反馈：反馈内容和联系方式记入日志文件 log.txt
    /// </summary>
    public class FeedbackForm : Form
    {
        private Label labContent;
        private TextBox tbContent;
        private Label labContact;
        private TextBox tbContact;
        private Button btnSubmit;
        private Button btnCancel;

        public FeedbackForm()
        {
            InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // No check is made, so empty fields are logged too.
            SysLog.WriteLog("用户反馈：" + tbContent.Text + " 联系方式：" + tbContact.Text);
            MessageBox.Show("感谢您的反馈！", "反馈", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labContent = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.labContact = new System.Windows.Forms.Label();
            this.tbContact = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labContent
            // 
            this.labContent.AutoSize = true;
            this.labContent.Location = new System.Drawing.Point(12, 12);
            this.labContent.Name = "labContent";
            this.labContent.TabIndex = 0;
            this.labContent.Text = "反馈内容：";
            // 
            // tbContent
            // 
            this.tbContent.Location = new System.Drawing.Point(12, 30);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbContent.Size = new System.Drawing.Size(360, 130);
            this.tbContent.TabIndex = 1;
            // 
            // labContact
            // 
            this.labContact.AutoSize = true;
            this.labContact.Location = new System.Drawing.Point(12, 172);
            this.labContact.Name = "labContact";
            this.labContact.TabIndex = 2;
            this.labContact.Text = "联系方式：";
            // 
            // tbContact
            // 
            this.tbContact.Location = new System.Drawing.Point(84, 169);
            this.tbContact.Name = "tbContact";
            this.tbContact.Size = new System.Drawing.Size(288, 21);
            this.tbContact.TabIndex = 3;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(216, 202);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // FeedbackForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 237);
            this.Controls.Add(this.labContent);
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.labContact);
            this.Controls.Add(this.tbContact);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeedbackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
