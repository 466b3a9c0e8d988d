/*
 * Animates a busy indicator of twelve spokes. A WinForms timer advances _position by one step each
 * tick and invalidates, and OnPaint draws every spoke with an alpha that fades by how many steps
 * it lags _position. Start shows the control and starts the timer, Stop stops it and hides the
 * control, and Dispose releases the timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 等待时钟：一圈辐条，亮的辐条按 RotationSpeed 转动
    /// </summary>
    public class WaitingClock : Control
    {
        private const int SpokeCount = 12;
        private readonly Timer _timer = new Timer();
        private int _position;

        public WaitingClock()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            // 80 ms per step, so by default one full turn takes 12 × 80 = 960 ms.
            _timer.Interval = 80;
            _timer.Tick += delegate { _position = (_position + 1) % SpokeCount; Invalidate(); };
        }

        /// <summary>
        /// 转动一格的间隔（毫秒）
        /// </summary>
        public int RotationSpeed
        {
            get { return _timer.Interval; }
            // Zero or negative values become 1, because a Timer interval must be at least 1.
            set { _timer.Interval = value > 0 ? value : 1; }
        }

        /// <summary>
        /// 显示并开始转动
        /// </summary>
        public void Start()
        {
            Visible = true;
            _timer.Start();
        }

        /// <summary>
        /// 停止转动并隐藏
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
            Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float cx = Width / 2f, cy = Height / 2f;
            float outer = Math.Min(Width, Height) / 2f - 2;
            float inner = outer / 2f;
            Color color = ForeColor;
            for (int i = 0; i < SpokeCount; i++)
            {
                // Counts the steps this spoke lags the lit one, wrapped into 0..11: with _position
                // 2, spoke 2 has age 0, spoke 1 has age 1 and spoke 3 has age 11.
                int age = (_position - i + SpokeCount) % SpokeCount;
                // Alpha falls from 255 at age 0 to 255 - 11*200/12 = 255 - 183 = 72 at age 11.
                int alpha = 255 - age * 200 / SpokeCount;
                // Spoke i lies at i × 30 degrees and runs from half the radius out to the outer
                // radius; because screen y points down, angles advance clockwise.
                double angle = i * 2 * Math.PI / SpokeCount;
                // The pen is a fifth of the radius wide, but never less than 2 pixels.
                using (Pen pen = new Pen(Color.FromArgb(alpha, color), Math.Max(2f, outer / 5f)))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        cx + (float)(inner * Math.Cos(angle)), cy + (float)(inner * Math.Sin(angle)),
                        cx + (float)(outer * Math.Cos(angle)), cy + (float)(outer * Math.Sin(angle)));
                }
            }
            if (!String.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
