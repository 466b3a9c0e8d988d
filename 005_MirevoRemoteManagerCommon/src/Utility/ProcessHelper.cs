/*
 * Static helpers that look up running processes by name through Process.GetProcessesByName and act
 * on the first match or on all matches. When several processes share a name, the first element of
 * the returned array is used. GetProcessFilePath and GetPathByName dereference the lookup result
 * directly, so callers should confirm with ExistProcess that a process is running first.
 * ReStartProcess and Kill catch exceptions and report failure as false.
 */
using System.Diagnostics;

namespace Mirevo.RemoteManager.Common.Utility
{
    /// <summary>
    /// ProcessHelper
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 获得一个进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static Process GetProcessByName(string processName)
        {
            // Returns null when no process has this name.
            Process[] processes = Process.GetProcessesByName(processName);
            if (processes.Length > 0)
            {
                return processes[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 是否存在该进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool ExistProcess(string processName)
        {
            // True exactly when GetProcessByName finds at least one process.
            return !(GetProcessByName(processName) == null);
        }
        /// <summary>
        /// 返回文件路径
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static string GetProcessFilePath(string processName)
        {
            Process pcess = GetProcessByName(processName);
            // Needs a running process with this name, and reading MainModule needs access to that
            // process.
            return pcess.MainModule.FileName;
        }

        /// <summary>
        /// 重新启动进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool ReStartProcess(string processName)
        {
            try
            {
                Process process = GetProcessByName(processName);
                // The path must be read before Kill, because the process's module information
                // cannot be read once it has exited. Kill does not wait for the process to end
                // before the new instance starts. No matching process, or any failure, returns
                // false.
                string fileName = process.MainModule.FileName;
                process.Kill();
                Process.Start(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取指定的进程所在路径
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static string GetPathByName(string processName)
        {
            Process process = GetProcessByName(processName);
            // Same precondition as GetProcessFilePath: a process with this name must be running.
            return process.Modules[0].FileName;
        }

        /// <summary>
        /// 终止进程
        /// </summary>
        /// <param name="processName">进程名称</param>
        public static bool Kill(string processName)
        {
            try
            {
                // Kills every process with the name. The first exception stops the loop and
                // returns false, leaving later processes running. No matches returns true.
                Process[] plist = Process.GetProcessesByName(processName);
                foreach (Process p in plist)
                {
                    p.Kill();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
