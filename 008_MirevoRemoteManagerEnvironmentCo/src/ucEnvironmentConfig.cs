/*
 * Hosts the environment pages in a tab control. The install page is always present, and the
 * configuration page is added or removed as the web server's availability changes. The constructor
 * builds both pages once and detaches the configuration tab. ShowConfigPage reattaches it and
 * refreshes its data from any thread, and CheckTheadRunning reports the install page's worker
 * state so the host can decide whether to exit.
 */
using System;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    /// <summary>
    /// 环境配置主界面：“环境安装”页(ucServerBeforeInstall)一直显示，
    /// Web服务器可用时再显示“环境配置”页(ucServerAfterInstall)。
    /// </summary>
    public class ucEnvironmentConfig : UserControl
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
            this.tcEnvironment = new System.Windows.Forms.TabControl();
            this.tpServerBeforeInstall = new System.Windows.Forms.TabPage();
            this.tpServerAfterInstall = new System.Windows.Forms.TabPage();
            this.tcEnvironment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcEnvironment
            // 
            this.tcEnvironment.Controls.Add(this.tpServerBeforeInstall);
            this.tcEnvironment.Controls.Add(this.tpServerAfterInstall);
            this.tcEnvironment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEnvironment.Location = new System.Drawing.Point(0, 0);
            this.tcEnvironment.Name = "tcEnvironment";
            this.tcEnvironment.SelectedIndex = 0;
            this.tcEnvironment.Size = new System.Drawing.Size(776, 446);
            this.tcEnvironment.TabIndex = 0;
            // 
            // tpServerBeforeInstall
            // 
            this.tpServerBeforeInstall.Location = new System.Drawing.Point(4, 22);
            this.tpServerBeforeInstall.Name = "tpServerBeforeInstall";
            this.tpServerBeforeInstall.Size = new System.Drawing.Size(768, 420);
            this.tpServerBeforeInstall.TabIndex = 0;
            this.tpServerBeforeInstall.Tag = TabPageType.ServerBeforeInstall;
            this.tpServerBeforeInstall.Text = "环境安装";
            this.tpServerBeforeInstall.UseVisualStyleBackColor = true;
            // 
            // tpServerAfterInstall
            // 
            this.tpServerAfterInstall.Location = new System.Drawing.Point(4, 22);
            this.tpServerAfterInstall.Name = "tpServerAfterInstall";
            this.tpServerAfterInstall.Size = new System.Drawing.Size(768, 420);
            this.tpServerAfterInstall.TabIndex = 1;
            this.tpServerAfterInstall.Tag = TabPageType.ServerAfterInstall;
            this.tpServerAfterInstall.Text = "环境配置";
            this.tpServerAfterInstall.UseVisualStyleBackColor = true;
            // 
            // ucEnvironmentConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcEnvironment);
            this.Name = "ucEnvironmentConfig";
            this.Size = new System.Drawing.Size(776, 446);
            this.tcEnvironment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcEnvironment;
        private System.Windows.Forms.TabPage tpServerBeforeInstall;
        private System.Windows.Forms.TabPage tpServerAfterInstall;

        /// <summary>
        /// 安装前页面(检测、安装、卸载)
        /// </summary>
        private ucServerBeforeInstall _serverBeforeInstall = null;
        /// <summary>
        /// 安装后页面(显示服务器的当前情况)
        /// </summary>
        private ucServerAfterInstall _serverAfterInstall = null;

        public ucEnvironmentConfig()
        {
            InitializeComponent();

            // The install page receives this control, which gives it a way back to members such as
            // ShowConfigPage.
            _serverBeforeInstall = new ucServerBeforeInstall(this);
            _serverBeforeInstall.Dock = DockStyle.Fill;
            tpServerBeforeInstall.Controls.Add(_serverBeforeInstall);

            // Both pages are built once; the configuration tab is only detached from the control,
            // so it can be added back later without being rebuilt.
            _serverAfterInstall = new ucServerAfterInstall();
            _serverAfterInstall.Dock = DockStyle.Fill;
            tpServerAfterInstall.Controls.Add(_serverAfterInstall);
            //服务器检测完成且可用后才显示
            tcEnvironment.TabPages.Remove(tpServerAfterInstall);
        }

        /// <summary>
        /// 显示或隐藏安装后页面(可在检测线程中调用)
        /// </summary>
        /// <param name="canShow">Web服务器是否可用</param>
        public void ShowConfigPage(bool canShow)
        {
            // Called from a worker thread, the method re-invokes itself on the UI thread and waits
            // for it to finish. The delegate therefore has to take a single bool.
            if (this.InvokeRequired)
            {
                this.Invoke(new setButtonState_delegate(ShowConfigPage), new object[] { canShow });
                return;
            }
            if (canShow)
            {
                // The check stops the tab from being added twice when availability is reported
                // more than once.
                if (!tcEnvironment.TabPages.Contains(tpServerAfterInstall))
                    tcEnvironment.TabPages.Add(tpServerAfterInstall);
                // The information is re-read on each positive report, so the page shows the latest
                // server state.
                _serverAfterInstall.RefreshInfo();
            }
            else
            {
                tcEnvironment.TabPages.Remove(tpServerAfterInstall);
            }
        }

        /// <summary>
        /// 是否有安装、卸载线程在运行
        /// </summary>
        /// <param name="errMsg">运行中时的提示</param>
        /// <param name="canExit">是否可以退出</param>
        /// <returns>有线程在运行时为 true</returns>
        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // canExit is set on every call, but errMsg is only written while a worker is running;
            // otherwise the caller's value stays unchanged.
            canExit = _serverBeforeInstall._canExit;
            if (_serverBeforeInstall._isThreadRun)
            {
                errMsg = "环境配置正在安装或卸载组件，请等待完成后再退出！";
                return true;
            }
            return false;
        }

        /// <summary>
        /// 关闭模块(安装、卸载线程为后台线程，随程序结束)
        /// </summary>
        public void Close()
        {
        }
    }
}
