using System;
using System.Runtime.InteropServices;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// 委托，取回安装状态
    /// </summary>
    /// <param name="context"></param>
    /// <param name="messageType"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    internal delegate int MsiInstallUIHandler(IntPtr context, int messageType,[MarshalAs(UnmanagedType.LPWStr)] string message);
}
