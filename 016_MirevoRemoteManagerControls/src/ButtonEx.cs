/*
 * Paints the button as an image: the normal image by default, or the pressed image while the mouse
 * is over it or held down on it. If the chosen image is null, standard button painting is used
 * instead. Each mouse override updates a flag and calls Invalidate so that OnPaint redraws with
 * the right image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 图片按钮：平时画 NormalImage，鼠标停留或按下时画 PressedImage，文字画在图片上
    /// </summary>
    public class ButtonEx : Button
    {
        private Image _normalImage;
        private Image _pressedImage;
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave.
        /// </summary>
        private bool _mouseOver;
        private bool _mouseDown;

        /// <summary>
        /// 平时显示的图片
        /// </summary>
        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; Invalidate(); }
        }

        /// <summary>
        /// 鼠标按下时显示的图片
        /// </summary>
        public Image PressedImage
        {
            get { return _pressedImage; }
            set { _pressedImage = value; Invalidate(); }
        }

        /// <summary>
        /// 是否画按下的图片
        /// </summary>
        protected virtual bool ShowPressed
        {
            get { return _mouseOver || _mouseDown; }
        }

        #region 鼠标状态
        protected override void OnMouseEnter(EventArgs e)
        {
            _mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _mouseOver = false;
            // Clearing this on leave stops the button staying pressed when the mouse button is
            // released outside it.
            _mouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _mouseDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _mouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // If no pressed image is set, the normal image is drawn even while hovered or pressed.
            Image img = (ShowPressed && _pressedImage != null) ? _pressedImage : _normalImage;
            if (img == null)
            {
                base.OnPaint(e);
                return;
            }
            Color back = BackColor;
            // A transparent BackColor is swapped for the parent's colour so the fill below paints
            // something visible.
            if (back == Color.Transparent && Parent != null)
                back = Parent.BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                // The background is filled before the image so that transparent parts of the image
                // show a solid colour.
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            e.Graphics.DrawImage(img, ClientRectangle);
            if (!String.IsNullOrEmpty(Text))
            {
                // When the button is disabled, the text is drawn in GrayText.
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
