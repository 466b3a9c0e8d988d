/*
 * Looks up, lists, restarts and kills local processes by name or id through
 * System.Diagnostics.Process. Name lookups go through GetProcessByName, which keeps only the first
 * match, so ExistProcess, GetPathByName and ReStartProcess all act on that one process. Most
 * methods catch failures and write the exception message to the error log via Logs. They then
 * return false or empty text, or skip the entry, rather than throwing.
 */
using System;
using System.Diagnostics;
using System.Collections;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 进程类
    /// </summary>
    public class SystemProcess
    {
        /// <summary>
        /// 根据进程名取得进程
        /// </summary>
        /// <param name="processName">进程名(进程文件名)</param>
        /// <returns></returns>
        public static Process GetProcessByName(string processName)
        {
            // GetProcessesByName takes the name without the .exe extension; when several processes
            // share it, the order of the returned array decides which one is used.
            Process[] processes = Process.GetProcessesByName(processName);
            if(processes.Length>0){
                return processes[0];
            }else {
                return null;
            }
        }

        /// <summary>
        /// 获取正在运行的进程列表
        /// </summary>
        /// <returns></returns>
        public static ArrayList ProcessList()
        {
            ArrayList list = new ArrayList();
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // Reading StartTime or the main module can throw for some processes, for example
                // ones this process may not inspect. Such a process is logged and left out, so the
                // list can hold fewer entries than there are processes.
                try
                {
                    Cysafen.Knight.Entity.ProcessInfo info = new Knight.Entity.ProcessInfo();
                    info.PID = process.Id;
                    info.ProcessName = process.ProcessName;
                    info.Description = GetProcessDescription(process);
                    // Working set is stored in KB with integer division, e.g. 52,428,800 bytes
                    // gives 51200.
                    info.MemoryUsed = (int)(process.WorkingSet64 / 1024);
                    info.StartTime = process.StartTime;
                    list.Add(info);
                }
                catch (Exception err)
                {
                    Logs logs = new Logs();
                    logs.WriteLog(LogFile.Error, err.Message);
                }
                
            }
            return list;
        }

        /// <summary>
        /// Builds text from the main module's version info: product "Tool", version "1.2", comments
        /// "x" and company "Co" give "Toolv1.2，x。Co。". Any failure is logged and yields an empty
        /// string, so ProcessList still adds the process.
        /// </summary>
        private static string GetProcessDescription(Process process)
        {
            try
            {
                FileVersionInfo info = process.MainModule.FileVersionInfo;
                return string.Format("{0}v{1}，{2}。{3}。", info.ProductName, info.FileVersion, info.Comments, info.CompanyName);
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                return string.Empty;
            }
            
        }


        /// <summary>
        /// 判断进程是否存在
        /// </summary>
        /// <param name="processName">进程名(进程文件名)</param>
        /// <returns></returns>
        public static bool ExistProcess(string processName)
        {
            return !(SystemProcess.GetProcessByName(processName) == null);
        }

        /// <summary>
        /// 根据进程名称获取进程路径
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static string GetPathByName(string processName)
        {
            Process process = SystemProcess.GetProcessByName(processName);
            if (process == null)
            {
                return null;
            }
            // MainModule can still throw for a process this one may not inspect, and that
            // exception is not caught here.
            return process.MainModule.FileName;
        }


        /// <summary>
        /// 通过进程名称强制终止此进程，并重新启动进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool ReStartProcess(string processName)
        {
            try
            {
                
                // When no process matches, process is null and the next line throws; this ends in
                // the catch, which logs it and returns false.
                Process process = SystemProcess.GetProcessByName(processName);
                // The path is read before Kill because the module of an exited process can no
                // longer be read.
                string processPath = process.MainModule.FileName;
                process.Kill();
                // Process.Start runs the file with no arguments, so the killed process's command
                // line is not passed again.
                Process.Start(processPath);
                return true;
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                return false;
            }
        }

        /// <summary>
        /// 根据进程名杀死存在的进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool Kill(string processName)
        {  
            try
            {
                // With no match the loop does nothing and true is returned. An exception on one
                // process stops the loop, leaving later matches running, and false is returned.
                Process[] processes = Process.GetProcessesByName(processName);
                foreach (Process process in processes)
                {
                    process.Kill(); 
                }
                return true;
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                return false;
            }
        }

        public static bool Kill(int pid)
        {
            try
            {
                // GetProcessById throws when no process has this id; this is logged and gives
                // false.
                Process process = Process.GetProcessById(pid);
                process.Kill();
                return true;
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                return false;
            }
           

        }

    }
}
