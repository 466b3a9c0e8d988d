namespace Mirevo.RemoteManager.ResourceCenter
{
    partial class DownloadSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.savepathtextbox = new System.Windows.Forms.TextBox();
            this.browsebutton = new System.Windows.Forms.Button();
            this.autoinstallcheckbox = new System.Windows.Forms.CheckBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "下载保存路径：";
            // 
            // savepathtextbox
            // 
            this.savepathtextbox.Location = new System.Drawing.Point(95, 16);
            this.savepathtextbox.Name = "savepathtextbox";
            this.savepathtextbox.ReadOnly = true;
            this.savepathtextbox.Size = new System.Drawing.Size(240, 21);
            this.savepathtextbox.TabIndex = 1;
            // 
            // browsebutton
            // 
            this.browsebutton.Location = new System.Drawing.Point(341, 14);
            this.browsebutton.Name = "browsebutton";
            this.browsebutton.Size = new System.Drawing.Size(62, 25);
            this.browsebutton.TabIndex = 2;
            this.browsebutton.Text = "更改";
            this.browsebutton.UseVisualStyleBackColor = true;
            this.browsebutton.Click += new System.EventHandler(this.browsebutton_Click);
            // 
            // autoinstallcheckbox
            // 
            this.autoinstallcheckbox.AutoSize = true;
            this.autoinstallcheckbox.Location = new System.Drawing.Point(14, 54);
            this.autoinstallcheckbox.Name = "autoinstallcheckbox";
            this.autoinstallcheckbox.Size = new System.Drawing.Size(132, 16);
            this.autoinstallcheckbox.TabIndex = 3;
            this.autoinstallcheckbox.Text = "下载完成后自动安装";
            this.autoinstallcheckbox.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(273, 90);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(62, 25);
            this.okbutton.TabIndex = 4;
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(341, 90);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(62, 25);
            this.cancelbutton.TabIndex = 5;
            this.cancelbutton.Text = "取消";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // DownloadSettings
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(415, 127);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.autoinstallcheckbox);
            this.Controls.Add(this.browsebutton);
            this.Controls.Add(this.savepathtextbox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载设置";
            this.Load += new System.EventHandler(this.DownloadSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox savepathtextbox;
        private System.Windows.Forms.Button browsebutton;
        private System.Windows.Forms.CheckBox autoinstallcheckbox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
