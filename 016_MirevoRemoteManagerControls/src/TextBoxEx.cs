/*
 * A text box that, when ShowLine is on, drops its border and after each native WM_PAINT draws a
 * one-pixel line along its bottom edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 文本框：ShowLine 为 true 时不画边框，只在底部画一条线
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private bool _showLine;

        /// <summary>
        /// 是否以底线代替边框
        /// </summary>
        public bool ShowLine
        {
            get { return _showLine; }
            set
            {
                _showLine = value;
                // Turning ShowLine off leaves BorderStyle at None; the border has to be set back
                // separately.
                if (value)
                    BorderStyle = BorderStyle.None;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The line is drawn after the base handler so that the native paint does not cover it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && _showLine)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(Enabled ? Color.Gray : SystemColors.GrayText))
                {
                    g.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                }
            }
        }
    }
}
