namespace Mirevo.RemoteManager.SiteManager
{
    partial class CreateDatabaseForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDatabaseForm));
            this.rBtnMSSQL = new System.Windows.Forms.RadioButton();
            this.rBtnMySQL = new System.Windows.Forms.RadioButton();
            this.checkBoxWinValidation = new System.Windows.Forms.CheckBox();
            this.labMySQLPort = new System.Windows.Forms.Label();
            this.numUDMySQLPort = new System.Windows.Forms.NumericUpDown();
            this.labServerName = new System.Windows.Forms.Label();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.labUserName = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.labDatabaseName = new System.Windows.Forms.Label();
            this.numUDDatabaseSize = new System.Windows.Forms.NumericUpDown();
            this.labDatabaseSize = new System.Windows.Forms.Label();
            this.numUDLogSize = new System.Windows.Forms.NumericUpDown();
            this.labLogSize = new System.Windows.Forms.Label();
            this.labDatabaseSizeUnit = new System.Windows.Forms.Label();
            this.labLogSizeUnit = new System.Windows.Forms.Label();
            this.tbDatabaseDirPath = new System.Windows.Forms.TextBox();
            this.labDatabaseDirPath = new System.Windows.Forms.Label();
            this.labCheckResult = new System.Windows.Forms.Label();
            this.fBDialogDatabaseDirPath = new System.Windows.Forms.FolderBrowserDialog();
            this.labCheck = new System.Windows.Forms.Label();
            this.pictureBoxCheck = new System.Windows.Forms.PictureBox();
            this.btnCloseForm = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnCreateDatabase = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnSelectDatabaseDir = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.labWaring = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUDMySQLPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDDatabaseSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLogSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // rBtnMSSQL
            // 
            this.rBtnMSSQL.AutoSize = true;
            this.rBtnMSSQL.BackColor = System.Drawing.Color.Transparent;
            this.rBtnMSSQL.Checked = true;
            this.rBtnMSSQL.Location = new System.Drawing.Point(36, 38);
            this.rBtnMSSQL.Name = "rBtnMSSQL";
            this.rBtnMSSQL.Size = new System.Drawing.Size(53, 16);
            this.rBtnMSSQL.TabIndex = 0;
            this.rBtnMSSQL.TabStop = true;
            this.rBtnMSSQL.Text = "MSSQL";
            this.rBtnMSSQL.UseVisualStyleBackColor = false;
            this.rBtnMSSQL.CheckedChanged += new System.EventHandler(this.rBtnMSSQL_CheckedChanged);
            // 
            // rBtnMySQL
            // 
            this.rBtnMySQL.AutoSize = true;
            this.rBtnMySQL.BackColor = System.Drawing.Color.Transparent;
            this.rBtnMySQL.Location = new System.Drawing.Point(98, 38);
            this.rBtnMySQL.Name = "rBtnMySQL";
            this.rBtnMySQL.Size = new System.Drawing.Size(53, 16);
            this.rBtnMySQL.TabIndex = 1;
            this.rBtnMySQL.Text = "MySQL";
            this.rBtnMySQL.UseVisualStyleBackColor = false;
            this.rBtnMySQL.CheckedChanged += new System.EventHandler(this.rBtnMySQL_CheckedChanged);
            // 
            // checkBoxWinValidation
            // 
            this.checkBoxWinValidation.AutoSize = true;
            this.checkBoxWinValidation.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxWinValidation.Location = new System.Drawing.Point(37, 86);
            this.checkBoxWinValidation.Name = "checkBoxWinValidation";
            this.checkBoxWinValidation.Size = new System.Drawing.Size(114, 16);
            this.checkBoxWinValidation.TabIndex = 2;
            this.checkBoxWinValidation.Text = "Windows身份验证";
            this.checkBoxWinValidation.UseVisualStyleBackColor = false;
            this.checkBoxWinValidation.CheckedChanged += new System.EventHandler(this.checkBoxWinValidation_CheckedChanged);
            // 
            // labMySQLPort
            // 
            this.labMySQLPort.AutoSize = true;
            this.labMySQLPort.BackColor = System.Drawing.Color.Transparent;
            this.labMySQLPort.Location = new System.Drawing.Point(36, 88);
            this.labMySQLPort.Name = "labMySQLPort";
            this.labMySQLPort.Size = new System.Drawing.Size(71, 12);
            this.labMySQLPort.TabIndex = 3;
            this.labMySQLPort.Text = "MySQL端口：";
            this.labMySQLPort.Visible = false;
            // 
            // numUDMySQLPort
            // 
            this.numUDMySQLPort.Location = new System.Drawing.Point(119, 83);
            this.numUDMySQLPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUDMySQLPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDMySQLPort.Name = "numUDMySQLPort";
            this.numUDMySQLPort.Size = new System.Drawing.Size(180, 21);
            this.numUDMySQLPort.TabIndex = 4;
            this.numUDMySQLPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDMySQLPort.Visible = false;
            // 
            // labServerName
            // 
            this.labServerName.AutoSize = true;
            this.labServerName.BackColor = System.Drawing.Color.Transparent;
            this.labServerName.Location = new System.Drawing.Point(36, 118);
            this.labServerName.Name = "labServerName";
            this.labServerName.Size = new System.Drawing.Size(65, 12);
            this.labServerName.TabIndex = 5;
            this.labServerName.Text = "服务器名：";
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(119, 113);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(180, 21);
            this.tbServerName.TabIndex = 6;
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(119, 142);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(180, 21);
            this.tbUserName.TabIndex = 8;
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.BackColor = System.Drawing.Color.Transparent;
            this.labUserName.Location = new System.Drawing.Point(36, 148);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(65, 12);
            this.labUserName.TabIndex = 7;
            this.labUserName.Text = "登陆用户：";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(119, 169);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(180, 21);
            this.tbPassword.TabIndex = 10;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.BackColor = System.Drawing.Color.Transparent;
            this.labPassword.Location = new System.Drawing.Point(36, 175);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(65, 12);
            this.labPassword.TabIndex = 9;
            this.labPassword.Text = "登陆密码：";
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.Location = new System.Drawing.Point(119, 196);
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.Size = new System.Drawing.Size(180, 21);
            this.tbDatabaseName.TabIndex = 12;
            // 
            // labDatabaseName
            // 
            this.labDatabaseName.AutoSize = true;
            this.labDatabaseName.BackColor = System.Drawing.Color.Transparent;
            this.labDatabaseName.Location = new System.Drawing.Point(36, 202);
            this.labDatabaseName.Name = "labDatabaseName";
            this.labDatabaseName.Size = new System.Drawing.Size(65, 12);
            this.labDatabaseName.TabIndex = 11;
            this.labDatabaseName.Text = "数据库名：";
            // 
            // numUDDatabaseSize
            // 
            this.numUDDatabaseSize.Location = new System.Drawing.Point(119, 223);
            this.numUDDatabaseSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUDDatabaseSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUDDatabaseSize.Name = "numUDDatabaseSize";
            this.numUDDatabaseSize.Size = new System.Drawing.Size(180, 21);
            this.numUDDatabaseSize.TabIndex = 16;
            this.numUDDatabaseSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labDatabaseSize
            // 
            this.labDatabaseSize.AutoSize = true;
            this.labDatabaseSize.BackColor = System.Drawing.Color.Transparent;
            this.labDatabaseSize.Location = new System.Drawing.Point(36, 229);
            this.labDatabaseSize.Name = "labDatabaseSize";
            this.labDatabaseSize.Size = new System.Drawing.Size(77, 12);
            this.labDatabaseSize.TabIndex = 15;
            this.labDatabaseSize.Text = "数据库大小：";
            // 
            // numUDLogSize
            // 
            this.numUDLogSize.Location = new System.Drawing.Point(119, 251);
            this.numUDLogSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUDLogSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUDLogSize.Name = "numUDLogSize";
            this.numUDLogSize.Size = new System.Drawing.Size(180, 21);
            this.numUDLogSize.TabIndex = 18;
            this.numUDLogSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labLogSize
            // 
            this.labLogSize.AutoSize = true;
            this.labLogSize.BackColor = System.Drawing.Color.Transparent;
            this.labLogSize.Location = new System.Drawing.Point(36, 257);
            this.labLogSize.Name = "labLogSize";
            this.labLogSize.Size = new System.Drawing.Size(65, 12);
            this.labLogSize.TabIndex = 17;
            this.labLogSize.Text = "日志大小：";
            // 
            // labDatabaseSizeUnit
            // 
            this.labDatabaseSizeUnit.AutoSize = true;
            this.labDatabaseSizeUnit.BackColor = System.Drawing.Color.Transparent;
            this.labDatabaseSizeUnit.Location = new System.Drawing.Point(302, 228);
            this.labDatabaseSizeUnit.Name = "labDatabaseSizeUnit";
            this.labDatabaseSizeUnit.Size = new System.Drawing.Size(17, 12);
            this.labDatabaseSizeUnit.TabIndex = 19;
            this.labDatabaseSizeUnit.Text = "MB";
            // 
            // labLogSizeUnit
            // 
            this.labLogSizeUnit.AutoSize = true;
            this.labLogSizeUnit.BackColor = System.Drawing.Color.Transparent;
            this.labLogSizeUnit.Location = new System.Drawing.Point(302, 253);
            this.labLogSizeUnit.Name = "labLogSizeUnit";
            this.labLogSizeUnit.Size = new System.Drawing.Size(17, 12);
            this.labLogSizeUnit.TabIndex = 20;
            this.labLogSizeUnit.Text = "MB";
            // 
            // tbDatabaseDirPath
            // 
            this.tbDatabaseDirPath.Location = new System.Drawing.Point(119, 280);
            this.tbDatabaseDirPath.Name = "tbDatabaseDirPath";
            this.tbDatabaseDirPath.ReadOnly = true;
            this.tbDatabaseDirPath.Size = new System.Drawing.Size(180, 21);
            this.tbDatabaseDirPath.TabIndex = 23;
            // 
            // labDatabaseDirPath
            // 
            this.labDatabaseDirPath.AutoSize = true;
            this.labDatabaseDirPath.BackColor = System.Drawing.Color.Transparent;
            this.labDatabaseDirPath.Location = new System.Drawing.Point(36, 285);
            this.labDatabaseDirPath.Name = "labDatabaseDirPath";
            this.labDatabaseDirPath.Size = new System.Drawing.Size(65, 12);
            this.labDatabaseDirPath.TabIndex = 22;
            this.labDatabaseDirPath.Text = "保存路径：";
            // 
            // labCheckResult
            // 
            this.labCheckResult.AutoSize = true;
            this.labCheckResult.BackColor = System.Drawing.Color.Transparent;
            this.labCheckResult.ForeColor = System.Drawing.Color.Red;
            this.labCheckResult.Location = new System.Drawing.Point(37, 63);
            this.labCheckResult.Name = "labCheckResult";
            this.labCheckResult.Size = new System.Drawing.Size(0, 12);
            this.labCheckResult.TabIndex = 26;
            // 
            // labCheck
            // 
            this.labCheck.AutoSize = true;
            this.labCheck.BackColor = System.Drawing.Color.Transparent;
            this.labCheck.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCheck.ForeColor = System.Drawing.Color.Blue;
            this.labCheck.Location = new System.Drawing.Point(191, 39);
            this.labCheck.Name = "labCheck";
            this.labCheck.Size = new System.Drawing.Size(161, 14);
            this.labCheck.TabIndex = 28;
            this.labCheck.Text = "正在检测，请稍后。。。";
            this.labCheck.Visible = false;
            // 
            // pictureBoxCheck
            // 
            this.pictureBoxCheck.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCheck.Image = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.load;
            this.pictureBoxCheck.Location = new System.Drawing.Point(157, 28);
            this.pictureBoxCheck.Name = "pictureBoxCheck";
            this.pictureBoxCheck.Size = new System.Drawing.Size(33, 34);
            this.pictureBoxCheck.TabIndex = 27;
            this.pictureBoxCheck.TabStop = false;
            this.pictureBoxCheck.Visible = false;
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseForm.ForeColor = System.Drawing.Color.Transparent;
            this.btnCloseForm.Location = new System.Drawing.Point(300, 0);
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnCloseForm.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.close;
            this.btnCloseForm.PressedImage = null;
            this.btnCloseForm.Size = new System.Drawing.Size(41, 21);
            this.btnCloseForm.TabIndex = 29;
            this.btnCloseForm.UseVisualStyleBackColor = true;
            this.btnCloseForm.Click += new System.EventHandler(this.btnCloseForm_Click);
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.BackColor = System.Drawing.Color.FromArgb(154, 207, 250);
            this.btnCreateDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateDatabase.Location = new System.Drawing.Point(137, 312);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.NormalImage = null;
            this.btnCreateDatabase.PressedImage = null;
            this.btnCreateDatabase.Size = new System.Drawing.Size(99, 23);
            this.btnCreateDatabase.TabIndex = 25;
            this.btnCreateDatabase.Text = "创建数据库";
            this.btnCreateDatabase.UseVisualStyleBackColor = false;
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // btnSelectDatabaseDir
            // 
            this.btnSelectDatabaseDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectDatabaseDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectDatabaseDir.ForeColor = System.Drawing.Color.Transparent;
            this.btnSelectDatabaseDir.Location = new System.Drawing.Point(302, 278);
            this.btnSelectDatabaseDir.Name = "btnSelectDatabaseDir";
            this.btnSelectDatabaseDir.NormalImage = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.Open;
            this.btnSelectDatabaseDir.PressedImage = null;
            this.btnSelectDatabaseDir.Size = new System.Drawing.Size(24, 24);
            this.btnSelectDatabaseDir.TabIndex = 24;
            this.btnSelectDatabaseDir.UseVisualStyleBackColor = false;
            this.btnSelectDatabaseDir.Click += new System.EventHandler(this.btnSelectDatabaseDir_Click);
            // 
            // labWaring
            // 
            this.labWaring.AutoSize = true;
            this.labWaring.BackColor = System.Drawing.Color.Transparent;
            this.labWaring.ForeColor = System.Drawing.Color.MediumBlue;
            this.labWaring.Location = new System.Drawing.Point(36, 346);
            this.labWaring.Name = "labWaring";
            this.labWaring.Size = new System.Drawing.Size(257, 12);
            this.labWaring.TabIndex = 30;
            this.labWaring.Text = "注意：请不要使用数据库关键字作为数据库名！";
            // 
            // CreateDatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(364, 375);
            this.Controls.Add(this.labWaring);
            this.Controls.Add(this.btnCloseForm);
            this.Controls.Add(this.labCheck);
            this.Controls.Add(this.pictureBoxCheck);
            this.Controls.Add(this.labCheckResult);
            this.Controls.Add(this.btnCreateDatabase);
            this.Controls.Add(this.btnSelectDatabaseDir);
            this.Controls.Add(this.tbDatabaseDirPath);
            this.Controls.Add(this.labDatabaseDirPath);
            this.Controls.Add(this.labLogSizeUnit);
            this.Controls.Add(this.labDatabaseSizeUnit);
            this.Controls.Add(this.numUDLogSize);
            this.Controls.Add(this.labLogSize);
            this.Controls.Add(this.numUDDatabaseSize);
            this.Controls.Add(this.labDatabaseSize);
            this.Controls.Add(this.tbDatabaseName);
            this.Controls.Add(this.labDatabaseName);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.labServerName);
            this.Controls.Add(this.numUDMySQLPort);
            this.Controls.Add(this.labMySQLPort);
            this.Controls.Add(this.checkBoxWinValidation);
            this.Controls.Add(this.rBtnMySQL);
            this.Controls.Add(this.rBtnMSSQL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreateDatabaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建数据库";
            this.Load += new System.EventHandler(this.CreateDatabaseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUDMySQLPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDDatabaseSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDLogSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rBtnMSSQL;
        private System.Windows.Forms.RadioButton rBtnMySQL;
        private System.Windows.Forms.CheckBox checkBoxWinValidation;
        private System.Windows.Forms.Label labMySQLPort;
        private System.Windows.Forms.NumericUpDown numUDMySQLPort;
        private System.Windows.Forms.Label labServerName;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox tbDatabaseName;
        private System.Windows.Forms.Label labDatabaseName;
        private System.Windows.Forms.NumericUpDown numUDDatabaseSize;
        private System.Windows.Forms.Label labDatabaseSize;
        private System.Windows.Forms.NumericUpDown numUDLogSize;
        private System.Windows.Forms.Label labLogSize;
        private System.Windows.Forms.Label labDatabaseSizeUnit;
        private System.Windows.Forms.Label labLogSizeUnit;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSelectDatabaseDir;
        private System.Windows.Forms.TextBox tbDatabaseDirPath;
        private System.Windows.Forms.Label labDatabaseDirPath;
        private Mirevo.RemoteManager.Controls.ButtonEx btnCreateDatabase;
        private System.Windows.Forms.Label labCheckResult;
        private System.Windows.Forms.FolderBrowserDialog fBDialogDatabaseDirPath;
        private System.Windows.Forms.PictureBox pictureBoxCheck;
        private System.Windows.Forms.Label labCheck;
        private Mirevo.RemoteManager.Controls.ButtonEx btnCloseForm;
        private System.Windows.Forms.Label labWaring;
    }
}
