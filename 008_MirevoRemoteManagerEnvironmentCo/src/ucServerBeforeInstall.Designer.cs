using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    public class ucServerBeforeInstall : UserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucServerBeforeInstall));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.portValue = new System.Windows.Forms.NumericUpDown();
            this.lbSelectPort = new System.Windows.Forms.Label();
            this.cbVersion = new System.Windows.Forms.ComboBox();
            this.lbWebServerName = new System.Windows.Forms.Label();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.labVersionMessage = new System.Windows.Forms.Label();
            this.rbNginx = new System.Windows.Forms.RadioButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.rbApache = new System.Windows.Forms.RadioButton();
            this.rbIIS = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnReturnZend = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.lZendPath = new System.Windows.Forms.Label();
            this.cbZendVersion = new System.Windows.Forms.ComboBox();
            this.lServuPath = new System.Windows.Forms.Label();
            this.cbZendOld = new System.Windows.Forms.CheckBox();
            this.btnUninstallZend = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cbZendNew = new System.Windows.Forms.CheckBox();
            this.btnUnInstallServu = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnInstallServu = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnUninstallMySql = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cbServuOld = new System.Windows.Forms.CheckBox();
            this.lZendLocation = new System.Windows.Forms.Label();
            this.lPhpMyAdminLocation = new System.Windows.Forms.Label();
            this.lServuLocation = new System.Windows.Forms.Label();
            this.lMysqlLocation = new System.Windows.Forms.Label();
            this.lServuVersion = new System.Windows.Forms.Label();
            this.lMysqlVersion = new System.Windows.Forms.Label();
            this.cbServuVersion = new System.Windows.Forms.ComboBox();
            this.cbMySqlOld = new System.Windows.Forms.CheckBox();
            this.bReturnPhp = new System.Windows.Forms.Button();
            this.lPhpLocation = new System.Windows.Forms.Label();
            this.lPhpMyAdminPath = new System.Windows.Forms.Label();
            this.lMysqlPath = new System.Windows.Forms.Label();
            this.lPhpPath = new System.Windows.Forms.Label();
            this.lPhpVersion = new System.Windows.Forms.Label();
            this.cbExistPhpInfo = new System.Windows.Forms.CheckBox();
            this.llUseExistZend = new System.Windows.Forms.LinkLabel();
            this.llUseExistPhpMyAdmin = new System.Windows.Forms.LinkLabel();
            this.llUseExistPhp = new System.Windows.Forms.LinkLabel();
            this.cbShtml = new System.Windows.Forms.CheckBox();
            this.cbAspnet = new System.Windows.Forms.CheckBox();
            this.cbAsp = new System.Windows.Forms.CheckBox();
            this.cbPhp = new System.Windows.Forms.CheckBox();
            this.cbFakeStatic = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new Mirevo.RemoteManager.Controls.ProgressBar(this.components);
            this.btnUninstallPhp = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnUninstallPhpMyAdmin = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnReturnPhpMyAdmin = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnInstallRouthSelect = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.txtInstallRouth = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPhpMyadminOld = new System.Windows.Forms.CheckBox();
            this.cbPhpMyadminVersion = new System.Windows.Forms.ComboBox();
            this.cbPhpmyAdminNew = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPhpVersion = new System.Windows.Forms.ComboBox();
            this.cbPhpNew = new System.Windows.Forms.CheckBox();
            this.lPhp = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnInstallPhp = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnInstallMySql = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnInstallPhpMyAdmin = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cbServuNew = new System.Windows.Forms.CheckBox();
            this.btnInstallZend = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.cbMySqlVersion = new System.Windows.Forms.ComboBox();
            this.cbMySqlNew = new System.Windows.Forms.CheckBox();
            this.btnAutoInstall = new System.Windows.Forms.Button();
            this.btnAutoUnInstallServer = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.backgroundWorkerRefreshForm = new System.ComponentModel.BackgroundWorker();
            this.bgwCheck = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portValue)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.portValue);
            this.groupBox1.Controls.Add(this.lbSelectPort);
            this.groupBox1.Controls.Add(this.cbVersion);
            this.groupBox1.Controls.Add(this.lbWebServerName);
            this.groupBox1.Controls.Add(this.btnUninstall);
            this.groupBox1.Controls.Add(this.labVersionMessage);
            this.groupBox1.Controls.Add(this.rbNginx);
            this.groupBox1.Controls.Add(this.rbApache);
            this.groupBox1.Controls.Add(this.rbIIS);
            this.groupBox1.Location = new System.Drawing.Point(0, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(774, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择Web服务器";
            // 
            // portValue
            // 
            this.portValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.portValue.Location = new System.Drawing.Point(670, 32);
            this.portValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portValue.Name = "portValue";
            this.portValue.Size = new System.Drawing.Size(77, 21);
            this.portValue.TabIndex = 8;
            this.portValue.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // lbSelectPort
            // 
            this.lbSelectPort.AutoSize = true;
            this.lbSelectPort.Location = new System.Drawing.Point(608, 36);
            this.lbSelectPort.Name = "lbSelectPort";
            this.lbSelectPort.Size = new System.Drawing.Size(65, 12);
            this.lbSelectPort.TabIndex = 7;
            this.lbSelectPort.Text = "选择端口：";
            // 
            // cbVersion
            // 
            this.cbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersion.FormattingEnabled = true;
            this.cbVersion.Location = new System.Drawing.Point(500, 32);
            this.cbVersion.Name = "cbVersion";
            this.cbVersion.Size = new System.Drawing.Size(88, 20);
            this.cbVersion.TabIndex = 6;
            // 
            // lbWebServerName
            // 
            this.lbWebServerName.AutoSize = true;
            this.lbWebServerName.Location = new System.Drawing.Point(459, 36);
            this.lbWebServerName.Name = "lbWebServerName";
            this.lbWebServerName.Size = new System.Drawing.Size(35, 12);
            this.lbWebServerName.TabIndex = 5;
            this.lbWebServerName.Text = "IIS：";
            // 
            // btnUninstall
            // 
            this.btnUninstall.Location = new System.Drawing.Point(345, 32);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(82, 20);
            this.btnUninstall.TabIndex = 4;
            this.btnUninstall.Text = "卸载";
            this.btnUninstall.UseVisualStyleBackColor = false;
            this.btnUninstall.Visible = false;
            // 
            // labVersionMessage
            // 
            this.labVersionMessage.AutoSize = true;
            this.labVersionMessage.Location = new System.Drawing.Point(100, 36);
            this.labVersionMessage.Name = "labVersionMessage";
            this.labVersionMessage.Size = new System.Drawing.Size(131, 12);
            this.labVersionMessage.TabIndex = 3;
            this.labVersionMessage.Text = "正在检测你的服务器...";
            // 
            // rbNginx
            // 
            this.rbNginx.AutoSize = true;
            this.rbNginx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNginx.ImageIndex = 2;
            this.rbNginx.ImageList = this.imageList1;
            this.rbNginx.Location = new System.Drawing.Point(483, 11);
            this.rbNginx.Name = "rbNginx";
            this.rbNginx.Size = new System.Drawing.Size(78, 20);
            this.rbNginx.TabIndex = 2;
            this.rbNginx.Tag = "Nginx";
            this.rbNginx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNginx.UseVisualStyleBackColor = true;
            this.rbNginx.CheckedChanged += new System.EventHandler(this.rbServer_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IIS2.jpg");
            this.imageList1.Images.SetKeyName(1, "apache2.jpg");
            this.imageList1.Images.SetKeyName(2, "nginx2.jpg");
            // 
            // rbApache
            // 
            this.rbApache.AutoSize = true;
            this.rbApache.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbApache.ImageIndex = 1;
            this.rbApache.ImageList = this.imageList1;
            this.rbApache.Location = new System.Drawing.Point(327, 11);
            this.rbApache.Name = "rbApache";
            this.rbApache.Size = new System.Drawing.Size(78, 20);
            this.rbApache.TabIndex = 1;
            this.rbApache.Tag = "Apache";
            this.rbApache.UseVisualStyleBackColor = true;
            this.rbApache.CheckedChanged += new System.EventHandler(this.rbServer_CheckedChanged);
            // 
            // rbIIS
            // 
            this.rbIIS.AutoSize = true;
            this.rbIIS.Checked = true;
            this.rbIIS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbIIS.ImageIndex = 0;
            this.rbIIS.ImageList = this.imageList1;
            this.rbIIS.Location = new System.Drawing.Point(171, 11);
            this.rbIIS.Name = "rbIIS";
            this.rbIIS.Size = new System.Drawing.Size(78, 20);
            this.rbIIS.TabIndex = 0;
            this.rbIIS.TabStop = true;
            this.rbIIS.Tag = "IIS";
            this.rbIIS.UseVisualStyleBackColor = true;
            this.rbIIS.CheckedChanged += new System.EventHandler(this.rbServer_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReturnZend);
            this.groupBox2.Controls.Add(this.lZendPath);
            this.groupBox2.Controls.Add(this.cbZendVersion);
            this.groupBox2.Controls.Add(this.lServuPath);
            this.groupBox2.Controls.Add(this.cbZendOld);
            this.groupBox2.Controls.Add(this.btnUninstallZend);
            this.groupBox2.Controls.Add(this.cbZendNew);
            this.groupBox2.Controls.Add(this.btnUnInstallServu);
            this.groupBox2.Controls.Add(this.btnInstallServu);
            this.groupBox2.Controls.Add(this.btnUninstallMySql);
            this.groupBox2.Controls.Add(this.cbServuOld);
            this.groupBox2.Controls.Add(this.lZendLocation);
            this.groupBox2.Controls.Add(this.lPhpMyAdminLocation);
            this.groupBox2.Controls.Add(this.lServuLocation);
            this.groupBox2.Controls.Add(this.lMysqlLocation);
            this.groupBox2.Controls.Add(this.lServuVersion);
            this.groupBox2.Controls.Add(this.lMysqlVersion);
            this.groupBox2.Controls.Add(this.cbServuVersion);
            this.groupBox2.Controls.Add(this.cbMySqlOld);
            this.groupBox2.Controls.Add(this.bReturnPhp);
            this.groupBox2.Controls.Add(this.lPhpLocation);
            this.groupBox2.Controls.Add(this.lPhpMyAdminPath);
            this.groupBox2.Controls.Add(this.lMysqlPath);
            this.groupBox2.Controls.Add(this.lPhpPath);
            this.groupBox2.Controls.Add(this.lPhpVersion);
            this.groupBox2.Controls.Add(this.cbExistPhpInfo);
            this.groupBox2.Controls.Add(this.llUseExistZend);
            this.groupBox2.Controls.Add(this.llUseExistPhpMyAdmin);
            this.groupBox2.Controls.Add(this.llUseExistPhp);
            this.groupBox2.Controls.Add(this.cbShtml);
            this.groupBox2.Controls.Add(this.cbAspnet);
            this.groupBox2.Controls.Add(this.cbAsp);
            this.groupBox2.Controls.Add(this.cbPhp);
            this.groupBox2.Controls.Add(this.cbFakeStatic);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.btnUninstallPhp);
            this.groupBox2.Controls.Add(this.btnUninstallPhpMyAdmin);
            this.groupBox2.Controls.Add(this.btnReturnPhpMyAdmin);
            this.groupBox2.Controls.Add(this.btnInstallRouthSelect);
            this.groupBox2.Controls.Add(this.txtInstallRouth);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbPhpMyadminOld);
            this.groupBox2.Controls.Add(this.cbPhpMyadminVersion);
            this.groupBox2.Controls.Add(this.cbPhpmyAdminNew);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cbPhpVersion);
            this.groupBox2.Controls.Add(this.cbPhpNew);
            this.groupBox2.Controls.Add(this.lPhp);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.btnInstallPhp);
            this.groupBox2.Controls.Add(this.btnInstallMySql);
            this.groupBox2.Controls.Add(this.btnInstallPhpMyAdmin);
            this.groupBox2.Controls.Add(this.cbServuNew);
            this.groupBox2.Controls.Add(this.btnInstallZend);
            this.groupBox2.Controls.Add(this.cbMySqlVersion);
            this.groupBox2.Controls.Add(this.cbMySqlNew);
            this.groupBox2.Location = new System.Drawing.Point(0, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(774, 327);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可选组件包";
            // 
            // btnReturnZend
            // 
            this.btnReturnZend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnZend.Location = new System.Drawing.Point(628, 180);
            this.btnReturnZend.Name = "btnReturnZend";
            this.btnReturnZend.NormalImage = null;
            this.btnReturnZend.PressedImage = null;
            this.btnReturnZend.Size = new System.Drawing.Size(46, 23);
            this.btnReturnZend.TabIndex = 72;
            this.btnReturnZend.Text = "返回";
            this.btnReturnZend.UseVisualStyleBackColor = false;
            this.btnReturnZend.Visible = false;
            // 
            // lZendPath
            // 
            this.lZendPath.AutoSize = true;
            this.lZendPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lZendPath.Location = new System.Drawing.Point(300, 185);
            this.lZendPath.MaximumSize = new System.Drawing.Size(320, 29);
            this.lZendPath.Name = "lZendPath";
            this.lZendPath.Size = new System.Drawing.Size(82, 12);
            this.lZendPath.TabIndex = 89;
            this.lZendPath.Text = "C:\\IMP\\Zend";
            this.lZendPath.Visible = false;
            // 
            // cbZendVersion
            // 
            this.cbZendVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZendVersion.FormattingEnabled = true;
            this.cbZendVersion.Location = new System.Drawing.Point(190, 182);
            this.cbZendVersion.Name = "cbZendVersion";
            this.cbZendVersion.Size = new System.Drawing.Size(120, 20);
            this.cbZendVersion.TabIndex = 34;
            // 
            // lServuPath
            // 
            this.lServuPath.AutoSize = true;
            this.lServuPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lServuPath.Location = new System.Drawing.Point(300, 146);
            this.lServuPath.MaximumSize = new System.Drawing.Size(320, 29);
            this.lServuPath.Name = "lServuPath";
            this.lServuPath.Size = new System.Drawing.Size(89, 12);
            this.lServuPath.TabIndex = 89;
            this.lServuPath.Text = "C:\\IMP\\MySql";
            this.lServuPath.Visible = false;
            // 
            // cbZendOld
            // 
            this.cbZendOld.AutoSize = true;
            this.cbZendOld.Checked = true;
            this.cbZendOld.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZendOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbZendOld.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbZendOld.ForeColor = System.Drawing.Color.Green;
            this.cbZendOld.Location = new System.Drawing.Point(99, 183);
            this.cbZendOld.Name = "cbZendOld";
            this.cbZendOld.Size = new System.Drawing.Size(86, 16);
            this.cbZendOld.TabIndex = 36;
            this.cbZendOld.Text = "已有版本：";
            this.cbZendOld.UseVisualStyleBackColor = true;
            this.cbZendOld.Visible = false;
            // 
            // btnUninstallZend
            // 
            this.btnUninstallZend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUninstallZend.Location = new System.Drawing.Point(675, 180);
            this.btnUninstallZend.Name = "btnUninstallZend";
            this.btnUninstallZend.NormalImage = null;
            this.btnUninstallZend.PressedImage = null;
            this.btnUninstallZend.Size = new System.Drawing.Size(92, 23);
            this.btnUninstallZend.TabIndex = 70;
            this.btnUninstallZend.Text = "卸载";
            this.btnUninstallZend.UseVisualStyleBackColor = false;
            this.btnUninstallZend.Visible = false;
            this.btnUninstallZend.Click += new System.EventHandler(this.btnZendUnInstall_Click);
            // 
            // cbZendNew
            // 
            this.cbZendNew.AutoSize = true;
            this.cbZendNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbZendNew.Location = new System.Drawing.Point(99, 183);
            this.cbZendNew.Name = "cbZendNew";
            this.cbZendNew.Size = new System.Drawing.Size(93, 16);
            this.cbZendNew.TabIndex = 33;
            this.cbZendNew.Text = "安装新版本：";
            this.cbZendNew.UseVisualStyleBackColor = true;
            // 
            // btnUnInstallServu
            // 
            this.btnUnInstallServu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnInstallServu.Location = new System.Drawing.Point(675, 141);
            this.btnUnInstallServu.Name = "btnUnInstallServu";
            this.btnUnInstallServu.NormalImage = null;
            this.btnUnInstallServu.PressedImage = null;
            this.btnUnInstallServu.Size = new System.Drawing.Size(92, 23);
            this.btnUnInstallServu.TabIndex = 67;
            this.btnUnInstallServu.Text = "卸载";
            this.btnUnInstallServu.UseVisualStyleBackColor = false;
            this.btnUnInstallServu.Visible = false;
            this.btnUnInstallServu.Click += new System.EventHandler(this.btnServuUnInstall_Click);
            // 
            // btnInstallServu
            // 
            this.btnInstallServu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallServu.Location = new System.Drawing.Point(675, 141);
            this.btnInstallServu.Name = "btnInstallServu";
            this.btnInstallServu.NormalImage = null;
            this.btnInstallServu.PressedImage = null;
            this.btnInstallServu.Size = new System.Drawing.Size(92, 23);
            this.btnInstallServu.TabIndex = 68;
            this.btnInstallServu.Text = "独立安装";
            this.btnInstallServu.UseVisualStyleBackColor = false;
            this.btnInstallServu.Click += new System.EventHandler(this.btnServuIndependentInstall_Click);
            // 
            // btnUninstallMySql
            // 
            this.btnUninstallMySql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUninstallMySql.Location = new System.Drawing.Point(675, 63);
            this.btnUninstallMySql.Name = "btnUninstallMySql";
            this.btnUninstallMySql.NormalImage = null;
            this.btnUninstallMySql.PressedImage = null;
            this.btnUninstallMySql.Size = new System.Drawing.Size(92, 23);
            this.btnUninstallMySql.TabIndex = 64;
            this.btnUninstallMySql.Text = "卸载";
            this.btnUninstallMySql.UseVisualStyleBackColor = false;
            this.btnUninstallMySql.Visible = false;
            this.btnUninstallMySql.Click += new System.EventHandler(this.btnMySqlUninstall_Click);
            // 
            // cbServuOld
            // 
            this.cbServuOld.AutoSize = true;
            this.cbServuOld.Checked = true;
            this.cbServuOld.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbServuOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbServuOld.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbServuOld.ForeColor = System.Drawing.Color.Green;
            this.cbServuOld.Location = new System.Drawing.Point(99, 144);
            this.cbServuOld.Name = "cbServuOld";
            this.cbServuOld.Size = new System.Drawing.Size(86, 16);
            this.cbServuOld.TabIndex = 45;
            this.cbServuOld.Text = "已有版本：";
            this.cbServuOld.UseVisualStyleBackColor = true;
            this.cbServuOld.Visible = false;
            // 
            // lZendLocation
            // 
            this.lZendLocation.AutoSize = true;
            this.lZendLocation.Location = new System.Drawing.Point(259, 185);
            this.lZendLocation.Name = "lZendLocation";
            this.lZendLocation.Size = new System.Drawing.Size(41, 12);
            this.lZendLocation.TabIndex = 89;
            this.lZendLocation.Text = "位于：";
            // 
            // lPhpMyAdminLocation
            // 
            this.lPhpMyAdminLocation.AutoSize = true;
            this.lPhpMyAdminLocation.Location = new System.Drawing.Point(259, 106);
            this.lPhpMyAdminLocation.Name = "lPhpMyAdminLocation";
            this.lPhpMyAdminLocation.Size = new System.Drawing.Size(41, 12);
            this.lPhpMyAdminLocation.TabIndex = 89;
            this.lPhpMyAdminLocation.Text = "位于：";
            this.lPhpMyAdminLocation.Visible = false;
            // 
            // lServuLocation
            // 
            this.lServuLocation.AutoSize = true;
            this.lServuLocation.Location = new System.Drawing.Point(259, 146);
            this.lServuLocation.Name = "lServuLocation";
            this.lServuLocation.Size = new System.Drawing.Size(41, 12);
            this.lServuLocation.TabIndex = 89;
            this.lServuLocation.Text = "位于：";
            this.lServuLocation.Visible = false;
            // 
            // lMysqlLocation
            // 
            this.lMysqlLocation.AutoSize = true;
            this.lMysqlLocation.Location = new System.Drawing.Point(259, 68);
            this.lMysqlLocation.Name = "lMysqlLocation";
            this.lMysqlLocation.Size = new System.Drawing.Size(41, 12);
            this.lMysqlLocation.TabIndex = 89;
            this.lMysqlLocation.Text = "位于：";
            this.lMysqlLocation.Visible = false;
            // 
            // lServuVersion
            // 
            this.lServuVersion.AutoSize = true;
            this.lServuVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lServuVersion.ForeColor = System.Drawing.Color.Red;
            this.lServuVersion.Location = new System.Drawing.Point(187, 146);
            this.lServuVersion.Name = "lServuVersion";
            this.lServuVersion.Size = new System.Drawing.Size(47, 12);
            this.lServuVersion.TabIndex = 88;
            this.lServuVersion.Text = "6.4.04";
            this.lServuVersion.Visible = false;
            // 
            // lMysqlVersion
            // 
            this.lMysqlVersion.AutoSize = true;
            this.lMysqlVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMysqlVersion.ForeColor = System.Drawing.Color.Red;
            this.lMysqlVersion.Location = new System.Drawing.Point(187, 68);
            this.lMysqlVersion.Name = "lMysqlVersion";
            this.lMysqlVersion.Size = new System.Drawing.Size(47, 12);
            this.lMysqlVersion.TabIndex = 88;
            this.lMysqlVersion.Text = "5.1.48";
            this.lMysqlVersion.Visible = false;
            // 
            // cbServuVersion
            // 
            this.cbServuVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServuVersion.FormattingEnabled = true;
            this.cbServuVersion.Location = new System.Drawing.Point(190, 143);
            this.cbServuVersion.Name = "cbServuVersion";
            this.cbServuVersion.Size = new System.Drawing.Size(120, 20);
            this.cbServuVersion.TabIndex = 44;
            // 
            // cbMySqlOld
            // 
            this.cbMySqlOld.AutoSize = true;
            this.cbMySqlOld.Checked = true;
            this.cbMySqlOld.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMySqlOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMySqlOld.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbMySqlOld.ForeColor = System.Drawing.Color.Green;
            this.cbMySqlOld.Location = new System.Drawing.Point(99, 66);
            this.cbMySqlOld.Name = "cbMySqlOld";
            this.cbMySqlOld.Size = new System.Drawing.Size(86, 16);
            this.cbMySqlOld.TabIndex = 54;
            this.cbMySqlOld.Text = "已有版本：";
            this.cbMySqlOld.UseVisualStyleBackColor = true;
            this.cbMySqlOld.Visible = false;
            // 
            // bReturnPhp
            // 
            this.bReturnPhp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bReturnPhp.Location = new System.Drawing.Point(628, 24);
            this.bReturnPhp.Name = "bReturnPhp";
            this.bReturnPhp.Size = new System.Drawing.Size(46, 23);
            this.bReturnPhp.TabIndex = 90;
            this.bReturnPhp.Text = "返回";
            this.bReturnPhp.UseVisualStyleBackColor = false;
            this.bReturnPhp.Visible = false;
            this.bReturnPhp.Click += new System.EventHandler(this.bReturnPhp_Click);
            // 
            // lPhpLocation
            // 
            this.lPhpLocation.AutoSize = true;
            this.lPhpLocation.Location = new System.Drawing.Point(259, 29);
            this.lPhpLocation.Name = "lPhpLocation";
            this.lPhpLocation.Size = new System.Drawing.Size(41, 12);
            this.lPhpLocation.TabIndex = 89;
            this.lPhpLocation.Text = "位于：";
            this.lPhpLocation.Visible = false;
            // 
            // lPhpMyAdminPath
            // 
            this.lPhpMyAdminPath.AutoSize = true;
            this.lPhpMyAdminPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPhpMyAdminPath.Location = new System.Drawing.Point(300, 106);
            this.lPhpMyAdminPath.MaximumSize = new System.Drawing.Size(320, 29);
            this.lPhpMyAdminPath.Name = "lPhpMyAdminPath";
            this.lPhpMyAdminPath.Size = new System.Drawing.Size(124, 12);
            this.lPhpMyAdminPath.TabIndex = 89;
            this.lPhpMyAdminPath.Text = "C:\\IMP\\PhpMyAdmin";
            this.lPhpMyAdminPath.Visible = false;
            // 
            // lMysqlPath
            // 
            this.lMysqlPath.AutoSize = true;
            this.lMysqlPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMysqlPath.Location = new System.Drawing.Point(300, 68);
            this.lMysqlPath.MaximumSize = new System.Drawing.Size(320, 29);
            this.lMysqlPath.Name = "lMysqlPath";
            this.lMysqlPath.Size = new System.Drawing.Size(89, 12);
            this.lMysqlPath.TabIndex = 89;
            this.lMysqlPath.Text = "C:\\IMP\\MySql";
            this.lMysqlPath.Visible = false;
            // 
            // lPhpPath
            // 
            this.lPhpPath.AutoSize = true;
            this.lPhpPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPhpPath.Location = new System.Drawing.Point(300, 29);
            this.lPhpPath.MaximumSize = new System.Drawing.Size(320, 29);
            this.lPhpPath.Name = "lPhpPath";
            this.lPhpPath.Size = new System.Drawing.Size(82, 12);
            this.lPhpPath.TabIndex = 89;
            this.lPhpPath.Text = "C:\\IMP\\PHP5";
            this.lPhpPath.Visible = false;
            // 
            // lPhpVersion
            // 
            this.lPhpVersion.AutoSize = true;
            this.lPhpVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPhpVersion.ForeColor = System.Drawing.Color.Red;
            this.lPhpVersion.Location = new System.Drawing.Point(187, 29);
            this.lPhpVersion.Name = "lPhpVersion";
            this.lPhpVersion.Size = new System.Drawing.Size(47, 12);
            this.lPhpVersion.TabIndex = 88;
            this.lPhpVersion.Text = "5.2.11";
            this.lPhpVersion.Visible = false;
            // 
            // cbExistPhpInfo
            // 
            this.cbExistPhpInfo.AutoSize = true;
            this.cbExistPhpInfo.Checked = true;
            this.cbExistPhpInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExistPhpInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbExistPhpInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbExistPhpInfo.ForeColor = System.Drawing.Color.Green;
            this.cbExistPhpInfo.Location = new System.Drawing.Point(99, 27);
            this.cbExistPhpInfo.Name = "cbExistPhpInfo";
            this.cbExistPhpInfo.Size = new System.Drawing.Size(86, 16);
            this.cbExistPhpInfo.TabIndex = 87;
            this.cbExistPhpInfo.Text = "已有版本：";
            this.cbExistPhpInfo.UseVisualStyleBackColor = true;
            this.cbExistPhpInfo.Visible = false;
            // 
            // llUseExistZend
            // 
            this.llUseExistZend.AutoSize = true;
            this.llUseExistZend.LinkArea = new System.Windows.Forms.LinkArea(24, 2);
            this.llUseExistZend.Location = new System.Drawing.Point(320, 185);
            this.llUseExistZend.Name = "llUseExistZend";
            this.llUseExistZend.Size = new System.Drawing.Size(313, 19);
            this.llUseExistZend.TabIndex = 86;
            this.llUseExistZend.TabStop = true;
            this.llUseExistZend.Text = "如果已安装过Zend，希望使用自己的版本，请点击这里。";
            this.llUseExistZend.UseCompatibleTextRendering = true;
            this.llUseExistZend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUseExistZend_LinkClicked);
            // 
            // llUseExistPhpMyAdmin
            // 
            this.llUseExistPhpMyAdmin.AutoSize = true;
            this.llUseExistPhpMyAdmin.LinkArea = new System.Windows.Forms.LinkArea(23, 2);
            this.llUseExistPhpMyAdmin.Location = new System.Drawing.Point(320, 107);
            this.llUseExistPhpMyAdmin.Name = "llUseExistPhpMyAdmin";
            this.llUseExistPhpMyAdmin.Size = new System.Drawing.Size(307, 19);
            this.llUseExistPhpMyAdmin.TabIndex = 86;
            this.llUseExistPhpMyAdmin.TabStop = true;
            this.llUseExistPhpMyAdmin.Text = "如果已安装过PHP，希望使用自己的版本，请点击这里。";
            this.llUseExistPhpMyAdmin.UseCompatibleTextRendering = true;
            this.llUseExistPhpMyAdmin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUseExistPhpMyAdmin_LinkClicked);
            // 
            // llUseExistPhp
            // 
            this.llUseExistPhp.AutoSize = true;
            this.llUseExistPhp.LinkArea = new System.Windows.Forms.LinkArea(23, 2);
            this.llUseExistPhp.Location = new System.Drawing.Point(320, 29);
            this.llUseExistPhp.Name = "llUseExistPhp";
            this.llUseExistPhp.Size = new System.Drawing.Size(307, 19);
            this.llUseExistPhp.TabIndex = 86;
            this.llUseExistPhp.TabStop = true;
            this.llUseExistPhp.Text = "如果已安装过PHP，希望使用自己的版本，请点击这里。";
            this.llUseExistPhp.UseCompatibleTextRendering = true;
            this.llUseExistPhp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUseExistPhp_LinkClicked);
            // 
            // cbShtml
            // 
            this.cbShtml.AutoSize = true;
            this.cbShtml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbShtml.Location = new System.Drawing.Point(360, 212);
            this.cbShtml.Name = "cbShtml";
            this.cbShtml.Size = new System.Drawing.Size(51, 16);
            this.cbShtml.TabIndex = 78;
            this.cbShtml.Text = "SHTML";
            this.cbShtml.UseVisualStyleBackColor = true;
            this.cbShtml.CheckedChanged += new System.EventHandler(this.cbShtml_CheckedChanged);
            // 
            // cbAspnet
            // 
            this.cbAspnet.AutoSize = true;
            this.cbAspnet.Checked = true;
            this.cbAspnet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAspnet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAspnet.Location = new System.Drawing.Point(263, 212);
            this.cbAspnet.Name = "cbAspnet";
            this.cbAspnet.Size = new System.Drawing.Size(63, 16);
            this.cbAspnet.TabIndex = 78;
            this.cbAspnet.Text = "ASP.NET";
            this.cbAspnet.UseVisualStyleBackColor = true;
            this.cbAspnet.CheckedChanged += new System.EventHandler(this.cbAspnet_CheckedChanged);
            // 
            // cbAsp
            // 
            this.cbAsp.AutoSize = true;
            this.cbAsp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAsp.Location = new System.Drawing.Point(190, 212);
            this.cbAsp.Name = "cbAsp";
            this.cbAsp.Size = new System.Drawing.Size(39, 16);
            this.cbAsp.TabIndex = 78;
            this.cbAsp.Text = "ASP";
            this.cbAsp.UseVisualStyleBackColor = true;
            this.cbAsp.CheckedChanged += new System.EventHandler(this.cbAsp_CheckedChanged);
            // 
            // cbPhp
            // 
            this.cbPhp.AutoSize = true;
            this.cbPhp.Checked = true;
            this.cbPhp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPhp.Enabled = false;
            this.cbPhp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPhp.Location = new System.Drawing.Point(445, 212);
            this.cbPhp.Name = "cbPhp";
            this.cbPhp.Size = new System.Drawing.Size(39, 16);
            this.cbPhp.TabIndex = 78;
            this.cbPhp.Text = "PHP";
            this.cbPhp.UseVisualStyleBackColor = true;
            this.cbPhp.Visible = false;
            this.cbPhp.CheckedChanged += new System.EventHandler(this.cbFakeStatic_CheckedChanged);
            // 
            // cbFakeStatic
            // 
            this.cbFakeStatic.AutoSize = true;
            this.cbFakeStatic.Checked = true;
            this.cbFakeStatic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFakeStatic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFakeStatic.Location = new System.Drawing.Point(99, 212);
            this.cbFakeStatic.Name = "cbFakeStatic";
            this.cbFakeStatic.Size = new System.Drawing.Size(57, 16);
            this.cbFakeStatic.TabIndex = 78;
            this.cbFakeStatic.Text = "伪静态";
            this.cbFakeStatic.UseVisualStyleBackColor = true;
            this.cbFakeStatic.CheckedChanged += new System.EventHandler(this.cbFakeStatic_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.ColorBackGround = System.Drawing.Color.White;
            this.progressBar1.ColorBarBorder = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(240)))), ((int)(((byte)(170)))));
            this.progressBar1.ColorBarCenter = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(10)))));
            this.progressBar1.ColorText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.progressBar1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBar1.ForeColor = System.Drawing.Color.Red;
            this.progressBar1.Location = new System.Drawing.Point(116, 278);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Position = 0;
            this.progressBar1.PositionMax = 100;
            this.progressBar1.PositionMin = 0;
            this.progressBar1.Size = new System.Drawing.Size(550, 41);
            this.progressBar1.TabIndex = 85;
            this.progressBar1.Visible = false;
            // 
            // btnUninstallPhp
            // 
            this.btnUninstallPhp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUninstallPhp.Location = new System.Drawing.Point(675, 24);
            this.btnUninstallPhp.Name = "btnUninstallPhp";
            this.btnUninstallPhp.NormalImage = null;
            this.btnUninstallPhp.PressedImage = null;
            this.btnUninstallPhp.Size = new System.Drawing.Size(92, 23);
            this.btnUninstallPhp.TabIndex = 76;
            this.btnUninstallPhp.Text = "卸载";
            this.btnUninstallPhp.UseVisualStyleBackColor = false;
            this.btnUninstallPhp.Visible = false;
            this.btnUninstallPhp.Click += new System.EventHandler(this.btnPhpUnInstall_Click);
            // 
            // btnUninstallPhpMyAdmin
            // 
            this.btnUninstallPhpMyAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUninstallPhpMyAdmin.Location = new System.Drawing.Point(675, 102);
            this.btnUninstallPhpMyAdmin.Name = "btnUninstallPhpMyAdmin";
            this.btnUninstallPhpMyAdmin.NormalImage = null;
            this.btnUninstallPhpMyAdmin.PressedImage = null;
            this.btnUninstallPhpMyAdmin.Size = new System.Drawing.Size(92, 23);
            this.btnUninstallPhpMyAdmin.TabIndex = 73;
            this.btnUninstallPhpMyAdmin.Text = "卸载";
            this.btnUninstallPhpMyAdmin.UseVisualStyleBackColor = false;
            this.btnUninstallPhpMyAdmin.Visible = false;
            this.btnUninstallPhpMyAdmin.Click += new System.EventHandler(this.btnPhpMyAdminUnInstall_Click);
            // 
            // btnReturnPhpMyAdmin
            // 
            this.btnReturnPhpMyAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnPhpMyAdmin.Location = new System.Drawing.Point(628, 101);
            this.btnReturnPhpMyAdmin.Name = "btnReturnPhpMyAdmin";
            this.btnReturnPhpMyAdmin.NormalImage = null;
            this.btnReturnPhpMyAdmin.PressedImage = null;
            this.btnReturnPhpMyAdmin.Size = new System.Drawing.Size(46, 23);
            this.btnReturnPhpMyAdmin.TabIndex = 72;
            this.btnReturnPhpMyAdmin.Text = "返回";
            this.btnReturnPhpMyAdmin.UseVisualStyleBackColor = false;
            this.btnReturnPhpMyAdmin.Visible = false;
            // 
            // btnInstallRouthSelect
            // 
            this.btnInstallRouthSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInstallRouthSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallRouthSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallRouthSelect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInstallRouthSelect.Location = new System.Drawing.Point(675, 240);
            this.btnInstallRouthSelect.Name = "btnInstallRouthSelect";
            this.btnInstallRouthSelect.NormalImage = null;
            this.btnInstallRouthSelect.PressedImage = null;
            this.btnInstallRouthSelect.Size = new System.Drawing.Size(93, 23);
            this.btnInstallRouthSelect.TabIndex = 62;
            this.btnInstallRouthSelect.Text = "浏览...";
            this.btnInstallRouthSelect.UseVisualStyleBackColor = false;
            this.btnInstallRouthSelect.Click += new System.EventHandler(this.btnInstallRouthSelect_Click);
            // 
            // txtInstallRouth
            // 
            this.txtInstallRouth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInstallRouth.Location = new System.Drawing.Point(99, 241);
            this.txtInstallRouth.Name = "txtInstallRouth";
            this.txtInstallRouth.ReadOnly = true;
            this.txtInstallRouth.Size = new System.Drawing.Size(567, 21);
            this.txtInstallRouth.TabIndex = 61;
            this.txtInstallRouth.Leave += new System.EventHandler(this.txtInstallRouth_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(6, 241);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 16);
            this.label12.TabIndex = 60;
            this.label12.Text = "安装路径：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(5, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 16);
            this.label10.TabIndex = 50;
            this.label10.Text = "MySql：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(5, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 41;
            this.label7.Text = "Serv-U：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 32;
            this.label1.Text = "其他组件：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(5, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 32;
            this.label6.Text = "Zend：";
            // 
            // cbPhpMyadminOld
            // 
            this.cbPhpMyadminOld.AutoSize = true;
            this.cbPhpMyadminOld.Checked = true;
            this.cbPhpMyadminOld.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPhpMyadminOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPhpMyadminOld.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPhpMyadminOld.ForeColor = System.Drawing.Color.Green;
            this.cbPhpMyadminOld.Location = new System.Drawing.Point(99, 105);
            this.cbPhpMyadminOld.Name = "cbPhpMyadminOld";
            this.cbPhpMyadminOld.Size = new System.Drawing.Size(86, 16);
            this.cbPhpMyadminOld.TabIndex = 27;
            this.cbPhpMyadminOld.Text = "已有版本：";
            this.cbPhpMyadminOld.UseVisualStyleBackColor = true;
            this.cbPhpMyadminOld.Visible = false;
            // 
            // cbPhpMyadminVersion
            // 
            this.cbPhpMyadminVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhpMyadminVersion.FormattingEnabled = true;
            this.cbPhpMyadminVersion.Location = new System.Drawing.Point(190, 104);
            this.cbPhpMyadminVersion.Name = "cbPhpMyadminVersion";
            this.cbPhpMyadminVersion.Size = new System.Drawing.Size(120, 20);
            this.cbPhpMyadminVersion.TabIndex = 25;
            // 
            // cbPhpmyAdminNew
            // 
            this.cbPhpmyAdminNew.AutoSize = true;
            this.cbPhpmyAdminNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPhpmyAdminNew.Location = new System.Drawing.Point(99, 105);
            this.cbPhpmyAdminNew.Name = "cbPhpmyAdminNew";
            this.cbPhpmyAdminNew.Size = new System.Drawing.Size(93, 16);
            this.cbPhpmyAdminNew.TabIndex = 24;
            this.cbPhpmyAdminNew.Text = "安装新版本：";
            this.cbPhpmyAdminNew.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(5, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "PhpMyAdmin：";
            // 
            // cbPhpVersion
            // 
            this.cbPhpVersion.BackColor = System.Drawing.SystemColors.Window;
            this.cbPhpVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhpVersion.FormattingEnabled = true;
            this.cbPhpVersion.Location = new System.Drawing.Point(190, 24);
            this.cbPhpVersion.Name = "cbPhpVersion";
            this.cbPhpVersion.Size = new System.Drawing.Size(120, 20);
            this.cbPhpVersion.TabIndex = 16;
            // 
            // cbPhpNew
            // 
            this.cbPhpNew.AutoSize = true;
            this.cbPhpNew.Checked = true;
            this.cbPhpNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPhpNew.Enabled = false;
            this.cbPhpNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPhpNew.Location = new System.Drawing.Point(99, 27);
            this.cbPhpNew.Name = "cbPhpNew";
            this.cbPhpNew.Size = new System.Drawing.Size(93, 16);
            this.cbPhpNew.TabIndex = 15;
            this.cbPhpNew.Text = "安装新版本：";
            this.cbPhpNew.UseVisualStyleBackColor = true;
            // 
            // lPhp
            // 
            this.lPhp.AutoSize = true;
            this.lPhp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lPhp.Location = new System.Drawing.Point(5, 25);
            this.lPhp.Name = "lPhp";
            this.lPhp.Size = new System.Drawing.Size(48, 16);
            this.lPhp.TabIndex = 13;
            this.lPhp.Text = "PHP：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(97, 295);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(293, 24);
            this.label17.TabIndex = 12;
            this.label17.Text = "安装环境的路径中不能存在空格和中文字符！\r\n当检测到某些组件的已装版本时，默认使用已装版本！";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(45, 295);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 11;
            this.label18.Text = "注意：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(97, 275);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(149, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "Windows Server 2003/2008";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 275);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 9;
            this.label15.Text = "运行环境：";
            // 
            // btnInstallPhp
            // 
            this.btnInstallPhp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallPhp.Location = new System.Drawing.Point(675, 24);
            this.btnInstallPhp.Name = "btnInstallPhp";
            this.btnInstallPhp.NormalImage = null;
            this.btnInstallPhp.PressedImage = null;
            this.btnInstallPhp.Size = new System.Drawing.Size(92, 23);
            this.btnInstallPhp.TabIndex = 77;
            this.btnInstallPhp.Text = "独立安装";
            this.btnInstallPhp.UseVisualStyleBackColor = false;
            this.btnInstallPhp.Click += new System.EventHandler(this.btnIndependentPhp_Click);
            // 
            // btnInstallMySql
            // 
            this.btnInstallMySql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallMySql.Location = new System.Drawing.Point(675, 63);
            this.btnInstallMySql.Name = "btnInstallMySql";
            this.btnInstallMySql.NormalImage = null;
            this.btnInstallMySql.PressedImage = null;
            this.btnInstallMySql.Size = new System.Drawing.Size(92, 23);
            this.btnInstallMySql.TabIndex = 0;
            this.btnInstallMySql.Text = "独立安装";
            this.btnInstallMySql.UseVisualStyleBackColor = false;
            this.btnInstallMySql.Click += new System.EventHandler(this.MySqlInstallbtn_Click);
            // 
            // btnInstallPhpMyAdmin
            // 
            this.btnInstallPhpMyAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallPhpMyAdmin.Location = new System.Drawing.Point(675, 102);
            this.btnInstallPhpMyAdmin.Name = "btnInstallPhpMyAdmin";
            this.btnInstallPhpMyAdmin.NormalImage = null;
            this.btnInstallPhpMyAdmin.PressedImage = null;
            this.btnInstallPhpMyAdmin.Size = new System.Drawing.Size(92, 23);
            this.btnInstallPhpMyAdmin.TabIndex = 74;
            this.btnInstallPhpMyAdmin.Text = "独立安装";
            this.btnInstallPhpMyAdmin.UseVisualStyleBackColor = false;
            this.btnInstallPhpMyAdmin.Click += new System.EventHandler(this.btnIndependentInstall_Click);
            // 
            // cbServuNew
            // 
            this.cbServuNew.AutoSize = true;
            this.cbServuNew.Checked = true;
            this.cbServuNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbServuNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbServuNew.Location = new System.Drawing.Point(99, 144);
            this.cbServuNew.Name = "cbServuNew";
            this.cbServuNew.Size = new System.Drawing.Size(93, 16);
            this.cbServuNew.TabIndex = 43;
            this.cbServuNew.Text = "安装新版本：";
            this.cbServuNew.UseVisualStyleBackColor = true;
            // 
            // btnInstallZend
            // 
            this.btnInstallZend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallZend.Location = new System.Drawing.Point(675, 180);
            this.btnInstallZend.Name = "btnInstallZend";
            this.btnInstallZend.NormalImage = null;
            this.btnInstallZend.PressedImage = null;
            this.btnInstallZend.Size = new System.Drawing.Size(92, 23);
            this.btnInstallZend.TabIndex = 71;
            this.btnInstallZend.Text = "独立安装";
            this.btnInstallZend.UseVisualStyleBackColor = false;
            this.btnInstallZend.Click += new System.EventHandler(this.btnZendIndepentInstall_Click);
            // 
            // cbMySqlVersion
            // 
            this.cbMySqlVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMySqlVersion.FormattingEnabled = true;
            this.cbMySqlVersion.Location = new System.Drawing.Point(190, 65);
            this.cbMySqlVersion.Name = "cbMySqlVersion";
            this.cbMySqlVersion.Size = new System.Drawing.Size(120, 20);
            this.cbMySqlVersion.TabIndex = 53;
            // 
            // cbMySqlNew
            // 
            this.cbMySqlNew.AutoSize = true;
            this.cbMySqlNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMySqlNew.Location = new System.Drawing.Point(99, 66);
            this.cbMySqlNew.Name = "cbMySqlNew";
            this.cbMySqlNew.Size = new System.Drawing.Size(93, 16);
            this.cbMySqlNew.TabIndex = 52;
            this.cbMySqlNew.Text = "安装新版本：";
            this.cbMySqlNew.UseVisualStyleBackColor = true;
            this.cbMySqlNew.CheckedChanged += new System.EventHandler(this.cbMySqlNew_CheckedChanged);
            // 
            // btnAutoInstall
            // 
            this.btnAutoInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoInstall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAutoInstall.Location = new System.Drawing.Point(659, 399);
            this.btnAutoInstall.Name = "btnAutoInstall";
            this.btnAutoInstall.Size = new System.Drawing.Size(109, 23);
            this.btnAutoInstall.TabIndex = 4;
            this.btnAutoInstall.Text = "一键安装";
            this.btnAutoInstall.UseVisualStyleBackColor = false;
            this.btnAutoInstall.Click += new System.EventHandler(this.btnAutoInstall_Click);
            // 
            // btnAutoUnInstallServer
            // 
            this.btnAutoUnInstallServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoUnInstallServer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAutoUnInstallServer.Location = new System.Drawing.Point(14, 399);
            this.btnAutoUnInstallServer.Name = "btnAutoUnInstallServer";
            this.btnAutoUnInstallServer.Size = new System.Drawing.Size(109, 23);
            this.btnAutoUnInstallServer.TabIndex = 5;
            this.btnAutoUnInstallServer.Text = "一键卸载IMP服务";
            this.btnAutoUnInstallServer.UseVisualStyleBackColor = false;
            this.btnAutoUnInstallServer.Click += new System.EventHandler(this.btnAutoUnInstallServer_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(216, 399);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 16);
            this.label2.TabIndex = 86;
            this.label2.Text = "正在检测环境...";
            this.label2.Visible = false;
            // 
            // backgroundWorkerRefreshForm
            // 
            this.backgroundWorkerRefreshForm.WorkerReportsProgress = true;
            this.backgroundWorkerRefreshForm.WorkerSupportsCancellation = true;
            this.backgroundWorkerRefreshForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshForm_DoWork);
            this.backgroundWorkerRefreshForm.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshForm_RunWorkerCompleted);
            this.backgroundWorkerRefreshForm.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerRefreshForm_ProgressChanged);
            // 
            // bgwCheck
            // 
            this.bgwCheck.WorkerReportsProgress = true;
            this.bgwCheck.WorkerSupportsCancellation = true;
            this.bgwCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCheck_DoWork);
            this.bgwCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCheck_RunWorkerCompleted);
            this.bgwCheck.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwCheck_ProgressChanged);
            // 
            // ucServerBeforeInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAutoUnInstallServer);
            this.Controls.Add(this.btnAutoInstall);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucServerBeforeInstall";
            this.Size = new System.Drawing.Size(776, 424);
            this.Load += new System.EventHandler(this.ucServerBeforeInstall_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portValue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNginx;
        private System.Windows.Forms.RadioButton rbApache;
        private System.Windows.Forms.RadioButton rbIIS;
        private System.Windows.Forms.GroupBox groupBox2;
        
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnUninstall;
        private System.Windows.Forms.Label labVersionMessage;
        private System.Windows.Forms.Label lbWebServerName;
        private System.Windows.Forms.ComboBox cbVersion;
        private System.Windows.Forms.Label lPhp;
        private System.Windows.Forms.CheckBox cbPhpNew;
        private System.Windows.Forms.ComboBox cbPhpVersion;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUninstallMySql;
        private System.Windows.Forms.CheckBox cbPhpMyadminOld;
        private System.Windows.Forms.ComboBox cbPhpMyadminVersion;
        private System.Windows.Forms.CheckBox cbPhpmyAdminNew;
        private System.Windows.Forms.Label label4;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallRouthSelect;
        private System.Windows.Forms.TextBox txtInstallRouth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbZendOld;
        private System.Windows.Forms.ComboBox cbZendVersion;
        private System.Windows.Forms.CheckBox cbZendNew;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbMySqlOld;
        private System.Windows.Forms.ComboBox cbMySqlVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbServuOld;
        private System.Windows.Forms.ComboBox cbServuVersion;
        private System.Windows.Forms.CheckBox cbServuNew;
        private System.Windows.Forms.Button btnAutoInstall;
        private System.Windows.Forms.Button btnAutoUnInstallServer;
        private Mirevo.RemoteManager.Controls.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox cbFakeStatic;
        private System.Windows.Forms.Label lbSelectPort;
        private System.Windows.Forms.NumericUpDown portValue;
        private System.Windows.Forms.CheckBox cbAspnet;
        private System.Windows.Forms.CheckBox cbAsp;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallPhp;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallMySql;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallPhpMyAdmin;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallZend;
        private Mirevo.RemoteManager.Controls.ButtonEx btnInstallServu;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUnInstallServu;
        private Mirevo.RemoteManager.Controls.ButtonEx btnReturnPhpMyAdmin;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUninstallPhpMyAdmin;
        private System.Windows.Forms.CheckBox cbShtml;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUninstallPhp;
        private Mirevo.RemoteManager.Controls.ButtonEx btnUninstallZend;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRefreshForm;
        private System.ComponentModel.BackgroundWorker bgwCheck;
        private System.Windows.Forms.ImageList imageList1;
        private Mirevo.RemoteManager.Common.IServerController ServerController = null;
        /// <summary>
        /// 功能线程(控制线程退出)
        /// </summary>
        public bool _isThreadRun = false;
        /// <summary>
        /// 是否可退退出程序
        /// </summary>
        public bool _canExit = true;
        /// <summary>
        /// 执行卸载类型
        /// </summary>
        private string mode = string.Empty;
        /// <summary>
        /// 标记是否更改网站类型
        /// </summary>
        private bool isCheckChange = false;
        /// <summary>
        /// 判断IMP是否已经存在
        /// </summary>
        private bool IfCreateIMP = false;
        /// <summary>
        /// IMP文件夹路径
        /// </summary>
        private string IMPFolderPath = string.Empty;
        /// <summary>
        /// 创建文件夹
        /// </summary>
        private FolderBrowserDialog InstallPathFolderBd = new FolderBrowserDialog();

        /// <summary>
        /// 获取系统盘
        /// </summary>
        private string systemdrive = Environment.GetEnvironmentVariable("SYSTEMDRIVE");

        private ucEnvironmentConfig _owner = null;
        private LinkLabel llUseExistPhp;
        private CheckBox cbExistPhpInfo;
        private Label lPhpVersion;
        private Label lPhpPath;
        private Button bReturnPhp;
        private Label lPhpLocation;
        private CheckBox cbMySqlNew;
        private Label lMysqlVersion;
        private Label lMysqlLocation;
        private Label lMysqlPath;
        private LinkLabel llUseExistPhpMyAdmin;
        private Label lPhpMyAdminLocation;
        private Label lPhpMyAdminPath;
        private Label lServuLocation;
        private Label lServuVersion;
        private Label lServuPath;
        private LinkLabel llUseExistZend;
        private Label lZendLocation;
        private Label lZendPath;
        private Mirevo.RemoteManager.Controls.ButtonEx btnReturnZend;
        private CheckBox cbPhp;
        private Label label1;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="owner"></param>
        public ucServerBeforeInstall(ucEnvironmentConfig owner)
        {
            InitializeComponent();
            _owner = owner;
        }

        /// <summary>
        /// 页面初始化加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucServerBeforeInstall_Load(object sender, EventArgs e)
        {
            isCheckChange = false;
            backgroundWorkerRefreshForm.RunWorkerAsync();
        }

        /// <summary>
        /// 控制控件状态(线程不安全)
        /// </summary>
        /// <param name="blTrue"></param>
        private void SetControlState(bool blTrue, bool isShowLabel)
        {
            groupBox2.Enabled = blTrue;
            btnAutoUnInstallServer.Enabled = blTrue;
            btnAutoInstall.Enabled = blTrue;
            btnInstallMySql.Enabled = blTrue;

            if (isShowLabel)
            {
                label2.Visible = !blTrue;
                label2.Enabled = !blTrue;
            }
            else
            {
                label2.Visible = false;
            }

            progressBar1.Visible = !blTrue;
            progressBar1.Enabled = !blTrue;
            if (blTrue)
            {
                progressBar1.Position = 0;
                progressBar1.Text = string.Empty;
            }
        }


        /// <summary>
        /// 控制控件状态(线程安全)
        /// </summary>
        /// <param name="state"></param>
        private void SetControlStateInvoker(bool state, bool isShowLabel)
        {
            setButton_delegate sbd = new setButton_delegate(SetControlState);
            this.Invoke(sbd, new object[] { state, isShowLabel });
        }

        #region 判断是否显示安装后界面
        /// <summary>
        /// 判断是否显示安装后界面
        /// </summary>
        /// <param name="serverExist"></param>
        public void IfShowAfterInstallPage(bool serverExist)
        {
            bool canShow;
            if (serverExist)
            {
                canShow = true;
                ucServerAfterInstall.serverController = this.ServerController;
            }
            else
                canShow = false;
            _owner.ShowConfigPage(canShow);
        }
        #endregion

        #region 使用已经安装了的php安装
        /// <summary>
        /// 使用已经安装了的php安装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llUseExistPhp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FolderBrowserDialog fbdInstallPath = new FolderBrowserDialog();
            fbdInstallPath.Description = "请选择已安装PHP的根目录：";
            fbdInstallPath.ShowNewFolderButton = false;

            if (fbdInstallPath.ShowDialog() == DialogResult.OK)
            {
                string path = fbdInstallPath.SelectedPath;
                if (!System.IO.File.Exists(path + "\\php.ini"))
                {
                    MessageBox.Show("您选择的路径中不包含php.ini文件，请确定您选择的PHP是否可用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                cbExistPhpInfo.Checked = true;
                lPhpVersion.Text = "";
                lPhpPath.Text = path;

                cbExistPhpInfo.Visible = true;
                lPhpVersion.Visible = true;
                lPhpLocation.Visible = true;
                lPhpPath.Visible = true;
                bReturnPhp.Visible = true;
                btnUninstallPhp.Visible = true;

                cbPhpNew.Visible = false;
                cbPhpVersion.Visible = false;
                llUseExistPhp.Visible = false;
                btnInstallPhp.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 选择已安装的phpmyadmin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llUseExistPhpMyAdmin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectInstallPath(this.lPhpMyAdminPath);
        }

        /// <summary>
        /// 选择已安装的Zend
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llUseExistZend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectInstallPath(this.lZendPath);
        }

        /// <summary>
        /// 选择安装路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInstallRouthSelect_Click(object sender, EventArgs e)
        {
            selectInstallPath(txtInstallRouth);
            string mpName = lbWebServerName.Text.Substring(0, 1) + @"MP";
            if (!string.Equals(System.IO.Path.GetFileName(txtInstallRouth.Text.TrimEnd(new char[] { '\\' })), mpName, StringComparison.OrdinalIgnoreCase))
            {
                txtInstallRouth.Text = txtInstallRouth.Text.TrimEnd(new char[] { '\\' });
                txtInstallRouth.Text = txtInstallRouth.Text + @"\" + mpName;
            }
        }

        /// <summary>
        /// 安装路径文本框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInstallRouth_Leave(object sender, EventArgs e)
        {
            if (txtInstallRouth.Text.Trim().EndsWith(":"))
            {
                txtInstallRouth.Text = txtInstallRouth.Text.Trim() + @"\";
            }
        }

        /// <summary>
        /// 使用已经安装了的php安装返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bReturnPhp_Click(object sender, EventArgs e)
        {
            cbExistPhpInfo.Visible = false;
            lPhpVersion.Visible = false;
            lPhpLocation.Visible = false;
            lPhpPath.Visible = false;
            bReturnPhp.Visible = false;
            btnUninstallPhp.Visible = false;

            cbPhpNew.Visible = true;
            cbPhpVersion.Visible = true;
            llUseExistPhp.Visible = true;
            btnInstallPhp.Visible = true;
        }

        /// <summary>
        /// 选择路径
        /// </summary>
        /// <param name="c">接收选择路径的控件</param>
        private void selectInstallPath(Control c)
        {
            InstallPathFolderBd.ShowDialog();

            if (InstallPathFolderBd.SelectedPath.Trim().Length > 0)
                c.Text = InstallPathFolderBd.SelectedPath;
        }

        /// <summary>
        /// 单选框更改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbServer_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (!rb.Checked) return;

            Form pForm = this.ParentForm;
            this.ParentForm.Invoke((MethodInvoker)delegate
            {
                Mirevo.RemoteManager.Controls.WaitingClock wcloader = pForm.Controls["wcLoading"] as Mirevo.RemoteManager.Controls.WaitingClock;
                wcloader.Visible = true;
                wcloader.Start();
            });

            txtInstallRouth.Text = string.Format(@"C:\{0}MP", rb.Tag.ToString().Substring(0, 1).ToUpper());
            string path = string.Empty;

            isCheckChange = true;
            bool exist = false;
            #region 判断类型
            if (rb.Tag.Equals("IIS"))
            {
                ServerController = Common.WebServerController.GetIISController();
                btnAutoUnInstallServer.Text = "一键卸载IMP服务";
                cbAsp.Visible = true;
                cbAspnet.Visible = true;
                cbShtml.Visible = true;
            }
            else
            {
                cbAsp.Visible = false;
                cbAspnet.Visible = false;
                cbShtml.Visible = false;
            }
            if (rb.Tag.Equals("Apache"))
            {
                ServerController = Common.WebServerController.GetApacheController();
                btnAutoUnInstallServer.Text = "一键卸载AMP服务";
            }
            if (rb.Tag.Equals("Nginx"))
            {
                ServerController = Common.WebServerController.GetNginxController();
                btnAutoUnInstallServer.Text = "一键卸载NMP服务";
            }
            #endregion

            exist = ServerController.Exist();
            if (exist)
            {
                path = ServerController.GetPath();
                path = path.EndsWith(@"\") ? path.Substring(0, path.Length - 1) : path;
                SetInstallControllerState(true);

                if (!string.IsNullOrEmpty(path))
                {
                    txtInstallRouth.Text = path.Substring(0, path.LastIndexOf('\\'));
                }
            }
            else
                SetInstallControllerState(false);
            RefreshServer();
            InitCombobox();
        }

        #region 伪静态CheckChanged事件
        /// <summary>
        /// 伪静态CheckChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbFakeStatic_CheckedChanged(object sender, EventArgs e)
        {
            if (ServerController.Exist())
            {
                if (cbFakeStatic.Checked)
                    ServerController.AddUrlRewrite();
                else
                    ServerController.RemoveUrlRewrite();
            }
        }
        #endregion

        #region ASP CheckedChanged
        /// <summary>
        /// ASP CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAsp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ServerController.Exist())
            {
                IisHelper.EnableWebSvcExt("ASP", cbAsp.Checked);
            }
        }
        #endregion

        #region ASP.NET CheckedChanged
        /// <summary>
        /// ASP.NET CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAspnet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ServerController.Exist())
            {
                IisHelper.RegistOrRemoveAspnet(cbAspnet.Checked);
            }
        }
        #endregion

        #region SHTML CheckedChanged
        /// <summary>
        /// SHTML CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbShtml_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ServerController.Exist())
            {
                IisHelper.EnableWebSvcExt("SSINC", cbShtml.Checked);
            }
        }
        #endregion

        #region MySql CheckedChanged
        private void cbMySqlNew_CheckedChanged(object sender, EventArgs e)
        {
            if (!Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Exist())
            {
                if (cbMySqlNew.Checked)
                    cbPhpmyAdminNew.Enabled = true;
                else
                {
                    cbPhpmyAdminNew.Enabled = false;
                    cbPhpmyAdminNew.Checked = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置控件的(启用/禁用)状态(在DoWork中)
        /// </summary>
        private void SetInstallControllerState(bool isEnabled)
        {
            SetEnabled(btnInstallPhp, isEnabled);
            SetEnabled(btnInstallPhpMyAdmin, isEnabled);
            SetEnabled(btnInstallZend, isEnabled);
        }

        #region 初始化下拉列表
        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        private void InitCombobox()
        {
            cbVersion.Items.Clear();
            cbPhpVersion.Items.Clear();
            cbPhpMyadminVersion.Items.Clear();
            cbZendVersion.Items.Clear();
            cbServuVersion.Items.Clear();
            cbMySqlVersion.Items.Clear();

            string strIISVersion = Share.GetVersinList("IIS");
            string strApacheVersion = Share.GetVersinList("Apache");
            string strNiginxVersion = Share.GetVersinList("Nginx");
            string strPhpVersion = Share.GetVersinList("PHP");
            string strServUVersion = Share.GetVersinList("Serv-U");
            string strPhpMyAdminVersion = Share.GetVersinList("phpMyAdmin");
            string strZendVersion = Share.GetVersinList("Zend");
            string strMySQlVersion = Share.GetVersinList("MySQL");

            if (rbIIS.Checked && !string.IsNullOrEmpty(strIISVersion))
            {
                cbVersion.Items.AddRange(strIISVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbVersion.SelectedIndex = 0;
                lbWebServerName.Text = "IIS";
            }
            else if (rbApache.Checked && !string.IsNullOrEmpty(strApacheVersion))
            {
                cbVersion.Items.AddRange(strApacheVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbVersion.SelectedIndex = 0;
                lbWebServerName.Text = "Apache";
            }
            else if (rbNginx.Checked && !string.IsNullOrEmpty(strNiginxVersion))
            {
                cbVersion.Items.AddRange(strNiginxVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbVersion.SelectedIndex = 0;
                lbWebServerName.Text = "Nginx";
            }

            if (!string.IsNullOrEmpty(strPhpVersion))
            {
                cbPhpVersion.Items.AddRange(strPhpVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbPhpVersion.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(strServUVersion))
            {
                cbServuVersion.Items.AddRange(strServUVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbServuVersion.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(strPhpMyAdminVersion))
            {
                cbPhpMyadminVersion.Items.AddRange(strPhpMyAdminVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbPhpMyadminVersion.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(strZendVersion))
            {
                cbZendVersion.Items.AddRange(strZendVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbZendVersion.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(strMySQlVersion))
            {
                cbMySqlVersion.Items.AddRange(strMySQlVersion.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                cbMySqlVersion.SelectedIndex = 0;
            }
        }
        #endregion

        /// <summary>
        /// 获取php.ini位置
        /// </summary>
        /// <returns>php.ini位置</returns>
        private string GetPhpIniPath()
        {
            if (ServerController.Exist() && ServerController.ExistPhp())
            {
                string phpPath = ServerController.GetPhpPath();
                if (phpPath != string.Empty)
                    return phpPath + @"\php.ini";
            }
            return string.Empty;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshForm()
        {
            RefreshServer();
        }

        /// <summary>
        /// 获取控件的值(线程安全)
        /// </summary>
        /// <param name="c">检测值的控件</param>
        /// <returns>控件值</returns>
        private object GetControlValue(Control c)
        {
            if (c.InvokeRequired)
            {
                GetControlValue_Delegate d = new GetControlValue_Delegate(GetControlValue);
                return (object)this.Invoke(d, new object[] { c });
            }
            else
            {
                if (c is CheckBox)
                {
                    // 必须是View，否则会产生BUG 
                    return ((CheckBox)c).Checked && c.Visible;
                }
                else if (c is RadioButton)
                {
                    return ((RadioButton)c).Checked;
                }
                else if (c is NumericUpDown)
                {
                    return ((NumericUpDown)c).Value.ToString();
                }
                else
                {
                    return c.Text;
                }
            }
        }
        private string GetControlValueToStr(Control c)
        {
            return Convert.ToString(GetControlValue(c)).Trim();
        }
        private bool GetControlValueToBool(Control c)
        {
            return Convert.ToBoolean(GetControlValue(c));
        }

        internal delegate object GetControlValue_Delegate(Control c);

        private void backgroundWorkerRefreshForm_DoWork(object sender, DoWorkEventArgs e)
        {
            backgroundWorkerRefreshForm.ReportProgress(1);
            if (!isCheckChange)
            {
                backgroundWorkerRefreshForm.ReportProgress(2);
            }
        }

        private void backgroundWorkerRefreshForm_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:
                    InitCombobox();
                    break;
                case 2:
                    ServerController = Common.WebServerController.GetIISController();

                    txtInstallRouth.Text = systemdrive + "\\IMP";
                    break;
            }

        }

        private void backgroundWorkerRefreshForm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RefreshServer();
        }

        /// <summary>
        /// 检测分线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (ServerController == null) return;

            bool serverExist = ServerController.Exist();
            bool serverUsed = serverExist && ServerController.CanUse();

            try
            {
                Common.WebSvrType wbt = (Common.WebSvrType)e.Argument;

                #region 检测服务器
                string serverType = string.Empty;
                IfShowAfterInstallPage(serverUsed);
                string serverVersion = string.Empty;
                switch (wbt)
                {
                    case Common.WebSvrType.IISWebSvr:
                        serverType = "IIS";
                        if (serverExist)
                        {
                            serverVersion = serverUsed ? string.Format("系统检测到您已经安装了IIS{0}", ServerController.GetVersion()) : "系统检测到您安装的IIS已损坏";

                            //检测IIS类型
                            SetValue(cbAsp, IisHelper.IsEnableWebSvcExt("ASP"));
                            SetValue(cbShtml, IisHelper.IsEnableWebSvcExt("SSINC"));
                            SetValue(cbAspnet, IisHelper.IsRegAspnet());
                        }
                        else
                        {
                            serverVersion = "系统检测到您没有安装IIS,请先安装IIS服务器！";
                        }
                        break;
                    case Common.WebSvrType.ApacheWebSvr:
                        serverType = "Apache";
                        if (serverExist)
                        {
                            serverVersion = serverUsed ? string.Format("系统检测到您已经安装了Apache{0}", ServerController.GetVersion()) : "系统检测到您安装的Apache已损坏";
                        }
                        else
                        {
                            serverVersion = "系统检测到你没有安装Apache";
                        }
                        break;
                    case Common.WebSvrType.NginxWebSvr:
                        serverType = "Nginx";
                        if (serverExist)
                        {
                            serverVersion = serverUsed ? string.Format("系统检测到您已经安装了Nginx{0}", ServerController.GetVersion()) : "系统检测到您安装的Nginx已损坏";
                        }
                        else
                        {
                            serverVersion = "系统检测到你没有安装Nginx";
                        }
                        break;
                }
                bgwCheck.ReportProgress(0, new object[] { serverVersion, serverType, !serverExist });
                #endregion

                #region 检测Php
                bool phpExist = serverUsed && ServerController.ExistPhp();
                string phpVersion = string.Empty;
                string phpPath = string.Empty;
                if (phpExist)
                {
                    phpVersion = ServerController.GetPhpVersion();
                    phpPath = ServerController.GetPhpPath();
                    if (wbt == Common.WebSvrType.IISWebSvr)
                    {
                        if (ServerController.Exist())
                            IfCreateIMP = true;
                    }
                }
                else
                {
                    phpVersion = string.Empty;
                }
                bgwCheck.ReportProgress(1, new object[] { phpVersion, phpPath, phpExist });
                #endregion

                #region 检测MySql
                bool mysqlExist = Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Exist();
                bool mysqlUsed = mysqlExist && Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.CanUse();
                string mysqlVersion = string.Empty;
                string mysqlPath = string.Empty;
                if (mysqlUsed)
                {
                    mysqlVersion = Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.GetVersion();
                    mysqlPath = Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.GetPath();
                    if (mysqlPath.ToLower().Contains("imp"))
                        if (ServerController.Exist())
                            IfCreateIMP = true;
                }
                else
                {
                    if (mysqlExist)
                    {
                        mysqlVersion = "已损坏！";
                    }
                }
                bgwCheck.ReportProgress(2, new object[] { mysqlVersion, mysqlPath, mysqlUsed, mysqlExist });
                #endregion

                #region 检测PhpMyAdmin
                bool phpmyadminExist = serverUsed && ServerController.ExistPhpMyAdmin();
                string phpmyadminVersion = string.Empty;
                string phpmyadminPath = string.Empty;
                if (phpmyadminExist)
                {
                    phpmyadminVersion = string.Empty;
                    phpmyadminPath = ServerController.GetPhpMyAdminPath();
                }
                else
                {
                    phpmyadminVersion = string.Empty;
                }
                bgwCheck.ReportProgress(3, new object[] { phpmyadminVersion, phpmyadminPath, phpmyadminExist });
                #endregion

                #region 检测ServU
                bool servuExist = Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Exist() && Cysafen.Knight.Core.WebComponent.FtpManager.Instance.CanUse();
                string servuVersion = string.Empty;
                string servuPath = string.Empty;
                if (servuExist)
                {
                    servuVersion = Cysafen.Knight.Core.WebComponent.FtpManager.Instance.GetVersion();
                    servuPath = Cysafen.Knight.Core.WebComponent.FtpManager.Instance.GetPath();
                    if (servuPath.ToLower().Contains("imp"))
                        if (ServerController.Exist())
                            IfCreateIMP = true;
                }
                else
                {
                    if (mysqlExist)
                    {
                        servuVersion = "已损坏！";
                    }
                }
                bgwCheck.ReportProgress(4, new object[] { servuVersion, servuPath, servuExist });
                #endregion

                #region 检测Zend
                Common.Php.PhpManager phpM = null;
                if (phpExist)
                    phpM = new Common.Php.PhpManager(phpPath + @"\php.ini");
                bool zendExist = phpExist && phpM.ExistZend();
                string zendVersion = string.Empty;
                string zendPath = string.Empty;
                if (zendExist)
                {
                    zendVersion = string.Format("系统检测到你已经安装了Zend{0}", phpM.GetZendVersion());
                    zendPath = phpM.GetZendPath();
                    if (zendPath.ToLower().Contains("imp"))
                        if (ServerController.Exist())
                            IfCreateIMP = true;
                }
                else
                {
                    zendVersion = "系统未检测到Zend，如果已经安装请先导入";

                }
                bgwCheck.ReportProgress(5, new object[] { zendVersion, zendPath, zendExist });
                #endregion

                #region 检测UrlRewriter
                bool urlRewritExist = serverUsed && ServerController.ExistUrlRewrite();
                bgwCheck.ReportProgress(6, urlRewritExist);
                #endregion

                #region 查询IMP文件夹路径

                if (ServerController == Common.WebServerController.GetIISController())
                {
                    IMPFolderPath = Common.Configuration.GetConfiguration("IMP");
                    if (ServerController.Exist())
                    {
                        if (IMPFolderPath.Trim().Length > 0)
                        {
                            IfCreateIMP = true;
                        }
                        else IfCreateIMP = false;
                    }
                    bgwCheck.ReportProgress(7, IfCreateIMP);
                }
                #endregion
            }
            catch (Exception ex)
            {
                EnvironmentConfig.WriteLog(ex.Message);
            }
            finally
            {
                //界面设置
                bool workerVisible = serverUsed;
                SetInstallControllerState(workerVisible);
                if (rbIIS.Checked)
                {
                    if (!workerVisible)
                        SetEnabled(btnAutoUnInstallServer, false);
                    else
                        SetEnabled(btnAutoUnInstallServer, true);
                }
                else
                    SetEnabled(btnAutoUnInstallServer, serverExist);
            }
        }

        /// <summary>
        /// 检测分线程状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCheck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    object[] istate0 = (object[])e.UserState;
                    SetServerText(((string)istate0[0]), ((string)istate0[1]));
                    SetServerState((bool)istate0[2]);
                    break;
                case 1:
                    object[] istate1 = (object[])e.UserState;
                    SetPhpText(((string)istate1[0]), ((string)istate1[1]));
                    SetPhpState((bool)istate1[2]);
                    break;
                case 2:
                    object[] istate2 = (object[])e.UserState;
                    SetMySqlText(((string)istate2[0]), ((string)istate2[1]));
                    SetMySqlState((bool)istate2[3]);
                    break;
                case 3:
                    object[] istate3 = (object[])e.UserState;
                    SetPhpMyAdminText(((string)istate3[0]), ((string)istate3[1]));
                    SetPhpMyAdminState((bool)istate3[2]);
                    break;
                case 4:
                    object[] istate4 = (object[])e.UserState;
                    SetServUText(((string)istate4[0]), ((string)istate4[1]));
                    SetServUState((bool)istate4[2]);
                    break;
                case 5:
                    object[] istate5 = (object[])e.UserState;
                    SetZendText(((string)istate5[0]), ((string)istate5[1]));
                    SetZendState((bool)istate5[2]);
                    break;
                case 6:
                    SetUrlRewritState((bool)e.UserState);
                    break;
                case 7:
                    SetAutoUninstallState(IfCreateIMP);
                    break;
            }
        }

        /// <summary>
        /// 检测分线程完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Form pForm = this.ParentForm;
            Mirevo.RemoteManager.Controls.WaitingClock wcloader = pForm.Controls["wcLoading"] as Mirevo.RemoteManager.Controls.WaitingClock;
            SetVisible(wcloader, false);
            wcloader.Stop();

            SetEnabled(groupBox1, true);
            SetEnabled(groupBox2, true);
            SetEnabled(btnAutoInstall, true);
            SetEnabled(btnAutoUnInstallServer, true);
        }
        /// <summary>
        /// 刷新组件检测状态
        /// </summary>
        private void RefreshServer()
        {
            if (bgwCheck.IsBusy)
                return;

            SetEnabled(groupBox1, false);
            SetEnabled(groupBox2, false);
            SetEnabled(btnAutoInstall, false);
            SetEnabled(btnAutoUnInstallServer, false);

            Common.WebSvrType tr;
            if (rbIIS.Checked)
                tr = Common.WebSvrType.IISWebSvr;
            else if (rbApache.Checked)
                tr = Common.WebSvrType.ApacheWebSvr;
            else tr = Common.WebSvrType.NginxWebSvr;
            bgwCheck.RunWorkerAsync(tr);
        }

        #region 控件当前状态设置

        /// <summary>
        /// 设置服务器状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="type">服务器类型</param>
        private void SetServerText(string version, string type)
        {
            SetValue(labVersionMessage, version);
            SetValue(lbWebServerName, type);
        }
        /// <summary>
        /// 设置服务器状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetServerState(bool exist)
        {
            SetVisible(lbWebServerName, exist);
            SetVisible(cbVersion, exist);
            SetVisible(lbSelectPort, exist);
            SetVisible(portValue, exist);
        }

        /// <summary>
        /// 设置Php状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="path">安装位置</param>
        private void SetPhpText(string version, string path)
        {
            SetValue(lPhpVersion, version);
            SetValue(lPhpPath, path);
        }
        /// <summary>
        /// 设置Php状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetPhpState(bool exist)
        {
            SetVisible(cbExistPhpInfo, exist);
            SetVisible(lPhpVersion, exist);
            SetVisible(lPhpLocation, exist);
            SetVisible(lPhpPath, exist);
            SetVisible(bReturnPhp, false);
            SetVisible(btnUninstallPhp, exist);

            SetVisible(cbPhpNew, !exist);
            SetVisible(cbPhpVersion, !exist);
            SetVisible(llUseExistPhp, !exist);
            SetVisible(btnInstallPhp, !exist);

            SetValue(cbExistPhpInfo, true);
        }

        /// <summary>
        /// 设置MySql状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="path">安装位置</param>
        private void SetMySqlText(string version, string path)
        {
            SetValue(lMysqlVersion, version);
            SetValue(lMysqlPath, path);
        }
        /// <summary>
        /// 设置MySql状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetMySqlState(bool exist)
        {
            SetVisible(cbMySqlOld, exist);
            SetVisible(lMysqlVersion, exist);
            SetVisible(lMysqlLocation, exist);
            SetVisible(lMysqlPath, exist);
            SetVisible(btnUninstallMySql, exist);

            SetVisible(cbMySqlNew, !exist);
            SetVisible(cbMySqlVersion, !exist);
            SetVisible(btnInstallMySql, !exist);

            SetValue(cbMySqlOld, true);
        }

        /// <summary>
        /// 设置PhpMyAdmin状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="path">安装位置</param>
        private void SetPhpMyAdminText(string version, string path)
        {
            SetValue(lPhpMyAdminPath, path);
        }
        /// <summary>
        /// 设置PhpMyAdmin状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetPhpMyAdminState(bool exist)
        {
            SetVisible(cbPhpMyadminOld, exist);
            SetVisible(lPhpMyAdminLocation, exist);
            SetVisible(lPhpMyAdminPath, exist);
            SetVisible(btnReturnPhpMyAdmin, false);
            SetVisible(btnUninstallPhpMyAdmin, exist);

            SetVisible(cbPhpmyAdminNew, !exist);
            SetVisible(cbPhpMyadminVersion, !exist);
            SetVisible(llUseExistPhpMyAdmin, false);
            SetVisible(btnInstallPhpMyAdmin, !exist);

            SetValue(cbPhpMyadminOld, true);
        }

        /// <summary>
        /// 设置ServU状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="path">安装位置</param>
        private void SetServUText(string version, string path)
        {
            SetValue(lServuVersion, version);
            SetValue(lServuPath, path);
        }
        /// <summary>
        /// 设置ServU状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetServUState(bool exist)
        {
            SetVisible(cbServuOld, exist);
            SetVisible(lServuVersion, exist);
            SetVisible(lServuLocation, exist);
            SetVisible(lServuPath, exist);
            SetVisible(btnUnInstallServu, exist);

            SetVisible(cbServuNew, !exist);
            SetVisible(cbServuVersion, !exist);
            SetVisible(btnInstallServu, !exist);

            SetValue(cbServuOld, true);
        }

        /// <summary>
        /// 设置Zend状态文字(非线程安全)
        /// </summary>
        /// <param name="version">版本信息</param>
        /// <param name="path">安装位置</param>
        private void SetZendText(string version, string path)
        {
            SetValue(lZendPath, path);
        }
        /// <summary>
        /// 设置Zend状态的Visible属性(非线程安全)
        /// </summary>
        /// <param name="exist">属性值</param>
        private void SetZendState(bool exist)
        {
            SetVisible(cbZendOld, exist);
            SetVisible(lZendLocation, exist);
            SetVisible(lZendPath, exist);
            SetVisible(btnReturnZend, false);
            SetVisible(btnUninstallZend, exist);

            SetVisible(cbZendNew, !exist);
            SetVisible(cbZendVersion, !exist);
            SetVisible(llUseExistZend, false);
            SetVisible(btnInstallZend, !exist);

            SetValue(cbZendOld, true);
        }

        private void SetUrlRewritState(bool state)
        {
            SetValue(cbFakeStatic, state);
        }

        private void SetAutoUninstallState(bool state)
        {
            SetEnabled(btnAutoUnInstallServer, state);
        }
        #endregion

        #region 通用-在非线程的函数
        /// <summary>
        /// 设置控件的Visible属性(线程安全)
        /// </summary>
        /// <param name="c">设置属性值的控件</param>
        /// <param name="value">属性值</param>
        private void SetVisible(Control c, bool value)
        {
            SetValueDelegate svd = (setControl, setValue) => { setControl.Visible = value; };
            if (c.InvokeRequired)
            {
                this.Invoke(svd, c, value);
            }
            else
                svd(c, value);
        }

        /// <summary>
        /// 设置控件的Enable属性(线程安全)
        /// </summary>
        /// <param name="c">设置属性值的控件</param>
        /// <param name="value">属性值</param>
        private void SetEnabled(Control c, bool value)
        {
            SetValueDelegate svd = (setControl, setValue) => { setControl.Enabled = value; };
            if (c.InvokeRequired)
            {
                this.Invoke(svd, c, value);
            }
            else
                svd(c, value);
        }
        #endregion

        #region 通用-在可能在线程的函数
        /// <summary>
        /// 设置控件的属性值(线程安全)
        /// </summary>
        /// <param name="c">设置属性值的控件</param>
        /// <param name="value">值</param>
        private void SetValue(Control c, object value)
        {
            if (c.InvokeRequired)
            {
                SetValueDelegate svd = new SetValueDelegate(SetValue);
                this.Invoke(svd, new object[] { c, value });
            }
            else
            {
                if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = (bool)value;
                }
                else if (c is RadioButton)
                {
                    ((RadioButton)c).Checked = (bool)value;
                }
                else if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).Value = int.Parse(value.ToString());
                }
                else
                {
                    c.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// 显示消息框(线程安全)
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="caption">消息标题</param>
        /// <param name="buttons">按钮类型</param>
        /// <param name="icon">图标类型</param>
        /// <param name="defaultButton">默认按钮类型</param>
        /// <returns>对话框返回类型</returns>
        private DialogResult ShowMessage(String msg, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (this.InvokeRequired)
            {
                MessageBoxDelegate mbd = new MessageBoxDelegate(ShowMessage);
                return (DialogResult)this.Invoke(mbd, new object[] { msg, caption, buttons, icon, defaultButton });
            }
            else
            {
                return MessageBox.Show(msg, caption, buttons, icon, defaultButton);
            }
        }
        /// <summary>
        /// 显示消息框(线程安全)
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="caption">消息标题</param>
        /// <param name="buttons">按钮类型</param>
        /// <param name="icon">图标类型</param>
        /// <returns>对话框返回类型</returns>
        private DialogResult ShowMessage(String msg, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(msg, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// 显示消息框(线程安全)
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="caption">消息标题</param>
        /// <param name="buttons">按钮类型</param>
        /// <returns>对话框返回类型</returns>
        private DialogResult ShowMessage(String msg, String caption, MessageBoxButtons buttons)
        {
            return ShowMessage(msg, caption, buttons, MessageBoxIcon.None);
        }
        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="caption">消息标题</param>
        /// <returns>对话框返回类型</returns>
        private DialogResult ShowMessage(String msg, String caption)
        {
            return ShowMessage(msg, caption, MessageBoxButtons.OK);
        }
        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <returns>对话框返回类型</returns>
        private DialogResult ShowMessage(String msg)
        {
            return ShowMessage(msg, "提示");
        }
        #endregion

        #region 自动安装服务器并选择组件(用户自行操作)
        /// <summary>
        /// 检测安装服务器(用户自行操作)
        /// </summary>
        /// <returns></returns>
        public bool CheckAutoInstall()
        {
            //环境存放目录
            string path = txtInstallRouth.Text.Trim();
            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show("请选择安装路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtInstallRouth.Focus();
                return false;
            }

            try { if (!System.IO.Directory.Exists(path)) { System.IO.Directory.CreateDirectory(path); } }
            catch
            {
                MessageBox.Show("创建路径：" + path + " 失败！请选择其它路径。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtInstallRouth.Focus(); txtInstallRouth.SelectAll();
                return false;
            }
            Cysafen.Knight.Core.System.Permission.AddDirectoryPower(path, "Users");

            bool serverExist = ServerController.Exist();
            if (serverExist && !ServerController.CanUse())
            {
                MessageBox.Show("Web服务器不可用，可能已经损坏！请先卸载或者排除问题后再安装！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (rbNginx.Checked && Environment.OSVersion.Version.Major == 6)
            {
                MessageBox.Show("暂不支持 Windows Server 2008 上Nginx的配置！", "安装提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!rbIIS.Checked)
                if (!serverExist && Cysafen.Knight.Core.System.CommonCommand.IsPortUsed((int)portValue.Value))
                {
                    MessageBox.Show("当前端口被占用，请重新设置端口!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    portValue.Focus();
                    return false;
                }

            if (!serverExist && MessageBox.Show("当前服务器没有安装，是否现在安装？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 开始安装服务器(用户自行操作)
        /// </summary>
        private void StartInstallServer()
        {
            Thread myThread = new Thread(InstallFunction);
            myThread.IsBackground = true;
            myThread.Start();
        }

        /// <summary>
        /// 安装功能函数(用户自行操作)
        /// </summary>
        private void InstallFunction()
        {
            _isThreadRun = true;
            _canExit = false;

            bool isIIS = GetControlValueToBool(rbIIS);
            bool isApache = GetControlValueToBool(rbApache);
            bool isNginx = GetControlValueToBool(rbNginx);

            try
            {
                string installPath = GetControlValueToStr(txtInstallRouth);
                SoftwareInstaller installer = new SoftwareInstaller(installPath);
                installer.Progressing += new EventHandler<Common.ProgressEventArgs>(installer_Progressing);
                installer.Installing += new EventHandler<InstallEventArgs>(installer_Installing);
                SetEnabled(groupBox1, false);
                SetControlStateInvoker(false, true);

                bool serverExist = ServerController.Exist();
                if (serverExist)
                {
                    ServerController.StartServer();
                }
                else
                {
                    if (isIIS)
                        installer.InstallIis(ServerController);

                    if (isApache)
                    {
                        installer.InstallApache(GetControlValueToStr(cbVersion), ServerController, GetControlValueToStr(portValue));

                    }

                    if (isNginx)
                    {
                        installer.InstallNginx(GetControlValueToStr(cbVersion), ServerController, GetControlValueToStr(portValue));
                    }
                }
                if (GetControlValueToBool(cbPhpNew))
                {
                    installer.InstallPhp(GetControlValueToStr(cbPhpVersion), true, ServerController,
                        (isIIS ? "iis" : ""), "");
                    Environment.SetEnvironmentVariable("PHPRC", installPath + @"\PHP5", EnvironmentVariableTarget.Machine);
                }
                if (GetControlValueToBool(cbExistPhpInfo))
                {
                    ServerController.AddPhpSupport(GetControlValueToStr(lPhpPath));

                    Environment.SetEnvironmentVariable("PHPRC", GetControlValueToStr(lPhpPath), EnvironmentVariableTarget.Machine);
                }

                Common.Php.PhpManager phpManager = new Common.Php.PhpManager(GetPhpIniPath());

                if (isNginx)
                {
                    phpManager.OpenPHPCGI();
                }

                if (GetControlValueToBool(cbMySqlNew))
                {
                    installer.InstallMySql(GetControlValueToStr(cbMySqlVersion));
                }
                else
                {
                    Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Start();
                }

                if (GetControlValueToBool(cbPhpmyAdminNew))
                {
                    installer.InstallPhpMyAdmin(GetControlValueToStr(cbPhpMyadminVersion), ServerController);
                }

                if (GetControlValueToBool(cbServuNew))
                {
                    installer.InstallServu(GetControlValueToStr(cbServuVersion), true, "");
                }
                else
                {
                    Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Start();
                }

                if (GetControlValueToBool(cbZendNew))
                {
                    installer.InstallZend(GetControlValueToStr(cbZendVersion), true, "", ServerController.GetPhpPath());
                }
                if (GetControlValueToBool(cbZendOld))
                {
                    installer.InstallZend("", false, GetControlValueToStr(lZendPath), ServerController.GetPhpPath());
                }

                if (GetControlValueToBool(cbFakeStatic))
                {
                    ServerController.AddUrlRewrite();
                }

                if (isIIS)
                {
                    IisHelper.RegistOrRemoveAspnet(GetControlValueToBool(cbAspnet));
                    IisHelper.EnableWebSvcExt("ASP", GetControlValueToBool(cbAsp));
                    IisHelper.EnableWebSvcExt("SSINC", GetControlValueToBool(cbShtml));
                }

                ServerController.RestartServer();

                if (GetControlValueToBool(cbMySqlNew))
                {
                    ShowMessage("MySql默认密码为：1，请及时修改密码。\r\n1、通过PhpMyAdmin修改。\r\n2、在“服务管理”界面修改。", "安装成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ShowMessage("Web服务器已经配置完毕", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SetValue(label2, ex.Message);
                ShowMessage(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetEnabled(groupBox1, true);
                SetControlStateInvoker(true, true);
                this.Invoke((MethodInvoker)RefreshServer);

                _isThreadRun = false;
                _canExit = true;
            }
        }

        #endregion

        #region 选择组件单独安装(用户单独操作)
        /// <summary>
        /// 开始安装组件(用户单独操作)
        /// </summary>
        /// <param name="component">组件名称</param>
        private void StartInstallComponent(string component)
        {
            Thread myThread = new Thread(InstallComponent);
            myThread.IsBackground = true;
            myThread.Start(component);
        }

        /// <summary>
        /// 安装功能函数(用户单独操作)
        /// </summary>
        /// <param name="component">组件名称</param>
        private void InstallComponent(object component)
        {
            _isThreadRun = true;
            _canExit = false;

            bool isIIS = GetControlValueToBool(rbIIS);
            bool isNginx = GetControlValueToBool(rbNginx);

            try
            {
                string installPath = GetControlValueToStr(txtInstallRouth);
                SoftwareInstaller installer = new SoftwareInstaller(installPath);
                installer.Progressing += new EventHandler<Common.ProgressEventArgs>(installer_Progressing);
                installer.Installing += new EventHandler<InstallEventArgs>(installer_Installing);
                SetEnabled(groupBox1, false);
                SetControlStateInvoker(false, true);

                string comp = component.ToString().ToLower();
                if (comp == "php")
                {
                    installer.InstallPhp(GetControlValueToStr(cbPhpVersion), true, ServerController, (isIIS ? "iis" : ""), "");
                    Environment.SetEnvironmentVariable("PHPRC", installPath + @"\PHP5", EnvironmentVariableTarget.Machine);
                    Common.Php.PhpManager pm = new Common.Php.PhpManager(GetPhpIniPath());
                    if (isNginx)
                    {
                        pm.OpenPHPCGI();
                    }
                }

                if (comp == "mysql")
                    installer.InstallMySql(GetControlValueToStr(cbMySqlVersion));

                if (comp == "phpmyadmin")
                    installer.InstallPhpMyAdmin(GetControlValueToStr(cbPhpMyadminVersion), ServerController);

                if (comp == "servu")
                    installer.InstallServu(GetControlValueToStr(cbServuVersion), true, "");

                if (comp == "zend")
                    installer.InstallZend(GetControlValueToStr(cbZendVersion), true, "", ServerController.GetPhpPath());
                ServerController.RestartServer();

                if (comp == "mysql")
                {
                    ShowMessage("MySql默认密码为：1，请及时修改密码。\r\n1、通过PhpMyAdmin修改。\r\n2、在“服务管理”界面修改。", "安装成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ShowMessage("安装完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SetValue(label2, ex.Message);
                ShowMessage(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetEnabled(groupBox1, true);
                SetControlStateInvoker(true, true);
                this.Invoke((MethodInvoker)RefreshServer);

                _isThreadRun = false;
                _canExit = true;
            }
        }
        #endregion

        #region 卸载组件(一键/单独)
        /// <summary>
        /// 卸载环境(一键操作)
        /// </summary>
        private void UninstallFunction()
        {
            _isThreadRun = true;
            _canExit = false;

            try
            {
                SetEnabled(groupBox1, false);
                SetControlStateInvoker(false, false);
                SoftwareUninsatll softUninsatll = new SoftwareUninsatll();
                softUninsatll.Uninstalling += new EventHandler<Common.ProgressEventArgs>(installer_Progressing);

                if (GetControlValueToBool(cbZendOld))
                {
                    softUninsatll.UninstallZend(ServerController);
                }
                if (GetControlValueToBool(cbServuOld))
                {
                    softUninsatll.UninstallServu();
                }
                if (GetControlValueToBool(cbPhpMyadminOld))
                {
                    softUninsatll.Uninstallphpmyadmin(ServerController);
                }
                if (GetControlValueToBool(cbMySqlOld))
                {
                    softUninsatll.UninstallMysql();
                }
                if (GetControlValueToBool(cbExistPhpInfo))
                {
                    softUninsatll.UninstallPhp(ServerController);
                }
                if (ServerController.Exist())
                {
                    if (ServerController.ExistUrlRewrite() && mode.ToLower().Trim() == "all" && GetControlValueToBool(cbFakeStatic))
                        ServerController.RemoveUrlRewrite();
                }

                string strMP = string.Empty;

                if (GetControlValueToBool(rbApache))
                {
                    strMP = "AMP";
                    if (ServerController.Exist())
                    {
                        softUninsatll.UninstallApache(ServerController);
                    }
                }
                if (GetControlValueToBool(rbNginx))
                {
                    strMP = "NMP";
                    if (ServerController.Exist())
                    {
                        softUninsatll.UninstallNginx(ServerController);
                    }
                }
                if (GetControlValueToBool(rbIIS))
                {
                    strMP = "IMP";
                }

                if (mode.ToLower().Trim() == "all")
                {
                    if (!GetControlValueToBool(rbIIS))
                    {
                        if (ServerController.Exist())
                        {
                            string strFolderPath = ServerController.GetPath();
                            strFolderPath = strFolderPath.Substring(0, strFolderPath.LastIndexOf('\\'));
                            softUninsatll.UninstallFolder(strFolderPath);
                        }
                    }
                }
                ShowMessage(string.Format("{0}环境卸载成功！", strMP));
            }
            catch (Exception ex)
            {
                EnvironmentConfig.WriteLog(ex.Message);
                ShowMessage(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isThreadRun = false;
                _canExit = true;
                SetControlStateInvoker(true, false);
                this.Invoke((MethodInvoker)RefreshServer);
            }
        }

        /// <summary>
        /// 开始卸载环境(一键操作)
        /// </summary>
        private void StartUninstall()
        {
            Thread thrUnistall = new Thread(UninstallFunction);
            thrUnistall.IsBackground = true;
            thrUnistall.Start();
        }

        /// <summary>
        /// 开始卸载组件(单独操作)
        /// </summary>
        /// <param name="component">组件名称</param>
        private void StartUninstallComponent(string component)
        {
            Thread thrUnistall = new Thread(UninstallComponent);
            thrUnistall.IsBackground = true;
            thrUnistall.Start(component);
        }

        /// <summary>
        /// 卸载组件(单独操作)
        /// </summary>
        /// <param name="component">组件名称</param>
        private void UninstallComponent(object component)
        {
            try
            {
                SetEnabled(groupBox1, false);
                SetControlStateInvoker(false, false);
                SoftwareUninsatll softUninsatll = new SoftwareUninsatll();
                softUninsatll.Uninstalling += new EventHandler<Common.ProgressEventArgs>(installer_Progressing);

                string comp = component.ToString().ToLower();

                if (comp == "zend")
                    softUninsatll.UninstallZend(ServerController);

                if (comp == "servu")
                    softUninsatll.UninstallServu();

                if (comp == "phpmyadmin")
                    softUninsatll.Uninstallphpmyadmin(ServerController);

                if (comp == "mysql")
                    softUninsatll.UninstallMysql();

                if (comp == "php")
                {
                    softUninsatll.UninstallPhp(ServerController);
                    ServerController.RestartServer();
                }
            }
            catch (Exception ex)
            {
                EnvironmentConfig.WriteLog(ex.Message);
            }
            finally
            {
                SetControlStateInvoker(true, false);
                this.Invoke((MethodInvoker)RefreshServer);
            }
        }

        //卸载php程序
        private void btnPhpUnInstall_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("php卸载后，依赖于php存在的组件将不能使用，你确定要卸载吗？", "卸载提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StartUninstallComponent("php");
            }
        }

        private void btnMySqlUninstall_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("你确定要卸载MySql吗？如果确定要卸载，请在卸载前备份您的MySQL数据库文件！", "卸载提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                StartUninstallComponent("mysql");
            }
        }

        private void btnPhpMyAdminUnInstall_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("你确定要删除phpmyadmin组件吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StartUninstallComponent("phpmyadmin");
            }
        }

        private void btnServuUnInstall_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("你确定要卸载Serv-U组件吗？", "卸载提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StartUninstallComponent("servu");
            }
        }

        private void btnZendUnInstall_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("你确定要卸载Zend组件吗？", "卸载提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StartUninstallComponent("zend");
            }
        }

        /// <summary>
        /// 单独安装php
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndependentPhp_Click(object sender, EventArgs e)
        {
            if (!ServerController.Exist())
            {
                MessageBox.Show("Web服务器尚未安装，请先安装！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            StartInstallComponent("php");
        }


        private void MySqlInstallbtn_Click(object sender, EventArgs e)
        {
            StartInstallComponent("mysql");
        }

        /// <summary>
        /// 单独安装 phpmyadmin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndependentInstall_Click(object sender, EventArgs e)
        {
            StartInstallComponent("phpmyadmin");
        }

        /// <summary>
        /// 单独安装 ZEND
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZendIndepentInstall_Click(object sender, EventArgs e)
        {
            StartInstallComponent("zend");
        }

        /// <summary>
        /// 单独安装 ServU
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnServuIndependentInstall_Click(object sender, EventArgs e)
        {
            StartInstallComponent("servu");
        }
        #endregion

        #region 自动安装
        private void btnAutoInstall_Click(object sender, EventArgs e)
        {
            if (!CheckAutoInstall())
                return;
            StartInstallServer();
        }
        #endregion

        #region 一键卸载服务器
        /// <summary>
        /// 一键卸载服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoUnInstallServer_Click(object sender, EventArgs e)
        {
            string webServer = string.Empty;
            if (rbApache.Checked)
                webServer = "Apache";
            else if (rbNginx.Checked)
                webServer = "Nginx";

            string mess = string.Format("确定要卸载这些已安装的组件（{0}{1}{2}{3}{4}{5}{6}）吗？\r\n如果确定要卸载，请在卸载前备份您的所有数据文件！",
                string.IsNullOrEmpty(webServer) ? "" : webServer + "、",
                cbExistPhpInfo.Checked ? "PHP" : "",
                cbMySqlOld.Checked ? "、MySql" : "",
                cbPhpMyadminOld.Checked ? "、PhpMyAdmin" : "",
                cbServuOld.Checked ? "、Serv-U" : "",
                cbZendOld.Checked ? "、Zend" : "",
                cbFakeStatic.Checked ? "、伪静态" : "");
            if (MessageBox.Show(mess, "卸载提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            mode = "all";
            StartUninstall();
        }
        #endregion

        #region 安装进度条修改
        /// <summary>
        /// 进度条修改(线程安全,用户自定义安装)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void installer_Progressing(object sender, Common.ProgressEventArgs e)
        {
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new setProgressValue_delegate(installer_Progressing), new object[] { sender, e });
            }
            else
            {
                progressBar1.Text = string.Format("{0}({1}%)", e.FileName, e.Percent);
                progressBar1.Position = e.Percent;
            }
        }

        /// <summary>
        /// 进度款状态修改(线程安全,用户自定义安装)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void installer_Installing(object sender, InstallEventArgs e)
        {
            if (label2.InvokeRequired)
            {
                setProgressLabel_delegate spl = new setProgressLabel_delegate(installer_Installing);
                label2.Invoke(spl, new object[] { sender, e });
            }
            else
            {
                label2.Text = e.Message;
            }
        }

        /// <summary>
        /// 选择PHP安装路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPhpSelect_Click(object sender, EventArgs e)
        {

        }

        internal delegate void setProgressValue_delegate(object sender, Common.ProgressEventArgs e);

        internal delegate void setProgressLabel_delegate(object sender, InstallEventArgs e);
        #endregion

        #region 控件状态对应的方法

        internal delegate void setButton_delegate(bool blTrue, bool isShowlabel);

        private delegate DialogResult MessageBoxDelegate(String msg, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

        /// <summary>
        /// 设置控件属性值调用方法
        /// </summary>
        /// <param name="c"></param>
        /// <param name="value"></param>
        private delegate void SetValueDelegate(Control c, object value);
        #endregion
    }
}
