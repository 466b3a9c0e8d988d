namespace Mirevo.RemoteManager.SiteManager
{
    partial class AdvanceFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceFrm));
            this.labDocRootDir = new System.Windows.Forms.Label();
            this.labLogDir = new System.Windows.Forms.Label();
            this.numUDSitePort = new System.Windows.Forms.NumericUpDown();
            this.labTCPPort = new System.Windows.Forms.Label();
            this.groupBoxDefaultDoc = new System.Windows.Forms.GroupBox();
            this.btnAddDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDelDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDownDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnUpDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbAddDefaultDoc = new Mirevo.RemoteManager.Controls.TextBoxEx();
            this.listBoxDefaultDoc = new System.Windows.Forms.ListBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnSave = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.groupBoxBandLimit = new Mirevo.RemoteManager.Controls.CheckGroupBox();
            this.labBandLimit = new System.Windows.Forms.Label();
            this.numUDBandLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBoxConnectNum = new Mirevo.RemoteManager.Controls.CheckGroupBox();
            this.numUDConnectNumLimit = new System.Windows.Forms.NumericUpDown();
            this.labLimitConnectNum = new System.Windows.Forms.Label();
            this.groupBoxIISSet = new Mirevo.RemoteManager.Controls.CheckGroupBox();
            this.cmbAspEdition = new System.Windows.Forms.ComboBox();
            this.labASPNETVer = new System.Windows.Forms.Label();
            this.btnBrowserDocroot = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbDocumentRoot = new Mirevo.RemoteManager.Controls.TextBoxEx();
            this.btnBrowserLogDir = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbLogDir = new Mirevo.RemoteManager.Controls.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSitePort)).BeginInit();
            this.groupBoxDefaultDoc.SuspendLayout();
            this.groupBoxBandLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDBandLimit)).BeginInit();
            this.groupBoxConnectNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDConnectNumLimit)).BeginInit();
            this.groupBoxIISSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // labDocRootDir
            // 
            this.labDocRootDir.AutoSize = true;
            this.labDocRootDir.Location = new System.Drawing.Point(11, 48);
            this.labDocRootDir.Name = "labDocRootDir";
            this.labDocRootDir.Size = new System.Drawing.Size(65, 12);
            this.labDocRootDir.TabIndex = 70;
            this.labDocRootDir.Text = "网站目录：";
            // 
            // labLogDir
            // 
            this.labLogDir.AutoSize = true;
            this.labLogDir.Location = new System.Drawing.Point(11, 76);
            this.labLogDir.Name = "labLogDir";
            this.labLogDir.Size = new System.Drawing.Size(65, 12);
            this.labLogDir.TabIndex = 65;
            this.labLogDir.Text = "日志目录：";
            // 
            // numUDSitePort
            // 
            this.numUDSitePort.BackColor = System.Drawing.SystemColors.Window;
            this.numUDSitePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUDSitePort.Location = new System.Drawing.Point(272, 115);
            this.numUDSitePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUDSitePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDSitePort.Name = "numUDSitePort";
            this.numUDSitePort.Size = new System.Drawing.Size(76, 21);
            this.numUDSitePort.TabIndex = 61;
            this.numUDSitePort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labTCPPort
            // 
            this.labTCPPort.AutoSize = true;
            this.labTCPPort.Location = new System.Drawing.Point(213, 120);
            this.labTCPPort.Name = "labTCPPort";
            this.labTCPPort.Size = new System.Drawing.Size(59, 12);
            this.labTCPPort.TabIndex = 62;
            this.labTCPPort.Text = "TCP端口：";
            // 
            // groupBoxDefaultDoc
            // 
            this.groupBoxDefaultDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxDefaultDoc.Controls.Add(this.btnAddDefaultDoc);
            this.groupBoxDefaultDoc.Controls.Add(this.btnDelDefaultDoc);
            this.groupBoxDefaultDoc.Controls.Add(this.btnDownDefaultDoc);
            this.groupBoxDefaultDoc.Controls.Add(this.btnUpDefaultDoc);
            this.groupBoxDefaultDoc.Controls.Add(this.tbAddDefaultDoc);
            this.groupBoxDefaultDoc.Controls.Add(this.listBoxDefaultDoc);
            this.groupBoxDefaultDoc.Location = new System.Drawing.Point(13, 104);
            this.groupBoxDefaultDoc.Name = "groupBoxDefaultDoc";
            this.groupBoxDefaultDoc.Size = new System.Drawing.Size(189, 132);
            this.groupBoxDefaultDoc.TabIndex = 60;
            this.groupBoxDefaultDoc.TabStop = false;
            this.groupBoxDefaultDoc.Text = "默认文档";
            // 
            // btnAddDefaultDoc
            // 
            this.btnAddDefaultDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDefaultDoc.ForeColor = System.Drawing.Color.Transparent;
            this.btnAddDefaultDoc.Location = new System.Drawing.Point(157, 99);
            this.btnAddDefaultDoc.Name = "btnAddDefaultDoc";
            this.btnAddDefaultDoc.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnAddDefaultDoc.NormalImage")));
            this.btnAddDefaultDoc.PressedImage = null;
            this.btnAddDefaultDoc.Size = new System.Drawing.Size(23, 23);
            this.btnAddDefaultDoc.TabIndex = 5;
            this.btnAddDefaultDoc.UseVisualStyleBackColor = true;
            this.btnAddDefaultDoc.Click += new System.EventHandler(this.btnAddDefaultDoc_Click);
            // 
            // btnDelDefaultDoc
            // 
            this.btnDelDefaultDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelDefaultDoc.ForeColor = System.Drawing.Color.Transparent;
            this.btnDelDefaultDoc.Location = new System.Drawing.Point(157, 72);
            this.btnDelDefaultDoc.Name = "btnDelDefaultDoc";
            this.btnDelDefaultDoc.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDelDefaultDoc.NormalImage")));
            this.btnDelDefaultDoc.PressedImage = null;
            this.btnDelDefaultDoc.Size = new System.Drawing.Size(23, 23);
            this.btnDelDefaultDoc.TabIndex = 3;
            this.btnDelDefaultDoc.UseVisualStyleBackColor = true;
            this.btnDelDefaultDoc.Click += new System.EventHandler(this.btnDelDefaultDoc_Click);
            // 
            // btnDownDefaultDoc
            // 
            this.btnDownDefaultDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownDefaultDoc.ForeColor = System.Drawing.Color.Transparent;
            this.btnDownDefaultDoc.Location = new System.Drawing.Point(157, 45);
            this.btnDownDefaultDoc.Name = "btnDownDefaultDoc";
            this.btnDownDefaultDoc.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDownDefaultDoc.NormalImage")));
            this.btnDownDefaultDoc.PressedImage = null;
            this.btnDownDefaultDoc.Size = new System.Drawing.Size(23, 23);
            this.btnDownDefaultDoc.TabIndex = 2;
            this.btnDownDefaultDoc.UseVisualStyleBackColor = true;
            this.btnDownDefaultDoc.Click += new System.EventHandler(this.btnDownDefaultDoc_Click);
            // 
            // btnUpDefaultDoc
            // 
            this.btnUpDefaultDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpDefaultDoc.ForeColor = System.Drawing.Color.Transparent;
            this.btnUpDefaultDoc.Location = new System.Drawing.Point(157, 18);
            this.btnUpDefaultDoc.Name = "btnUpDefaultDoc";
            this.btnUpDefaultDoc.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnUpDefaultDoc.NormalImage")));
            this.btnUpDefaultDoc.PressedImage = null;
            this.btnUpDefaultDoc.Size = new System.Drawing.Size(23, 23);
            this.btnUpDefaultDoc.TabIndex = 1;
            this.btnUpDefaultDoc.UseVisualStyleBackColor = true;
            this.btnUpDefaultDoc.Click += new System.EventHandler(this.btnUpDefaultDoc_Click);
            // 
            // tbAddDefaultDoc
            // 
            this.tbAddDefaultDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.tbAddDefaultDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddDefaultDoc.Location = new System.Drawing.Point(8, 101);
            this.tbAddDefaultDoc.Name = "tbAddDefaultDoc";
            this.tbAddDefaultDoc.ShowLine = true;
            this.tbAddDefaultDoc.Size = new System.Drawing.Size(148, 14);
            this.tbAddDefaultDoc.TabIndex = 4;
            // 
            // listBoxDefaultDoc
            // 
            this.listBoxDefaultDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.listBoxDefaultDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxDefaultDoc.FormattingEnabled = true;
            this.listBoxDefaultDoc.ItemHeight = 12;
            this.listBoxDefaultDoc.Location = new System.Drawing.Point(8, 20);
            this.listBoxDefaultDoc.Name = "listBoxDefaultDoc";
            this.listBoxDefaultDoc.Size = new System.Drawing.Size(148, 74);
            this.listBoxDefaultDoc.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.Green;
            this.linkLabel1.Location = new System.Drawing.Point(9, 8);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(347, 24);
            this.linkLabel1.TabIndex = 78;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "提示：网站连接数、带宽限制暂不支持Apache和Nginx，独立应用\r\n程序为IIS独有！";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(273, 365);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSave.NormalImage")));
            this.btnSave.PressedImage = null;
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 77;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBoxBandLimit
            // 
            this.groupBoxBandLimit.Controls.Add(this.labBandLimit);
            this.groupBoxBandLimit.Controls.Add(this.numUDBandLimit);
            this.groupBoxBandLimit.Location = new System.Drawing.Point(13, 242);
            this.groupBoxBandLimit.Name = "groupBoxBandLimit";
            this.groupBoxBandLimit.Size = new System.Drawing.Size(335, 56);
            this.groupBoxBandLimit.TabIndex = 76;
            this.groupBoxBandLimit.TabStop = false;
            this.groupBoxBandLimit.Text = "带宽限制";
            // 
            // labBandLimit
            // 
            this.labBandLimit.AutoSize = true;
            this.labBandLimit.Location = new System.Drawing.Point(11, 26);
            this.labBandLimit.Name = "labBandLimit";
            this.labBandLimit.Size = new System.Drawing.Size(143, 12);
            this.labBandLimit.TabIndex = 2;
            this.labBandLimit.Text = "最大带宽（千字节/秒）：";
            // 
            // numUDBandLimit
            // 
            this.numUDBandLimit.Location = new System.Drawing.Point(175, 20);
            this.numUDBandLimit.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numUDBandLimit.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUDBandLimit.Name = "numUDBandLimit";
            this.numUDBandLimit.Size = new System.Drawing.Size(107, 21);
            this.numUDBandLimit.TabIndex = 1;
            this.numUDBandLimit.Value = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            // 
            // groupBoxConnectNum
            // 
            this.groupBoxConnectNum.Controls.Add(this.numUDConnectNumLimit);
            this.groupBoxConnectNum.Controls.Add(this.labLimitConnectNum);
            this.groupBoxConnectNum.Location = new System.Drawing.Point(215, 147);
            this.groupBoxConnectNum.Name = "groupBoxConnectNum";
            this.groupBoxConnectNum.Size = new System.Drawing.Size(133, 89);
            this.groupBoxConnectNum.TabIndex = 74;
            this.groupBoxConnectNum.TabStop = false;
            this.groupBoxConnectNum.Text = "网站连接数";
            // 
            // numUDConnectNumLimit
            // 
            this.numUDConnectNumLimit.Location = new System.Drawing.Point(12, 52);
            this.numUDConnectNumLimit.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numUDConnectNumLimit.Name = "numUDConnectNumLimit";
            this.numUDConnectNumLimit.Size = new System.Drawing.Size(93, 21);
            this.numUDConnectNumLimit.TabIndex = 1;
            this.numUDConnectNumLimit.Value = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            // 
            // labLimitConnectNum
            // 
            this.labLimitConnectNum.AutoSize = true;
            this.labLimitConnectNum.Location = new System.Drawing.Point(10, 26);
            this.labLimitConnectNum.Name = "labLimitConnectNum";
            this.labLimitConnectNum.Size = new System.Drawing.Size(89, 12);
            this.labLimitConnectNum.TabIndex = 2;
            this.labLimitConnectNum.Text = "连接数限制为：";
            // 
            // groupBoxIISSet
            // 
            this.groupBoxIISSet.Controls.Add(this.cmbAspEdition);
            this.groupBoxIISSet.Controls.Add(this.labASPNETVer);
            this.groupBoxIISSet.Location = new System.Drawing.Point(13, 304);
            this.groupBoxIISSet.Name = "groupBoxIISSet";
            this.groupBoxIISSet.Size = new System.Drawing.Size(335, 55);
            this.groupBoxIISSet.TabIndex = 72;
            this.groupBoxIISSet.TabStop = false;
            this.groupBoxIISSet.Text = "独立应用程序池";
            // 
            // cmbAspEdition
            // 
            this.cmbAspEdition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAspEdition.FormattingEnabled = true;
            this.cmbAspEdition.Location = new System.Drawing.Point(98, 23);
            this.cmbAspEdition.Name = "cmbAspEdition";
            this.cmbAspEdition.Size = new System.Drawing.Size(94, 20);
            this.cmbAspEdition.TabIndex = 1;
            // 
            // labASPNETVer
            // 
            this.labASPNETVer.AutoSize = true;
            this.labASPNETVer.Location = new System.Drawing.Point(9, 26);
            this.labASPNETVer.Name = "labASPNETVer";
            this.labASPNETVer.Size = new System.Drawing.Size(83, 12);
            this.labASPNETVer.TabIndex = 2;
            this.labASPNETVer.Text = "ASP.NET版本：";
            // 
            // btnBrowserDocroot
            // 
            this.btnBrowserDocroot.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowserDocroot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowserDocroot.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowserDocroot.Location = new System.Drawing.Point(317, 39);
            this.btnBrowserDocroot.Name = "btnBrowserDocroot";
            this.btnBrowserDocroot.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBrowserDocroot.NormalImage")));
            this.btnBrowserDocroot.PressedImage = null;
            this.btnBrowserDocroot.Size = new System.Drawing.Size(24, 24);
            this.btnBrowserDocroot.TabIndex = 69;
            this.btnBrowserDocroot.UseVisualStyleBackColor = false;
            this.btnBrowserDocroot.Click += new System.EventHandler(this.btnBrowserDocroot_Click);
            // 
            // tbDocumentRoot
            // 
            this.tbDocumentRoot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.tbDocumentRoot.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDocumentRoot.Location = new System.Drawing.Point(72, 43);
            this.tbDocumentRoot.Name = "tbDocumentRoot";
            this.tbDocumentRoot.ReadOnly = true;
            this.tbDocumentRoot.ShowLine = true;
            this.tbDocumentRoot.Size = new System.Drawing.Size(239, 14);
            this.tbDocumentRoot.TabIndex = 68;
            // 
            // btnBrowserLogDir
            // 
            this.btnBrowserLogDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowserLogDir.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowserLogDir.Location = new System.Drawing.Point(317, 70);
            this.btnBrowserLogDir.Name = "btnBrowserLogDir";
            this.btnBrowserLogDir.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBrowserLogDir.NormalImage")));
            this.btnBrowserLogDir.PressedImage = null;
            this.btnBrowserLogDir.Size = new System.Drawing.Size(24, 24);
            this.btnBrowserLogDir.TabIndex = 64;
            this.btnBrowserLogDir.UseVisualStyleBackColor = true;
            this.btnBrowserLogDir.Click += new System.EventHandler(this.btnBrowserLogDir_Click);
            // 
            // tbLogDir
            // 
            this.tbLogDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.tbLogDir.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLogDir.Location = new System.Drawing.Point(72, 71);
            this.tbLogDir.Name = "tbLogDir";
            this.tbLogDir.ReadOnly = true;
            this.tbLogDir.ShowLine = true;
            this.tbLogDir.Size = new System.Drawing.Size(239, 14);
            this.tbLogDir.TabIndex = 63;
            // 
            // AdvanceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(361, 400);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBoxBandLimit);
            this.Controls.Add(this.groupBoxConnectNum);
            this.Controls.Add(this.groupBoxIISSet);
            this.Controls.Add(this.btnBrowserDocroot);
            this.Controls.Add(this.tbDocumentRoot);
            this.Controls.Add(this.labDocRootDir);
            this.Controls.Add(this.btnBrowserLogDir);
            this.Controls.Add(this.tbLogDir);
            this.Controls.Add(this.labLogDir);
            this.Controls.Add(this.numUDSitePort);
            this.Controls.Add(this.labTCPPort);
            this.Controls.Add(this.groupBoxDefaultDoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "站点高级选项配置";
            this.Load += new System.EventHandler(this.AdvanceFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUDSitePort)).EndInit();
            this.groupBoxDefaultDoc.ResumeLayout(false);
            this.groupBoxDefaultDoc.PerformLayout();
            this.groupBoxBandLimit.ResumeLayout(false);
            this.groupBoxBandLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDBandLimit)).EndInit();
            this.groupBoxConnectNum.ResumeLayout(false);
            this.groupBoxConnectNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDConnectNumLimit)).EndInit();
            this.groupBoxIISSet.ResumeLayout(false);
            this.groupBoxIISSet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Mirevo.RemoteManager.Controls.ButtonEx btnBrowserDocroot;
        private Mirevo.RemoteManager.Controls.TextBoxEx tbDocumentRoot;
        private System.Windows.Forms.Label labDocRootDir;
        private Mirevo.RemoteManager.Controls.ButtonEx btnBrowserLogDir;
        private Mirevo.RemoteManager.Controls.TextBoxEx tbLogDir;
        private System.Windows.Forms.Label labLogDir;
        private System.Windows.Forms.NumericUpDown numUDSitePort;
        private System.Windows.Forms.Label labTCPPort;
        private System.Windows.Forms.GroupBox groupBoxDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnAddDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDelDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDownDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUpDefaultDoc;
        private Mirevo.RemoteManager.Controls.TextBoxEx tbAddDefaultDoc;
        private System.Windows.Forms.ListBox listBoxDefaultDoc;
        private System.Windows.Forms.ComboBox cmbAspEdition;
        private System.Windows.Forms.Label labASPNETVer;
        private Mirevo.RemoteManager.Controls.CheckGroupBox groupBoxIISSet;
        private System.Windows.Forms.NumericUpDown numUDConnectNumLimit;
        private System.Windows.Forms.Label labLimitConnectNum;
        private Mirevo.RemoteManager.Controls.CheckGroupBox groupBoxConnectNum;
        private System.Windows.Forms.NumericUpDown numUDBandLimit;
        private System.Windows.Forms.Label labBandLimit;
        private Mirevo.RemoteManager.Controls.CheckGroupBox groupBoxBandLimit;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSave;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
