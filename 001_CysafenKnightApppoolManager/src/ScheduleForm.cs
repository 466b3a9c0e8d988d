/*
 * Lets the user edit an ordered list of times of day and hand it back to the owning MainForm. The
 * caller fills the public schedule list before the form is shown, and the Load handler copies it
 * into the tree. KeyDown and KeyPress share the isNaN flag to filter keystrokes, and Validated
 * normalises the typed text to an H:MM:SS shape. The Add, remove and move buttons edit the tree
 * directly. OK copies the node texts, in their displayed order, into the owner's schedule and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cysafen.Knight.ApppoolManager
{
    /// <summary>
    /// 执行计划窗体
    /// </summary>
    public class ScheduleForm : Form
    {
        /// <summary>
        /// 当前时间
        /// </summary>
        TextBox edtSchedule;

        /// <summary>
        /// 上移按钮
        /// </summary>
        Button edtUpMove;

        /// <summary>
        /// 下移按钮
        /// </summary>
        Button edtDownMove;

        /// <summary>
        /// 移除按钮
        /// </summary>
        Button edtRemove;

        /// <summary>
        /// 添加按钮
        /// </summary>
        Button edtAdd;

        /// <summary>
        /// 界面执行计划集合
        /// </summary>
        TreeView edtScheduleCollection;

        /// <summary>
        /// 确定按钮
        /// </summary>
        Button edtOK;

        /// <summary>
        /// 时间集合
        /// </summary>
        public List<String> schedule = new List<string>();

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 是否是数字
        /// </summary>
        bool isNaN = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScheduleForm()
        {
            // Creates the controls and wires every handler; Load fires only when the form is
            // shown, so schedule must be filled between construction and showing.
            InitializeComponent();
        }

        /// <summary>
        /// 按键输入控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtSchedule_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress follows KeyDown for the same keystroke, so the flag set there decides
            // whether Handled drops the character; keys that produce no character raise no
            // KeyPress, so arrows and Delete still work.
            if (isNaN)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 数字键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtSchedule_KeyDown(object sender, KeyEventArgs e)
        {
            // Reset for every key, so a rejected key does not block the next one.
            isNaN = false;
            // Because && binds tighter than ||, this reads code<48 || (57<code<96) || code>105: it
            // is true for any key outside the top-row digits (48–57) and the numpad digits
            // (96–105). For example, numpad 5 is 101, so the test is false and the key passes.
            if (!((int)e.KeyCode >= 48) || !((int)e.KeyCode <= 57) && !((int)e.KeyCode >= 96) || !((int)e.KeyCode <= 105))
            {
                // Backspace and Shift+OemSemicolon, which gives the colon on a US layout, are also
                // let through.
                if (!(e.KeyCode == Keys.Back || e.Shift && e.KeyCode == Keys.OemSemicolon))
                {
                    isNaN = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtSchedule_Validated(object sender, EventArgs e)
        {
            var val = edtSchedule.Text;
            // Validated runs once focus leaves the box, including when Add is clicked, so Add
            // reads text that has already been corrected; empty text becomes midnight.
            if (String.IsNullOrEmpty(val))
            {
                edtSchedule.Text = "00:00:00";
            }
            else
            {
                var arr = val.Split(':');
                // A bare "8" splits into one part and "1:2:3:4" into four, so both are rejected
                // and reset.
                if (arr.Length < 2 || arr.Length > 3)
                {
                    MessageBox.Show("您输入的日期有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtSchedule.Text = "00:00:00";
                }
                else if (TimePart(arr[0]) > 23)
                {
                    MessageBox.Show("您输入的日期有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtSchedule.Text = "00:00:00";
                }
                else if (TimePart(arr[1]) > 59)
                {
                    MessageBox.Show("您输入的日期有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    edtSchedule.Text = "00:00:00";
                }
                else
                {
                    // Seconds are checked only when present; a failing check returns at once so
                    // the two-part padding below is skipped.
                    if (arr.Length == 3)
                    {
                        if (TimePart(arr[2]) > 59)
                        {
                            MessageBox.Show("您输入的日期有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            edtSchedule.Text = "00:00:00";
                            return;
                        }
                    }
                    if (arr.Length == 2)
                    {
                        // Two parts gain zero seconds, e.g. "8:30" becomes "8:30:00"; the hour is
                        // not zero-padded.
                        val += ":00";
                        edtSchedule.Text = val;
                    }
                }
            }
        }

        /// <summary>
        /// 时间段的数值；非数字（如"8:"的空段）按超出范围处理
        /// </summary>
        private static int TimePart(string part)
        {
            int value;
            // Empty or overflowing parts such as "" from "8:" fail TryParse, and int.MaxValue then
            // exceeds both the 23 and 59 limits, so the caller resets the text.
            return int.TryParse(part, out value) ? value : int.MaxValue;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtAdd_Click(object sender, EventArgs e)
        {
            // The text is added as it stands after validation, at the end of the list.
            edtScheduleCollection.Nodes.Add(edtSchedule.Text);
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtRemove_Click(object sender, EventArgs e)
        {
            if (edtScheduleCollection.Nodes.Count > 0)
            {
                if (edtScheduleCollection.SelectedNode != null)
                {
                    // An empty tree has no selection, so the SelectedNode check alone already
                    // covers that case.
                    edtScheduleCollection.Nodes.Remove(edtScheduleCollection.SelectedNode);
                }
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtUpMove_Click(object sender, EventArgs e)
        {
            if (edtScheduleCollection.SelectedNode != null)
            {
                var count = edtScheduleCollection.Nodes.Count;
                var index = edtScheduleCollection.SelectedNode.Index;
                // index > 0 leaves the top node where it is.
                if (count > index && index > 0)
                {
                    var str = edtScheduleCollection.SelectedNode.Text;
                    // The node is rebuilt from its text alone; e.g. index 2 is removed, reinserted
                    // at 1, and Nodes[1] is reselected so repeated clicks keep moving it.
                    edtScheduleCollection.Nodes.RemoveAt(index);
                    edtScheduleCollection.Nodes.Insert(index - 1, str);
                    edtScheduleCollection.SelectedNode = edtScheduleCollection.Nodes[index - 1];
                }
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtDownMove_Click(object sender, EventArgs e)
        {
            if (edtScheduleCollection.SelectedNode != null)
            {
                var count = edtScheduleCollection.Nodes.Count;
                var index = edtScheduleCollection.SelectedNode.Index;
                // index < count - 1 leaves the last node in place; e.g. with count 3, index 1
                // moves to 2.
                if (count > index && index >= 0 && index < count - 1)
                {
                    var str = edtScheduleCollection.SelectedNode.Text;
                    edtScheduleCollection.Nodes.RemoveAt(index);
                    edtScheduleCollection.Nodes.Insert(index + 1, str);
                    edtScheduleCollection.SelectedNode = edtScheduleCollection.Nodes[index + 1];
                }
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScheduleFrm_Load(object sender, EventArgs e)
        {
            // An empty schedule leaves the tree empty with nothing selected.
            if (schedule.Count > 0)
            {
                foreach (string day in schedule)
                {
                    edtScheduleCollection.Nodes.Add(day);
                }
                // Preselecting the first node lets the move and remove buttons act without a click
                // on the tree.
                edtScheduleCollection.SelectedNode = edtScheduleCollection.Nodes[0];
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtOK_Click(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as Owner, because the cast and the writes to
            // owner.schedule depend on it.
            var owner = (MainForm)Owner;
            if (edtScheduleCollection.Nodes.Count > 0)
            {
                List<String> arr = new List<string>();
                for (int i = 0; i < edtScheduleCollection.Nodes.Count; i++)
                {
                    arr.Add(edtScheduleCollection.Nodes[i].Text);
                }
                // The owner receives a new list built in the tree's current order.
                owner.schedule = arr;
            }
            else
            {
                // With no nodes, the owner's existing list is cleared in place rather than
                // replaced.
                owner.schedule.Clear();
            }
            // Changes reach the owner only through OK; closing the window any other way leaves
            // owner.schedule untouched.
            Close();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.edtSchedule = new TextBox();
            this.edtUpMove = new Button();
            this.edtDownMove = new Button();
            this.edtRemove = new Button();
            this.edtAdd = new Button();
            this.edtOK = new Button();
            this.edtScheduleCollection = new TreeView();
            this.SuspendLayout();
            // 
            // edtSchedule
            // 
            this.edtSchedule.Location = new System.Drawing.Point(10, 189);
            this.edtSchedule.Name = "edtSchedule";
            this.edtSchedule.Size = new System.Drawing.Size(110, 21);
            this.edtSchedule.TabIndex = 1;
            this.edtSchedule.Text = "00:00:00";
            this.edtSchedule.Validated += new EventHandler(edtSchedule_Validated);
            this.edtSchedule.KeyDown += new KeyEventHandler(edtSchedule_KeyDown);
            this.edtSchedule.KeyPress += new KeyPressEventHandler(edtSchedule_KeyPress);
            // 
            // edtUpMove
            // 
            this.edtUpMove.Location = new System.Drawing.Point(173, 10);
            this.edtUpMove.Name = "edtUpMove";
            this.edtUpMove.Size = new System.Drawing.Size(37, 23);
            this.edtUpMove.TabIndex = 2;
            this.edtUpMove.Text = "上移";
            this.edtUpMove.UseVisualStyleBackColor = true;
            this.edtUpMove.Click += new EventHandler(edtUpMove_Click);
            // 
            // edtDownMove
            // 
            this.edtDownMove.Location = new System.Drawing.Point(173, 44);
            this.edtDownMove.Name = "edtDownMove";
            this.edtDownMove.Size = new System.Drawing.Size(37, 23);
            this.edtDownMove.TabIndex = 3;
            this.edtDownMove.Text = "下移";
            this.edtDownMove.UseVisualStyleBackColor = true;
            this.edtDownMove.Click += new EventHandler(edtDownMove_Click);
            // 
            // edtRemove
            // 
            this.edtRemove.Location = new System.Drawing.Point(173, 81);
            this.edtRemove.Name = "edtRemove";
            this.edtRemove.Size = new System.Drawing.Size(37, 23);
            this.edtRemove.TabIndex = 4;
            this.edtRemove.Text = "移除";
            this.edtRemove.UseVisualStyleBackColor = true;
            this.edtRemove.Click += new EventHandler(edtRemove_Click);
            // 
            // edtAdd
            // 
            this.edtAdd.Location = new System.Drawing.Point(126, 188);
            this.edtAdd.Name = "edtAdd";
            this.edtAdd.Size = new System.Drawing.Size(41, 23);
            this.edtAdd.TabIndex = 5;
            this.edtAdd.Text = "添加";
            this.edtAdd.UseVisualStyleBackColor = true;
            this.edtAdd.Click += new EventHandler(edtAdd_Click);
            // 
            // edtOK
            // 
            this.edtOK.Location = new System.Drawing.Point(173, 188);
            this.edtOK.Name = "edtOK";
            this.edtOK.Size = new System.Drawing.Size(37, 23);
            this.edtOK.TabIndex = 6;
            this.edtOK.Text = "确定";
            this.edtOK.UseVisualStyleBackColor = true;
            this.edtOK.Click += new EventHandler(edtOK_Click);
            // 
            // edtScheduleCollection
            // 
            this.edtScheduleCollection.Location = new System.Drawing.Point(10, 10);
            this.edtScheduleCollection.Name = "edtScheduleCollection";
            this.edtScheduleCollection.ShowLines = false;
            this.edtScheduleCollection.ShowRootLines = false;
            this.edtScheduleCollection.Size = new System.Drawing.Size(157, 174);
            this.edtScheduleCollection.TabIndex = 7;
            // 
            // ScheduleFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(221, 224);
            this.Controls.Add(this.edtScheduleCollection);
            this.Controls.Add(this.edtOK);
            this.Controls.Add(this.edtAdd);
            this.Controls.Add(this.edtRemove);
            this.Controls.Add(this.edtDownMove);
            this.Controls.Add(this.edtUpMove);
            this.Controls.Add(this.edtSchedule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleFrm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScheduleFrm";
            this.Load += new EventHandler(ScheduleFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
