/*
 * Borderless confirmation dialog for deleting a site. Pressing OK or Cancel sets DialogResult, and
 * the caller then reads DelWebSiteData to learn whether the site's files should go too. Ticking
 * that box first asks the user to confirm and then shows the list of affected sites.
 */
using System;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.SiteManager
{
	public partial class DelWebSiteForm : Form
	{
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Read by the caller after the dialog closes.
        /// </summary>
        public bool DelWebSiteData
        {
            get { return this.delWebSiteDatacheckBox.Checked; }
        }

        public DelWebSiteForm(String message,string affectsitelist)
        {
            InitializeComponent();
            
            delmessagelab.Text = message;

            // With no affected sites the label keeps no text, even if it is shown later.
            if (!String.IsNullOrEmpty(affectsitelist))
            {
                affectsitelistlab.Text = "删除该站点数据将会影响以下站点：\r\n" + affectsitelist;
            }
            
        }

        private void delbtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void closebtn_Click(object sender, EventArgs e)
        {
            // Sets no result here; a form shown with ShowDialog that closes this way returns
            // Cancel.
            Close();
        }

        protected override void WndProc(ref Message m)
        {
            //如果鼠标左键按下
            if (m.Msg == WM_LBUTTONDOWN)
            {  
                // A left click anywhere is passed on as a click on the title bar, so the
                // borderless form can be dragged.
                m.Msg = WM_NCLBUTTONDOWN;
                m.LParam = IntPtr.Zero;  //默认值 
                m.WParam = new IntPtr(HTCAPTION);
            }
            base.WndProc(ref m);
        }

        private void delWebSiteDatacheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (delWebSiteDatacheckBox.Checked)
            {
                if (MessageBox.Show("选择删除站点数据会把站点所指向的目录下的所有网站程序全部删除，此操作不可恢复，是否选择删除？","",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    affectsitelistlab.Visible = delWebSiteDatacheckBox.Checked;
                }
                else
                {
                    // Unchecking raises this handler again with Checked false, and then it does
                    // nothing.
                    delWebSiteDatacheckBox.Checked = false;
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Clicking the caption text toggles the box, so it goes through the same confirmation.
            delWebSiteDatacheckBox.Checked = !delWebSiteDatacheckBox.Checked;
        }
	}
}
