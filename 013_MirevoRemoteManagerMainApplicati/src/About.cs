/*
 * Fixed-size about dialog. At runtime it only fills the version label from the executing
 * assembly's version, and its OK button closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.MainApplication
{
    /// <summary>
    /// 关于我们
    /// </summary>
    public class About : Form
    {
        private Label labName;
        private Label labVersion;
        private Label labCopyright;
        private Button btnOK;

        public About()
        {
            InitializeComponent();
            labVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labName = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labCopyright = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labName.Location = new System.Drawing.Point(20, 20);
            this.labName.Name = "labName";
            this.labName.TabIndex = 0;
            this.labName.Text = "青松坊小骑士";
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new System.Drawing.Point(22, 56);
            this.labVersion.Name = "labVersion";
            this.labVersion.TabIndex = 1;
            // 
            // labCopyright
            // 
            this.labCopyright.AutoSize = true;
            this.labCopyright.Location = new System.Drawing.Point(22, 80);
            this.labCopyright.Name = "labCopyright";
            this.labCopyright.TabIndex = 2;
            this.labCopyright.Text = "Copyright © 青松坊  http://www.tlk.example";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(237, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 147);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labCopyright);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于我们";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
