/*
 * Dialog that lists every Plugin node of Plugins.xml in the startup folder as a checkbox. On OK it
 * writes each checked state back to that node's Enable attribute and saves the file; Cancel leaves
 * the file untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Mirevo.RemoteManager.MainApplication
{
    /// <summary>
    /// 模块设置：勾选 Plugins.xml 中要加载的模块（Enable 属性），确定后保存并返回 OK
    /// </summary>
    public class SettingFrm : Form
    {
        private Label labTip;
        private CheckedListBox clbPlugins;
        private Button btnOK;
        private Button btnCancel;

        private string configPath = Application.StartupPath + "\\" + "Plugins.xml";
        private XmlDocument doc = new XmlDocument();
        private XmlNodeList nodes;

        public SettingFrm()
        {
            InitializeComponent();
            // With no resolver, DTDs and external entities named in the file are not fetched.
            doc.XmlResolver = null;
            // A missing or malformed file throws here, so the form cannot be constructed.
            doc.Load(configPath);
            nodes = doc.SelectNodes("//Plugins/PluginList/Plugin");
            foreach (XmlElement node in nodes)
            {
                // Checked only for the exact text true; True, 1 or a missing attribute all show as
                // unchecked.
                clbPlugins.Items.Add(node.GetAttribute("Text"), node.GetAttribute("Enable") == "true");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Item i and node i are paired by index. This holds because the items were added in
            // node order and the list is never re-sorted.
            for (int i = 0; i < nodes.Count; i++)
            {
                ((XmlElement)nodes[i]).SetAttribute("Enable", clbPlugins.GetItemChecked(i) ? "true" : "false");
            }
            doc.Save(configPath);
            DialogResult = DialogResult.OK;
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labTip = new System.Windows.Forms.Label();
            this.clbPlugins = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTip
            // 
            this.labTip.AutoSize = true;
            this.labTip.Location = new System.Drawing.Point(12, 12);
            this.labTip.Name = "labTip";
            this.labTip.TabIndex = 0;
            this.labTip.Text = "请选择要加载的模块：";
            // 
            // clbPlugins
            // 
            this.clbPlugins.CheckOnClick = true;
            this.clbPlugins.Location = new System.Drawing.Point(12, 32);
            this.clbPlugins.Name = "clbPlugins";
            this.clbPlugins.Size = new System.Drawing.Size(260, 164);
            this.clbPlugins.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // SettingFrm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 241);
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.clbPlugins);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
