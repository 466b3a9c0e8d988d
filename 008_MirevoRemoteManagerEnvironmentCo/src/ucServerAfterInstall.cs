/*
 * Shows the current state of the web server that another page stored in the static
 * serverController, one list row per item. RefreshInfo clears the list and queries the controller
 * for each item through AddInfo. AddInfo turns any exception from a query into that row's text, so
 * one failed probe does not stop the rest of the refresh.
 */
using System;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    /// <summary>
    /// 安装后页面：显示安装前页面检测到的Web服务器(serverController)的当前情况。
    /// </summary>
    public class ucServerAfterInstall : UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lvServerInfo = new System.Windows.Forms.ListView();
            this.chItem = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvServerInfo
            // 
            this.lvServerInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chItem,
            this.chValue});
            this.lvServerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvServerInfo.FullRowSelect = true;
            this.lvServerInfo.Location = new System.Drawing.Point(0, 0);
            this.lvServerInfo.Name = "lvServerInfo";
            this.lvServerInfo.Size = new System.Drawing.Size(768, 420);
            this.lvServerInfo.TabIndex = 0;
            this.lvServerInfo.UseCompatibleStateImageBehavior = false;
            this.lvServerInfo.View = System.Windows.Forms.View.Details;
            // 
            // chItem
            // 
            this.chItem.Text = "项目";
            this.chItem.Width = 160;
            // 
            // chValue
            // 
            this.chValue.Text = "当前情况";
            this.chValue.Width = 580;
            // 
            // ucServerAfterInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvServerInfo);
            this.Name = "ucServerAfterInstall";
            this.Size = new System.Drawing.Size(768, 420);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvServerInfo;
        private System.Windows.Forms.ColumnHeader chItem;
        private System.Windows.Forms.ColumnHeader chValue;

        /// <summary>
        /// 当前Web服务器，由安装前页面检测到服务器可用时设置
        /// </summary>
        public static IServerController serverController = null;

        public ucServerAfterInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按 serverController 重新填写服务器情况
        /// </summary>
        public void RefreshInfo()
        {
            lvServerInfo.Items.Clear();
            // The field is copied once, so every row of this refresh queries the same controller
            // even if the static field changes meanwhile.
            IServerController controller = serverController;
            // With no controller the list is simply left empty.
            if (controller == null)
                return;

            string serverName = string.Empty;
            // The name comes from the concrete type; for an unknown type it stays empty.
            if (controller is Mirevo.RemoteManager.Common.IIS.IISController) serverName = "IIS";
            if (controller is Mirevo.RemoteManager.Common.Apache.ApacheController) serverName = "Apache";
            if (controller is Mirevo.RemoteManager.Common.Nginx.NginxController) serverName = "Nginx";
            // Trim removes the blank left by an empty name or version: "IIS" and "10.0" give "IIS
            // 10.0", while an empty name with "2.4" gives "2.4".
            AddInfo("Web服务器", delegate { return (serverName + " " + controller.GetVersion()).Trim(); });
            // The method group is passed directly, so it is called, and its errors are caught,
            // inside AddInfo like the others.
            AddInfo("安装位置", controller.GetPath);
            AddInfo("运行状态", delegate { return controller.GetServerStatus() ? "运行中" : "已停止"; });
            AddInfo("端口", delegate { return controller.GetServerPort().ToString(); });
            // The version and path are separated by two spaces and are only queried when PHP is
            // found.
            AddInfo("PHP", delegate { return controller.ExistPhp() ? controller.GetPhpVersion() + "  " + controller.GetPhpPath() : "未安装"; });
            AddInfo("phpMyAdmin", delegate { return controller.ExistPhpMyAdmin() ? controller.GetPhpMyAdminPath() : "未安装"; });
            AddInfo("伪静态", delegate { return controller.ExistUrlRewrite() ? "已开启" : "未开启"; });
        }

        /// <summary>
        /// 添加一行，读取失败时显示失败原因
        /// </summary>
        private void AddInfo(string item, Func<string> read)
        {
            string value;
            try
            {
                // Each value is read right here, when its row is added, so rows appear in call
                // order.
                value = read();
            }
            catch (Exception ex)
            {
                // A failed probe is shown in its own row instead of ending the refresh.
                value = "检测失败：" + ex.Message;
            }
            lvServerInfo.Items.Add(new ListViewItem(new string[] { item, value }));
        }
    }
}
