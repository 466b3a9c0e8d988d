namespace Mirevo.RemoteManager.MainApplication
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlUI;
        private Mirevo.RemoteManager.Controls.ButtonEx closebtn;
        private Mirevo.RemoteManager.Controls.ButtonEx minisizebtn;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel llInfo;
        private System.Windows.Forms.Label versionlab;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private System.Windows.Forms.LinkLabel labQQ;
        private Controls.ButtonEx btnMenu;
        private System.Windows.Forms.LinkLabel linkLabHelp;
        private System.Windows.Forms.LinkLabel linkLabFeedback;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tSMItemCysafenWebpage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tSMItemUpdate;
        private System.Windows.Forms.ToolStripMenuItem tSMItemAbout;
        private Mirevo.RemoteManager.Controls.ToolButton tbHomePage;
        public Mirevo.RemoteManager.Controls.WaitingClock wcLoading;
        private System.Windows.Forms.ToolStripMenuItem doSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;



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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlUI = new System.Windows.Forms.Panel();
            this.minisizebtn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.closebtn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labQQ = new System.Windows.Forms.LinkLabel();
            this.llInfo = new System.Windows.Forms.LinkLabel();
            this.versionlab = new System.Windows.Forms.Label();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.btnMenu = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.linkLabHelp = new System.Windows.Forms.LinkLabel();
            this.linkLabFeedback = new System.Windows.Forms.LinkLabel();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMItemCysafenWebpage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.wcLoading = new Mirevo.RemoteManager.Controls.WaitingClock();
            this.tbHomePage = new Mirevo.RemoteManager.Controls.ToolButton();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUI
            // 
            this.pnlUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(167)))));
            this.pnlUI.Location = new System.Drawing.Point(10, 98);
            this.pnlUI.Name = "pnlUI";
            this.pnlUI.Size = new System.Drawing.Size(776, 446);
            this.pnlUI.TabIndex = 4;
            // 
            // minisizebtn
            // 
            this.minisizebtn.CausesValidation = false;
            this.minisizebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minisizebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minisizebtn.Location = new System.Drawing.Point(681, 0);
            this.minisizebtn.Name = "minisizebtn";
            this.minisizebtn.NormalImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.min;
            this.minisizebtn.PressedImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.min;
            this.minisizebtn.Size = new System.Drawing.Size(45, 20);
            this.minisizebtn.TabIndex = 1;
            this.minisizebtn.UseVisualStyleBackColor = false;
            this.minisizebtn.Visible = false;
            this.minisizebtn.Click += new System.EventHandler(this.minisizebtn_Click);
            // 
            // closebtn
            // 
            this.closebtn.CausesValidation = false;
            this.closebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closebtn.Location = new System.Drawing.Point(726, 0);
            this.closebtn.Name = "closebtn";
            this.closebtn.NormalImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.exit;
            this.closebtn.PressedImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.exit;
            this.closebtn.Size = new System.Drawing.Size(45, 20);
            this.closebtn.TabIndex = 2;
            this.closebtn.UseVisualStyleBackColor = false;
            this.closebtn.Visible = false;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(381, 200);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 0;
            // 
            // labQQ
            // 
            this.labQQ.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labQQ.AutoSize = true;
            this.labQQ.BackColor = System.Drawing.Color.Transparent;
            this.labQQ.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQQ.ForeColor = System.Drawing.Color.White;
            this.labQQ.LinkArea = new System.Windows.Forms.LinkArea(10, 10);
            this.labQQ.LinkColor = System.Drawing.Color.Linen;
            this.labQQ.Location = new System.Drawing.Point(484, 548);
            this.labQQ.Name = "labQQ";
            this.labQQ.Size = new System.Drawing.Size(196, 21);
            this.labQQ.TabIndex = 8;
            this.labQQ.TabStop = true;
            this.labQQ.Text = "小骑士官方客服QQ：1234567890";
            this.toolTip1.SetToolTip(this.labQQ, "点击复制");
            this.labQQ.UseCompatibleTextRendering = true;
            this.labQQ.Visible = false;
            this.labQQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labQQ_LinkClicked);
            // 
            // llInfo
            // 
            this.llInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.llInfo.BackColor = System.Drawing.Color.Transparent;
            this.llInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llInfo.ForeColor = System.Drawing.Color.Linen;
            this.llInfo.LinkArea = new System.Windows.Forms.LinkArea(26, 22);
            this.llInfo.LinkColor = System.Drawing.Color.SeaShell;
            this.llInfo.Location = new System.Drawing.Point(6, 548);
            this.llInfo.Name = "llInfo";
            this.llInfo.Size = new System.Drawing.Size(456, 19);
            this.llInfo.TabIndex = 6;
            this.llInfo.TabStop = true;
            this.llInfo.Text = "欢迎使用青松坊制作的工具软件—小骑士，更多信息请上 http://www.tlk.example";
            this.llInfo.UseCompatibleTextRendering = true;
            this.llInfo.Visible = false;
            this.llInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llInfo_LinkClicked);
            // 
            // versionlab
            // 
            this.versionlab.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.versionlab.AutoSize = true;
            this.versionlab.BackColor = System.Drawing.Color.Transparent;
            this.versionlab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.versionlab.ForeColor = System.Drawing.Color.White;
            this.versionlab.Location = new System.Drawing.Point(704, 548);
            this.versionlab.Name = "versionlab";
            this.versionlab.Size = new System.Drawing.Size(43, 17);
            this.versionlab.TabIndex = 7;
            this.versionlab.Text = "label1";
            this.versionlab.Visible = false;
            // 
            // bwLoad
            // 
            this.bwLoad.WorkerReportsProgress = true;
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.bwLoad.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // btnMenu
            // 
            this.btnMenu.CausesValidation = false;
            this.btnMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu.Location = new System.Drawing.Point(635, 0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.NormalImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.more;
            this.btnMenu.PressedImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.more;
            this.btnMenu.Size = new System.Drawing.Size(46, 20);
            this.btnMenu.TabIndex = 9;
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.Visible = false;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // linkLabHelp
            // 
            this.linkLabHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(127)))), ((int)(((byte)(150)))));
            this.linkLabHelp.AutoSize = true;
            this.linkLabHelp.BackColor = System.Drawing.Color.Transparent;
            this.linkLabHelp.LinkColor = System.Drawing.Color.SeaShell;
            this.linkLabHelp.Location = new System.Drawing.Point(565, 5);
            this.linkLabHelp.Name = "linkLabHelp";
            this.linkLabHelp.Size = new System.Drawing.Size(29, 12);
            this.linkLabHelp.TabIndex = 10;
            this.linkLabHelp.TabStop = true;
            this.linkLabHelp.Text = "帮助";
            this.linkLabHelp.Visible = false;
            this.linkLabHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabHelp_LinkClicked);
            // 
            // linkLabFeedback
            // 
            this.linkLabFeedback.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(127)))), ((int)(((byte)(150)))));
            this.linkLabFeedback.AutoSize = true;
            this.linkLabFeedback.BackColor = System.Drawing.Color.Transparent;
            this.linkLabFeedback.LinkColor = System.Drawing.Color.SeaShell;
            this.linkLabFeedback.Location = new System.Drawing.Point(599, 5);
            this.linkLabFeedback.Name = "linkLabFeedback";
            this.linkLabFeedback.Size = new System.Drawing.Size(29, 12);
            this.linkLabFeedback.TabIndex = 11;
            this.linkLabFeedback.TabStop = true;
            this.linkLabFeedback.Text = "反馈";
            this.linkLabFeedback.Visible = false;
            this.linkLabFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabFeedback_LinkClicked);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doSetting,
            this.toolStripSeparator3,
            this.tSMItemCysafenWebpage,
            this.toolStripSeparator2,
            this.tSMItemUpdate,
            this.tSMItemAbout});
            this.cmsMain.Name = "cMSMainMenu";
            this.cmsMain.Size = new System.Drawing.Size(119, 104);
            // 
            // doSetting
            // 
            this.doSetting.Name = "doSetting";
            this.doSetting.Size = new System.Drawing.Size(118, 22);
            this.doSetting.Text = "设置";
            this.doSetting.Click += new System.EventHandler(this.doSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(115, 6);
            // 
            // tSMItemCysafenWebpage
            // 
            this.tSMItemCysafenWebpage.Name = "tSMItemCysafenWebpage";
            this.tSMItemCysafenWebpage.Size = new System.Drawing.Size(118, 22);
            this.tSMItemCysafenWebpage.Text = "青松坊";
            this.tSMItemCysafenWebpage.Click += new System.EventHandler(this.tSMItemCysafenWebpage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(115, 6);
            // 
            // tSMItemUpdate
            // 
            this.tSMItemUpdate.Name = "tSMItemUpdate";
            this.tSMItemUpdate.Size = new System.Drawing.Size(118, 22);
            this.tSMItemUpdate.Text = "在线升级";
            this.tSMItemUpdate.Click += new System.EventHandler(this.tSMItemUpdate_Click);
            // 
            // tSMItemAbout
            // 
            this.tSMItemAbout.Name = "tSMItemAbout";
            this.tSMItemAbout.Size = new System.Drawing.Size(118, 22);
            this.tSMItemAbout.Text = "关于我们";
            this.tSMItemAbout.Click += new System.EventHandler(this.tSMItemAbout_Click);
            // 
            // wcLoading
            // 
            this.wcLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(167)))));
            this.wcLoading.Location = new System.Drawing.Point(363, 249);
            this.wcLoading.Name = "wcLoading";
            this.wcLoading.RotationSpeed = 30;
            this.wcLoading.Size = new System.Drawing.Size(75, 75);
            this.wcLoading.TabIndex = 13;
            this.wcLoading.Text = "wcLoading";
            // 
            // tbHomePage
            // 
            this.tbHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbHomePage.Location = new System.Drawing.Point(24, 28);
            this.tbHomePage.Name = "tbHomePage";
            this.tbHomePage.NormalImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.home1;
            this.tbHomePage.PressedImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.home2;
            this.tbHomePage.Size = new System.Drawing.Size(72, 68);
            this.tbHomePage.TabIndex = 12;
            this.tbHomePage.Click += new System.EventHandler(this.tbHomePage_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Mirevo.RemoteManager.MainApplication.Properties.Resources.background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(797, 567);
            this.Controls.Add(this.wcLoading);
            this.Controls.Add(this.tbHomePage);
            this.Controls.Add(this.linkLabFeedback);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.labQQ);
            this.Controls.Add(this.versionlab);
            this.Controls.Add(this.linkLabHelp);
            this.Controls.Add(this.llInfo);
            this.Controls.Add(this.pnlUI);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.minisizebtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "青松坊小骑士";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
