/*
 * A fixed, closeless dialog with a marquee progress bar that is shown while other code runs a
 * backup.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 等待窗体：后台备份执行时模态显示，完成后由回调关闭
    /// </summary>
    public class FormTimer : Form
    {
        private Label label1;
        private ProgressBar progressBar1;

        public FormTimer()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在执行，请稍候……";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(220, 16);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // FormTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0xf8, 0xf8, 0xf8);
            this.ClientSize = new System.Drawing.Size(260, 72);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormTimer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
