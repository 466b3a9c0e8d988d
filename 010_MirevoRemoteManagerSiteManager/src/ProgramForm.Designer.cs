namespace Mirevo.RemoteManager.SiteManager
{
    partial class ProgramForm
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
            this.pictureBoxLoad = new System.Windows.Forms.PictureBox();
            this.labProgressMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLoad
            // 
            this.pictureBoxLoad.Image = global::Mirevo.RemoteManager.SiteManager.Properties.Resources.load;
            this.pictureBoxLoad.Location = new System.Drawing.Point(16, 22);
            this.pictureBoxLoad.Name = "pictureBoxLoad";
            this.pictureBoxLoad.Size = new System.Drawing.Size(33, 34);
            this.pictureBoxLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLoad.TabIndex = 0;
            this.pictureBoxLoad.TabStop = false;
            // 
            // labProgressMessage
            // 
            this.labProgressMessage.AutoSize = true;
            this.labProgressMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labProgressMessage.Location = new System.Drawing.Point(58, 32);
            this.labProgressMessage.Name = "labProgressMessage";
            this.labProgressMessage.Size = new System.Drawing.Size(0, 14);
            this.labProgressMessage.TabIndex = 1;
            // 
            // ProgramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(320, 78);
            this.ControlBox = false;
            this.Controls.Add(this.labProgressMessage);
            this.Controls.Add(this.pictureBoxLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProgramForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请稍后";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLoad;
        public System.Windows.Forms.Label labProgressMessage;
    }
}
