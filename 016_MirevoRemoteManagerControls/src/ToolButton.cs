/*
 * Makes flat, borderless buttons act as a one-of-many group within one parent. A click clears the
 * selected flag on every other ToolButton among the parent's children and sets its own. The
 * ShowPressed override then reports the selected button as pressed.
 */
using System;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 工具栏按钮：点击后保持按下的图片，直到同一容器中另一个工具栏按钮被点击
    /// </summary>
    public class ToolButton : ButtonEx
    {
        private bool _selected;

        public ToolButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override bool ShowPressed
        {
            get { return _selected || base.ShowPressed; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    ToolButton tb = c as ToolButton;
                    if (tb != null && tb != this && tb._selected)
                    {
                        tb._selected = false;
                        tb.Invalidate();
                    }
                }
            }
            _selected = true;
            Invalidate();
            // Click handlers run only after the selection has moved to this button.
            base.OnClick(e);
        }
    }
}
