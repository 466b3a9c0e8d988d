using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Utility;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>
    /// .NET 版本信息。
    /// </summary>
    public enum DotnetVersion
    {
        /// <summary>
        /// .NET framework 1.0 版或 1.1，纯.NET
        /// </summary>
        v1 = 2,
        /// <summary>
        /// .NET Framework 2.0 版或 3.0 版，纯.NET
        /// </summary>
        v2 = 4,
    }

    /// <summary>
    /// 服务器状态
    /// </summary>
    public enum ServerState
    {
        /// <summary>
        /// 无法判断服务器状态。
        /// </summary>
        None = 0,
        /// <summary>
        /// 服务器运行。
        /// </summary>
        Running = 2,
        /// <summary>
        /// 服务器停止运行。
        /// </summary>
        Stoped = 4,
        /// <summary>
        /// 服务器暂停运行。
        /// </summary>
        Paused = 8
    }
}
