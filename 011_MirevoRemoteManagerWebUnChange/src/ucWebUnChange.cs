/*
 * Manages three lists kept by ObjOperHelper: protected directories, exception paths and trusted
 * processes. Loading the page, and every button click, ends in RefreshLists, so after each action
 * the boxes show what ObjOperHelper returns rather than any local edit. Selecting a list entry
 * copies it into the matching text box. Each button passes the current text box values to one
 * ObjOperHelper call and hands the integer result to ShowResult, which picks the message, logs a
 * success and reloads the lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.WebUnChange
{
    /// <summary>
    /// 网页防篡改页面：受保护目录（带密码）、例外路径、信任进程三个列表，均经 ObjOperHelper 读写。
    /// </summary>
    public partial class ucWebUnChange : UserControl
    {
        #region 变量

        /// <summary>
        /// objctrl 返回值的含义，下标即返回值
        /// </summary>
        private static readonly string[] resultText = { "成功！", "密码错误！", "对象不存在或不在列表中！", "对象已在列表中！", "路径或密码不能为空！", "无法保存设置！" };

        #endregion

        public ucWebUnChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页面没有后台线程，随时可以退出
        /// </summary>
        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // Returns false, sets canExit to true and empties errMsg, because nothing on this page
            // has to be waited for before the host closes it.
            errMsg = string.Empty;
            canExit = true;
            return false;
        }

        public void Close()
        {

        }

        /// <summary>
        /// Fills all three lists as soon as the page loads, before any button is used.
        /// </summary>
        private void ucWebUnChange_Load(object sender, EventArgs e)
        {
            RefreshLists();
        }

        #region 列表

        /// <summary>
        /// 重新读取三个列表
        /// </summary>
        private void RefreshLists()
        {
            // Each list is cleared and refilled from a fresh ObjOperHelper read, in protect,
            // exception, process order.
            FillList(lbProtect, ObjOperHelper.GetControlObj());
            FillList(lbNoCtrl, ObjOperHelper.GetunControlObj());
            FillList(lbProcess, ObjOperHelper.GetProcess());
        }

        /// <summary>
        /// Replaces the box contents wholesale, so an empty list leaves the box empty. The
        /// selection goes with the old items, but the text boxes keep their last values.
        /// </summary>
        private static void FillList(ListBox listBox, List<string> values)
        {
            listBox.Items.Clear();
            listBox.Items.AddRange(values.ToArray());
        }

        /// <summary>
        /// 显示操作结果，成功时写日志，然后刷新列表
        /// </summary>
        private void ShowResult(string operation, string obj, int result)
        {
            // Out-of-range codes show the raw number, so 7 becomes 失败（7）！. The lower bound catches
            // negatives the same way, so -1 becomes 失败（-1）！.
            string text = result >= 0 && result < resultText.Length ? resultText[result] : "失败（" + result + "）！";
            labMessage.Text = operation + "：" + obj + " " + text;
            // Only code 0 is logged, and only when the main application reference is set; a null
            // reference skips logging instead of throwing.
            if (result == 0 && WebUnChange._main != null)
                WebUnChange._main.WriteLog("网页防篡改，" + operation + "：" + obj);
            // The reload runs on failure too, so the lists always match the stored state after an
            // action.
            RefreshLists();
        }

        private void lbProtect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check covers the case where no entry is selected, such as after a reload;
            // the text box then keeps its value.
            if (lbProtect.SelectedItem != null)
                tbDirPath.Text = lbProtect.SelectedItem.ToString();
        }

        private void lbNoCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbNoCtrl.SelectedItem != null)
                tbNoCtrlPath.Text = lbNoCtrl.SelectedItem.ToString();
        }

        private void lbProcess_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbProcess.SelectedItem != null)
                tbProcessPath.Text = lbProcess.SelectedItem.ToString();
        }

        #endregion

        #region 受保护目录

        private void btnAddDir_Click(object sender, EventArgs e)
        {
            // The directory box and the password box feed all three directory actions, so an entry
            // picked in the list can be protected, re-passworded or released directly.
            ShowResult("添加保护", tbDirPath.Text, ObjOperHelper.OnAddDirectory(tbPassword.Text, tbDirPath.Text));
        }

        private void btnUpdatePass_Click(object sender, EventArgs e)
        {
            // Arguments go as current password, then new password, then the path.
            ShowResult("修改密码", tbDirPath.Text, ObjOperHelper.OnUpdate(tbPassword.Text, tbNewPassword.Text, tbDirPath.Text));
        }

        private void btnDelDir_Click(object sender, EventArgs e)
        {
            ShowResult("取消保护", tbDirPath.Text, ObjOperHelper.OnDelete(tbPassword.Text, tbDirPath.Text));
        }

        #endregion

        #region 例外路径

        private void btnNoCtrlAdd_Click(object sender, EventArgs e)
        {
            // Exception paths take no password, only the path text.
            ShowResult("添加例外路径", tbNoCtrlPath.Text, ObjOperHelper.OnNoCtrlAdd(tbNoCtrlPath.Text));
        }

        private void btnNoCtrlDel_Click(object sender, EventArgs e)
        {
            ShowResult("删除例外路径", tbNoCtrlPath.Text, ObjOperHelper.OnNoCtrlDel(tbNoCtrlPath.Text));
        }

        #endregion

        #region 信任进程

        private void btnAddProcess_Click(object sender, EventArgs e)
        {
            // Sends the password box first and the path box second.
            ShowResult("添加信任进程", tbProcessPath.Text, ObjOperHelper.OnAddProcess(tbProcessPass.Text, tbProcessPath.Text));
        }

        private void btnDelProcess_Click(object sender, EventArgs e)
        {
            // OnPaDelete takes the path first and the password second, the reverse order of
            // OnAddProcess.
            ShowResult("删除信任进程", tbProcessPath.Text, ObjOperHelper.OnPaDelete(tbProcessPath.Text, tbProcessPass.Text));
        }

        #endregion
    }
}
