/*
 * Borderless progress form, hidden from the taskbar and centred on its parent. It shows an
 * animated image and the public promessage label, whose placeholder "label1" text callers can
 * overwrite.
 */
namespace Mirevo.RemoteManager.EnvironmentConfig
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public class ProgressForm : Form
    {
        private IContainer components;
        private PictureBox progress;
        public Label promessage;

        public ProgressForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.promessage = new Label();
            this.progress = new PictureBox();
            ((ISupportInitialize)this.progress).BeginInit();
            base.SuspendLayout();
            this.promessage.AutoSize = true;
            this.promessage.BackColor = Color.Transparent;
            this.promessage.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.promessage.Location = new Point(15, 0x12);
            this.promessage.Name = "promessage";
            this.promessage.Size = new Size(0x29, 12);
            this.promessage.TabIndex = 3;
            this.promessage.Text = "label1";
            this.progress.BackColor = Color.Transparent;
            this.progress.Image = Properties.Resources.miniprogress;
            this.progress.Location = new Point(13, 0x28);
            this.progress.Name = "progress";
            this.progress.Size = new Size(0x115, 0x10);
            this.progress.TabIndex = 4;
            this.progress.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.启动;
            this.ClientSize = new Size(0x12e, 0x4b);
            base.Controls.Add(this.progress);
            base.Controls.Add(this.promessage);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ProgressForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.progress).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void WndProc(ref Message m)
        {
            // With FormBorderStyle.None there is no title bar, so turning a client left click into
            // a caption click is what lets the form be dragged.
            if (m.Msg == 0x201)
            {
                m.Msg = 0xa1;
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);
            }
            base.WndProc(ref m);
        }
    }
}
