namespace Mirevo.RemoteManager.ResourceCenter
{
    partial class ucResourceCenter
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
            this.label5 = new System.Windows.Forms.Label();
            this.groupAmp = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.AMPbmppicturebox = new System.Windows.Forms.PictureBox();
            this.AMPprogressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.state = new System.Windows.Forms.Label();
            this.AMPnewbtn = new System.Windows.Forms.Button();
            this.AMPnewlab = new System.Windows.Forms.Label();
            this.AMPinstrogroupBox = new System.Windows.Forms.GroupBox();
            this.AMPinstrotb = new System.Windows.Forms.TextBox();
            this.AgroupBox = new System.Windows.Forms.GroupBox();
            this.AMPphpmyadminlab = new System.Windows.Forms.Label();
            this.AMPphpmyadminbtn = new System.Windows.Forms.Button();
            this.AMPdatadirtb = new System.Windows.Forms.TextBox();
            this.AMPwebsitetb = new System.Windows.Forms.TextBox();
            this.AMPdatadirbtn = new System.Windows.Forms.Button();
            this.AMPuploadbtn = new System.Windows.Forms.Button();
            this.AMPwebsitebtn = new System.Windows.Forms.Button();
            this.AMPdefportb = new System.Windows.Forms.Button();
            this.AMPuploadtb = new System.Windows.Forms.TextBox();
            this.AMPdefporttb = new System.Windows.Forms.TextBox();
            this.datadirlab = new System.Windows.Forms.Label();
            this.uploadlab = new System.Windows.Forms.Label();
            this.websitelab = new System.Windows.Forms.Label();
            this.defportlab = new System.Windows.Forms.Label();
            this.AMPuninstallbutton = new System.Windows.Forms.Button();
            this.AMPrestartbutton = new System.Windows.Forms.Button();
            this.AMPstopbutton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.AMPstartbutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.IMPbmppictureBox = new System.Windows.Forms.PictureBox();
            this.IMPprogressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.impstate = new System.Windows.Forms.Label();
            this.IMPnewbtn = new System.Windows.Forms.Button();
            this.IMPnewlab = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.IMPinsgroupBox = new System.Windows.Forms.GroupBox();
            this.IMPintrotb = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IMPphpmyadminbtn = new System.Windows.Forms.Button();
            this.impdatadirtb = new System.Windows.Forms.TextBox();
            this.IMPdatadirbtn = new System.Windows.Forms.Button();
            this.IMPuploadbtn = new System.Windows.Forms.Button();
            this.impuploadtb = new System.Windows.Forms.TextBox();
            this.impdatadirlab = new System.Windows.Forms.Label();
            this.impuploadlab = new System.Windows.Forms.Label();
            this.IMPrestartbtn = new System.Windows.Forms.Button();
            this.IMPstopbtn = new System.Windows.Forms.Button();
            this.IMPstartbtn = new System.Windows.Forms.Button();
            this.IMPuninstallbtn = new System.Windows.Forms.Button();
            this.tabControl1 = new Mirevo.RemoteManager.Controls.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.installsoftwarewebB = new System.Windows.Forms.WebBrowser();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupAmp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AMPbmppicturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.AMPinstrogroupBox.SuspendLayout();
            this.AgroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMPbmppictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.IMPinsgroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(11, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(305, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "欢迎使用样例软件工作室制作的小骑士！";
            // 
            // groupAmp
            // 
            this.groupAmp.BackColor = System.Drawing.Color.Transparent;
            this.groupAmp.Controls.Add(this.label6);
            this.groupAmp.Controls.Add(this.AMPbmppicturebox);
            this.groupAmp.Controls.Add(this.AMPprogressBar);
            this.groupAmp.Controls.Add(this.pictureBox1);
            this.groupAmp.Controls.Add(this.state);
            this.groupAmp.Controls.Add(this.AMPnewbtn);
            this.groupAmp.Controls.Add(this.AMPnewlab);
            this.groupAmp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupAmp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupAmp.Location = new System.Drawing.Point(12, 18);
            this.groupAmp.Name = "groupAmp";
            this.groupAmp.Size = new System.Drawing.Size(650, 273);
            this.groupAmp.TabIndex = 2;
            this.groupAmp.TabStop = false;
            this.groupAmp.Text = "AMP环境";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(588, 56);
            this.label6.TabIndex = 14;
            this.label6.Text = "1、版本信息：\r\nApache 2.2.13    PHP 5.3.0    MySQL 5.1.40(可选组件)    phpMyAdmin 2.10.2(可选组件)\r\n\r\n2、运行环境：Windows XP、Windows Server 2003";
            // 
            // AMPbmppicturebox
            // 
            this.AMPbmppicturebox.Location = new System.Drawing.Point(37, 31);
            this.AMPbmppicturebox.Name = "AMPbmppicturebox";
            this.AMPbmppicturebox.Size = new System.Drawing.Size(30, 30);
            this.AMPbmppicturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AMPbmppicturebox.TabIndex = 13;
            this.AMPbmppicturebox.TabStop = false;
            // 
            // AMPprogressBar
            // 
            this.AMPprogressBar.BackColor = System.Drawing.Color.White;
            this.AMPprogressBar.Location = new System.Drawing.Point(37, 233);
            this.AMPprogressBar.Name = "AMPprogressBar";
            this.AMPprogressBar.Size = new System.Drawing.Size(566, 20);
            this.AMPprogressBar.TabIndex = 6;
            this.AMPprogressBar.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(37, 192);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 35);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // state
            // 
            this.state.AutoSize = true;
            this.state.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.state.ForeColor = System.Drawing.Color.Red;
            this.state.Location = new System.Drawing.Point(81, 203);
            this.state.Name = "state";
            this.state.Size = new System.Drawing.Size(0, 16);
            this.state.TabIndex = 4;
            // 
            // AMPnewbtn
            // 
            this.AMPnewbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPnewbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPnewbtn.ForeColor = System.Drawing.Color.Transparent;
            this.AMPnewbtn.Location = new System.Drawing.Point(461, 29);
            this.AMPnewbtn.Name = "AMPnewbtn";
            this.AMPnewbtn.Size = new System.Drawing.Size(116, 38);
            this.AMPnewbtn.TabIndex = 3;
            this.AMPnewbtn.UseVisualStyleBackColor = true;
            // 
            // AMPnewlab
            // 
            this.AMPnewlab.AutoSize = true;
            this.AMPnewlab.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPnewlab.Location = new System.Drawing.Point(82, 39);
            this.AMPnewlab.Name = "AMPnewlab";
            this.AMPnewlab.Size = new System.Drawing.Size(326, 16);
            this.AMPnewlab.TabIndex = 2;
            this.AMPnewlab.Text = "AMP [ Apache MySQL PHP全套环境安装 ]";
            // 
            // AMPinstrogroupBox
            // 
            this.AMPinstrogroupBox.Controls.Add(this.AMPinstrotb);
            this.AMPinstrogroupBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPinstrogroupBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.AMPinstrogroupBox.Location = new System.Drawing.Point(381, 57);
            this.AMPinstrogroupBox.Name = "AMPinstrogroupBox";
            this.AMPinstrogroupBox.Size = new System.Drawing.Size(279, 235);
            this.AMPinstrogroupBox.TabIndex = 17;
            this.AMPinstrogroupBox.TabStop = false;
            this.AMPinstrogroupBox.Text = "AMP简介";
            // 
            // AMPinstrotb
            // 
            this.AMPinstrotb.BackColor = System.Drawing.Color.White;
            this.AMPinstrotb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AMPinstrotb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPinstrotb.Location = new System.Drawing.Point(21, 30);
            this.AMPinstrotb.Multiline = true;
            this.AMPinstrotb.Name = "AMPinstrotb";
            this.AMPinstrotb.ReadOnly = true;
            this.AMPinstrotb.Size = new System.Drawing.Size(235, 180);
            this.AMPinstrotb.TabIndex = 0;
            this.AMPinstrotb.Text = "\r\n";
            // 
            // AgroupBox
            // 
            this.AgroupBox.Controls.Add(this.AMPphpmyadminlab);
            this.AgroupBox.Controls.Add(this.AMPphpmyadminbtn);
            this.AgroupBox.Controls.Add(this.AMPdatadirtb);
            this.AgroupBox.Controls.Add(this.AMPwebsitetb);
            this.AgroupBox.Controls.Add(this.AMPdatadirbtn);
            this.AgroupBox.Controls.Add(this.AMPuploadbtn);
            this.AgroupBox.Controls.Add(this.AMPwebsitebtn);
            this.AgroupBox.Controls.Add(this.AMPdefportb);
            this.AgroupBox.Controls.Add(this.AMPuploadtb);
            this.AgroupBox.Controls.Add(this.AMPdefporttb);
            this.AgroupBox.Controls.Add(this.datadirlab);
            this.AgroupBox.Controls.Add(this.uploadlab);
            this.AgroupBox.Controls.Add(this.websitelab);
            this.AgroupBox.Controls.Add(this.defportlab);
            this.AgroupBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AgroupBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.AgroupBox.Location = new System.Drawing.Point(11, 57);
            this.AgroupBox.Name = "AgroupBox";
            this.AgroupBox.Size = new System.Drawing.Size(354, 234);
            this.AgroupBox.TabIndex = 16;
            this.AgroupBox.TabStop = false;
            this.AgroupBox.Text = "AMP配置";
            // 
            // AMPphpmyadminlab
            // 
            this.AMPphpmyadminlab.AutoSize = true;
            this.AMPphpmyadminlab.Location = new System.Drawing.Point(9, 181);
            this.AMPphpmyadminlab.Name = "AMPphpmyadminlab";
            this.AMPphpmyadminlab.Size = new System.Drawing.Size(161, 12);
            this.AMPphpmyadminlab.TabIndex = 20;
            this.AMPphpmyadminlab.Text = "点击直接打开PHPMyAdmin页面";
            // 
            // AMPphpmyadminbtn
            // 
            this.AMPphpmyadminbtn.BackColor = System.Drawing.Color.Transparent;
            this.AMPphpmyadminbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPphpmyadminbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPphpmyadminbtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPphpmyadminbtn.ForeColor = System.Drawing.Color.Transparent;
            this.AMPphpmyadminbtn.Location = new System.Drawing.Point(242, 174);
            this.AMPphpmyadminbtn.Name = "AMPphpmyadminbtn";
            this.AMPphpmyadminbtn.Size = new System.Drawing.Size(103, 27);
            this.AMPphpmyadminbtn.TabIndex = 19;
            this.AMPphpmyadminbtn.UseVisualStyleBackColor = false;
            // 
            // AMPdatadirtb
            // 
            this.AMPdatadirtb.BackColor = System.Drawing.Color.White;
            this.AMPdatadirtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AMPdatadirtb.Location = new System.Drawing.Point(92, 139);
            this.AMPdatadirtb.Name = "AMPdatadirtb";
            this.AMPdatadirtb.ReadOnly = true;
            this.AMPdatadirtb.Size = new System.Drawing.Size(185, 21);
            this.AMPdatadirtb.TabIndex = 13;
            this.AMPdatadirtb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AMPwebsitetb
            // 
            this.AMPwebsitetb.BackColor = System.Drawing.Color.White;
            this.AMPwebsitetb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AMPwebsitetb.Location = new System.Drawing.Point(92, 67);
            this.AMPwebsitetb.Name = "AMPwebsitetb";
            this.AMPwebsitetb.ReadOnly = true;
            this.AMPwebsitetb.Size = new System.Drawing.Size(185, 21);
            this.AMPwebsitetb.TabIndex = 12;
            this.AMPwebsitetb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AMPdatadirbtn
            // 
            this.AMPdatadirbtn.BackColor = System.Drawing.Color.Transparent;
            this.AMPdatadirbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPdatadirbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPdatadirbtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPdatadirbtn.ForeColor = System.Drawing.Color.Transparent;
            this.AMPdatadirbtn.Location = new System.Drawing.Point(283, 138);
            this.AMPdatadirbtn.Name = "AMPdatadirbtn";
            this.AMPdatadirbtn.Size = new System.Drawing.Size(62, 24);
            this.AMPdatadirbtn.TabIndex = 11;
            this.AMPdatadirbtn.UseVisualStyleBackColor = false;
            // 
            // AMPuploadbtn
            // 
            this.AMPuploadbtn.BackColor = System.Drawing.Color.Transparent;
            this.AMPuploadbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPuploadbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPuploadbtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPuploadbtn.ForeColor = System.Drawing.Color.Transparent;
            this.AMPuploadbtn.Location = new System.Drawing.Point(283, 102);
            this.AMPuploadbtn.Name = "AMPuploadbtn";
            this.AMPuploadbtn.Size = new System.Drawing.Size(62, 24);
            this.AMPuploadbtn.TabIndex = 10;
            this.AMPuploadbtn.UseVisualStyleBackColor = false;
            // 
            // AMPwebsitebtn
            // 
            this.AMPwebsitebtn.BackColor = System.Drawing.Color.Transparent;
            this.AMPwebsitebtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPwebsitebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPwebsitebtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPwebsitebtn.ForeColor = System.Drawing.Color.Transparent;
            this.AMPwebsitebtn.Location = new System.Drawing.Point(283, 66);
            this.AMPwebsitebtn.Name = "AMPwebsitebtn";
            this.AMPwebsitebtn.Size = new System.Drawing.Size(62, 24);
            this.AMPwebsitebtn.TabIndex = 9;
            this.AMPwebsitebtn.UseVisualStyleBackColor = false;
            // 
            // AMPdefportb
            // 
            this.AMPdefportb.BackColor = System.Drawing.Color.Transparent;
            this.AMPdefportb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPdefportb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPdefportb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPdefportb.ForeColor = System.Drawing.Color.Transparent;
            this.AMPdefportb.Location = new System.Drawing.Point(283, 30);
            this.AMPdefportb.Name = "AMPdefportb";
            this.AMPdefportb.Size = new System.Drawing.Size(62, 24);
            this.AMPdefportb.TabIndex = 8;
            this.AMPdefportb.UseVisualStyleBackColor = false;
            // 
            // AMPuploadtb
            // 
            this.AMPuploadtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AMPuploadtb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPuploadtb.Location = new System.Drawing.Point(92, 103);
            this.AMPuploadtb.Name = "AMPuploadtb";
            this.AMPuploadtb.Size = new System.Drawing.Size(185, 21);
            this.AMPuploadtb.TabIndex = 5;
            this.AMPuploadtb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AMPdefporttb
            // 
            this.AMPdefporttb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AMPdefporttb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPdefporttb.ForeColor = System.Drawing.Color.Black;
            this.AMPdefporttb.Location = new System.Drawing.Point(92, 31);
            this.AMPdefporttb.Name = "AMPdefporttb";
            this.AMPdefporttb.Size = new System.Drawing.Size(185, 21);
            this.AMPdefporttb.TabIndex = 4;
            this.AMPdefporttb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // datadirlab
            // 
            this.datadirlab.AutoSize = true;
            this.datadirlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datadirlab.Location = new System.Drawing.Point(9, 145);
            this.datadirlab.Name = "datadirlab";
            this.datadirlab.Size = new System.Drawing.Size(77, 12);
            this.datadirlab.TabIndex = 3;
            this.datadirlab.Text = "数据库目录：";
            // 
            // uploadlab
            // 
            this.uploadlab.AutoSize = true;
            this.uploadlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uploadlab.Location = new System.Drawing.Point(9, 109);
            this.uploadlab.Name = "uploadlab";
            this.uploadlab.Size = new System.Drawing.Size(65, 12);
            this.uploadlab.TabIndex = 2;
            this.uploadlab.Text = "上传文件：";
            // 
            // websitelab
            // 
            this.websitelab.AutoSize = true;
            this.websitelab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.websitelab.Location = new System.Drawing.Point(9, 73);
            this.websitelab.Name = "websitelab";
            this.websitelab.Size = new System.Drawing.Size(65, 12);
            this.websitelab.TabIndex = 1;
            this.websitelab.Text = "网站目录：";
            // 
            // defportlab
            // 
            this.defportlab.AutoSize = true;
            this.defportlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defportlab.Location = new System.Drawing.Point(9, 37);
            this.defportlab.Name = "defportlab";
            this.defportlab.Size = new System.Drawing.Size(65, 12);
            this.defportlab.TabIndex = 0;
            this.defportlab.Text = "默认端口：";
            // 
            // AMPuninstallbutton
            // 
            this.AMPuninstallbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPuninstallbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPuninstallbutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPuninstallbutton.ForeColor = System.Drawing.Color.Transparent;
            this.AMPuninstallbutton.Location = new System.Drawing.Point(384, 11);
            this.AMPuninstallbutton.Name = "AMPuninstallbutton";
            this.AMPuninstallbutton.Size = new System.Drawing.Size(115, 34);
            this.AMPuninstallbutton.TabIndex = 15;
            this.AMPuninstallbutton.UseVisualStyleBackColor = true;
            // 
            // AMPrestartbutton
            // 
            this.AMPrestartbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPrestartbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPrestartbutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPrestartbutton.ForeColor = System.Drawing.Color.Transparent;
            this.AMPrestartbutton.Location = new System.Drawing.Point(258, 11);
            this.AMPrestartbutton.Name = "AMPrestartbutton";
            this.AMPrestartbutton.Size = new System.Drawing.Size(115, 34);
            this.AMPrestartbutton.TabIndex = 14;
            this.AMPrestartbutton.UseVisualStyleBackColor = true;
            // 
            // AMPstopbutton
            // 
            this.AMPstopbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPstopbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPstopbutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPstopbutton.ForeColor = System.Drawing.Color.Transparent;
            this.AMPstopbutton.Location = new System.Drawing.Point(132, 11);
            this.AMPstopbutton.Name = "AMPstopbutton";
            this.AMPstopbutton.Size = new System.Drawing.Size(115, 34);
            this.AMPstopbutton.TabIndex = 13;
            this.AMPstopbutton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(11, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(305, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "欢迎使用样例软件工作室制作的小骑士！";
            // 
            // AMPstartbutton
            // 
            this.AMPstartbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMPstartbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMPstartbutton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AMPstartbutton.ForeColor = System.Drawing.Color.Transparent;
            this.AMPstartbutton.Location = new System.Drawing.Point(6, 11);
            this.AMPstartbutton.Name = "AMPstartbutton";
            this.AMPstartbutton.Size = new System.Drawing.Size(115, 34);
            this.AMPstartbutton.TabIndex = 12;
            this.AMPstartbutton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(11, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(305, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "欢迎使用样例软件工作室制作的小骑士！";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.IMPbmppictureBox);
            this.groupBox1.Controls.Add(this.IMPprogressBar);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.impstate);
            this.groupBox1.Controls.Add(this.IMPnewbtn);
            this.groupBox1.Controls.Add(this.IMPnewlab);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 273);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IMP环境";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(37, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(434, 56);
            this.label7.TabIndex = 15;
            this.label7.Text = "1、版本信息：\r\nPHP 5.2.11 MySQL 5.1.40(可选组件) phpMyAdmin 2.10.2(可选组件)\r\n\r\n2、运行环境：Windows Server 2003";
            // 
            // IMPbmppictureBox
            // 
            this.IMPbmppictureBox.Location = new System.Drawing.Point(37, 31);
            this.IMPbmppictureBox.Name = "IMPbmppictureBox";
            this.IMPbmppictureBox.Size = new System.Drawing.Size(30, 30);
            this.IMPbmppictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.IMPbmppictureBox.TabIndex = 14;
            this.IMPbmppictureBox.TabStop = false;
            // 
            // IMPprogressBar
            // 
            this.IMPprogressBar.BackColor = System.Drawing.Color.White;
            this.IMPprogressBar.Location = new System.Drawing.Point(37, 233);
            this.IMPprogressBar.Name = "IMPprogressBar";
            this.IMPprogressBar.Size = new System.Drawing.Size(566, 20);
            this.IMPprogressBar.TabIndex = 10;
            this.IMPprogressBar.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(37, 192);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(33, 35);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // impstate
            // 
            this.impstate.AutoSize = true;
            this.impstate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.impstate.ForeColor = System.Drawing.Color.Red;
            this.impstate.Location = new System.Drawing.Point(81, 203);
            this.impstate.Name = "impstate";
            this.impstate.Size = new System.Drawing.Size(0, 16);
            this.impstate.TabIndex = 8;
            // 
            // IMPnewbtn
            // 
            this.IMPnewbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPnewbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPnewbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPnewbtn.Location = new System.Drawing.Point(461, 29);
            this.IMPnewbtn.Name = "IMPnewbtn";
            this.IMPnewbtn.Size = new System.Drawing.Size(116, 38);
            this.IMPnewbtn.TabIndex = 7;
            this.IMPnewbtn.UseVisualStyleBackColor = true;
            // 
            // IMPnewlab
            // 
            this.IMPnewlab.AutoSize = true;
            this.IMPnewlab.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPnewlab.Location = new System.Drawing.Point(82, 39);
            this.IMPnewlab.Name = "IMPnewlab";
            this.IMPnewlab.Size = new System.Drawing.Size(299, 16);
            this.IMPnewlab.TabIndex = 6;
            this.IMPnewlab.Text = "IMP [ IIS MySQL PHP全套环境安装 ]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(11, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(305, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "欢迎使用样例软件工作室制作的小骑士！";
            // 
            // IMPinsgroupBox
            // 
            this.IMPinsgroupBox.Controls.Add(this.IMPintrotb);
            this.IMPinsgroupBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPinsgroupBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.IMPinsgroupBox.Location = new System.Drawing.Point(381, 57);
            this.IMPinsgroupBox.Name = "IMPinsgroupBox";
            this.IMPinsgroupBox.Size = new System.Drawing.Size(279, 235);
            this.IMPinsgroupBox.TabIndex = 26;
            this.IMPinsgroupBox.TabStop = false;
            this.IMPinsgroupBox.Text = "IMP简介";
            // 
            // IMPintrotb
            // 
            this.IMPintrotb.BackColor = System.Drawing.Color.White;
            this.IMPintrotb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IMPintrotb.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPintrotb.Location = new System.Drawing.Point(21, 30);
            this.IMPintrotb.Multiline = true;
            this.IMPintrotb.Name = "IMPintrotb";
            this.IMPintrotb.ReadOnly = true;
            this.IMPintrotb.Size = new System.Drawing.Size(235, 180);
            this.IMPintrotb.TabIndex = 0;
            this.IMPintrotb.Text = "\r\n";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.IMPphpmyadminbtn);
            this.groupBox3.Controls.Add(this.impdatadirtb);
            this.groupBox3.Controls.Add(this.IMPdatadirbtn);
            this.groupBox3.Controls.Add(this.IMPuploadbtn);
            this.groupBox3.Controls.Add(this.impuploadtb);
            this.groupBox3.Controls.Add(this.impdatadirlab);
            this.groupBox3.Controls.Add(this.impuploadlab);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.groupBox3.Location = new System.Drawing.Point(11, 57);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(354, 234);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IMP配置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "点击直接打开PHPMyAdmin页面";
            // 
            // IMPphpmyadminbtn
            // 
            this.IMPphpmyadminbtn.BackColor = System.Drawing.Color.Transparent;
            this.IMPphpmyadminbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPphpmyadminbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPphpmyadminbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPphpmyadminbtn.Location = new System.Drawing.Point(242, 144);
            this.IMPphpmyadminbtn.Name = "IMPphpmyadminbtn";
            this.IMPphpmyadminbtn.Size = new System.Drawing.Size(103, 27);
            this.IMPphpmyadminbtn.TabIndex = 14;
            this.IMPphpmyadminbtn.UseVisualStyleBackColor = false;
            // 
            // impdatadirtb
            // 
            this.impdatadirtb.BackColor = System.Drawing.Color.White;
            this.impdatadirtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.impdatadirtb.Location = new System.Drawing.Point(89, 101);
            this.impdatadirtb.Name = "impdatadirtb";
            this.impdatadirtb.ReadOnly = true;
            this.impdatadirtb.Size = new System.Drawing.Size(185, 21);
            this.impdatadirtb.TabIndex = 13;
            this.impdatadirtb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IMPdatadirbtn
            // 
            this.IMPdatadirbtn.BackColor = System.Drawing.Color.Transparent;
            this.IMPdatadirbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPdatadirbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPdatadirbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPdatadirbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPdatadirbtn.Location = new System.Drawing.Point(285, 98);
            this.IMPdatadirbtn.Name = "IMPdatadirbtn";
            this.IMPdatadirbtn.Size = new System.Drawing.Size(62, 24);
            this.IMPdatadirbtn.TabIndex = 11;
            this.IMPdatadirbtn.UseVisualStyleBackColor = false;
            // 
            // IMPuploadbtn
            // 
            this.IMPuploadbtn.BackColor = System.Drawing.Color.Transparent;
            this.IMPuploadbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPuploadbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPuploadbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPuploadbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPuploadbtn.Location = new System.Drawing.Point(285, 52);
            this.IMPuploadbtn.Name = "IMPuploadbtn";
            this.IMPuploadbtn.Size = new System.Drawing.Size(62, 24);
            this.IMPuploadbtn.TabIndex = 10;
            this.IMPuploadbtn.UseVisualStyleBackColor = false;
            // 
            // impuploadtb
            // 
            this.impuploadtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.impuploadtb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.impuploadtb.Location = new System.Drawing.Point(89, 55);
            this.impuploadtb.Name = "impuploadtb";
            this.impuploadtb.Size = new System.Drawing.Size(185, 21);
            this.impuploadtb.TabIndex = 5;
            this.impuploadtb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // impdatadirlab
            // 
            this.impdatadirlab.AutoSize = true;
            this.impdatadirlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.impdatadirlab.Location = new System.Drawing.Point(11, 107);
            this.impdatadirlab.Name = "impdatadirlab";
            this.impdatadirlab.Size = new System.Drawing.Size(77, 12);
            this.impdatadirlab.TabIndex = 3;
            this.impdatadirlab.Text = "数据库目录：";
            // 
            // impuploadlab
            // 
            this.impuploadlab.AutoSize = true;
            this.impuploadlab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.impuploadlab.Location = new System.Drawing.Point(11, 61);
            this.impuploadlab.Name = "impuploadlab";
            this.impuploadlab.Size = new System.Drawing.Size(65, 12);
            this.impuploadlab.TabIndex = 2;
            this.impuploadlab.Text = "上传文件：";
            // 
            // IMPrestartbtn
            // 
            this.IMPrestartbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPrestartbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPrestartbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPrestartbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPrestartbtn.Location = new System.Drawing.Point(258, 11);
            this.IMPrestartbtn.Name = "IMPrestartbtn";
            this.IMPrestartbtn.Size = new System.Drawing.Size(115, 34);
            this.IMPrestartbtn.TabIndex = 24;
            this.IMPrestartbtn.UseVisualStyleBackColor = true;
            // 
            // IMPstopbtn
            // 
            this.IMPstopbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPstopbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPstopbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPstopbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPstopbtn.Location = new System.Drawing.Point(132, 11);
            this.IMPstopbtn.Name = "IMPstopbtn";
            this.IMPstopbtn.Size = new System.Drawing.Size(115, 34);
            this.IMPstopbtn.TabIndex = 23;
            this.IMPstopbtn.UseVisualStyleBackColor = true;
            // 
            // IMPstartbtn
            // 
            this.IMPstartbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPstartbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPstartbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPstartbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPstartbtn.Location = new System.Drawing.Point(6, 11);
            this.IMPstartbtn.Name = "IMPstartbtn";
            this.IMPstartbtn.Size = new System.Drawing.Size(115, 34);
            this.IMPstartbtn.TabIndex = 22;
            this.IMPstartbtn.UseVisualStyleBackColor = true;
            // 
            // IMPuninstallbtn
            // 
            this.IMPuninstallbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMPuninstallbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IMPuninstallbtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IMPuninstallbtn.ForeColor = System.Drawing.Color.Transparent;
            this.IMPuninstallbtn.Location = new System.Drawing.Point(384, 11);
            this.IMPuninstallbtn.Name = "IMPuninstallbtn";
            this.IMPuninstallbtn.Size = new System.Drawing.Size(115, 34);
            this.IMPuninstallbtn.TabIndex = 21;
            this.IMPuninstallbtn.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(167)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 446);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.tabPage1.Controls.Add(this.installsoftwarewebB);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(768, 417);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "资源中心";
            // 
            // installsoftwarewebB
            // 
            this.installsoftwarewebB.AllowWebBrowserDrop = false;
            this.installsoftwarewebB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.installsoftwarewebB.IsWebBrowserContextMenuEnabled = false;
            this.installsoftwarewebB.Location = new System.Drawing.Point(3, 3);
            this.installsoftwarewebB.MinimumSize = new System.Drawing.Size(20, 20);
            this.installsoftwarewebB.Name = "installsoftwarewebB";
            this.installsoftwarewebB.ScrollBarsEnabled = false;
            this.installsoftwarewebB.Size = new System.Drawing.Size(762, 411);
            this.installsoftwarewebB.TabIndex = 1;
            this.installsoftwarewebB.Url = new System.Uri("", System.UriKind.Relative);
            this.installsoftwarewebB.WebBrowserShortcutsEnabled = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // ucResourceCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "ucResourceCenter";
            this.Size = new System.Drawing.Size(776, 446);
            this.Load += new System.EventHandler(this.ucResourceCenter_Load);
            this.groupAmp.ResumeLayout(false);
            this.groupAmp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AMPbmppicturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.AMPinstrogroupBox.ResumeLayout(false);
            this.AMPinstrogroupBox.PerformLayout();
            this.AgroupBox.ResumeLayout(false);
            this.AgroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMPbmppictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.IMPinsgroupBox.ResumeLayout(false);
            this.IMPinsgroupBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupAmp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox AMPbmppicturebox;
        private System.Windows.Forms.ProgressBar AMPprogressBar;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label state;
        private System.Windows.Forms.Button AMPnewbtn;
        private System.Windows.Forms.Label AMPnewlab;
        private System.Windows.Forms.GroupBox AMPinstrogroupBox;
        private System.Windows.Forms.TextBox AMPinstrotb;
        private System.Windows.Forms.GroupBox AgroupBox;
        private System.Windows.Forms.Label AMPphpmyadminlab;
        private System.Windows.Forms.Button AMPphpmyadminbtn;
        private System.Windows.Forms.TextBox AMPdatadirtb;
        private System.Windows.Forms.TextBox AMPwebsitetb;
        private System.Windows.Forms.Button AMPdatadirbtn;
        private System.Windows.Forms.Button AMPuploadbtn;
        private System.Windows.Forms.Button AMPwebsitebtn;
        private System.Windows.Forms.Button AMPdefportb;
        private System.Windows.Forms.TextBox AMPuploadtb;
        private System.Windows.Forms.TextBox AMPdefporttb;
        private System.Windows.Forms.Label datadirlab;
        private System.Windows.Forms.Label uploadlab;
        private System.Windows.Forms.Label websitelab;
        private System.Windows.Forms.Label defportlab;
        private System.Windows.Forms.Button AMPuninstallbutton;
        private System.Windows.Forms.Button AMPrestartbutton;
        private System.Windows.Forms.Button AMPstopbutton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button AMPstartbutton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox IMPbmppictureBox;
        private System.Windows.Forms.ProgressBar IMPprogressBar;
        public System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label impstate;
        private System.Windows.Forms.Button IMPnewbtn;
        private System.Windows.Forms.Label IMPnewlab;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox IMPinsgroupBox;
        private System.Windows.Forms.TextBox IMPintrotb;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button IMPphpmyadminbtn;
        private System.Windows.Forms.TextBox impdatadirtb;
        private System.Windows.Forms.Button IMPdatadirbtn;
        private System.Windows.Forms.Button IMPuploadbtn;
        private System.Windows.Forms.TextBox impuploadtb;
        private System.Windows.Forms.Label impdatadirlab;
        private System.Windows.Forms.Label impuploadlab;
        private System.Windows.Forms.Button IMPrestartbtn;
        private System.Windows.Forms.Button IMPstopbtn;
        private System.Windows.Forms.Button IMPstartbtn;
        private System.Windows.Forms.Button IMPuninstallbtn;
        private Mirevo.RemoteManager.Controls.TabControlEx tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.WebBrowser installsoftwarewebB;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
