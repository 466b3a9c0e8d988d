/*
 * Makes a group box whose caption is a check box that sits in the box's own Controls at (8, 0) and
 * holds the Text. Its CheckedChanged handler copies its state into Enabled of every other child,
 * and OnControlAdded gives the same state to children added later.
 */
using System;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Controls
{
    /// <summary>
    /// 标题带复选框的分组框：未选中时组内控件不可用
    /// </summary>
    public class CheckGroupBox : GroupBox
    {
        private readonly CheckBox _checkBox = new CheckBox();

        public CheckGroupBox()
        {
            _checkBox.AutoSize = true;
            _checkBox.Location = new System.Drawing.Point(8, 0);
            // Starting checked means children start enabled.
            _checkBox.Checked = true;
            _checkBox.CheckedChanged += delegate { EnableChildren(); };
            Controls.Add(_checkBox);
        }

        /// <summary>
        /// 标题复选框是否选中
        /// </summary>
        public bool Checked
        {
            get { return _checkBox.Checked; }
            set { _checkBox.Checked = value; }
        }

        /// <summary>
        /// 标题文字由复选框显示
        /// </summary>
        public override string Text
        {
            get { return _checkBox.Text; }
            set { _checkBox.Text = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The check box is skipped here and in EnableChildren, so unchecking never disables
            // the one control that can enable the rest again.
            if (e.Control != _checkBox)
                e.Control.Enabled = _checkBox.Checked;
        }

        private void EnableChildren()
        {
            foreach (Control c in Controls)
            {
                if (c != _checkBox)
                    c.Enabled = _checkBox.Checked;
            }
        }
    }
}
