namespace Mirevo.RemoteManager.DataBackup
{
    partial class CreateTaskStepOne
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dbpanel = new System.Windows.Forms.Panel();
            this.cbDblist = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.button2 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.filepanel = new System.Windows.Forms.Panel();
            this.cbFileList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.button3 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.button1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonEx1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.groupBox1.SuspendLayout();
            this.dbpanel.SuspendLayout();
            this.filepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dbpanel);
            this.groupBox1.Controls.Add(this.filepanel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(8, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(445, 215);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "创建作业第一步";
            // 
            // dbpanel
            // 
            this.dbpanel.BackColor = System.Drawing.Color.Transparent;
            this.dbpanel.Controls.Add(this.cbDblist);
            this.dbpanel.Controls.Add(this.label2);
            this.dbpanel.Controls.Add(this.label4);
            this.dbpanel.Controls.Add(this.txtPath);
            this.dbpanel.Controls.Add(this.button2);
            this.dbpanel.Location = new System.Drawing.Point(6, 102);
            this.dbpanel.Name = "dbpanel";
            this.dbpanel.Size = new System.Drawing.Size(425, 99);
            this.dbpanel.TabIndex = 0;
            this.dbpanel.Visible = false;
            // 
            // cbDblist
            // 
            this.cbDblist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDblist.FormattingEnabled = true;
            this.cbDblist.Location = new System.Drawing.Point(82, 12);
            this.cbDblist.Name = "cbDblist";
            this.cbDblist.Size = new System.Drawing.Size(100, 20);
            this.cbDblist.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据库：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "存放路径：";
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(81, 56);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(234, 21);
            this.txtPath.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(340, 54);
            this.button2.Name = "button2";
            this.button2.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.浏览;
            this.button2.PressedImage = null;
            this.button2.Size = new System.Drawing.Size(60, 25);
            this.button2.TabIndex = 4;
            this.button2.Text = "浏览……";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // filepanel
            // 
            this.filepanel.BackColor = System.Drawing.Color.Transparent;
            this.filepanel.Controls.Add(this.cbFileList);
            this.filepanel.Controls.Add(this.label3);
            this.filepanel.Location = new System.Drawing.Point(3, 55);
            this.filepanel.Name = "filepanel";
            this.filepanel.Size = new System.Drawing.Size(235, 41);
            this.filepanel.TabIndex = 3;
            this.filepanel.Visible = false;
            // 
            // cbFileList
            // 
            this.cbFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileList.FormattingEnabled = true;
            this.cbFileList.Location = new System.Drawing.Point(86, 9);
            this.cbFileList.Name = "cbFileList";
            this.cbFileList.Size = new System.Drawing.Size(121, 20);
            this.cbFileList.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "对象名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作业名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 28);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 1;
            // 
            // button3
            // 
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(103, 238);
            this.button3.Name = "button3";
            this.button3.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.取消;
            this.button3.PressedImage = null;
            this.button3.Size = new System.Drawing.Size(60, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "取消";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(241, 238);
            this.button1.Name = "button1";
            this.button1.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.下一步;
            this.button1.PressedImage = null;
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "下一步";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(386, 1);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.minclose;
            this.buttonEx1.PressedImage = null;
            this.buttonEx1.Size = new System.Drawing.Size(40, 23);
            this.buttonEx1.TabIndex = 0;
            this.buttonEx1.Text = "buttonEx1";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // CreateTaskStepOne
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.downloadsetbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(467, 267);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreateTaskStepOne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建新作业";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CreateTaskStepOne_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CreateTaskStepOne_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CreateTaskStepOne_MouseMove);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dbpanel.ResumeLayout(false);
            this.dbpanel.PerformLayout();
            this.filepanel.ResumeLayout(false);
            this.filepanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private Mirevo.RemoteManager.Controls.ButtonEx button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDblist;
        private System.Windows.Forms.Label label4;
        private Mirevo.RemoteManager.Controls.ButtonEx button2;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Mirevo.RemoteManager.Controls.ButtonEx button3;
        private System.Windows.Forms.Panel filepanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel dbpanel;
        private System.Windows.Forms.ComboBox cbFileList;
        private Mirevo.RemoteManager.Controls.ButtonEx buttonEx1;
    }
}
