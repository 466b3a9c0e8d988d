/*
 * Plugin for the welcome page. It reports a fixed name and description, builds its user control
 * once on first request and then reuses it, supplies two resource images for its button, and tells
 * the host that nothing blocks exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mirevo.RemoteManager.PluginInterface;

namespace Mirevo.RemoteManager.HomePage
{
    /// <summary>
    /// 首页：主程序启动后显示，点击首页按钮时切回
    /// </summary>
    public class HomePage : IPlugin
    {
        private IApplication _application;
        private UserControl _ui;

        #region IPlugin 成员

        public IApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public string Name
        {
            get { return "HomePage"; }
        }

        public string Description
        {
            get { return "首页"; }
        }

        public UserControl GetUI()
        {
            // Lazy creation: the first call builds the control and later calls return the same
            // instance, so the labels are added only once.
            if (_ui == null)
            {
                _ui = new UserControl();
                // Blue backdrop with white labels; 134 is the GB2312 charset value passed with the
                // Chinese font.
                _ui.BackColor = Color.FromArgb(0, 81, 167);
                Label labTitle = new Label();
                labTitle.AutoSize = true;
                labTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                labTitle.ForeColor = Color.White;
                labTitle.Location = new Point(40, 40);
                labTitle.Text = "欢迎使用青松坊小骑士";
                Label labInfo = new Label();
                labInfo.AutoSize = true;
                labInfo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labInfo.ForeColor = Color.White;
                labInfo.Location = new Point(44, 100);
                // The \r\n splits the hint into two lines inside the auto-sized label.
                labInfo.Text = "点击上方的模块按钮进入相应的管理功能。\r\n"
                    + "可在“设置”中选择要加载的模块。";
                _ui.Controls.Add(labTitle);
                _ui.Controls.Add(labInfo);
            }
            return _ui;
        }

        public Image GetButtonImage()
        {
            // The unselected and selected button images come from the main application's resource
            // class.
            return Mirevo.RemoteManager.MainApplication.Properties.Resources.home1;
        }

        public Image GetButtonSelectedImage()
        {
            return Mirevo.RemoteManager.MainApplication.Properties.Resources.home2;
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // errMsg is left as the caller passed it. canExit set to true and a false return tell
            // the host nothing here has to be waited for.
            canExit = true;
            return false;
        }

        public void Close()
        {
        }

        #endregion
    }
}
