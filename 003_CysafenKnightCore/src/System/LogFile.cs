/*
 * Names four log kinds: trace, error, SQL and SQL error.
 */
using System.Diagnostics;
using Cysafen.Knight.Core.Common;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogFile
    {
        Trace,
        Error,
        SQL,
        SQLError
    }


}
