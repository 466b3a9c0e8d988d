/*
 * Draws a horizontal progress bar entirely in OnPaint, and each property setter stores its field
 * and calls Invalidate so the next paint reads the current values. The paint fills the background,
 * then fills a bar from the left edge whose width is the clamped position's share of
 * PositionMin..PositionMax, shaded with a vertical three-stop gradient. It then draws a one-pixel
 * border in the bar's edge colour and centres Text on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 进度条：在 ColorBackGround 上画 PositionMin..PositionMax 中 Position 的进度，
    /// 进度条由边到中间从 ColorBarBorder 渐变到 ColorBarCenter，Text 以 ColorText 居中
    /// </summary>
    public class ProgressBar : Control
    {
        private int _position;
        private int _positionMin;
        private int _positionMax = 100;
        private Color _colorBackGround = Color.White;
        private Color _colorBarBorder = Color.FromArgb(170, 240, 170);
        private Color _colorBarCenter = Color.FromArgb(10, 150, 10);
        private Color _colorText = Color.Black;

        public ProgressBar()
        {
            // User painting with double buffering avoids flicker, and ResizeRedraw repaints the
            // whole control on resize, because the bar width depends on the client width.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Registers the control with the container so that it is disposed along with it.
        /// </summary>
        public ProgressBar(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public int Position
        {
            get { return _position; }
            set { _position = value; Invalidate(); }
        }

        public int PositionMin
        {
            get { return _positionMin; }
            set { _positionMin = value; Invalidate(); }
        }

        public int PositionMax
        {
            get { return _positionMax; }
            set { _positionMax = value; Invalidate(); }
        }

        public Color ColorBackGround
        {
            get { return _colorBackGround; }
            set { _colorBackGround = value; Invalidate(); }
        }

        public Color ColorBarBorder
        {
            get { return _colorBarBorder; }
            set { _colorBarBorder = value; Invalidate(); }
        }

        public Color ColorBarCenter
        {
            get { return _colorBarCenter; }
            set { _colorBarCenter = value; Invalidate(); }
        }

        public Color ColorText
        {
            get { return _colorText; }
            set { _colorText = value; Invalidate(); }
        }

        /// <summary>
        /// Text is drawn by OnPaint, so a change must trigger a repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            using (SolidBrush brush = new SolidBrush(_colorBackGround))
                g.FillRectangle(brush, rect);
            int range = _positionMax - _positionMin;
            // Position is clamped into the range only for drawing: 150 with 0..100 draws as 100,
            // and -5 draws as 0.
            int pos = Math.Max(_positionMin, Math.Min(_positionMax, _position));
            // No bar is drawn for an empty or reversed range, which also avoids dividing by zero,
            // nor at the minimum, nor when the client area is at most one pixel high.
            if (range > 0 && pos > _positionMin && rect.Height > 1)
            {
                // The product is taken in long so that Width times the offset cannot overflow int:
                // Width 200, range 0..100 and Position 30 give 200*30/100 = 60 pixels.
                Rectangle bar = new Rectangle(rect.X, rect.Y, (int)((long)rect.Width * (pos - _positionMin) / range), rect.Height);
                // The brush spans the whole client rectangle rather than the bar, so the shading
                // stays fixed as the bar grows; the two colours passed here are replaced by
                // InterpolationColors below.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _colorBarBorder, _colorBarBorder, LinearGradientMode.Vertical))
                {
                    ColorBlend blend = new ColorBlend();
                    blend.Colors = new Color[] { _colorBarBorder, _colorBarCenter, _colorBarBorder };
                    // The edge colour is at the top and bottom, and the centre colour is at
                    // mid-height.
                    blend.Positions = new float[] { 0f, 0.5f, 1f };
                    brush.InterpolationColors = blend;
                    g.FillRectangle(brush, bar);
                }
            }
            using (Pen pen = new Pen(_colorBarBorder))
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (!String.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Font, rect, _colorText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
