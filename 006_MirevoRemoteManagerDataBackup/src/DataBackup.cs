/*
 * Entry point that the host uses through `IPlugin` to get the plugin's name, description, button
 * images and UI. The UI control is created on the first `GetUI` call and the same instance is
 * returned afterwards. The exit check and `Close` don't keep any state of their own; they use
 * `DbAutoRun`'s static table of running plans, so they cover plans started from any `DbAutoRun` or
 * `FileAutoRun` window.
 */
using Mirevo.RemoteManager.PluginInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 数据备份插件入口：宿主通过 IPlugin 读取名称、描述、按钮图片和界面
    /// </summary>
    public class DataBackup : IPlugin
    {
        /// <summary>
        /// 构造
        /// </summary>
        public DataBackup() { }

        #region IPlugin 成员
        /// <summary>
        /// 插件应用程序接口
        /// </summary>
        public IApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get { return "DataBackup"; }
        }
        /// <summary>
        /// 插件功能描述
        /// </summary>
        public string Description
        {
            get { return "数据备份"; }
        }
        /// <summary>
        /// 插件用户界面，只创建一次
        /// </summary>
        /// <returns></returns>
        public UserControl GetUI()
        {
            // Lazy single instance: later calls return the same control, so its state survives as
            // the host switches between plugins.
            if (_ucDataBackup == null)
            {
                _ucDataBackup = new ucDataBackup();
            }
            return _ucDataBackup;
        }
        /// <summary>
        /// 插件按钮图片
        /// </summary>
        /// <returns></returns>
        public Image GetButtonImage()
        {
            return Properties.Resources.backup1;
        }
        /// <summary>
        /// 插件按钮被选中时的图片
        /// </summary>
        /// <returns></returns>
        public Image GetButtonSelectedImage()
        {
            return Properties.Resources.backup2;
        }
        /// <summary>
        /// 检查线程是否在执行
        /// </summary>
        /// <param name="errMsg">线程执行中返回的错误信息</param>
        /// <param name="canExit">true-可以退出；false-正在运行中，不能退出</param>
        /// <returns>true-计划备份在运行；false-没有运行中的计划</returns>
        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // Both outputs are reset first, so a caller that reuses `errMsg` doesn't see a stale
            // message when nothing is running.
            errMsg = "";
            canExit = true;
            // True when a plan of any sort (file or database) is registered, not only the one
            // shown in an open window.
            if (DbAutoRun.IsRunning)
            {
                errMsg = "自动备份计划正在运行";
                canExit = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 释放资源：停止自动备份计划
        /// </summary>
        public void Close()
        {
            // Stops the plans of every sort and empties the shared table, so `IsRunning` is false
            // afterwards.
            DbAutoRun.StopPlans();
        }
        #endregion

        #region 成员变量
        private IApplication _application = null;
        private UserControl _ucDataBackup = null;
        #endregion
    }
}
