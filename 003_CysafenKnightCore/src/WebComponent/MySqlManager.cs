/*
 * Manages a local MySQL Windows service and its my.ini: existence, start and stop, install and
 * uninstall, the data folder, the listening port and the password of the configured account. The
 * install root is cut from the service's registered executable path at its "bin" folder. Every
 * my.ini path is built from that root.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Cysafen.Knight.Core.Files;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.WebComponent
{
    /// <summary>
    /// MySQL 服务管理：服务 "MySQL"，安装目录取自服务的执行路径，配置在安装目录下的 my.ini
    /// </summary>
    public class MySqlManager
    {
        private static readonly string ServiceName = Database.MySql.MYSQLSVR;
        private static readonly string ConfigFile = "my.ini";

        private static object lockObj = new object();
        private static MySqlManager instance = null;

        public static MySqlManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new MySqlManager();
                        }
                    }
                }
                return instance;
            }
        }

        public bool Exist() { return SystemService.ExistService(ServiceName); }

        public bool CanUse() { return SystemService.CanStartService(ServiceName); }

        public bool Start() { return SystemService.StartService(ServiceName); }

        public bool Stop() { return SystemService.StopService(ServiceName); }

        private string ExecPath()
        {
            return new Register(RegisterType.LocalMachine).GetExecPath(ServiceName);
        }

        public string GetVersion()
        {
            return FileOpt.GetInstance(ExecPath()).GetVersion();
        }

        /// <summary>
        /// 安装目录："C:\MySQL\bin\mysqld.exe" 得到 "C:\MySQL\"
        /// </summary>
        public string GetRootPath()
        {
            string execPath = ExecPath();
            if (string.IsNullOrEmpty(execPath))
                throw new Exception("Service does not exist!");
            // Cuts at the first "bin"; a path without one makes Substring throw.
            return execPath.Substring(0, execPath.IndexOf("bin"));
        }

        public string GetPath() { return GetRootPath(); }

        #region my.ini
        private string IniPath() { return Path.Combine(GetRootPath(), ConfigFile); }

        /// <summary>
        /// Matches an uncommented datadir line and captures its value without the opening quote;
        /// datadir="C:/MySQL/data/" gives C:/MySQL/data/.
        /// </summary>
        private static readonly string DataDirPattern = @"^[ \t]*datadir[ \t]*=[ \t]*""?([^""\r\n]*)";
        /// <summary>
        /// Group 1 keeps the key and its spacing, so a replacement can rewrite only the digits.
        /// </summary>
        private static readonly string PortPattern = @"^([ \t]*port[ \t]*=[ \t]*)(\d+)";

        /// <summary>
        /// 数据目录：my.ini 中的 datadir，没有时为安装目录下的 data
        /// </summary>
        public string GetDbDirectory()
        {
            // Multiline makes ^ match at each line start, and the first datadir line in the file
            // wins whatever section it sits in.
            Match m = File.Exists(IniPath()) ? Regex.Match(File.ReadAllText(IniPath()), DataDirPattern, RegexOptions.Multiline) : Match.Empty;
            return m.Success ? m.Groups[1].Value.Trim() : Path.Combine(GetRootPath(), "data");
        }

        /// <summary>
        /// 监听端口：my.ini 中的 port，默认 3306
        /// </summary>
        public int ResetListenPort()
        {
            // There is no default when my.ini is missing, because the read throws. Otherwise the
            // first port line wins, which in a file written by Install is the [client] one.
            Match m = Regex.Match(File.ReadAllText(IniPath()), PortPattern, RegexOptions.Multiline);
            return m.Success ? int.Parse(m.Groups[2].Value) : 3306;
        }

        /// <summary>
        /// 修改 my.ini 中所有 port 的值，重启服务后生效
        /// </summary>
        public bool ResetListenPort(int port)
        {
            try
            {
                string text = File.ReadAllText(IniPath());
                // Every port line is rewritten and keeps its prefix, so "port = 3306" becomes
                // "port = 3307". "${1}" needs braces because "$13307" would name group 13307. With
                // no port line, one is inserted after the [mysqld] header; with neither, the text
                // is written back unchanged.
                text = Regex.IsMatch(text, PortPattern, RegexOptions.Multiline)
                    ? Regex.Replace(text, PortPattern, "${1}" + port, RegexOptions.Multiline)
                    : Regex.Replace(text, @"^\[mysqld\][ \t]*\r?$", "[mysqld]\r\nport=" + port, RegexOptions.Multiline);
                File.WriteAllText(IniPath(), text);
                return true;
            }
            catch (Exception ex)
            {
                new Logs().WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 修改 Knight.config 中 MySQL 连接所用账户的密码，并保存新的连接字符串
        /// </summary>
        public bool ResetPassword(string pwd)
        {
            try
            {
                string connStr = Configuration.Instance.MySqlStr();
                Database.MySql db = new Database.MySql(connStr);
                using (DbConnection conn = db.GetOpenConnection())
                {
                    // SET PASSWORD without FOR changes the password of the account the connection
                    // logged in as. The new value is passed as a parameter rather than spliced
                    // into the SQL.
                    DbCommand cmd = db.GetSqlStringCommand("SET PASSWORD = PASSWORD(@pwd)");
                    cmd.Connection = conn;
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@pwd";
                    p.Value = pwd;
                    cmd.Parameters.Add(p);
                    cmd.ExecuteNonQuery();
                }
                // The configuration is saved only after the server accepted the new password. The
                // server is read from "location=" or "server=", and the user from "user id=" or
                // "uid=".
                Database.ConnectionString cs = new Database.ConnectionString(connStr, "user id=,uid=", "password=,pwd=", "location=,server=");
                // The port falls back to 3306 when the connection string has none.
                Match port = Regex.Match(connStr, @"port=(\d+)", RegexOptions.IgnoreCase);
                return Configuration.Instance.MySqlStr(cs.Server, cs.UserName, pwd, port.Success ? int.Parse(port.Groups[1].Value) : 3306, "MySql");
            }
            catch (Exception ex)
            {
                new Logs().WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        #region 安装 卸载
        /// <summary>
        /// 在 dir 中写 my.ini 并注册、启动 MySQL 服务
        /// </summary>
        public bool Install(string dir)
        {
            // Normalizes to exactly one trailing backslash: "C:\MySQL" and "C:\MySQL\" both give
            // "C:\MySQL\".
            string root = dir.TrimEnd('\\') + "\\";
            // An existing my.ini is kept. A new one uses forward slashes, such as
            // basedir="C:/MySQL/" and datadir="C:/MySQL/data/", and port 3306 for both client and
            // server.
            if (!File.Exists(root + ConfigFile))
            {
                File.WriteAllText(root + ConfigFile, string.Format("[client]\r\nport=3306\r\n\r\n[mysqld]\r\nport=3306\r\nbasedir=\"{0}\"\r\ndatadir=\"{0}data/\"\r\ndefault-character-set=utf8\r\n", root.Replace("\\", "/")));
            }
            string bin = string.Format("{0}bin\\mysqld.exe --defaults-file={0}{1} {2}", root, ConfigFile, ServiceName);
            return SystemService.CreateService(ServiceName, bin, ServiceName) && Start();
        }

        public bool Uninstall()
        {
            Stop();
            return SystemService.DeleteService(ServiceName);
        }
        #endregion
    }
}
