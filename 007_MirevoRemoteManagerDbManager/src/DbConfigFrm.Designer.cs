namespace Mirevo.RemoteManager.DbManager
{
    partial class DbConfigFrm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.labUserName = new System.Windows.Forms.Label();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.labServerName = new System.Windows.Forms.Label();
            this.errMsg = new System.Windows.Forms.ErrorProvider(this.components);
            this.svrName = new System.Windows.Forms.Label();
            this.svrUser = new System.Windows.Forms.Label();
            this.svrPwd = new System.Windows.Forms.Label();
            this.numUDMySQLPort = new System.Windows.Forms.NumericUpDown();
            this.labMySQLPort = new System.Windows.Forms.Label();
            this.btnConn = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnClose = new Mirevo.RemoteManager.Controls.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.errMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDMySQLPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(104, 163);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(156, 21);
            this.tbPassword.TabIndex = 35;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.BackColor = System.Drawing.Color.Transparent;
            this.labPassword.Location = new System.Drawing.Point(20, 168);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(65, 12);
            this.labPassword.TabIndex = 34;
            this.labPassword.Text = "登陆密码：";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(104, 118);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(156, 21);
            this.tbUserName.TabIndex = 33;
            this.tbUserName.Text = "root";
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.BackColor = System.Drawing.Color.Transparent;
            this.labUserName.Location = new System.Drawing.Point(20, 123);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(65, 12);
            this.labUserName.TabIndex = 32;
            this.labUserName.Text = "登陆用户：";
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(104, 74);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(156, 21);
            this.tbServerName.TabIndex = 31;
            this.tbServerName.Text = "localhost";
            // 
            // labServerName
            // 
            this.labServerName.AutoSize = true;
            this.labServerName.BackColor = System.Drawing.Color.Transparent;
            this.labServerName.Location = new System.Drawing.Point(20, 78);
            this.labServerName.Name = "labServerName";
            this.labServerName.Size = new System.Drawing.Size(65, 12);
            this.labServerName.TabIndex = 30;
            this.labServerName.Text = "服务器名：";
            // 
            // errMsg
            // 
            this.errMsg.ContainerControl = this;
            // 
            // svrName
            // 
            this.svrName.AutoSize = true;
            this.svrName.Location = new System.Drawing.Point(272, 68);
            this.svrName.Name = "svrName";
            this.svrName.Size = new System.Drawing.Size(0, 12);
            this.svrName.TabIndex = 37;
            // 
            // svrUser
            // 
            this.svrUser.AutoSize = true;
            this.svrUser.Location = new System.Drawing.Point(272, 115);
            this.svrUser.Name = "svrUser";
            this.svrUser.Size = new System.Drawing.Size(0, 12);
            this.svrUser.TabIndex = 38;
            // 
            // svrPwd
            // 
            this.svrPwd.AutoSize = true;
            this.svrPwd.ForeColor = System.Drawing.Color.Red;
            this.svrPwd.Location = new System.Drawing.Point(272, 162);
            this.svrPwd.Name = "svrPwd";
            this.svrPwd.Size = new System.Drawing.Size(0, 12);
            this.svrPwd.TabIndex = 39;
            // 
            // numUDMySQLPort
            // 
            this.numUDMySQLPort.Location = new System.Drawing.Point(104, 33);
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
            this.numUDMySQLPort.Size = new System.Drawing.Size(156, 21);
            this.numUDMySQLPort.TabIndex = 42;
            this.numUDMySQLPort.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            // 
            // labMySQLPort
            // 
            this.labMySQLPort.AutoSize = true;
            this.labMySQLPort.BackColor = System.Drawing.Color.Transparent;
            this.labMySQLPort.Location = new System.Drawing.Point(20, 37);
            this.labMySQLPort.Name = "labMySQLPort";
            this.labMySQLPort.Size = new System.Drawing.Size(71, 12);
            this.labMySQLPort.TabIndex = 41;
            this.labMySQLPort.Text = "MySQL端口：";
            // 
            // btnConn
            // 
            this.btnConn.BackColor = System.Drawing.Color.FromArgb(154, 207, 250);
            this.btnConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConn.Location = new System.Drawing.Point(107, 200);
            this.btnConn.Name = "btnConn";
            this.btnConn.NormalImage = null;
            this.btnConn.PressedImage = null;
            this.btnConn.Size = new System.Drawing.Size(60, 24);
            this.btnConn.TabIndex = 36;
            this.btnConn.Text = "确定";
            this.btnConn.UseVisualStyleBackColor = false;
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(240, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Mirevo.RemoteManager.DbManager.Properties.Resources.close;
            this.btnClose.PressedImage = null;
            this.btnClose.Size = new System.Drawing.Size(41, 21);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "buttonEx1";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DbConfigFrm
            // 
            this.AcceptButton = this.btnConn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Mirevo.RemoteManager.DbManager.Properties.Resources.CreateDatabaseBg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(305, 243);
            this.Controls.Add(this.numUDMySQLPort);
            this.Controls.Add(this.labMySQLPort);
            this.Controls.Add(this.svrPwd);
            this.Controls.Add(this.svrUser);
            this.Controls.Add(this.svrName);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.labServerName);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DbConfigFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DbConfigFrm";
            this.Load += new System.EventHandler(this.DbConfigFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDMySQLPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Mirevo.RemoteManager.Controls.ButtonEx btnClose;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.Label labServerName;
        private Mirevo.RemoteManager.Controls.ButtonEx btnConn;
        private System.Windows.Forms.ErrorProvider errMsg;
        private System.Windows.Forms.Label svrPwd;
        private System.Windows.Forms.Label svrUser;
        private System.Windows.Forms.Label svrName;
        private System.Windows.Forms.NumericUpDown numUDMySQLPort;
        private System.Windows.Forms.Label labMySQLPort;
    }
}
