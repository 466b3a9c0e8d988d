using System;

namespace Mirevo.RemoteManager.PluginInterface
{
    /// <summary>
    /// 主程序（Knight.exe）提供给插件的接口
    /// </summary>
    public interface IApplication
    {
        /// <summary>
        /// 写日志
        /// </summary>
        void WriteLog(string message);
    }
}
