/*
 * Paints the tab headers itself: the constructor switches the TabControl to OwnerDrawFixed so that
 * OnDrawItem is called for each tab, and the colour setters invalidate so the next paint uses
 * them. Each tab gets a filled rectangle, lighter when selected, then a border and its page text
 * in white. The selected tab also gets a small upward triangle at the bottom centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 自绘选项卡：标签填 BaseColor、描 BorderColor 边框，选中的标签下画 ArrowColor 箭头
    /// </summary>
    public class TabControlEx : TabControl
    {
        private Color _arrowColor = Color.White;
        private Color _baseColor = Color.FromArgb(0, 81, 167);
        private Color _borderColor = Color.FromArgb(0, 60, 130);

        public TabControlEx()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 选中标签上箭头的颜色
        /// </summary>
        public Color ArrowColor
        {
            get { return _arrowColor; }
            set { _arrowColor = value; Invalidate(); }
        }

        /// <summary>
        /// 标签底色
        /// </summary>
        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; Invalidate(); }
        }

        /// <summary>
        /// 标签边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle rect = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            // ControlPaint.Light gives a lighter shade of BaseColor to mark the selected tab.
            Color back = selected ? ControlPaint.Light(_baseColor) : _baseColor;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, rect);
            using (Pen pen = new Pen(_borderColor))
                e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (selected)
            {
                int mx = rect.X + rect.Width / 2;
                // The triangle is 10 pixels wide and 5 high, with its base on the tab's bottom
                // edge: for a tab from x 0 to 80, mx is 40 and the points are (35,B), (45,B) and
                // (40,B-5).
                Point[] arrow = { new Point(mx - 5, rect.Bottom), new Point(mx + 5, rect.Bottom), new Point(mx, rect.Bottom - 5) };
                using (SolidBrush brush = new SolidBrush(_arrowColor))
                    e.Graphics.FillPolygon(brush, arrow);
            }
            // The text colour is fixed at white, not taken from ForeColor.
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, rect, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            base.OnDrawItem(e);
        }
    }
}
