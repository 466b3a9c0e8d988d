namespace Mirevo.RemoteManager.DataBackup
{
    partial class DbAutoRun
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnNew = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnEdit = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDel = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnStart = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnStop = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.txtSoSo = new System.Windows.Forms.TextBox();
            this.btnSearch = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnClose = new Mirevo.RemoteManager.Controls.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Text = "自动备份作业";
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(420, 14);
            this.lblStatus.Text = "计划状态：已停止";
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Location = new System.Drawing.Point(12, 38);
            this.btnNew.Size = new System.Drawing.Size(80, 25);
            this.btnNew.Text = "新建作业";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 2;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Location = new System.Drawing.Point(98, 38);
            this.btnEdit.Size = new System.Drawing.Size(80, 25);
            this.btnEdit.Text = "修改作业";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Location = new System.Drawing.Point(184, 38);
            this.btnDel.Size = new System.Drawing.Size(80, 25);
            this.btnDel.Text = "删除作业";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Name = "btnDel";
            this.btnDel.TabIndex = 4;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Location = new System.Drawing.Point(270, 38);
            this.btnStart.Size = new System.Drawing.Size(80, 25);
            this.btnStart.Text = "启动计划";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 5;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Location = new System.Drawing.Point(356, 38);
            this.btnStop.Size = new System.Drawing.Size(80, 25);
            this.btnStop.Text = "停止计划";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Name = "btnStop";
            this.btnStop.TabIndex = 6;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // txtSoSo
            // 
            this.txtSoSo.Location = new System.Drawing.Point(450, 40);
            this.txtSoSo.Size = new System.Drawing.Size(100, 21);
            this.txtSoSo.Name = "txtSoSo";
            this.txtSoSo.TabIndex = 7;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(556, 38);
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.搜索;
            this.btnSearch.PressedImage = null;
            this.btnSearch.Size = new System.Drawing.Size(60, 25);
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 72);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(604, 300);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(556, 384);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.确定;
            this.btnClose.PressedImage = null;
            this.btnClose.Size = new System.Drawing.Size(60, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 10;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DbAutoRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSoSo);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTitle);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(628, 420);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动备份";
            this.Load += new System.EventHandler(this.DbAutoRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblStatus;
        private Mirevo.RemoteManager.Controls.ButtonEx btnNew;
        private Mirevo.RemoteManager.Controls.ButtonEx btnEdit;
        private Mirevo.RemoteManager.Controls.ButtonEx btnDel;
        private Mirevo.RemoteManager.Controls.ButtonEx btnStart;
        private Mirevo.RemoteManager.Controls.ButtonEx btnStop;
        private System.Windows.Forms.TextBox txtSoSo;
        private Mirevo.RemoteManager.Controls.ButtonEx btnSearch;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Mirevo.RemoteManager.Controls.ButtonEx btnClose;
    }
}
