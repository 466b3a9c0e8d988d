/*
 * Backs up and restores MySQL databases by running the mysqldump and mysql command-line tools as
 * child processes and streaming files through their standard input and output. The connection
 * settings are static fields that are loaded once from configuration and reloaded by IniDb. Every
 * tool call goes through runTool, which throws with the tool's error text when the exit code is
 * not zero. Each backup is also recorded in the dbbackupinfo table together with the connection
 * details, so a later restore can use them.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// MySQL 备份还原：通过 mysqldump 和 mysql 命令行完成，连接信息取自 myconfig.xml 的 mysql* 配置
    /// </summary>
    class MysqlHelper
    {
        /// <summary>
        /// These are read when the class is first used; later configuration changes take effect
        /// only after IniDb runs.
        /// </summary>
        public static string DSN = SqlHelper.getAppSetting("mysqlDNS");//MySQL服务器
        public static string port = SqlHelper.getAppSetting("mysqlport");
        public static string uid = SqlHelper.getAppSetting("mysqluid");//MySQL账号
        public static string psw = SqlHelper.getAppSetting("mysqlpsw");//MySQL密码

        #region 初始化连接数据库 public static void IniDb()
        /// <summary>
        /// 重新读取配置并测试连接，连接不上时抛出异常
        /// </summary>
        public static void IniDb()
        {
            SqlHelper.strdbsort = SqlHelper.getAppSetting("dbsort");
            DSN = SqlHelper.getAppSetting("mysqlDNS");
            port = SqlHelper.getAppSetting("mysqlport");
            uid = SqlHelper.getAppSetting("mysqluid");
            psw = SqlHelper.getAppSetting("mysqlpsw");
            // Running "select 1" proves that the server accepts these credentials; a failure
            // throws from runTool.
            runTool("mysql", connArgs(uid, psw, DSN, port) + " -e \"select 1\"", null, null);
        }
        #endregion

        #region 获得数据库列表 public static ArrayList getDbList()
        /// <summary>
        /// 获得数据库列表（不含系统库）
        /// </summary>
        public static ArrayList getDbList()
        {
            MemoryStream ms = new MemoryStream();
            // -N drops the header line and -B prints one bare name per line; Trim also removes any
            // trailing carriage return.
            runTool("mysql", connArgs(uid, psw, DSN, port) + " -N -B -e \"show databases\"", null, ms);
            ArrayList arritem = new ArrayList();
            foreach (string line in Encoding.UTF8.GetString(ms.ToArray()).Split('\n'))
            {
                string it = line.Trim();
                if (it != "" && it != "information_schema" && it != "mysql" && it != "performance_schema" && it != "sys")
                    arritem.Add(it);
            }
            return arritem;
        }
        #endregion

        #region 检查某数据库是否存在 public static bool isExistsDb(string dbname)
        public static bool isExistsDb(string dbname)
        {
            // The comparison is exact and case-sensitive, and system schemas always give false
            // because getDbList filters them out.
            return getDbList().IndexOf(dbname) > -1;
        }
        #endregion

        #region 备份数据库 public static void doDataBackUp(string dbname, string filePath, string backupsort)
        /// <summary>
        /// 备份数据库到 filePath\库名_日期.BAK，并记入备份记录
        /// </summary>
        public static void doDataBackUp(string dbname, string filePath, string backupsort)
        {
            // filePath is joined as-is and must end with a separator: "D:\bak\" plus "shop" gives
            // "D:\bak\shop_<date>.BAK". FileMode.Create replaces a backup of the same database
            // from the same day.
            string file = filePath + dbname + "_" + SqlHelper.GetTodayDateStr() + ".BAK";
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                runTool("mysqldump", dumpArgs(uid, psw, DSN, port) + " " + dbname, null, fs);
            }
            // The record is only written when the dump succeeds, because runTool throws first
            // otherwise. The OleDb parameters are positional, so their order must match the
            // question marks.
            SqlHelper.executeAccessSql("insert into dbbackupinfo(dbname,filepath,backupsort,basesort,uid,upsw,dsn,port) values(?,?,?,'mysql',?,?,?,?)",
                new OleDbParameter[] { new OleDbParameter("?", dbname), new OleDbParameter("?", file), new OleDbParameter("?", backupsort ?? ""), new OleDbParameter("?", uid), new OleDbParameter("?", psw), new OleDbParameter("?", DSN), new OleDbParameter("?", port) });
        }
        #endregion

        #region 还原数据库
        /// <summary>
        /// 用当前配置把备份文件还原到 dbname
        /// </summary>
        public static void doReStore(string dbname, string bkfile, string restoresort)
        {
            doReStore(dbname, bkfile, restoresort, uid, psw, DSN, port);
        }

        /// <summary>
        /// 用备份时记下的连接信息还原
        /// </summary>
        public static void doReStore(string dbname, string bkfile, string restoresort, string _uid, string _psw, string _dsn, string _port)
        {
            using (FileStream fs = new FileStream(bkfile, FileMode.Open, FileAccess.Read))
            {
                // The backup file is piped into mysql's standard input. It uses the gbk character
                // set, matching the one that dumpArgs uses for the dump.
                runTool("mysql", connArgs(_uid, _psw, _dsn, _port) + " --default-character-set=gbk " + dbname, fs, null);
            }
        }
        #endregion

        #region 执行自动备份计划 public static void RunAutoPlans(string runfunc)
        /// <summary>
        /// 执行计划中保存的 mysqldump 命令行：-r "文件" 之前为命令和参数，输出写入该文件
        /// </summary>
        public static void RunAutoPlans(string runfunc)
        {
            // A plan looks like `mysqldump <args> -r "D:\b\x.BAK"`. file becomes D:\b\x.BAK with
            // its closing quote removed. cmd becomes `mysqldump <args>`, which is split at its
            // first space into the program and its arguments. The output is written by this
            // process, not by -r.
            int x = runfunc.IndexOf(" -r \"");
            string file = runfunc.Substring(x + 5).TrimEnd().TrimEnd('"');
            string cmd = runfunc.Substring(0, x).Trim();
            int y = cmd.IndexOf(' ');
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                runTool(cmd.Substring(0, y), cmd.Substring(y + 1), null, fs);
            }
        }
        #endregion

        #region 命令行
        private static string connArgs(string _uid, string _psw, string _dsn, string _port)
        {
            string args = "--host=" + _dsn + " --user=" + _uid + " --password=\"" + _psw + "\"";
            // The port is added only when it is not blank, so " 3307 " gives --port=3307;
            // otherwise the tool's default port is used.
            if (_port != null && _port.Trim() != "") args += " --port=" + _port.Trim();
            return args;
        }

        private static string dumpArgs(string _uid, string _psw, string _dsn, string _port)
        {
            // --quick streams rows instead of buffering whole tables, and --force makes the dump
            // continue past errors.
            return "--quick " + connArgs(_uid, _psw, _dsn, _port) + " --default-character-set=gbk --lock-tables --force";
        }

        /// <summary>
        /// 运行 MySQL 命令行工具：input 送入标准输入，标准输出写入 output；退出码非 0 时抛出错误信息
        /// </summary>
        private static void runTool(string exe, string args, Stream input, Stream output)
        {
            ProcessStartInfo psi = new ProcessStartInfo(exe, args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardInput = input != null;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            StringBuilder err = new StringBuilder();
            using (Process p = Process.Start(psi))
            {
                // Standard error is read in the background while standard output is copied, so
                // neither pipe can fill up and stall the child process.
                p.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) err.AppendLine(e.Data); };
                p.BeginErrorReadLine();
                if (input != null)
                {
                    input.CopyTo(p.StandardInput.BaseStream);
                    // Closing the input sends end-of-file, which lets mysql finish the script and
                    // exit.
                    p.StandardInput.Close();
                }
                if (output != null)
                    p.StandardOutput.BaseStream.CopyTo(output);
                else
                    p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(exe + "执行失败：" + err.ToString().Trim());
            }
        }
        #endregion
    }
}
