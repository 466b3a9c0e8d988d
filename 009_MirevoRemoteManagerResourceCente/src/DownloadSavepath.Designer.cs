namespace Mirevo.RemoteManager.ResourceCenter
{
    partial class DownloadSavepath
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
            this.savebutton = new System.Windows.Forms.Button();
            this.selectpathB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pathtextbox = new System.Windows.Forms.TextBox();
            this.SavepathfolderBD = new System.Windows.Forms.FolderBrowserDialog();
            this.warninglabel = new System.Windows.Forms.Label();
            this.closebtn = new System.Windows.Forms.Button();
            this.minisizebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // savebutton
            // 
            this.savebutton.BackColor = System.Drawing.Color.Transparent;
            this.savebutton.BackgroundImage = global::Mirevo.RemoteManager.ResourceCenter.Properties.Resources.统一按钮;
            this.savebutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.savebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.savebutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.savebutton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.savebutton.Location = new System.Drawing.Point(341, 101);
            this.savebutton.Name = "savebutton";
            this.savebutton.Size = new System.Drawing.Size(62, 27);
            this.savebutton.TabIndex = 11;
            this.savebutton.Text = "保存";
            this.savebutton.UseVisualStyleBackColor = false;
            this.savebutton.Click += new System.EventHandler(this.savebutton_Click);
            // 
            // selectpathB
            // 
            this.selectpathB.BackColor = System.Drawing.Color.Transparent;
            this.selectpathB.BackgroundImage = global::Mirevo.RemoteManager.ResourceCenter.Properties.Resources.统一按钮;
            this.selectpathB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selectpathB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectpathB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selectpathB.ForeColor = System.Drawing.SystemColors.Desktop;
            this.selectpathB.Location = new System.Drawing.Point(341, 68);
            this.selectpathB.Name = "selectpathB";
            this.selectpathB.Size = new System.Drawing.Size(62, 27);
            this.selectpathB.TabIndex = 10;
            this.selectpathB.Text = "选择";
            this.selectpathB.UseVisualStyleBackColor = false;
            this.selectpathB.Click += new System.EventHandler(this.selectpathB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Location = new System.Drawing.Point(24, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "存储路径：";
            // 
            // pathtextbox
            // 
            this.pathtextbox.BackColor = System.Drawing.Color.White;
            this.pathtextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pathtextbox.Location = new System.Drawing.Point(24, 73);
            this.pathtextbox.Name = "pathtextbox";
            this.pathtextbox.ReadOnly = true;
            this.pathtextbox.Size = new System.Drawing.Size(304, 21);
            this.pathtextbox.TabIndex = 9;
            // 
            // warninglabel
            // 
            this.warninglabel.AutoSize = true;
            this.warninglabel.BackColor = System.Drawing.Color.Transparent;
            this.warninglabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.warninglabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.warninglabel.Location = new System.Drawing.Point(24, 105);
            this.warninglabel.Name = "warninglabel";
            this.warninglabel.Size = new System.Drawing.Size(248, 16);
            this.warninglabel.TabIndex = 12;
            this.warninglabel.Text = "注意：存储路径中不能存在空格！";
            // 
            // closebtn
            // 
            this.closebtn.BackColor = System.Drawing.Color.Transparent;
            this.closebtn.BackgroundImage = global::Mirevo.RemoteManager.ResourceCenter.Properties.Resources.close;
            this.closebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closebtn.ForeColor = System.Drawing.Color.Transparent;
            this.closebtn.Location = new System.Drawing.Point(369, 1);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new System.Drawing.Size(38, 19);
            this.closebtn.TabIndex = 18;
            this.closebtn.UseVisualStyleBackColor = false;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // minisizebtn
            // 
            this.minisizebtn.BackColor = System.Drawing.Color.Transparent;
            this.minisizebtn.BackgroundImage = global::Mirevo.RemoteManager.ResourceCenter.Properties.Resources.minimizebox;
            this.minisizebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minisizebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minisizebtn.ForeColor = System.Drawing.Color.Transparent;
            this.minisizebtn.Location = new System.Drawing.Point(333, 1);
            this.minisizebtn.Name = "minisizebtn";
            this.minisizebtn.Size = new System.Drawing.Size(38, 19);
            this.minisizebtn.TabIndex = 17;
            this.minisizebtn.UseVisualStyleBackColor = false;
            this.minisizebtn.Click += new System.EventHandler(this.minisizebtn_Click);
            // 
            // DownloadSavepath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Mirevo.RemoteManager.ResourceCenter.Properties.Resources.另存;
            this.ClientSize = new System.Drawing.Size(425, 142);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.minisizebtn);
            this.Controls.Add(this.warninglabel);
            this.Controls.Add(this.savebutton);
            this.Controls.Add(this.selectpathB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pathtextbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownloadSavepath";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "另存为...";
            this.Load += new System.EventHandler(this.DownloadSavepath_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button selectpathB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox pathtextbox;
        private System.Windows.Forms.FolderBrowserDialog SavepathfolderBD;
        private System.Windows.Forms.Label warninglabel;
        private System.Windows.Forms.Button closebtn;
        private System.Windows.Forms.Button minisizebtn;
    }
}
