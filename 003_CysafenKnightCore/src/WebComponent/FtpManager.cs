/*
 * Controls a Serv-U FTP server through its Windows service and edits its INI file to add and
 * remove users. The install folder comes from the registered service's executable path. Every user
 * change reads the whole INI as lines in the system ANSI code page, edits the list and writes it
 * all back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Cysafen.Knight.Core.Files;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.WebComponent
{
    /// <summary>
    /// Serv-U FTP 管理：服务 "Serv-U"，用户保存在安装目录下的 ServUDaemon.ini
    /// </summary>
    public class FtpManager
    {
        private static readonly string ServiceName = "Serv-U";
        private static readonly string ExeName = "ServUDaemon.exe";
        private static readonly string IniName = "ServUDaemon.ini";
        private static readonly string DomainSection = "[Domain1]";

        private static object lockObj = new object();
        private static FtpManager instance = null;

        public static FtpManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new FtpManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Serv-U 已安装且可以启动
        /// </summary>
        public static bool ExistUsefulFTP()
        {
            // The service must be both installed and startable; CanUse is not called when the
            // service is missing.
            return Instance.Exist() && Instance.CanUse();
        }

        public bool Exist() { return SystemService.ExistService(ServiceName); }

        public bool CanUse() { return SystemService.CanStartService(ServiceName); }

        public bool Start() { return SystemService.StartService(ServiceName); }

        public bool Stop() { return SystemService.StopService(ServiceName); }

        /// <summary>
        /// Start runs only if Stop succeeded.
        /// </summary>
        public bool Restart() { return Stop() && Start(); }

        private string ExecPath()
        {
            return new Register(RegisterType.LocalMachine).GetExecPath(ServiceName);
        }

        public string GetVersion()
        {
            return FileOpt.GetInstance(ExecPath()).GetVersion();
        }

        /// <summary>
        /// 安装目录，以 "\" 结尾
        /// </summary>
        public string GetPath()
        {
            string execPath = ExecPath();
            // Keeps everything up to the last slash: "C:\Serv-U\ServUDaemon.exe" gives
            // "C:\Serv-U\". Without a slash the result is empty, and the INI path becomes
            // relative.
            return execPath.Substring(0, execPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        public bool Install(string dir)
        {
            string exe = Path.Combine(dir, ExeName);
            // The result of registering is not checked; only Start's result is returned.
            Command.RunExecuteCommand(exe, "-install");
            return Start();
        }

        public bool Uninstall()
        {
            // Stop's result is ignored, so deletion is attempted even when the service is already
            // stopped.
            Stop();
            return SystemService.DeleteService(ServiceName);
        }

        #region 用户
        private string IniPath() { return GetPath() + IniName; }

        private List<string> ReadIni()
        {
            // A missing file reads as no lines, so the first AddFTPUser creates the file from
            // scratch.
            return File.Exists(IniPath()) ? new List<string>(File.ReadAllLines(IniPath(), Encoding.Default)) : new List<string>();
        }

        private static string UserSection(string user)
        {
            return string.Format("[USER={0}|1]", user);
        }

        public bool ExistUser(string user)
        {
            return ReadIni().Exists(l => l.Trim().Equals(UserSection(user), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Serv-U 密码：两个随机小写字母 + MD5(字母+密码) 的十六进制大写
        /// </summary>
        private static string ServUPassword(string pwd)
        {
            Random r = new Random();
            // Next's upper bound is exclusive, hence 'z' + 1. Salt "kq" with password "abc" stores
            // "kq" followed by the 32 hex digits of MD5("kqabc"), 34 characters in all.
            string salt = string.Concat((char)r.Next('a', 'z' + 1), (char)r.Next('a', 'z' + 1));
            using (MD5 md5 = MD5.Create())
            {
                return salt + BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(salt + pwd))).Replace("-", "");
            }
        }

        /// <param name="quota">磁盘配额（MB），0 为不限</param>
        public bool AddFTPUser(string user, string pwd, int quota, string dir)
        {
            try
            {
                // No ExistUser check is made here, so adding an existing name appends a second
                // entry.
                List<string> lines = ReadIni();
                int domain = lines.FindIndex(l => l.Trim().Equals(DomainSection, StringComparison.OrdinalIgnoreCase));
                if (domain < 0)
                {
                    lines.Add(DomainSection);
                    domain = lines.Count - 1;
                }
                // Counts User lines up to the next section header to pick the next number, and
                // stops there so the new line lands at the end of the domain section.
                int end = domain + 1, count = 0;
                while (end < lines.Count && !lines[end].StartsWith("["))
                {
                    if (lines[end].StartsWith("User", StringComparison.OrdinalIgnoreCase)) count++;
                    end++;
                }
                // With User1 and User2 present, the new entry is User3=name|1|0.
                lines.Insert(end, string.Format("User{0}={1}|1|0", count + 1, user));
                // The user's own section goes at the end of the file, after every other section.
                lines.Add(UserSection(user));
                lines.Add("Password=" + ServUPassword(pwd));
                lines.Add("HomeDir=" + dir);
                lines.Add("RelPaths=1");
                lines.Add("TimeOut=600");
                // Converts megabytes to bytes; the long cast keeps quotas above 2047 MB from
                // overflowing int, so 10 becomes 10485760.
                if (quota > 0) lines.Add(string.Format("DiskQuota=1|{0}|0", (long)quota * 1048576));
                lines.Add(string.Format("Access1={0}|RWAMLCDP", dir));
                File.WriteAllLines(IniPath(), lines.ToArray(), Encoding.Default);
                return true;
            }
            catch (Exception ex)
            {
                new Logs().WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        public bool AlterFTPUser(string oldUser, string newUser, string pwd, int quota, string dir)
        {
            // Add runs only if the delete succeeded, and a delete that finds no such user still
            // succeeds.
            return DelFTPUser(oldUser) && AddFTPUser(newUser, pwd, quota, dir);
        }

        public bool DelFTPUser(string user)
        {
            try
            {
                List<string> lines = ReadIni();
                int start = lines.FindIndex(l => l.Trim().Equals(UserSection(user), StringComparison.OrdinalIgnoreCase));
                if (start >= 0)
                {
                    // The section ends at the next line starting with "[" or at the end of the
                    // file.
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].StartsWith("[")) end++;
                    lines.RemoveRange(start, end - start);
                }
                // Removes the domain entry for this user. Remaining numbers are not renumbered, so
                // deleting User2 of three leaves User1 and User3.
                lines.RemoveAll(l => l.StartsWith("User", StringComparison.OrdinalIgnoreCase) && l.EndsWith("=" + user + "|1|0", StringComparison.OrdinalIgnoreCase));
                File.WriteAllLines(IniPath(), lines.ToArray(), Encoding.Default);
                return true;
            }
            catch (Exception ex)
            {
                new Logs().WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }
        #endregion
    }
}
