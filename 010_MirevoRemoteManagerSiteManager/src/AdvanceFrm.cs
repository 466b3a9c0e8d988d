/*
 * Edits a site's advanced settings inside a modal dialog and writes them back into the caller's
 * WebSiteInfo. The constructor picks a server controller by server type and disables the groups
 * that only apply to IIS. On load, the form first shows the web server's own defaults, then
 * replaces them with the site's values wherever those differ from the recognised defaults. The
 * default-document buttons reorder, delete and add entries in the list. Save validates both
 * directories, copies every field into SiteInfo and closes with DialogResult.OK, so the caller
 * reads SiteInfo only after that result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.IIS;

namespace Mirevo.RemoteManager.SiteManager
{
    public partial class AdvanceFrm : Form
    {
        /// <summary>
        /// Changed in place by btnSave_Click; no copy is made, so the caller's object receives the
        /// edits.
        /// </summary>
        public WebSiteInfo SiteInfo;
        private IServerController serverController;
        /// <summary>
        /// Gates the IIS-only fields in btnSave_Click, so non-IIS sites keep their existing
        /// connection, bandwidth and pool values.
        /// </summary>
        private bool isIisSvr = true;

        public AdvanceFrm(WebSiteInfo site, WebSvrType serverType)
        {
            InitializeComponent();
            this.SiteInfo = site;
            if (serverType != WebSvrType.IISWebSvr)
            {
                this.groupBoxConnectNum.Enabled = false;
                this.groupBoxBandLimit.Enabled = false;
                this.groupBoxIISSet.Enabled = false;
                this.isIisSvr = false;
            }
            // Only these three types assign a controller; any other type leaves serverController
            // null, and AdvanceFrm_Load calls it without a check.
            switch (serverType)
            {
                case WebSvrType.ApacheWebSvr:
                    this.serverController = RemoteManager.Common.WebServerController.GetApacheController();
                    break;
                case WebSvrType.IISWebSvr:
                    this.serverController = RemoteManager.Common.WebServerController.GetIISController();
                    break;
                case WebSvrType.NginxWebSvr:
                    this.serverController = RemoteManager.Common.WebServerController.GetNginxController();
                    break;
            }
        }

        private void AdvanceFrm_Load(object sender, EventArgs e)
        {
            // 不要使用SiteInfo里的信息，而要使用web服务器的
            // 设置一些值与web服务器配置保持一致
            string[] strDoc = serverController.GetServerDefaultDoc();
            // The server's default documents fill the list first; the site's own list may replace
            // them below.
            for (int i = 0; i < strDoc.Length; i++)
            {
                listBoxDefaultDoc.Items.Add(strDoc[i]);
            }

            int tempPort = serverController.GetServerPort();
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its 1 to 65535
            // range, so an out-of-range server port stops the load here.
            numUDSitePort.Value = tempPort;

            // A failure while listing ASP.NET versions is only logged, so the rest of the form
            // still loads.
            try
            {
                this.cmbAspEdition.Items.Clear();
                string[] netVersion = Cysafen.Knight.Core.WebComponent.DotNetAssist.GetAspNetVersions();
                this.cmbAspEdition.Items.AddRange(netVersion);
                // On a DropDownList combo, setting Text selects the matching item when one is in
                // the list.
                this.cmbAspEdition.Text = new RemoteManager.Common.IIS.IISController().GetAspNetVersion();
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(ex.Message);
            }

            tbDocumentRoot.Text = SiteInfo.Documentroot;
            // Port 80 is treated as unset: with a server port of 8080 and a site port of 80, the
            // box shows 8080.
            if(SiteInfo.Port != 80)
                numUDSitePort.Value = SiteInfo.Port;
            // "index.html index.htm" counts as the unset default. Any other value is split on
            // spaces with empties dropped, so "default.aspx  index.asp " gives two items.
            if (!SiteInfo.DefaultDoc.Equals("index.html index.htm"))
            {
                listBoxDefaultDoc.Items.Clear();
                listBoxDefaultDoc.Items.AddRange(SiteInfo.DefaultDoc.Split(new string[]{ " " },
                    StringSplitOptions.RemoveEmptyEntries));
            }
            if (!String.IsNullOrEmpty(SiteInfo.LogDir))
                tbLogDir.Text = SiteInfo.LogDir;
            // UInt32.MaxValue marks "no limit", which shows as an unchecked group; btnSave_Click
            // writes the same sentinel back.
            if (SiteInfo.ConnectNumLimit == UInt32.MaxValue)
            {
                groupBoxConnectNum.Checked = false;
                numUDConnectNumLimit.Value = UInt32.MaxValue;
            }
            else
            {
                groupBoxConnectNum.Checked = true;
                numUDConnectNumLimit.Value = SiteInfo.ConnectNumLimit;
            }

            if (SiteInfo.BandLimit == UInt32.MaxValue)
            {
                groupBoxBandLimit.Checked = false;
                numUDBandLimit.Value = UInt32.MaxValue;
            }
            else
            {
                groupBoxBandLimit.Checked = true;
                numUDBandLimit.Value = SiteInfo.BandLimit;
            }
            groupBoxIISSet.Checked = SiteInfo.IndependentApplicationPool;
        }

        private void btnBrowserDocroot_Click(object sender, EventArgs e)
        {
            FolderDialog(tbDocumentRoot);
        }

        private void btnBrowserLogDir_Click(object sender, EventArgs e)
        {
            FolderDialog(tbLogDir);
        }

        /// <summary>
        /// A chosen folder whose path contains the Desktop path as an ordinal substring is refused
        /// with a message, and the text box keeps its old value.
        /// </summary>
        private void FolderDialog(TextBox t)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = "选择站点的路径！如果不是自定义的站点路径，请保持默认的信息，创建站点会自动创建该路径！";
            if (DialogResult.OK == fd.ShowDialog())
            {
                string selectedpath = fd.SelectedPath;
                if (selectedpath.Contains(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)))
                    MessageBox.Show("请不要把目录的位置放置在您的桌面上！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    t.Text = selectedpath;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string DocumentRoot = tbDocumentRoot.Text.Trim();
            string LogDir = tbLogDir.Text.Trim();
            string SiteDefaultDoc = String.Empty;

            // Validation returns before SiteInfo is touched, so a rejected save leaves the site
            // unchanged.
            if(String.IsNullOrEmpty(DocumentRoot))
            {
                MessageBox.Show("网站目录不可为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbDocumentRoot.Focus();
                return;
            }
            if (String.IsNullOrEmpty(LogDir))
            {
                MessageBox.Show("网站日志目录不可为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbLogDir.Focus();
                return;
            }
            // Each document is followed by one space, so ["a","b"] becomes "a b "; the split in
            // AdvanceFrm_Load drops the trailing empty entry.
            foreach (var doc in this.listBoxDefaultDoc.Items)
            {
                SiteDefaultDoc += String.Format("{0} ", doc);
            }

            SiteInfo.Documentroot = DocumentRoot;
            // A backslash is always appended, even when the chosen path already ends in one.
            SiteInfo.LogDir = LogDir + "\\";
            SiteInfo.Port = (int)numUDSitePort.Value;
            SiteInfo.DefaultDoc = SiteDefaultDoc;
            if (isIisSvr)
            {
                // An unchecked group stores the UInt32.MaxValue sentinel rather than the number
                // shown in the spinner.
                if (groupBoxConnectNum.Enabled)
                    SiteInfo.ConnectNumLimit = groupBoxConnectNum.Checked ? (long)numUDConnectNumLimit.Value : UInt32.MaxValue;
                if(groupBoxBandLimit.Enabled)
                    SiteInfo.BandLimit = groupBoxBandLimit.Checked ? (long)numUDBandLimit.Value : UInt32.MaxValue;
                if (groupBoxIISSet.Enabled)
                {
                    SiteInfo.IndependentApplicationPool = groupBoxIISSet.Checked; 
                    SiteInfo.NETVersion = cmbAspEdition.Text;
                }
            }
            // Setting DialogResult on a modal form is what returns OK to the caller of ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnUpDefaultDoc_Click(object sender, EventArgs e)
        {
            int countTemp = listBoxDefaultDoc.Items.Count;
            int selIndex = listBoxDefaultDoc.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, which falls to the last branch; index
            // 0 is already at the top.
            if (countTemp > selIndex && selIndex > 0)
            {
                object strTemp = listBoxDefaultDoc.SelectedItem;
                // Removing and reinserting moves the item, and reselecting it keeps repeated
                // clicks working on the same entry.
                listBoxDefaultDoc.Items.RemoveAt(selIndex);
                listBoxDefaultDoc.Items.Insert(selIndex - 1, strTemp);
                listBoxDefaultDoc.SelectedIndex = selIndex - 1;
            }
            else if (selIndex == 0)
            {
                MessageBox.Show("已经上移至第一项了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("请选择要上移的默认文档！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDownDefaultDoc_Click(object sender, EventArgs e)
        {
            int countTemp = listBoxDefaultDoc.Items.Count;
            int selIndex = listBoxDefaultDoc.SelectedIndex;
            // Moves the selection one place down only when it is neither unselected nor already
            // last; e.g. with 3 items, index 1 moves to 2.
            if (countTemp > selIndex && selIndex < countTemp - 1 && selIndex >= 0)
            {
                object strTemp = listBoxDefaultDoc.SelectedItem;
                listBoxDefaultDoc.Items.RemoveAt(selIndex);
                listBoxDefaultDoc.Items.Insert(selIndex + 1, strTemp);
                listBoxDefaultDoc.SelectedIndex = selIndex + 1;
            }
            else if (selIndex == countTemp - 1)
            {
                MessageBox.Show("已经下移至最后一项了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("请选择要下移的默认文档！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDelDefaultDoc_Click(object sender, EventArgs e)
        {
            if (listBoxDefaultDoc.SelectedIndex >= 0)
            {
                listBoxDefaultDoc.Items.RemoveAt(listBoxDefaultDoc.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请选择要删除的文档！");
            }
        }

        private void btnAddDefaultDoc_Click(object sender, EventArgs e)
        {
            // Blank input is ignored without a message. The duplicate check runs before the
            // name-format check, and the trimmed text is added before the box is cleared.
            if (!String.IsNullOrEmpty(tbAddDefaultDoc.Text.Trim()))
            {
                if (Share.CheckDefdocNameExist(listBoxDefaultDoc, tbAddDefaultDoc.Text.Trim()))
                {
                    MessageBox.Show("输入文档名称已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Share.CheckDefdocName(tbAddDefaultDoc.Text.Trim()))
                {
                    listBoxDefaultDoc.Items.Add(tbAddDefaultDoc.Text.Trim());
                    tbAddDefaultDoc.Text = String.Empty;
                }
                else
                {
                    MessageBox.Show("请输入正确的文档名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
