/*
 * Adds two context-menu entries to the site manager control: Web-server nodes get one that opens
 * GlobalFrm, and site nodes get one that opens AdvanceFrm, then saves the site, restarts the
 * server and refreshes the tree.
 */
using System;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;

namespace Mirevo.RemoteManager.SiteManager
{
    /// <summary>
    /// 插件界面：站点管理控件，右键菜单加入全局设置(Web服务节点)和高级设置(站点节点)
    /// </summary>
    public class ucSiteManagerEx : ucSiteManager
    {
        /// <summary>
        /// Runs after the base constructor, so both context menus already exist when the items are
        /// appended.
        /// </summary>
        public ucSiteManagerEx()
        {
            ToolStripMenuItem tSMItemGlobalSet = new ToolStripMenuItem("全局设置");
            tSMItemGlobalSet.Name = "tSMItemGlobalSet";
            tSMItemGlobalSet.Click += new EventHandler(this.tSMItemGlobalSet_Click);
            this.cMenuStripWebServerNode.Items.Add(tSMItemGlobalSet);

            ToolStripMenuItem tSMItemAdvanceSet = new ToolStripMenuItem("高级设置");
            tSMItemAdvanceSet.Name = "tSMItemAdvanceSet";
            tSMItemAdvanceSet.Click += new EventHandler(this.tSMItemAdvanceSet_Click);
            this.cMenuStripSiteNode.Items.Add(tSMItemAdvanceSet);
        }

        /// <summary>
        /// 站点全局设置(Site.xml的Global.*节点)
        /// </summary>
        private void tSMItemGlobalSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error opening or using the dialog is logged in full, and the user sees only
                // a short notice.
                using (GlobalFrm frm = new GlobalFrm())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("站点全局设置时，发生错误：{0}", ex.ToString()));
                MessageBox.Show("打开全局设置失败，失败原因已记录到日志中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 站点高级设置：修改后的站点信息保存到Web服务器，FTP账户不变
        /// </summary>
        private void tSMItemAdvanceSet_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            // Only child nodes are sites; a top-level node has no parent whose Name could give the
            // server type.
            if (tn == null || tn.Parent == null)
            {
                MessageBox.Show("请选择要设置的站点！");
                return;
            }
            // The parent node's trimmed Name must spell a WebSvrType member.
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());
            string siteName = tn.Text.Trim();
            try
            {
                WebSiteInfo site = WebSiteManager.GetWebSiteInformation(siteName, websrvTp);
                using (AdvanceFrm frm = new AdvanceFrm(site, websrvTp))
                {
                    // Any result other than OK returns before the server is touched.
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }
                bool ftpEdited;
                // The same site object shown in AdvanceFrm is saved under its original name; the
                // restart and the refresh run whether or not the edit succeeded.
                bool edited = WebSiteManager.EditWebSite(site, websrvTp, siteName, string.Empty, 0, out ftpEdited);
                WebSiteManager.RestartWebServer(websrvTp);
                // Clicks the base control's refresh item, found by name, to reload the site list.
                this.cMenuStripSiteNode.Items["tSMItemRefreshSite"].PerformClick();
                MessageBox.Show(edited ? "设置成功！" : "设置失败！");
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("高级设置时，设置{0}站点{1}失败！错误信息：{2}", tn.Parent.Text.Trim(), siteName, ex.ToString()));
                MessageBox.Show("站点高级设置操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
