namespace Mirevo.RemoteManager.WebUnChange
{
    partial class ucWebUnChange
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
            this.gbProtect = new System.Windows.Forms.GroupBox();
            this.gbNoCtrl = new System.Windows.Forms.GroupBox();
            this.gbProcess = new System.Windows.Forms.GroupBox();
            this.lbProtect = new System.Windows.Forms.ListBox();
            this.labDirPath = new System.Windows.Forms.Label();
            this.tbDirPath = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.labNewPassword = new System.Windows.Forms.Label();
            this.tbNewPassword = new System.Windows.Forms.TextBox();
            this.btnAddDir = new System.Windows.Forms.Button();
            this.btnUpdatePass = new System.Windows.Forms.Button();
            this.btnDelDir = new System.Windows.Forms.Button();
            this.lbNoCtrl = new System.Windows.Forms.ListBox();
            this.labNoCtrlPath = new System.Windows.Forms.Label();
            this.tbNoCtrlPath = new System.Windows.Forms.TextBox();
            this.btnNoCtrlAdd = new System.Windows.Forms.Button();
            this.btnNoCtrlDel = new System.Windows.Forms.Button();
            this.lbProcess = new System.Windows.Forms.ListBox();
            this.labProcessPath = new System.Windows.Forms.Label();
            this.tbProcessPath = new System.Windows.Forms.TextBox();
            this.labProcessPass = new System.Windows.Forms.Label();
            this.tbProcessPass = new System.Windows.Forms.TextBox();
            this.btnAddProcess = new System.Windows.Forms.Button();
            this.btnDelProcess = new System.Windows.Forms.Button();
            this.labMessage = new System.Windows.Forms.Label();
            this.gbProtect.SuspendLayout();
            this.gbNoCtrl.SuspendLayout();
            this.gbProcess.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProtect
            // 
            this.gbProtect.Controls.Add(this.lbProtect);
            this.gbProtect.Controls.Add(this.labDirPath);
            this.gbProtect.Controls.Add(this.tbDirPath);
            this.gbProtect.Controls.Add(this.labPassword);
            this.gbProtect.Controls.Add(this.tbPassword);
            this.gbProtect.Controls.Add(this.labNewPassword);
            this.gbProtect.Controls.Add(this.tbNewPassword);
            this.gbProtect.Controls.Add(this.btnAddDir);
            this.gbProtect.Controls.Add(this.btnUpdatePass);
            this.gbProtect.Controls.Add(this.btnDelDir);
            this.gbProtect.Location = new System.Drawing.Point(5, 5);
            this.gbProtect.Name = "gbProtect";
            this.gbProtect.Size = new System.Drawing.Size(205, 335);
            this.gbProtect.TabIndex = 0;
            this.gbProtect.TabStop = false;
            this.gbProtect.Text = "受保护目录";
            // 
            // lbProtect
            // 
            this.lbProtect.FormattingEnabled = true;
            this.lbProtect.ItemHeight = 12;
            this.lbProtect.Location = new System.Drawing.Point(10, 20);
            this.lbProtect.Name = "lbProtect";
            this.lbProtect.Size = new System.Drawing.Size(185, 184);
            this.lbProtect.TabIndex = 1;
            this.lbProtect.SelectedIndexChanged += new System.EventHandler(this.lbProtect_SelectedIndexChanged);
            // 
            // labDirPath
            // 
            this.labDirPath.AutoSize = true;
            this.labDirPath.Location = new System.Drawing.Point(10, 217);
            this.labDirPath.Name = "labDirPath";
            this.labDirPath.Size = new System.Drawing.Size(53, 12);
            this.labDirPath.TabIndex = 2;
            this.labDirPath.Text = "目录：";
            // 
            // tbDirPath
            // 
            this.tbDirPath.Location = new System.Drawing.Point(64, 214);
            this.tbDirPath.Name = "tbDirPath";
            this.tbDirPath.Size = new System.Drawing.Size(131, 21);
            this.tbDirPath.TabIndex = 3;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(10, 244);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(53, 12);
            this.labPassword.TabIndex = 4;
            this.labPassword.Text = "密码：";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(64, 241);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(131, 21);
            this.tbPassword.TabIndex = 5;
            // 
            // labNewPassword
            // 
            this.labNewPassword.AutoSize = true;
            this.labNewPassword.Location = new System.Drawing.Point(10, 271);
            this.labNewPassword.Name = "labNewPassword";
            this.labNewPassword.Size = new System.Drawing.Size(53, 12);
            this.labNewPassword.TabIndex = 6;
            this.labNewPassword.Text = "新密码：";
            // 
            // tbNewPassword
            // 
            this.tbNewPassword.Location = new System.Drawing.Point(64, 268);
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.PasswordChar = '*';
            this.tbNewPassword.Size = new System.Drawing.Size(131, 21);
            this.tbNewPassword.TabIndex = 7;
            // 
            // btnAddDir
            // 
            this.btnAddDir.Location = new System.Drawing.Point(10, 300);
            this.btnAddDir.Name = "btnAddDir";
            this.btnAddDir.Size = new System.Drawing.Size(58, 23);
            this.btnAddDir.TabIndex = 8;
            this.btnAddDir.Text = "添加保护";
            this.btnAddDir.UseVisualStyleBackColor = true;
            this.btnAddDir.Click += new System.EventHandler(this.btnAddDir_Click);
            // 
            // btnUpdatePass
            // 
            this.btnUpdatePass.Location = new System.Drawing.Point(73, 300);
            this.btnUpdatePass.Name = "btnUpdatePass";
            this.btnUpdatePass.Size = new System.Drawing.Size(58, 23);
            this.btnUpdatePass.TabIndex = 9;
            this.btnUpdatePass.Text = "修改密码";
            this.btnUpdatePass.UseVisualStyleBackColor = true;
            this.btnUpdatePass.Click += new System.EventHandler(this.btnUpdatePass_Click);
            // 
            // btnDelDir
            // 
            this.btnDelDir.Location = new System.Drawing.Point(136, 300);
            this.btnDelDir.Name = "btnDelDir";
            this.btnDelDir.Size = new System.Drawing.Size(58, 23);
            this.btnDelDir.TabIndex = 10;
            this.btnDelDir.Text = "取消保护";
            this.btnDelDir.UseVisualStyleBackColor = true;
            this.btnDelDir.Click += new System.EventHandler(this.btnDelDir_Click);
            // 
            // gbNoCtrl
            // 
            this.gbNoCtrl.Controls.Add(this.lbNoCtrl);
            this.gbNoCtrl.Controls.Add(this.labNoCtrlPath);
            this.gbNoCtrl.Controls.Add(this.tbNoCtrlPath);
            this.gbNoCtrl.Controls.Add(this.btnNoCtrlAdd);
            this.gbNoCtrl.Controls.Add(this.btnNoCtrlDel);
            this.gbNoCtrl.Location = new System.Drawing.Point(215, 5);
            this.gbNoCtrl.Name = "gbNoCtrl";
            this.gbNoCtrl.Size = new System.Drawing.Size(205, 335);
            this.gbNoCtrl.TabIndex = 11;
            this.gbNoCtrl.TabStop = false;
            this.gbNoCtrl.Text = "例外路径";
            // 
            // lbNoCtrl
            // 
            this.lbNoCtrl.FormattingEnabled = true;
            this.lbNoCtrl.ItemHeight = 12;
            this.lbNoCtrl.Location = new System.Drawing.Point(10, 20);
            this.lbNoCtrl.Name = "lbNoCtrl";
            this.lbNoCtrl.Size = new System.Drawing.Size(185, 184);
            this.lbNoCtrl.TabIndex = 12;
            this.lbNoCtrl.SelectedIndexChanged += new System.EventHandler(this.lbNoCtrl_SelectedIndexChanged);
            // 
            // labNoCtrlPath
            // 
            this.labNoCtrlPath.AutoSize = true;
            this.labNoCtrlPath.Location = new System.Drawing.Point(10, 217);
            this.labNoCtrlPath.Name = "labNoCtrlPath";
            this.labNoCtrlPath.Size = new System.Drawing.Size(53, 12);
            this.labNoCtrlPath.TabIndex = 13;
            this.labNoCtrlPath.Text = "路径：";
            // 
            // tbNoCtrlPath
            // 
            this.tbNoCtrlPath.Location = new System.Drawing.Point(64, 214);
            this.tbNoCtrlPath.Name = "tbNoCtrlPath";
            this.tbNoCtrlPath.Size = new System.Drawing.Size(131, 21);
            this.tbNoCtrlPath.TabIndex = 14;
            // 
            // btnNoCtrlAdd
            // 
            this.btnNoCtrlAdd.Location = new System.Drawing.Point(10, 300);
            this.btnNoCtrlAdd.Name = "btnNoCtrlAdd";
            this.btnNoCtrlAdd.Size = new System.Drawing.Size(58, 23);
            this.btnNoCtrlAdd.TabIndex = 15;
            this.btnNoCtrlAdd.Text = "添加";
            this.btnNoCtrlAdd.UseVisualStyleBackColor = true;
            this.btnNoCtrlAdd.Click += new System.EventHandler(this.btnNoCtrlAdd_Click);
            // 
            // btnNoCtrlDel
            // 
            this.btnNoCtrlDel.Location = new System.Drawing.Point(73, 300);
            this.btnNoCtrlDel.Name = "btnNoCtrlDel";
            this.btnNoCtrlDel.Size = new System.Drawing.Size(58, 23);
            this.btnNoCtrlDel.TabIndex = 16;
            this.btnNoCtrlDel.Text = "删除";
            this.btnNoCtrlDel.UseVisualStyleBackColor = true;
            this.btnNoCtrlDel.Click += new System.EventHandler(this.btnNoCtrlDel_Click);
            // 
            // gbProcess
            // 
            this.gbProcess.Controls.Add(this.lbProcess);
            this.gbProcess.Controls.Add(this.labProcessPath);
            this.gbProcess.Controls.Add(this.tbProcessPath);
            this.gbProcess.Controls.Add(this.labProcessPass);
            this.gbProcess.Controls.Add(this.tbProcessPass);
            this.gbProcess.Controls.Add(this.btnAddProcess);
            this.gbProcess.Controls.Add(this.btnDelProcess);
            this.gbProcess.Location = new System.Drawing.Point(425, 5);
            this.gbProcess.Name = "gbProcess";
            this.gbProcess.Size = new System.Drawing.Size(205, 335);
            this.gbProcess.TabIndex = 17;
            this.gbProcess.TabStop = false;
            this.gbProcess.Text = "信任进程";
            // 
            // lbProcess
            // 
            this.lbProcess.FormattingEnabled = true;
            this.lbProcess.ItemHeight = 12;
            this.lbProcess.Location = new System.Drawing.Point(10, 20);
            this.lbProcess.Name = "lbProcess";
            this.lbProcess.Size = new System.Drawing.Size(185, 184);
            this.lbProcess.TabIndex = 18;
            this.lbProcess.SelectedIndexChanged += new System.EventHandler(this.lbProcess_SelectedIndexChanged);
            // 
            // labProcessPath
            // 
            this.labProcessPath.AutoSize = true;
            this.labProcessPath.Location = new System.Drawing.Point(10, 217);
            this.labProcessPath.Name = "labProcessPath";
            this.labProcessPath.Size = new System.Drawing.Size(53, 12);
            this.labProcessPath.TabIndex = 19;
            this.labProcessPath.Text = "进程：";
            // 
            // tbProcessPath
            // 
            this.tbProcessPath.Location = new System.Drawing.Point(64, 214);
            this.tbProcessPath.Name = "tbProcessPath";
            this.tbProcessPath.Size = new System.Drawing.Size(131, 21);
            this.tbProcessPath.TabIndex = 20;
            // 
            // labProcessPass
            // 
            this.labProcessPass.AutoSize = true;
            this.labProcessPass.Location = new System.Drawing.Point(10, 244);
            this.labProcessPass.Name = "labProcessPass";
            this.labProcessPass.Size = new System.Drawing.Size(53, 12);
            this.labProcessPass.TabIndex = 21;
            this.labProcessPass.Text = "密码：";
            // 
            // tbProcessPass
            // 
            this.tbProcessPass.Location = new System.Drawing.Point(64, 241);
            this.tbProcessPass.Name = "tbProcessPass";
            this.tbProcessPass.PasswordChar = '*';
            this.tbProcessPass.Size = new System.Drawing.Size(131, 21);
            this.tbProcessPass.TabIndex = 22;
            // 
            // btnAddProcess
            // 
            this.btnAddProcess.Location = new System.Drawing.Point(10, 300);
            this.btnAddProcess.Name = "btnAddProcess";
            this.btnAddProcess.Size = new System.Drawing.Size(58, 23);
            this.btnAddProcess.TabIndex = 23;
            this.btnAddProcess.Text = "添加";
            this.btnAddProcess.UseVisualStyleBackColor = true;
            this.btnAddProcess.Click += new System.EventHandler(this.btnAddProcess_Click);
            // 
            // btnDelProcess
            // 
            this.btnDelProcess.Location = new System.Drawing.Point(73, 300);
            this.btnDelProcess.Name = "btnDelProcess";
            this.btnDelProcess.Size = new System.Drawing.Size(58, 23);
            this.btnDelProcess.TabIndex = 24;
            this.btnDelProcess.Text = "删除";
            this.btnDelProcess.UseVisualStyleBackColor = true;
            this.btnDelProcess.Click += new System.EventHandler(this.btnDelProcess_Click);
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(8, 348);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(0, 12);
            this.labMessage.TabIndex = 25;
            this.labMessage.Text = "";
            // 
            // ucWebUnChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbProtect);
            this.Controls.Add(this.gbNoCtrl);
            this.Controls.Add(this.gbProcess);
            this.Controls.Add(this.labMessage);
            this.Name = "ucWebUnChange";
            this.Size = new System.Drawing.Size(776, 446);
            this.Load += new System.EventHandler(this.ucWebUnChange_Load);
            this.gbProtect.ResumeLayout(false);
            this.gbProtect.PerformLayout();
            this.gbNoCtrl.ResumeLayout(false);
            this.gbNoCtrl.PerformLayout();
            this.gbProcess.ResumeLayout(false);
            this.gbProcess.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbProtect;
        private System.Windows.Forms.GroupBox gbNoCtrl;
        private System.Windows.Forms.GroupBox gbProcess;
        private System.Windows.Forms.ListBox lbProtect;
        private System.Windows.Forms.Label labDirPath;
        private System.Windows.Forms.TextBox tbDirPath;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label labNewPassword;
        private System.Windows.Forms.TextBox tbNewPassword;
        private System.Windows.Forms.Button btnAddDir;
        private System.Windows.Forms.Button btnUpdatePass;
        private System.Windows.Forms.Button btnDelDir;
        private System.Windows.Forms.ListBox lbNoCtrl;
        private System.Windows.Forms.Label labNoCtrlPath;
        private System.Windows.Forms.TextBox tbNoCtrlPath;
        private System.Windows.Forms.Button btnNoCtrlAdd;
        private System.Windows.Forms.Button btnNoCtrlDel;
        private System.Windows.Forms.ListBox lbProcess;
        private System.Windows.Forms.Label labProcessPath;
        private System.Windows.Forms.TextBox tbProcessPath;
        private System.Windows.Forms.Label labProcessPass;
        private System.Windows.Forms.TextBox tbProcessPass;
        private System.Windows.Forms.Button btnAddProcess;
        private System.Windows.Forms.Button btnDelProcess;
        private System.Windows.Forms.Label labMessage;
    }
}
