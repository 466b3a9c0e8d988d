/*
 * Dialog that edits DownloadSet's save path and install mode: load reads both, browsing takes a
 * path from DownloadSavepath, and OK writes everything back with AlterXML.
 */
using System;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// 下载设置窗体：保存路径与下载完成后是否自动安装（DownloadSettings.xml）
    /// </summary>
    public partial class DownloadSettings : Form
    {
        public DownloadSettings()
        {
            InitializeComponent();
        }

        private void DownloadSettings_Load(object sender, EventArgs e)
        {
            // An empty save path means no settings exist yet, so InitXML creates them before the
            // values are read.
            if (string.IsNullOrEmpty(DownloadSet.ReadXML("savepath")))
            {
                DownloadSet.InitXML();
            }
            savepathtextbox.Text = DownloadSet.ReadXML("savepath");
            // Checked only when installmode equals "auto", ignoring case.
            autoinstallcheckbox.Checked = DownloadSet.ReadXML("installmode").ToLower().Equals("auto");
        }

        private void browsebutton_Click(object sender, EventArgs e)
        {
            DownloadSavepath savepathForm = new DownloadSavepath();
            savepathForm.ShowDialog(this);
            // Any close other than "save" keeps the current path.
            if (savepathForm.quittype == "save")
            {
                savepathtextbox.Text = savepathForm.savepath;
            }
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            // delsoftwaremode is read and passed back unchanged, since AlterXML takes all three
            // values.
            DownloadSet.AlterXML(savepathtextbox.Text, autoinstallcheckbox.Checked ? "auto" : "manual", DownloadSet.ReadXML("delsoftwaremode"));
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
