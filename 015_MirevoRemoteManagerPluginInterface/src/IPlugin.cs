using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.PluginInterface
{
    /// <summary>
    /// 插件（模块）接口，主程序按 Plugins.xml 加载实现它的类
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// 主程序，在第一次调用 GetUI 前设置
        /// </summary>
        IApplication Application { get; set; }

        /// <summary>
        /// 模块名称（按钮名为 "btnModule" + Name）
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 模块描述（按钮提示）
        /// </summary>
        string Description { get; }

        /// <summary>
        /// 模块界面，每次调用返回同一实例
        /// </summary>
        UserControl GetUI();

        /// <summary>
        /// 按钮平时显示的图片
        /// </summary>
        Image GetButtonImage();

        /// <summary>
        /// 按钮按下时显示的图片
        /// </summary>
        Image GetButtonSelectedImage();

        /// <summary>
        /// 模块是否有线程在运行
        /// </summary>
        bool CheckTheadRunning(ref string errMsg, out bool canExit);

        /// <summary>
        /// 关闭模块
        /// </summary>
        void Close();
    }
}
