using Mirevo.RemoteManager.PluginInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Mirevo.RemoteManager.DbManager
{
    /// <summary>
    /// Plug-in entry point; the host reads its name, description, images and UI through IPlugin.
    /// </summary>
    public class DbManager : IPlugin
    {
        /// <summary>
        /// 构造
        /// </summary>
        public DbManager() { }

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
            get { return "DbManager"; }
        }
        /// <summary>
        /// 插件功能描述
        /// </summary>
        public string Description
        {
            get { return "数据库管理"; }
        }
        /// <summary>
        /// 插件用户界面
        /// </summary>
        /// <returns></returns>
        public UserControl GetUI()
        {
            // The control is created once on first request and the same instance is returned
            // afterwards, so its state survives between calls.
            if (_ucDbManager == null)
            {
                _ucDbManager = new ucDbManager();
            }
            return _ucDbManager;
        }
        /// <summary>
        /// 实现加载 显示当前插件内操作的图片  注：不显示插伯整个图片！
        /// </summary>
        /// <returns></returns>
        public Image GetButtonImage()
        {
            return Properties.Resources.shu1;
        }
        /// <summary>
        /// 实现加载 被选中显示当前插件内操作的图片  注：不显示插伯整个图片！
        /// </summary>
        /// <returns></returns>
        public Image GetButtonSelectedImage()
        {
            return Properties.Resources.shu2;
        }
        /// <summary>
        /// 检查线程是否在执行
        /// </summary>
        /// <param name="errMsg">线程执行中返回的错误信息</param>
        /// <param name="canExit">true-不是重要插件，如果当前插件不在运行中，即时退出；false-重要插件，正在运行中，不能退出</param>
        /// <returns>true-语句在执行，线程在执行 等待语句执行完或线程执行完否退出；false-语句没有执行 线程也没有在执行中 可以直接退出</returns>
        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // This plug-in runs no background work: it always reports nothing running, no error
            // and that the host may exit.
            errMsg = "";
            canExit = true;
            return false;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Close()
        {
        }
        #endregion

        #region 成员变量
        private IApplication _application = null;
        private UserControl _ucDbManager = null;
        #endregion
    }
}
