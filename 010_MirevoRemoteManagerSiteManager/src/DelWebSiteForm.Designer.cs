namespace Mirevo.RemoteManager.SiteManager
{
    partial class DelWebSiteForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.delmessagelab = new System.Windows.Forms.Label();
            this.delWebSiteDatacheckBox = new System.Windows.Forms.CheckBox();
            this.closebtn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cancelbtn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.delbtn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.affectsitelistlab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // delmessagelab
            // 
            this.delmessagelab.AutoSize = true;
            this.delmessagelab.BackColor = System.Drawing.Color.Transparent;
            this.delmessagelab.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.delmessagelab.Location = new System.Drawing.Point(15, 38);
            this.delmessagelab.Name = "delmessagelab";
            this.delmessagelab.Size = new System.Drawing.Size(49, 14);
            this.delmessagelab.TabIndex = 0;
            this.delmessagelab.Text = "label1";
            // 
            // delWebSiteDatacheckBox
            // 
            this.delWebSiteDatacheckBox.AutoSize = true;
            this.delWebSiteDatacheckBox.BackColor = System.Drawing.Color.Transparent;
            this.delWebSiteDatacheckBox.Location = new System.Drawing.Point(17, 63);
            this.delWebSiteDatacheckBox.Name = "delWebSiteDatacheckBox";
            this.delWebSiteDatacheckBox.Size = new System.Drawing.Size(15, 14);
            this.delWebSiteDatacheckBox.TabIndex = 1;
            this.delWebSiteDatacheckBox.UseVisualStyleBackColor = false;
            this.delWebSiteDatacheckBox.CheckedChanged += new System.EventHandler(this.delWebSiteDatacheckBox_CheckedChanged);
            // 
            // closebtn
            // 
            this.closebtn.BackColor = System.Drawing.Color.Transparent;
            this.closebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closebtn.ForeColor = System.Drawing.Color.Transparent;
            this.closebtn.Location = new System.Drawing.Point(208, 2);
            this.closebtn.Name = "closebtn";
            this.closebtn.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.close;
            this.closebtn.PressedImage = null;
            this.closebtn.Size = new System.Drawing.Size(41, 21);
            this.closebtn.TabIndex = 19;
            this.closebtn.UseVisualStyleBackColor = false;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelbtn.ForeColor = System.Drawing.Color.Transparent;
            this.cancelbtn.Location = new System.Drawing.Point(153, 139);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.cancel2;
            this.cancelbtn.PressedImage = null;
            this.cancelbtn.Size = new System.Drawing.Size(61, 24);
            this.cancelbtn.TabIndex = 3;
            this.cancelbtn.UseVisualStyleBackColor = false;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // delbtn
            // 
            this.delbtn.BackColor = System.Drawing.Color.Transparent;
            this.delbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delbtn.ForeColor = System.Drawing.Color.Transparent;
            this.delbtn.Location = new System.Drawing.Point(53, 139);
            this.delbtn.Name = "delbtn";
            this.delbtn.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.ok;
            this.delbtn.PressedImage = null;
            this.delbtn.Size = new System.Drawing.Size(61, 24);
            this.delbtn.TabIndex = 2;
            this.delbtn.UseVisualStyleBackColor = false;
            this.delbtn.Click += new System.EventHandler(this.delbtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(32, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "同时删除站点数据";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // affectsitelistlab
            // 
            this.affectsitelistlab.BackColor = System.Drawing.Color.Transparent;
            this.affectsitelistlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.affectsitelistlab.Location = new System.Drawing.Point(16, 89);
            this.affectsitelistlab.Name = "affectsitelistlab";
            this.affectsitelistlab.Size = new System.Drawing.Size(239, 39);
            this.affectsitelistlab.TabIndex = 21;
            this.affectsitelistlab.Visible = false;
            // 
            // DelWebSiteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.delsitebg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(267, 181);
            this.Controls.Add(this.affectsitelistlab);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.delbtn);
            this.Controls.Add(this.delWebSiteDatacheckBox);
            this.Controls.Add(this.delmessagelab);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DelWebSiteForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除站点";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label delmessagelab;
        private System.Windows.Forms.CheckBox delWebSiteDatacheckBox;
        private Mirevo.RemoteManager.Controls.ButtonEx delbtn;
        private Mirevo.RemoteManager.Controls.ButtonEx cancelbtn;
        private Mirevo.RemoteManager.Controls.ButtonEx closebtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label affectsitelistlab;


    }
}
