using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.PluginInterface;
using System.Windows.Forms;
using System.Resources;
namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// 脚本调用代理，由于浏览器事件只能运行主线程中执行，因此可以放在Invoke中处理
    /// </summary>
    /// <param name="wb"></param>
    /// <param name="scriptName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public delegate object WebScriptInvoker(WebBrowser wb, string scriptName, object[] args);
}
