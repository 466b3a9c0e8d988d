/*
 * Fixed-size tool window that shows a static message and an animated progress image while files
 * are copied. It has no control box. It can be dragged by pressing anywhere inside it, because
 * WndProc rewrites client-area left clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    public class CopyDirForm : Form
    {
        private IContainer components = null;
        private Label copymessagelab;
        private PictureBox copyprogress;

        public CopyDirForm()
        {
            InitializeComponent();
        }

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
            this.copymessagelab = new Label();
            this.copyprogress = new PictureBox();
            ((ISupportInitialize)this.copyprogress).BeginInit();
            this.SuspendLayout();
            this.copymessagelab.AutoSize = true;
            this.copymessagelab.BackColor = Color.Transparent;
            this.copymessagelab.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.copymessagelab.Location = new Point(17, 19);
            this.copymessagelab.Name = "copymessagelab";
            this.copymessagelab.Size = new Size(161, 12);
            this.copymessagelab.TabIndex = 0;
            this.copymessagelab.Text = "正在复制文件，请稍后......";
            this.copyprogress.BackColor = Color.Transparent;
            this.copyprogress.Image = Properties.Resources.miniprogress;
            this.copyprogress.Location = new Point(15, 38);
            this.copyprogress.Name = "copyprogress";
            this.copyprogress.Size = new Size(270, 16);
            this.copyprogress.TabIndex = 1;
            this.copyprogress.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.copybg;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(302, 76);
            this.ControlBox = false;
            this.Controls.Add(this.copyprogress);
            this.Controls.Add(this.copymessagelab);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CopyDirForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)this.copyprogress).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void WndProc(ref Message m)
        {
            // WM_LBUTTONDOWN is replaced with WM_NCLBUTTONDOWN and HTCAPTION (WParam 2), so
            // Windows treats the press as a title-bar grab and starts moving the form.
            if (m.Msg == 0x201)//若按鼠标左键，则用一个消息代替
            {
                m.Msg = 0xA1;  //WM_NCLBUTTONDOWN是击在一窗体标题栏上，还包括控制菜单，最小化，最大化，关闭        
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);
            }
            base.WndProc(ref m);           
        }
    }
}
