namespace Mirevo.RemoteManager.SiteManager
{
    partial class ucSiteManager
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("IIS", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Apache", 4, 4);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Nginx", 7, 7);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("本地服务器", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSiteManager));
            this.cMenuStripWebServerNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemNewSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMItemRefreshWebServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemStartWebServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemStopWebServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemRestartWebServer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMItemExportSiteConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tSItemImportSiteConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxDomain = new System.Windows.Forms.GroupBox();
            this.tbAddDomain = new System.Windows.Forms.TextBox();
            this.listBoxDomainList = new System.Windows.Forms.ListBox();
            this.tbLogDir = new System.Windows.Forms.TextBox();
            this.tbAddDefaultDoc = new System.Windows.Forms.TextBox();
            this.labLogDir = new System.Windows.Forms.Label();
            this.cMenuStripSiteNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMItemRefreshSite = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMItemCreateDatebase = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDocumentRootCopy = new System.Windows.Forms.TextBox();
            this.numUDSitePort = new System.Windows.Forms.NumericUpDown();
            this.tbWebsiteNameCopy = new System.Windows.Forms.TextBox();
            this.llabScanWebsite = new System.Windows.Forms.LinkLabel();
            this.labTCPPort = new System.Windows.Forms.Label();
            this.tbDocumentRoot = new System.Windows.Forms.TextBox();
            this.labDocRootDir = new System.Windows.Forms.Label();
            this.tbWebsiteName = new System.Windows.Forms.TextBox();
            this.labWebsiteName = new System.Windows.Forms.Label();
            this.groupBoxFTP = new System.Windows.Forms.GroupBox();
            this.labFtpTip = new System.Windows.Forms.Label();
            this.lbQuotaExt = new System.Windows.Forms.Label();
            this.QuotaValue = new System.Windows.Forms.NumericUpDown();
            this.lbQuota = new System.Windows.Forms.Label();
            this.tbFtpPwd = new System.Windows.Forms.TextBox();
            this.labFtpPwd = new System.Windows.Forms.Label();
            this.tbFtpUser = new System.Windows.Forms.TextBox();
            this.labFtpUser = new System.Windows.Forms.Label();
            this.groupBoxSite = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.scriptMap = new System.Windows.Forms.CheckedListBox();
            this.labMarkBtn = new System.Windows.Forms.Label();
            this.labMarkFTP = new System.Windows.Forms.Label();
            this.labMarkIISSet = new System.Windows.Forms.Label();
            this.labMarkLimited = new System.Windows.Forms.Label();
            this.groupBoxIISSet = new System.Windows.Forms.GroupBox();
            this.checkBoxAppPool = new System.Windows.Forms.CheckBox();
            this.cbSiteDotVer = new System.Windows.Forms.ComboBox();
            this.labASPNETVer = new System.Windows.Forms.Label();
            this.llabScanDocumentRoot = new System.Windows.Forms.LinkLabel();
            this.llabScanLogDir = new System.Windows.Forms.LinkLabel();
            this.groupBoxbtn = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectNum = new System.Windows.Forms.GroupBox();
            this.numUDConnectNumLimit = new System.Windows.Forms.NumericUpDown();
            this.labLimitConnectNum = new System.Windows.Forms.Label();
            this.checkBoxLimitConnectNum = new System.Windows.Forms.CheckBox();
            this.groupBoxBandLimit = new System.Windows.Forms.GroupBox();
            this.numUDBandLimit = new System.Windows.Forms.NumericUpDown();
            this.labBandLimit = new System.Windows.Forms.Label();
            this.checkBoxBandLimit = new System.Windows.Forms.CheckBox();
            this.groupBoxDefaultDoc = new System.Windows.Forms.GroupBox();
            this.listBoxDefaultDoc = new System.Windows.Forms.ListBox();
            this.groupBoxSetFakeStatic = new System.Windows.Forms.GroupBox();
            this.labFakeStaticMessage = new System.Windows.Forms.Label();
            this.labInstruction = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeViewSiteList = new System.Windows.Forms.TreeView();
            this.saveFileDialogSiteConfig = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogSiteConfig = new System.Windows.Forms.OpenFileDialog();
            this.btnSetIISFakeStatic = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnBrowserDocroot = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnBrowserLogDir = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnCancel = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnSave = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnAddDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDelDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDownDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnUpDefaultDoc = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnAddDomain = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDelDomain = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnSetFakeStatic = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cMenuStripWebServerNode.SuspendLayout();
            this.groupBoxDomain.SuspendLayout();
            this.cMenuStripSiteNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSitePort)).BeginInit();
            this.groupBoxFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuotaValue)).BeginInit();
            this.groupBoxSite.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxIISSet.SuspendLayout();
            this.groupBoxbtn.SuspendLayout();
            this.groupBoxConnectNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDConnectNumLimit)).BeginInit();
            this.groupBoxBandLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDBandLimit)).BeginInit();
            this.groupBoxDefaultDoc.SuspendLayout();
            this.groupBoxSetFakeStatic.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMenuStripWebServerNode
            // 
            this.cMenuStripWebServerNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMItemRefresh,
            this.tSMItemNewSite,
            this.toolStripSeparator2,
            this.tSMItemRefreshWebServer,
            this.tSMItemStartWebServer,
            this.tSMItemStopWebServer,
            this.tSMItemRestartWebServer,
            this.toolStripSeparator1,
            this.tSMItemExportSiteConfig,
            this.tSItemImportSiteConfig});
            this.cMenuStripWebServerNode.Name = "cMenuStripWebServerNode";
            this.cMenuStripWebServerNode.Size = new System.Drawing.Size(143, 192);
            // 
            // tSMItemRefresh
            // 
            this.tSMItemRefresh.Name = "tSMItemRefresh";
            this.tSMItemRefresh.Size = new System.Drawing.Size(142, 22);
            this.tSMItemRefresh.Text = "刷新列表";
            this.tSMItemRefresh.Click += new System.EventHandler(this.tSMItemRefresh_Click);
            // 
            // tSMItemNewSite
            // 
            this.tSMItemNewSite.Name = "tSMItemNewSite";
            this.tSMItemNewSite.Size = new System.Drawing.Size(142, 22);
            this.tSMItemNewSite.Text = "新建站点";
            this.tSMItemNewSite.Click += new System.EventHandler(this.tSMItemNewSite_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // tSMItemRefreshWebServer
            // 
            this.tSMItemRefreshWebServer.Name = "tSMItemRefreshWebServer";
            this.tSMItemRefreshWebServer.Size = new System.Drawing.Size(142, 22);
            this.tSMItemRefreshWebServer.Text = "刷新服务";
            this.tSMItemRefreshWebServer.Click += new System.EventHandler(this.tSMItemRefreshWebServer_Click);
            // 
            // tSMItemStartWebServer
            // 
            this.tSMItemStartWebServer.Name = "tSMItemStartWebServer";
            this.tSMItemStartWebServer.Size = new System.Drawing.Size(142, 22);
            this.tSMItemStartWebServer.Text = "启动服务";
            this.tSMItemStartWebServer.Click += new System.EventHandler(this.tSMItemStartWebServer_Click);
            // 
            // tSMItemStopWebServer
            // 
            this.tSMItemStopWebServer.Name = "tSMItemStopWebServer";
            this.tSMItemStopWebServer.Size = new System.Drawing.Size(142, 22);
            this.tSMItemStopWebServer.Text = "停止服务";
            this.tSMItemStopWebServer.Click += new System.EventHandler(this.tSMItemStopWebServer_Click);
            // 
            // tSMItemRestartWebServer
            // 
            this.tSMItemRestartWebServer.Name = "tSMItemRestartWebServer";
            this.tSMItemRestartWebServer.Size = new System.Drawing.Size(142, 22);
            this.tSMItemRestartWebServer.Text = "重启服务";
            this.tSMItemRestartWebServer.Click += new System.EventHandler(this.tSMItemRestartWebServer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // tSMItemExportSiteConfig
            // 
            this.tSMItemExportSiteConfig.Name = "tSMItemExportSiteConfig";
            this.tSMItemExportSiteConfig.Size = new System.Drawing.Size(142, 22);
            this.tSMItemExportSiteConfig.Text = "导出站点配置";
            this.tSMItemExportSiteConfig.Click += new System.EventHandler(this.tSMItemExportWebSiteConf_Click);
            // 
            // tSItemImportSiteConfig
            // 
            this.tSItemImportSiteConfig.Name = "tSItemImportSiteConfig";
            this.tSItemImportSiteConfig.Size = new System.Drawing.Size(142, 22);
            this.tSItemImportSiteConfig.Text = "导入站点配置";
            this.tSItemImportSiteConfig.Click += new System.EventHandler(this.tSItemImportSiteConfig_Click);
            // 
            // groupBoxDomain
            // 
            this.groupBoxDomain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxDomain.Controls.Add(this.btnAddDomain);
            this.groupBoxDomain.Controls.Add(this.btnDelDomain);
            this.groupBoxDomain.Controls.Add(this.tbAddDomain);
            this.groupBoxDomain.Controls.Add(this.listBoxDomainList);
            this.groupBoxDomain.Location = new System.Drawing.Point(22, 91);
            this.groupBoxDomain.Name = "groupBoxDomain";
            this.groupBoxDomain.Size = new System.Drawing.Size(189, 132);
            this.groupBoxDomain.TabIndex = 9;
            this.groupBoxDomain.TabStop = false;
            this.groupBoxDomain.Text = "绑定域名";
            // 
            // tbAddDomain
            // 
            this.tbAddDomain.BackColor = System.Drawing.Color.White;
            this.tbAddDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddDomain.Location = new System.Drawing.Point(11, 101);
            this.tbAddDomain.Name = "tbAddDomain";
            this.tbAddDomain.Size = new System.Drawing.Size(148, 21);
            this.tbAddDomain.TabIndex = 1;
            // 
            // listBoxDomainList
            // 
            this.listBoxDomainList.BackColor = System.Drawing.Color.White;
            this.listBoxDomainList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxDomainList.FormattingEnabled = true;
            this.listBoxDomainList.ItemHeight = 12;
            this.listBoxDomainList.Location = new System.Drawing.Point(11, 20);
            this.listBoxDomainList.Name = "listBoxDomainList";
            this.listBoxDomainList.Size = new System.Drawing.Size(148, 74);
            this.listBoxDomainList.TabIndex = 0;
            // 
            // tbLogDir
            // 
            this.tbLogDir.BackColor = System.Drawing.Color.White;
            this.tbLogDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLogDir.Location = new System.Drawing.Point(81, 65);
            this.tbLogDir.Name = "tbLogDir";
            this.tbLogDir.ReadOnly = true;
            this.tbLogDir.Size = new System.Drawing.Size(375, 21);
            this.tbLogDir.TabIndex = 6;
            // 
            // tbAddDefaultDoc
            // 
            this.tbAddDefaultDoc.BackColor = System.Drawing.Color.White;
            this.tbAddDefaultDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddDefaultDoc.Location = new System.Drawing.Point(8, 101);
            this.tbAddDefaultDoc.MaxLength = 20;
            this.tbAddDefaultDoc.Name = "tbAddDefaultDoc";
            this.tbAddDefaultDoc.Size = new System.Drawing.Size(148, 21);
            this.tbAddDefaultDoc.TabIndex = 4;
            // 
            // labLogDir
            // 
            this.labLogDir.AutoSize = true;
            this.labLogDir.Location = new System.Drawing.Point(20, 70);
            this.labLogDir.Name = "labLogDir";
            this.labLogDir.Size = new System.Drawing.Size(65, 12);
            this.labLogDir.TabIndex = 45;
            this.labLogDir.Text = "日志目录：";
            // 
            // cMenuStripSiteNode
            // 
            this.cMenuStripSiteNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMItemRefreshSite,
            this.tSMItemEdit,
            this.tSMItemStart,
            this.tSMItemStop,
            this.tSMItemDel,
            this.toolStripSeparator3,
            this.tSMItemCreateDatebase});
            this.cMenuStripSiteNode.Name = "cMenuStripSiteNode";
            this.cMenuStripSiteNode.Size = new System.Drawing.Size(131, 142);
            // 
            // tSMItemRefreshSite
            // 
            this.tSMItemRefreshSite.Name = "tSMItemRefreshSite";
            this.tSMItemRefreshSite.Size = new System.Drawing.Size(130, 22);
            this.tSMItemRefreshSite.Text = "刷新";
            this.tSMItemRefreshSite.Click += new System.EventHandler(this.tSMItemRefreshSite_Click);
            // 
            // tSMItemEdit
            // 
            this.tSMItemEdit.Name = "tSMItemEdit";
            this.tSMItemEdit.Size = new System.Drawing.Size(130, 22);
            this.tSMItemEdit.Text = "编辑";
            this.tSMItemEdit.Click += new System.EventHandler(this.tSMItemEdit_Click);
            // 
            // tSMItemStart
            // 
            this.tSMItemStart.Name = "tSMItemStart";
            this.tSMItemStart.Size = new System.Drawing.Size(130, 22);
            this.tSMItemStart.Text = "启动";
            this.tSMItemStart.Click += new System.EventHandler(this.tSMItemStart_Click);
            // 
            // tSMItemStop
            // 
            this.tSMItemStop.Name = "tSMItemStop";
            this.tSMItemStop.Size = new System.Drawing.Size(130, 22);
            this.tSMItemStop.Text = "停止";
            this.tSMItemStop.Click += new System.EventHandler(this.tSMItemStop_Click);
            // 
            // tSMItemDel
            // 
            this.tSMItemDel.Name = "tSMItemDel";
            this.tSMItemDel.Size = new System.Drawing.Size(130, 22);
            this.tSMItemDel.Text = "删除";
            this.tSMItemDel.Click += new System.EventHandler(this.tSMItemDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(127, 6);
            // 
            // tSMItemCreateDatebase
            // 
            this.tSMItemCreateDatebase.Name = "tSMItemCreateDatebase";
            this.tSMItemCreateDatebase.Size = new System.Drawing.Size(130, 22);
            this.tSMItemCreateDatebase.Text = "创建数据库";
            this.tSMItemCreateDatebase.Click += new System.EventHandler(this.tSMItemCreateDatebase_Click);
            // 
            // tbDocumentRootCopy
            // 
            this.tbDocumentRootCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDocumentRootCopy.Location = new System.Drawing.Point(517, 40);
            this.tbDocumentRootCopy.Name = "tbDocumentRootCopy";
            this.tbDocumentRootCopy.Size = new System.Drawing.Size(10, 21);
            this.tbDocumentRootCopy.TabIndex = 44;
            this.tbDocumentRootCopy.Visible = false;
            // 
            // numUDSitePort
            // 
            this.numUDSitePort.BackColor = System.Drawing.SystemColors.Window;
            this.numUDSitePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUDSitePort.Location = new System.Drawing.Point(380, 17);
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
            this.numUDSitePort.TabIndex = 1;
            this.numUDSitePort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // tbWebsiteNameCopy
            // 
            this.tbWebsiteNameCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbWebsiteNameCopy.Location = new System.Drawing.Point(294, 17);
            this.tbWebsiteNameCopy.Name = "tbWebsiteNameCopy";
            this.tbWebsiteNameCopy.Size = new System.Drawing.Size(10, 21);
            this.tbWebsiteNameCopy.TabIndex = 42;
            this.tbWebsiteNameCopy.Visible = false;
            // 
            // llabScanWebsite
            // 
            this.llabScanWebsite.AutoSize = true;
            this.llabScanWebsite.Location = new System.Drawing.Point(460, 22);
            this.llabScanWebsite.Name = "llabScanWebsite";
            this.llabScanWebsite.Size = new System.Drawing.Size(53, 12);
            this.llabScanWebsite.TabIndex = 2;
            this.llabScanWebsite.TabStop = true;
            this.llabScanWebsite.Text = "浏览站点";
            this.llabScanWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabScanWebsite_LinkClicked);
            // 
            // labTCPPort
            // 
            this.labTCPPort.AutoSize = true;
            this.labTCPPort.Location = new System.Drawing.Point(323, 22);
            this.labTCPPort.Name = "labTCPPort";
            this.labTCPPort.Size = new System.Drawing.Size(59, 12);
            this.labTCPPort.TabIndex = 41;
            this.labTCPPort.Text = "TCP端口：";
            // 
            // tbDocumentRoot
            // 
            this.tbDocumentRoot.BackColor = System.Drawing.Color.White;
            this.tbDocumentRoot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDocumentRoot.Location = new System.Drawing.Point(81, 41);
            this.tbDocumentRoot.Name = "tbDocumentRoot";
            this.tbDocumentRoot.ReadOnly = true;
            this.tbDocumentRoot.Size = new System.Drawing.Size(375, 21);
            this.tbDocumentRoot.TabIndex = 3;
            // 
            // labDocRootDir
            // 
            this.labDocRootDir.AutoSize = true;
            this.labDocRootDir.Location = new System.Drawing.Point(20, 46);
            this.labDocRootDir.Name = "labDocRootDir";
            this.labDocRootDir.Size = new System.Drawing.Size(65, 12);
            this.labDocRootDir.TabIndex = 34;
            this.labDocRootDir.Text = "网站目录：";
            // 
            // tbWebsiteName
            // 
            this.tbWebsiteName.BackColor = System.Drawing.Color.White;
            this.tbWebsiteName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbWebsiteName.Location = new System.Drawing.Point(81, 17);
            this.tbWebsiteName.Name = "tbWebsiteName";
            this.tbWebsiteName.Size = new System.Drawing.Size(212, 21);
            this.tbWebsiteName.TabIndex = 0;
            this.tbWebsiteName.Validating += new System.ComponentModel.CancelEventHandler(this.tbWebsiteName_Validating);
            // 
            // labWebsiteName
            // 
            this.labWebsiteName.AutoSize = true;
            this.labWebsiteName.Location = new System.Drawing.Point(20, 22);
            this.labWebsiteName.Name = "labWebsiteName";
            this.labWebsiteName.Size = new System.Drawing.Size(65, 12);
            this.labWebsiteName.TabIndex = 36;
            this.labWebsiteName.Text = "站点名称：";
            // 
            // groupBoxFTP
            // 
            this.groupBoxFTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxFTP.Controls.Add(this.lbQuotaExt);
            this.groupBoxFTP.Controls.Add(this.QuotaValue);
            this.groupBoxFTP.Controls.Add(this.lbQuota);
            this.groupBoxFTP.Controls.Add(this.tbFtpPwd);
            this.groupBoxFTP.Controls.Add(this.labFtpPwd);
            this.groupBoxFTP.Controls.Add(this.tbFtpUser);
            this.groupBoxFTP.Controls.Add(this.labFtpUser);
            this.groupBoxFTP.Controls.Add(this.labFtpTip);
            this.groupBoxFTP.Location = new System.Drawing.Point(22, 349);
            this.groupBoxFTP.Name = "groupBoxFTP";
            this.groupBoxFTP.Size = new System.Drawing.Size(492, 49);
            this.groupBoxFTP.TabIndex = 14;
            this.groupBoxFTP.TabStop = false;
            this.groupBoxFTP.Text = "FTP";
            // 
            // labFtpTip
            // 
            this.labFtpTip.AutoSize = true;
            this.labFtpTip.ForeColor = System.Drawing.Color.Red;
            this.labFtpTip.Location = new System.Drawing.Point(13, 21);
            this.labFtpTip.Name = "labFtpTip";
            this.labFtpTip.Size = new System.Drawing.Size(281, 12);
            this.labFtpTip.TabIndex = 0;
            this.labFtpTip.Text = "未检测到FTP服务在运行，请先安装并启动FTP服务！";
            this.labFtpTip.Visible = false;
            // 
            // lbQuotaExt
            // 
            this.lbQuotaExt.AutoSize = true;
            this.lbQuotaExt.Location = new System.Drawing.Point(468, 20);
            this.lbQuotaExt.Name = "lbQuotaExt";
            this.lbQuotaExt.Size = new System.Drawing.Size(11, 12);
            this.lbQuotaExt.TabIndex = 22;
            this.lbQuotaExt.Text = "M";
            // 
            // QuotaValue
            // 
            this.QuotaValue.Location = new System.Drawing.Point(407, 17);
            this.QuotaValue.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.QuotaValue.Name = "QuotaValue";
            this.QuotaValue.Size = new System.Drawing.Size(58, 21);
            this.QuotaValue.TabIndex = 21;
            // 
            // lbQuota
            // 
            this.lbQuota.AutoSize = true;
            this.lbQuota.Location = new System.Drawing.Point(347, 21);
            this.lbQuota.Name = "lbQuota";
            this.lbQuota.Size = new System.Drawing.Size(59, 12);
            this.lbQuota.TabIndex = 20;
            this.lbQuota.Text = "空间大小:";
            // 
            // tbFtpPwd
            // 
            this.tbFtpPwd.BackColor = System.Drawing.Color.White;
            this.tbFtpPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFtpPwd.Location = new System.Drawing.Point(240, 17);
            this.tbFtpPwd.Name = "tbFtpPwd";
            this.tbFtpPwd.Size = new System.Drawing.Size(100, 21);
            this.tbFtpPwd.TabIndex = 2;
            this.tbFtpPwd.UseSystemPasswordChar = true;
            // 
            // labFtpPwd
            // 
            this.labFtpPwd.AutoSize = true;
            this.labFtpPwd.Location = new System.Drawing.Point(180, 21);
            this.labFtpPwd.Name = "labFtpPwd";
            this.labFtpPwd.Size = new System.Drawing.Size(65, 12);
            this.labFtpPwd.TabIndex = 19;
            this.labFtpPwd.Text = "FTP 密码：";
            // 
            // tbFtpUser
            // 
            this.tbFtpUser.BackColor = System.Drawing.Color.White;
            this.tbFtpUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFtpUser.Location = new System.Drawing.Point(75, 17);
            this.tbFtpUser.Name = "tbFtpUser";
            this.tbFtpUser.ReadOnly = true;
            this.tbFtpUser.Size = new System.Drawing.Size(100, 21);
            this.tbFtpUser.TabIndex = 1;
            // 
            // labFtpUser
            // 
            this.labFtpUser.AutoSize = true;
            this.labFtpUser.Location = new System.Drawing.Point(14, 21);
            this.labFtpUser.Name = "labFtpUser";
            this.labFtpUser.Size = new System.Drawing.Size(65, 12);
            this.labFtpUser.TabIndex = 18;
            this.labFtpUser.Text = "FTP 用户：";
            // 
            // groupBoxSite
            // 
            this.groupBoxSite.BackColor = System.Drawing.Color.White;
            this.groupBoxSite.Controls.Add(this.groupBox1);
            this.groupBoxSite.Controls.Add(this.labMarkBtn);
            this.groupBoxSite.Controls.Add(this.labMarkFTP);
            this.groupBoxSite.Controls.Add(this.labMarkIISSet);
            this.groupBoxSite.Controls.Add(this.labMarkLimited);
            this.groupBoxSite.Controls.Add(this.groupBoxIISSet);
            this.groupBoxSite.Controls.Add(this.llabScanDocumentRoot);
            this.groupBoxSite.Controls.Add(this.llabScanLogDir);
            this.groupBoxSite.Controls.Add(this.btnBrowserDocroot);
            this.groupBoxSite.Controls.Add(this.btnBrowserLogDir);
            this.groupBoxSite.Controls.Add(this.groupBoxbtn);
            this.groupBoxSite.Controls.Add(this.groupBoxFTP);
            this.groupBoxSite.Controls.Add(this.groupBoxConnectNum);
            this.groupBoxSite.Controls.Add(this.groupBoxBandLimit);
            this.groupBoxSite.Controls.Add(this.groupBoxDefaultDoc);
            this.groupBoxSite.Controls.Add(this.groupBoxDomain);
            this.groupBoxSite.Controls.Add(this.tbLogDir);
            this.groupBoxSite.Controls.Add(this.labLogDir);
            this.groupBoxSite.Controls.Add(this.tbDocumentRootCopy);
            this.groupBoxSite.Controls.Add(this.numUDSitePort);
            this.groupBoxSite.Controls.Add(this.llabScanWebsite);
            this.groupBoxSite.Controls.Add(this.tbWebsiteNameCopy);
            this.groupBoxSite.Controls.Add(this.labTCPPort);
            this.groupBoxSite.Controls.Add(this.tbDocumentRoot);
            this.groupBoxSite.Controls.Add(this.labDocRootDir);
            this.groupBoxSite.Controls.Add(this.tbWebsiteName);
            this.groupBoxSite.Controls.Add(this.labWebsiteName);
            this.groupBoxSite.Controls.Add(this.groupBoxSetFakeStatic);
            this.groupBoxSite.Controls.Add(this.labInstruction);
            this.groupBoxSite.Location = new System.Drawing.Point(243, 3);
            this.groupBoxSite.Name = "groupBoxSite";
            this.groupBoxSite.Size = new System.Drawing.Size(537, 457);
            this.groupBoxSite.TabIndex = 1;
            this.groupBoxSite.TabStop = false;
            this.groupBoxSite.Text = "站点管理";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBox1.Controls.Add(this.scriptMap);
            this.groupBox1.Location = new System.Drawing.Point(413, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(100, 132);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "脚本支持";
            // 
            // scriptMap
            // 
            this.scriptMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scriptMap.CheckOnClick = true;
            this.scriptMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptMap.FormattingEnabled = true;
            this.scriptMap.Items.AddRange(new object[] {
            "纯脚本",
            "Asp.Net支持",
            "Asp支持",
            "PHP支持",
            "shtml支持"});
            this.scriptMap.Location = new System.Drawing.Point(3, 17);
            this.scriptMap.Name = "scriptMap";
            this.scriptMap.Size = new System.Drawing.Size(94, 98);
            this.scriptMap.TabIndex = 0;
            this.scriptMap.ThreeDCheckBoxes = true;
            this.scriptMap.SelectedIndexChanged += new System.EventHandler(this.scriptMap_SelectedIndexChanged);
            // 
            // labMarkBtn
            // 
            this.labMarkBtn.AutoSize = true;
            this.labMarkBtn.Location = new System.Drawing.Point(22, 398);
            this.labMarkBtn.Name = "labMarkBtn";
            this.labMarkBtn.Size = new System.Drawing.Size(65, 12);
            this.labMarkBtn.TabIndex = 48;
            this.labMarkBtn.Text = "labMarkBtn";
            // 
            // labMarkFTP
            // 
            this.labMarkFTP.AutoSize = true;
            this.labMarkFTP.Location = new System.Drawing.Point(22, 349);
            this.labMarkFTP.Name = "labMarkFTP";
            this.labMarkFTP.Size = new System.Drawing.Size(65, 12);
            this.labMarkFTP.TabIndex = 47;
            this.labMarkFTP.Text = "labMarkFTP";
            this.labMarkFTP.Visible = false;
            // 
            // labMarkIISSet
            // 
            this.labMarkIISSet.AutoSize = true;
            this.labMarkIISSet.Location = new System.Drawing.Point(22, 297);
            this.labMarkIISSet.Name = "labMarkIISSet";
            this.labMarkIISSet.Size = new System.Drawing.Size(83, 12);
            this.labMarkIISSet.TabIndex = 46;
            this.labMarkIISSet.Text = "labMarkIISSet";
            this.labMarkIISSet.Visible = false;
            // 
            // labMarkLimited
            // 
            this.labMarkLimited.AutoSize = true;
            this.labMarkLimited.Location = new System.Drawing.Point(22, 227);
            this.labMarkLimited.Name = "labMarkLimited";
            this.labMarkLimited.Size = new System.Drawing.Size(89, 12);
            this.labMarkLimited.TabIndex = 3;
            this.labMarkLimited.Text = "labMarkLimited";
            this.labMarkLimited.Visible = false;
            // 
            // groupBoxIISSet
            // 
            this.groupBoxIISSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxIISSet.Controls.Add(this.btnSetIISFakeStatic);
            this.groupBoxIISSet.Controls.Add(this.checkBoxAppPool);
            this.groupBoxIISSet.Controls.Add(this.cbSiteDotVer);
            this.groupBoxIISSet.Controls.Add(this.labASPNETVer);
            this.groupBoxIISSet.Location = new System.Drawing.Point(22, 297);
            this.groupBoxIISSet.Name = "groupBoxIISSet";
            this.groupBoxIISSet.Size = new System.Drawing.Size(492, 49);
            this.groupBoxIISSet.TabIndex = 13;
            this.groupBoxIISSet.TabStop = false;
            // 
            // checkBoxAppPool
            // 
            this.checkBoxAppPool.AutoSize = true;
            this.checkBoxAppPool.Location = new System.Drawing.Point(10, 18);
            this.checkBoxAppPool.Name = "checkBoxAppPool";
            this.checkBoxAppPool.Size = new System.Drawing.Size(108, 16);
            this.checkBoxAppPool.TabIndex = 0;
            this.checkBoxAppPool.Text = "独立应用程序池";
            this.checkBoxAppPool.UseVisualStyleBackColor = true;
            this.checkBoxAppPool.CheckedChanged += new System.EventHandler(this.checkBoxAppPool_CheckedChanged);
            // 
            // cbSiteDotVer
            // 
            this.cbSiteDotVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSiteDotVer.FormattingEnabled = true;
            this.cbSiteDotVer.Location = new System.Drawing.Point(223, 16);
            this.cbSiteDotVer.Name = "cbSiteDotVer";
            this.cbSiteDotVer.Size = new System.Drawing.Size(94, 20);
            this.cbSiteDotVer.TabIndex = 1;
            // 
            // labASPNETVer
            // 
            this.labASPNETVer.AutoSize = true;
            this.labASPNETVer.Location = new System.Drawing.Point(136, 19);
            this.labASPNETVer.Name = "labASPNETVer";
            this.labASPNETVer.Size = new System.Drawing.Size(83, 12);
            this.labASPNETVer.TabIndex = 2;
            this.labASPNETVer.Text = "ASP.NET版本：";
            // 
            // llabScanDocumentRoot
            // 
            this.llabScanDocumentRoot.AutoSize = true;
            this.llabScanDocumentRoot.Location = new System.Drawing.Point(460, 46);
            this.llabScanDocumentRoot.Name = "llabScanDocumentRoot";
            this.llabScanDocumentRoot.Size = new System.Drawing.Size(53, 12);
            this.llabScanDocumentRoot.TabIndex = 5;
            this.llabScanDocumentRoot.TabStop = true;
            this.llabScanDocumentRoot.Text = "浏览目录";
            this.llabScanDocumentRoot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabScanDocumentRoot_LinkClicked);
            // 
            // llabScanLogDir
            // 
            this.llabScanLogDir.AutoSize = true;
            this.llabScanLogDir.Location = new System.Drawing.Point(460, 71);
            this.llabScanLogDir.Name = "llabScanLogDir";
            this.llabScanLogDir.Size = new System.Drawing.Size(53, 12);
            this.llabScanLogDir.TabIndex = 8;
            this.llabScanLogDir.TabStop = true;
            this.llabScanLogDir.Text = "浏览目录";
            this.llabScanLogDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabScanLogDir_LinkClicked);
            // 
            // groupBoxbtn
            // 
            this.groupBoxbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxbtn.Controls.Add(this.btnCancel);
            this.groupBoxbtn.Controls.Add(this.btnSave);
            this.groupBoxbtn.Location = new System.Drawing.Point(22, 401);
            this.groupBoxbtn.Name = "groupBoxbtn";
            this.groupBoxbtn.Size = new System.Drawing.Size(492, 50);
            this.groupBoxbtn.TabIndex = 15;
            this.groupBoxbtn.TabStop = false;
            // 
            // groupBoxConnectNum
            // 
            this.groupBoxConnectNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxConnectNum.Controls.Add(this.numUDConnectNumLimit);
            this.groupBoxConnectNum.Controls.Add(this.labLimitConnectNum);
            this.groupBoxConnectNum.Controls.Add(this.checkBoxLimitConnectNum);
            this.groupBoxConnectNum.Location = new System.Drawing.Point(310, 227);
            this.groupBoxConnectNum.Name = "groupBoxConnectNum";
            this.groupBoxConnectNum.Size = new System.Drawing.Size(204, 69);
            this.groupBoxConnectNum.TabIndex = 12;
            this.groupBoxConnectNum.TabStop = false;
            this.groupBoxConnectNum.Text = "网站连接";
            // 
            // numUDConnectNumLimit
            // 
            this.numUDConnectNumLimit.Location = new System.Drawing.Point(98, 39);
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
            this.labLimitConnectNum.Location = new System.Drawing.Point(12, 43);
            this.labLimitConnectNum.Name = "labLimitConnectNum";
            this.labLimitConnectNum.Size = new System.Drawing.Size(89, 12);
            this.labLimitConnectNum.TabIndex = 2;
            this.labLimitConnectNum.Text = "连接数限制为：";
            // 
            // checkBoxLimitConnectNum
            // 
            this.checkBoxLimitConnectNum.AutoSize = true;
            this.checkBoxLimitConnectNum.Location = new System.Drawing.Point(13, 20);
            this.checkBoxLimitConnectNum.Name = "checkBoxLimitConnectNum";
            this.checkBoxLimitConnectNum.Size = new System.Drawing.Size(120, 16);
            this.checkBoxLimitConnectNum.TabIndex = 0;
            this.checkBoxLimitConnectNum.Text = "不限制网站连接数";
            this.checkBoxLimitConnectNum.UseVisualStyleBackColor = true;
            this.checkBoxLimitConnectNum.CheckedChanged += new System.EventHandler(this.checkBoxLimitConnectNum_CheckedChanged);
            // 
            // groupBoxBandLimit
            // 
            this.groupBoxBandLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxBandLimit.Controls.Add(this.numUDBandLimit);
            this.groupBoxBandLimit.Controls.Add(this.labBandLimit);
            this.groupBoxBandLimit.Controls.Add(this.checkBoxBandLimit);
            this.groupBoxBandLimit.Location = new System.Drawing.Point(22, 227);
            this.groupBoxBandLimit.Name = "groupBoxBandLimit";
            this.groupBoxBandLimit.Size = new System.Drawing.Size(271, 69);
            this.groupBoxBandLimit.TabIndex = 11;
            this.groupBoxBandLimit.TabStop = false;
            this.groupBoxBandLimit.Text = "带宽限制";
            // 
            // numUDBandLimit
            // 
            this.numUDBandLimit.Location = new System.Drawing.Point(149, 39);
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
            // labBandLimit
            // 
            this.labBandLimit.AutoSize = true;
            this.labBandLimit.Location = new System.Drawing.Point(10, 43);
            this.labBandLimit.Name = "labBandLimit";
            this.labBandLimit.Size = new System.Drawing.Size(143, 12);
            this.labBandLimit.TabIndex = 2;
            this.labBandLimit.Text = "最大带宽（千字节/秒）：";
            // 
            // checkBoxBandLimit
            // 
            this.checkBoxBandLimit.AutoSize = true;
            this.checkBoxBandLimit.Location = new System.Drawing.Point(10, 20);
            this.checkBoxBandLimit.Name = "checkBoxBandLimit";
            this.checkBoxBandLimit.Size = new System.Drawing.Size(192, 16);
            this.checkBoxBandLimit.TabIndex = 0;
            this.checkBoxBandLimit.Text = "不限制网站可以使用的网络带宽";
            this.checkBoxBandLimit.UseVisualStyleBackColor = true;
            this.checkBoxBandLimit.CheckedChanged += new System.EventHandler(this.checkBoxBandLimit_CheckedChanged);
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
            this.groupBoxDefaultDoc.Location = new System.Drawing.Point(218, 91);
            this.groupBoxDefaultDoc.Name = "groupBoxDefaultDoc";
            this.groupBoxDefaultDoc.Size = new System.Drawing.Size(189, 132);
            this.groupBoxDefaultDoc.TabIndex = 10;
            this.groupBoxDefaultDoc.TabStop = false;
            this.groupBoxDefaultDoc.Text = "默认文档";
            // 
            // listBoxDefaultDoc
            // 
            this.listBoxDefaultDoc.BackColor = System.Drawing.Color.White;
            this.listBoxDefaultDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxDefaultDoc.FormattingEnabled = true;
            this.listBoxDefaultDoc.ItemHeight = 12;
            this.listBoxDefaultDoc.Location = new System.Drawing.Point(8, 20);
            this.listBoxDefaultDoc.Name = "listBoxDefaultDoc";
            this.listBoxDefaultDoc.Size = new System.Drawing.Size(148, 74);
            this.listBoxDefaultDoc.TabIndex = 0;
            // 
            // groupBoxSetFakeStatic
            // 
            this.groupBoxSetFakeStatic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBoxSetFakeStatic.Controls.Add(this.btnSetFakeStatic);
            this.groupBoxSetFakeStatic.Controls.Add(this.labFakeStaticMessage);
            this.groupBoxSetFakeStatic.Location = new System.Drawing.Point(22, 232);
            this.groupBoxSetFakeStatic.Name = "groupBoxSetFakeStatic";
            this.groupBoxSetFakeStatic.Size = new System.Drawing.Size(491, 55);
            this.groupBoxSetFakeStatic.TabIndex = 49;
            this.groupBoxSetFakeStatic.TabStop = false;
            this.groupBoxSetFakeStatic.Text = "伪静态设置";
            // 
            // labFakeStaticMessage
            // 
            this.labFakeStaticMessage.AutoSize = true;
            this.labFakeStaticMessage.ForeColor = System.Drawing.Color.Red;
            this.labFakeStaticMessage.Location = new System.Drawing.Point(11, 26);
            this.labFakeStaticMessage.Name = "labFakeStaticMessage";
            this.labFakeStaticMessage.Size = new System.Drawing.Size(0, 12);
            this.labFakeStaticMessage.TabIndex = 0;
            // 
            // labInstruction
            // 
            this.labInstruction.AutoSize = true;
            this.labInstruction.Location = new System.Drawing.Point(22, 41);
            this.labInstruction.Name = "labInstruction";
            this.labInstruction.Size = new System.Drawing.Size(497, 72);
            this.labInstruction.TabIndex = 2;
            this.labInstruction.Text = "     欢迎使用示例软件有限公司制作的小骑士站点管理模块！此模块可为您的\r\n服务器管理IIS、Apache、Nginx三种Web服务器上的站点，操作方便、快捷，是您管理服务器\r\n站点的一个不错的选择。\r\n\r\n  " +
    "   ◇ 注意：如果您的服务器使用的IIS为IIS 7，请以超级用户的身份登录服务器，否则，\r\n小骑士将没有权限管理您的IIS站点。";
            this.labInstruction.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "WebServer.png");
            this.imageList1.Images.SetKeyName(1, "IIS.jpg");
            this.imageList1.Images.SetKeyName(2, "IIS_Stop.gif");
            this.imageList1.Images.SetKeyName(3, "IIS_NoExist.gif");
            this.imageList1.Images.SetKeyName(4, "apache.jpg");
            this.imageList1.Images.SetKeyName(5, "apache_Stop.gif");
            this.imageList1.Images.SetKeyName(6, "apache_NoExist.gif");
            this.imageList1.Images.SetKeyName(7, "nginx.jpg");
            this.imageList1.Images.SetKeyName(8, "nginx_Stop.gif");
            this.imageList1.Images.SetKeyName(9, "nginx_NoExist.gif");
            this.imageList1.Images.SetKeyName(10, "webRunning.gif");
            this.imageList1.Images.SetKeyName(11, "web_Stop.gif");
            // 
            // treeViewSiteList
            // 
            this.treeViewSiteList.FullRowSelect = true;
            this.treeViewSiteList.ImageIndex = 0;
            this.treeViewSiteList.ImageList = this.imageList1;
            this.treeViewSiteList.ItemHeight = 20;
            this.treeViewSiteList.Location = new System.Drawing.Point(8, 6);
            this.treeViewSiteList.Name = "treeViewSiteList";
            treeNode1.ContextMenuStrip = this.cMenuStripWebServerNode;
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "IISWebSvr";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "IIS";
            treeNode2.ContextMenuStrip = this.cMenuStripWebServerNode;
            treeNode2.ImageIndex = 4;
            treeNode2.Name = "ApacheWebSvr";
            treeNode2.SelectedImageIndex = 4;
            treeNode2.Text = "Apache";
            treeNode3.ContextMenuStrip = this.cMenuStripWebServerNode;
            treeNode3.ImageIndex = 7;
            treeNode3.Name = "NginxWebSvr";
            treeNode3.SelectedImageIndex = 7;
            treeNode3.Text = "Nginx";
            treeNode4.ImageKey = "WebServer.png";
            treeNode4.Name = "WebServerRootNode";
            treeNode4.SelectedImageIndex = 0;
            treeNode4.Text = "本地服务器";
            this.treeViewSiteList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.treeViewSiteList.SelectedImageIndex = 3;
            this.treeViewSiteList.Size = new System.Drawing.Size(229, 454);
            this.treeViewSiteList.TabIndex = 0;
            this.treeViewSiteList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSiteList_AfterSelect);
            this.treeViewSiteList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSiteList_NodeMouseClick);
            // 
            // saveFileDialogSiteConfig
            // 
            this.saveFileDialogSiteConfig.DefaultExt = "wsc";
            this.saveFileDialogSiteConfig.Filter = "站点信息文件（*.wsc）|*.wsc";
            this.saveFileDialogSiteConfig.OverwritePrompt = false;
            this.saveFileDialogSiteConfig.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialogSiteConfig_FileOk);
            // 
            // openFileDialogSiteConfig
            // 
            this.openFileDialogSiteConfig.DefaultExt = "wsc";
            this.openFileDialogSiteConfig.Filter = "站点信息文件（*.wsc）|*.wsc";
            // 
            // btnSetIISFakeStatic
            // 
            this.btnSetIISFakeStatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetIISFakeStatic.Location = new System.Drawing.Point(343, 13);
            this.btnSetIISFakeStatic.Name = "btnSetIISFakeStatic";
            this.btnSetIISFakeStatic.NormalImage = null;
            this.btnSetIISFakeStatic.PressedImage = null;
            this.btnSetIISFakeStatic.Size = new System.Drawing.Size(136, 23);
            this.btnSetIISFakeStatic.TabIndex = 3;
            this.btnSetIISFakeStatic.Text = "设置伪静态规则";
            this.btnSetIISFakeStatic.UseVisualStyleBackColor = true;
            this.btnSetIISFakeStatic.Click += new System.EventHandler(this.btnSetIISFakeStatic_Click);
            // 
            // btnBrowserDocroot
            // 
            this.btnBrowserDocroot.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowserDocroot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowserDocroot.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowserDocroot.Location = new System.Drawing.Point(462, 38);
            this.btnBrowserDocroot.Name = "btnBrowserDocroot";
            this.btnBrowserDocroot.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBrowserDocroot.NormalImage")));
            this.btnBrowserDocroot.PressedImage = null;
            this.btnBrowserDocroot.Size = new System.Drawing.Size(24, 24);
            this.btnBrowserDocroot.TabIndex = 4;
            this.btnBrowserDocroot.UseVisualStyleBackColor = false;
            this.btnBrowserDocroot.Click += new System.EventHandler(this.btnBrowserDocroot_Click);
            // 
            // btnBrowserLogDir
            // 
            this.btnBrowserLogDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowserLogDir.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowserLogDir.Location = new System.Drawing.Point(462, 63);
            this.btnBrowserLogDir.Name = "btnBrowserLogDir";
            this.btnBrowserLogDir.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBrowserLogDir.NormalImage")));
            this.btnBrowserLogDir.PressedImage = null;
            this.btnBrowserLogDir.Size = new System.Drawing.Size(24, 24);
            this.btnBrowserLogDir.TabIndex = 7;
            this.btnBrowserLogDir.UseVisualStyleBackColor = true;
            this.btnBrowserLogDir.Click += new System.EventHandler(this.btnBrowserLogDir_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(286, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.取消;
            this.btnCancel.PressedImage = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(114, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSave.NormalImage")));
            this.btnSave.PressedImage = null;
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // btnAddDomain
            // 
            this.btnAddDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDomain.ForeColor = System.Drawing.Color.Transparent;
            this.btnAddDomain.Location = new System.Drawing.Point(161, 99);
            this.btnAddDomain.Name = "btnAddDomain";
            this.btnAddDomain.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnAddDomain.NormalImage")));
            this.btnAddDomain.PressedImage = null;
            this.btnAddDomain.Size = new System.Drawing.Size(23, 23);
            this.btnAddDomain.TabIndex = 2;
            this.btnAddDomain.UseVisualStyleBackColor = true;
            this.btnAddDomain.Click += new System.EventHandler(this.btnAddDomain_Click);
            // 
            // btnDelDomain
            // 
            this.btnDelDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelDomain.ForeColor = System.Drawing.Color.Transparent;
            this.btnDelDomain.Location = new System.Drawing.Point(161, 72);
            this.btnDelDomain.Name = "btnDelDomain";
            this.btnDelDomain.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDelDomain.NormalImage")));
            this.btnDelDomain.PressedImage = null;
            this.btnDelDomain.Size = new System.Drawing.Size(23, 23);
            this.btnDelDomain.TabIndex = 3;
            this.btnDelDomain.UseVisualStyleBackColor = true;
            this.btnDelDomain.Click += new System.EventHandler(this.btnDelDomain_Click);
            // 
            // btnSetFakeStatic
            // 
            this.btnSetFakeStatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetFakeStatic.Location = new System.Drawing.Point(343, 19);
            this.btnSetFakeStatic.Name = "btnSetFakeStatic";
            this.btnSetFakeStatic.NormalImage = null;
            this.btnSetFakeStatic.PressedImage = null;
            this.btnSetFakeStatic.Size = new System.Drawing.Size(136, 23);
            this.btnSetFakeStatic.TabIndex = 4;
            this.btnSetFakeStatic.Text = "设置伪静态规则";
            this.btnSetFakeStatic.UseVisualStyleBackColor = true;
            this.btnSetFakeStatic.Click += new System.EventHandler(this.btnSetFakeStatic_Click);
            // 
            // ucSiteManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.Controls.Add(this.treeViewSiteList);
            this.Controls.Add(this.groupBoxSite);
            this.Name = "ucSiteManager";
            this.Size = new System.Drawing.Size(788, 460);
            this.Load += new System.EventHandler(this.ucSiteManager_Load);
            this.cMenuStripWebServerNode.ResumeLayout(false);
            this.groupBoxDomain.ResumeLayout(false);
            this.groupBoxDomain.PerformLayout();
            this.cMenuStripSiteNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUDSitePort)).EndInit();
            this.groupBoxFTP.ResumeLayout(false);
            this.groupBoxFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuotaValue)).EndInit();
            this.groupBoxSite.ResumeLayout(false);
            this.groupBoxSite.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBoxIISSet.ResumeLayout(false);
            this.groupBoxIISSet.PerformLayout();
            this.groupBoxbtn.ResumeLayout(false);
            this.groupBoxConnectNum.ResumeLayout(false);
            this.groupBoxConnectNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDConnectNumLimit)).EndInit();
            this.groupBoxBandLimit.ResumeLayout(false);
            this.groupBoxBandLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDBandLimit)).EndInit();
            this.groupBoxDefaultDoc.ResumeLayout(false);
            this.groupBoxDefaultDoc.PerformLayout();
            this.groupBoxSetFakeStatic.ResumeLayout(false);
            this.groupBoxSetFakeStatic.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDomain;
        private System.Windows.Forms.TextBox tbAddDomain;
        private System.Windows.Forms.ListBox listBoxDomainList;
        private System.Windows.Forms.TextBox tbLogDir;
        protected System.Windows.Forms.ContextMenuStrip cMenuStripWebServerNode;
        private System.Windows.Forms.ToolStripMenuItem tSMItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem tSMItemNewSite;
        private System.Windows.Forms.TextBox tbAddDefaultDoc;
        private System.Windows.Forms.Label labLogDir;
        protected System.Windows.Forms.ContextMenuStrip cMenuStripSiteNode;
        private System.Windows.Forms.ToolStripMenuItem tSMItemRefreshSite;
        private System.Windows.Forms.ToolStripMenuItem tSMItemEdit;
        private System.Windows.Forms.ToolStripMenuItem tSMItemStart;
        private System.Windows.Forms.ToolStripMenuItem tSMItemStop;
        private System.Windows.Forms.ToolStripMenuItem tSMItemDel;
        private System.Windows.Forms.TextBox tbDocumentRootCopy;
        private System.Windows.Forms.NumericUpDown numUDSitePort;
        private System.Windows.Forms.TextBox tbWebsiteNameCopy;
        private System.Windows.Forms.LinkLabel llabScanWebsite;
        private System.Windows.Forms.Label labTCPPort;
        private System.Windows.Forms.TextBox tbDocumentRoot;
        private System.Windows.Forms.Label labDocRootDir;
        private System.Windows.Forms.TextBox tbWebsiteName;
        private System.Windows.Forms.Label labWebsiteName;
        private System.Windows.Forms.GroupBox groupBoxFTP;
        private System.Windows.Forms.Label labFtpTip;
        private System.Windows.Forms.TextBox tbFtpPwd;
        private System.Windows.Forms.Label labFtpPwd;
        private System.Windows.Forms.TextBox tbFtpUser;
        private System.Windows.Forms.Label labFtpUser;
        private Mirevo.RemoteManager.Controls.ButtonEx btnCancel;
        private System.Windows.Forms.GroupBox groupBoxSite;
        private Mirevo.RemoteManager.Controls.ButtonEx btnBrowserLogDir;
        private System.Windows.Forms.GroupBox groupBoxbtn;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSave;
        private System.Windows.Forms.GroupBox groupBoxConnectNum;
        private System.Windows.Forms.NumericUpDown numUDConnectNumLimit;
        private System.Windows.Forms.Label labLimitConnectNum;
        private System.Windows.Forms.CheckBox checkBoxLimitConnectNum;
        private System.Windows.Forms.GroupBox groupBoxBandLimit;
        private System.Windows.Forms.NumericUpDown numUDBandLimit;
        private System.Windows.Forms.Label labBandLimit;
        private System.Windows.Forms.CheckBox checkBoxBandLimit;
        private System.Windows.Forms.GroupBox groupBoxDefaultDoc;
        private System.Windows.Forms.ListBox listBoxDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnBrowserDocroot;
        private System.Windows.Forms.LinkLabel llabScanLogDir;
        private System.Windows.Forms.LinkLabel llabScanDocumentRoot;
        private Mirevo.RemoteManager.Controls.ButtonEx btnAddDomain;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDelDomain;
        private Mirevo.RemoteManager.Controls.ButtonEx btnAddDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDelDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDownDefaultDoc;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUpDefaultDoc;
        private System.Windows.Forms.GroupBox groupBoxIISSet;
        private System.Windows.Forms.Label labASPNETVer;
        private System.Windows.Forms.ComboBox cbSiteDotVer;
        private System.Windows.Forms.CheckBox checkBoxAppPool;
        private System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.TreeView treeViewSiteList;
        private System.Threading.Thread serverthread;
        private System.Windows.Forms.ToolStripMenuItem tSMItemStartWebServer;
        private System.Windows.Forms.ToolStripMenuItem tSMItemStopWebServer;
        private System.Windows.Forms.ToolStripMenuItem tSMItemRefreshWebServer;
        private System.Windows.Forms.ToolStripMenuItem tSMItemRestartWebServer;
        private System.Windows.Forms.Label labInstruction;
        private System.Windows.Forms.Label labMarkLimited;
        private System.Windows.Forms.Label labMarkFTP;
        private System.Windows.Forms.Label labMarkIISSet;
        private System.Windows.Forms.Label labMarkBtn;
        private System.Windows.Forms.ToolStripMenuItem tSItemImportSiteConfig;
        private System.Windows.Forms.ToolStripMenuItem tSMItemExportSiteConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSiteConfig;
        private System.Windows.Forms.OpenFileDialog openFileDialogSiteConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tSMItemCreateDatebase;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSetIISFakeStatic;
        private System.Windows.Forms.GroupBox groupBoxSetFakeStatic;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSetFakeStatic;
        private System.Windows.Forms.Label labFakeStaticMessage;
        private System.Windows.Forms.Label lbQuota;
        private System.Windows.Forms.Label lbQuotaExt;
        private System.Windows.Forms.NumericUpDown QuotaValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox scriptMap;

    }
}
