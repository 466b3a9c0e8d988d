/*
 * Appends timestamped lines to one log file per LogFile value, named from the enum value;
 * LogFile.Error writes Logs\Error.log under the application root.
 */
using System;
using System.IO;
using Cysafen.Knight.Core.Common;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 日志：每种日志类型写入应用程序根目录下 Logs\{类型}.log，一行一条
    /// </summary>
    public class Logs
    {
        private static readonly object lockObj = new object();

        public void WriteLog(LogFile logFile, string message)
        {
            try
            {
                string dir = Path.Combine(StringUtility.GetAppRoot(), "Logs");
                // The lock is static, so all Logs instances in the process share it and lines from
                // concurrent writers do not interleave.
                lock (lockObj)
                {
                    if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, logFile + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
            catch
            {
                // 日志写入失败不影响调用者
            }
        }
    }
}
