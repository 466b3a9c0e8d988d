/*
 * Static helpers for a setup tool that installs, configures and removes a local web stack on
 * Windows: Apache or IIS with PHP and MySQL. Text configuration files such as httpd.conf,
 * httpd-vhosts.conf and php.ini are edited line by line. Each edit copies the file to a ".tmp"
 * sibling with some lines changed, then deletes the original and renames the copy into its place.
 * Component paths, versions and the chosen bundle are kept in config.xml in the startup folder,
 * which each ReadConfigXML or WriteConfigXML call reloads and, on a write, saves whole. An older
 * config.ini is migrated into that XML by UpdateConfigToXML, which has to run before any XML
 * reader. Services are installed by piping commands into a hidden cmd.exe, and progress is
 * appended to log.txt through WriteLog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.IIS.v6;
using Mirevo.RemoteManager.Common.IIS;
using Mirevo.RemoteManager.Common.Utility;
using Microsoft.Win32;
using System.Xml;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    /// <summary>
    /// Holds no per-instance state: every member is static, and state is shared through the two
    /// static path fields and through config.xml, config.ini and log.txt on disk.
    /// </summary>
    class Share
    {
       
        /// <summary>
        /// Win32 INI writer; ConfigPHPSupportedMySQL uses it to set one key under a named section
        /// of php.ini, and the section is created if it is absent.
        /// </summary>
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Win32 INI reader; it copies the value of section/key into retVal, up to size characters,
        /// and copies def when the key is missing. Every caller here passes a 255-character buffer
        /// and an empty default, so a missing key reads back as "".
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //配置文件全局路径

        public static string envirxmlpath = "";
        /// <summary>
        /// Path to httpd-vhosts.conf; it stays null until gethttpdvhosts_path fills it from the
        /// Apache install_path held in config.xml.
        /// </summary>
        public static string httpdvhosts_path;

        #region 检查默认文档
        /// <summary>
        /// 检查默认文档列表框listboxname中是否已经存在defdocname
        /// </summary>
        /// <param name="listboxname"></param>
        /// <param name="defdocname"></param>
        /// <returns></returns>
        public static bool CheckDefdocNameExist(ListBox listboxname,string defdocname)
        {
            // Compares case-insensitively by lowering both sides, so "Index.php" counts as already
            // present when the list holds "index.php".
            foreach (Object Item in listboxname.Items)
            {
                if (Item.ToString().ToLower() == defdocname.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查默认文档defdocname是否合法
        /// </summary>
        /// <param name="defdocname"></param>
        /// <returns></returns>
        public static  bool CheckDefdocName(string defdocname)
        {

            bool bresult = true;
            // Character class of the characters rejected anywhere in the name: / : * ? " < > |.
            // Any one of them makes the name invalid.
            string pattern = "[\\/:\\*\\?\"<>\\|]+";
            Regex reg = new Regex(pattern);
            if (reg.IsMatch(defdocname))
            {
                bresult = false;
            }
            // The name must also start with a word character, contain no whitespace, and end with
            // one of the listed extensions. The match is case-sensitive, so "index.php" passes
            // while "Index.PHP" and "my page.html" fail. Both checks must pass for the method to
            // return true.
            Regex reg1 = new Regex(@"^\w\S*\.(php|aspx|html|htm|asp|jsp)$");
            if (!reg1.IsMatch(defdocname))
            {
                bresult = false;
            }
            return bresult;

        }
        #endregion


        /// <summary>
        /// 绑定默认文档
        /// </summary>
        /// <param name="listbox"></param>
        public static void BindIIsDefaultdoc(ListBox listbox)
        {
            listbox.Items.Clear();
            // Clearing first means repeated binds replace the list instead of appending
            // duplicates.
            string[] defaultdocs = IISHelper.Instance.GetdefalutDoc(0);
            listbox.Items.AddRange(defaultdocs);
        }
        /// <summary>
        /// 卸载IMP_IMP、IMP_IP、IMP_IMPP
        /// </summary>
        public static void UninstallIMPConfig()
        {
            // Each removal step runs only when the previous one succeeded, and a log line is
            // written after each success. When a Has... check reports nothing to remove, that step
            // counts as a success and the chain goes on.
            bool isOk = true;
            //移除php脚本映射
            if (IISHelper.Instance.HasPhpScript())
            {
                // Runs only when a PHP script mapping is reported, and its boolean result gates
                // every later step of the uninstall.
                isOk = IISHelper.Instance.AddPhpScript(false, "");
            }

            if (isOk)
            {
                WriteLog("重置IIS应用程序映射！");
                //移除php默认文档
                bool isOk1 = true;
                if (IISHelper.Instance.HasPhpDefaultDoc)
                {
                    isOk1 = IISHelper.Instance.AddPhpDefaultDoc(false);
                }
                if (isOk1)
                {
                    WriteLog("重置IIS默认文档！");
                    //移除Web服务扩展中的php相关文件
                    bool isOk2 = true;
                    if (IISHelper.Instance.HasPhpExtend())
                    {
                        isOk2 = IISHelper.Instance.AddPhpExtend(false, "");
                    }
                    if (isOk2)
                    {
                        WriteLog("成功删除IIS web服务扩展中的PHP扩展！");
                        //重启IIS
                        bool isOk3 = ServiceHelper.RestartService("iisadmin");
                        if (isOk3)
                        {
                            WriteLog("重启IIS！");
                            bool isOk4 = ServiceHelper.StartService("w3svc");
                            if (isOk4)
                            {
                                WriteLog("卸载成功！");
                            }
                        }

                    }


                }
            }

        }
        /// <summary>
        /// 配置php支持mysql
        /// </summary>
        /// <param name="PHP_path"></param>
        public static void ConfigPHPSupportedMySQL(string PHP_path)
        {
            // Normalizes the folder to end with a backslash so that "php.ini" can be appended
            // directly, for example "D:\php" becomes "D:\php\php.ini".
            if (!PHP_path.EndsWith(@"\"))
            {
                PHP_path += @"\";
            }
            string PHPini_path = PHP_path + "php.ini";
            Regex mysqlReg = new Regex(@"extension=php_mysql.dll");
            Regex mysqliReg = new Regex(@"extension=php_mysqli.dll");
            Regex psdomysqlReg = new Regex(@"extension=php_pdo_mysql.dll");

            string mysqlini_path = PHPini_path, mysqlTemp;
            #region
            // The original is read while a ".tmp" copy is written next to it. Both streams are
            // closed before the swap below, because deleting or moving a file that is still open
            // would fail.
            FileStream mysqlrd = new FileStream(mysqlini_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader mysqlfile_read = new StreamReader(mysqlrd);
            FileStream mysqlwr = new FileStream(mysqlini_path + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter mysqlfile_write = new StreamWriter(mysqlwr);
            mysqlTemp = mysqlfile_read.ReadLine();
            while (mysqlTemp != null)
            {
                if (mysqlReg.IsMatch(mysqlTemp))
                {
                    // Only a line that starts with ";" is uncommented, and only one leading
                    // semicolon is removed. For example ";extension=php_mysqli.dll" becomes
                    // "extension=php_mysqli.dll", and a line that is already active is written
                    // back unchanged.
                    if (mysqlTemp.StartsWith(";"))
                    {
                        mysqlTemp = mysqlTemp.Substring(1);
                    }
                }
                if (mysqliReg.IsMatch(mysqlTemp))
                {
                    if (mysqlTemp.StartsWith(";"))
                    {
                        mysqlTemp = mysqlTemp.Substring(1);
                    }
                }
                if (psdomysqlReg.IsMatch(mysqlTemp))
                {
                    if (mysqlTemp.StartsWith(";"))
                    {
                        mysqlTemp = mysqlTemp.Substring(1);
                    }
                }
                mysqlfile_write.WriteLine(mysqlTemp);
                mysqlTemp = mysqlfile_read.ReadLine();
            }
            mysqlfile_read.Close();
            mysqlrd.Close();
            mysqlfile_write.Close();
            mysqlwr.Close();
            // Swaps the edited copy in: the original is deleted and the ".tmp" file is renamed to
            // its name. A crash between these two calls leaves only the ".tmp" file.
            File.Delete(mysqlini_path);
            File.Move(mysqlini_path + ".tmp", mysqlini_path);
            #endregion
            // Runs after the swap, so it edits the new file, setting mysql.default_port=3306 under
            // the [MySQL] section; the returned status is not checked.
            long res = WritePrivateProfileString("MySQL", "mysql.default_port", "3306", PHPini_path);
        }

        /// <summary>
        /// 设置apache的默认站点端口
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="port"></param>
        public static void SetApachedefsiteport(string filename, string port)
        {
            // Expects a fixed layout for each virtual host: the "<VirtualHost" line followed by
            // exactly three lines, the last of which is the ServerName line. Only the block whose
            // fourth line, trimmed at the start, is "ServerName localhost" gets a new header.
            Regex vrtReg = new Regex(@"<VirtualHost");
            string portvalue = "ServerName localhost";
            string Temp;
            string VirtualHost;
            string ServerAdmin;
            string DirectoryRoot;
            string ServerName;
            FileStream httpdrd = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite);
            StreamReader httpdfile_read = new StreamReader(httpdrd);
            FileStream httpdwr = new FileStream(filename + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter httpdfile_write = new StreamWriter(httpdwr);
            Temp = httpdfile_read.ReadLine();
            while (Temp != null)
            {
                // On a header, the next three lines are consumed directly so that the whole block
                // can be written out together, with the header either replaced or kept.
                if (vrtReg.IsMatch(Temp))
                {
                    VirtualHost = Temp;
                    Temp = httpdfile_read.ReadLine();
                    ServerAdmin = Temp;
                    Temp = httpdfile_read.ReadLine();
                    DirectoryRoot = Temp;
                    Temp = httpdfile_read.ReadLine();
                    ServerName = Temp;
                    Temp = Temp.TrimStart();
                    if (Temp == portvalue)
                    {
                        httpdfile_write.WriteLine("<VirtualHost 127.0.0.1:" + port + ">");
                        httpdfile_write.WriteLine(ServerAdmin);
                        httpdfile_write.WriteLine(DirectoryRoot);
                        httpdfile_write.WriteLine(ServerName);
                        // Reads the line after the block, so the shared write at the bottom of the
                        // loop emits it and the loop then moves on.
                        Temp = httpdfile_read.ReadLine();
                    }
                    else
                    {
                        httpdfile_write.WriteLine(VirtualHost);
                        httpdfile_write.WriteLine(ServerAdmin);
                        httpdfile_write.WriteLine(DirectoryRoot);
                        httpdfile_write.WriteLine(ServerName);
                        Temp = httpdfile_read.ReadLine();
                    }


                }
                // Emits every line outside a matched block, as well as the line that follows one.
                httpdfile_write.WriteLine(Temp);
                Temp = httpdfile_read.ReadLine();
            }
            httpdfile_read.Close();
            httpdrd.Close();
            httpdfile_write.Close();
            httpdwr.Close();
            File.Delete(filename);
            File.Move(filename + ".tmp", filename);
        }

        /// <summary>
        /// 获取httpd.conf的路径
        /// </summary>
        /// <returns></returns>
        public static string Gethttpd_path()
        {
            // The stored Apache install_path has no trailing backslash (UpdateConfigToXML stores
            // values such as "D:\web\AMP\Apache2"), hence the leading "\" here. The value is read
            // from the group named by the root components attribute.
            string httpd_path = ReadConfigXML(false, "Apache", "install_path");
            httpd_path += @"\conf\httpd.conf";
            return httpd_path;
        }


        /// <summary>
        /// 设置httpdvhosts_path变量值
        /// </summary>
        public static void gethttpdvhosts_path()
        {
            // Builds the path the same way as Gethttpd_path and stores it in the shared field
            // instead of returning it.
            httpdvhosts_path = ReadConfigXML(false, "Apache", "install_path");
            httpdvhosts_path += @"\conf\extra\httpd-vhosts.conf";
        }


        /// <summary>
        /// 安装/卸载Apache
        /// </summary>
        /// <param name="installpath">AMP的安装路径</param>
        /// <param name="isinstall">是否是安装</param>
        public static void InstallApache(string installpath, bool isinstall)
        {
            // The first two characters are the drive, for example "D:" from "D:\web\". The shell
            // needs that as a separate command because cd alone does not switch drives.
            string driver = installpath.Substring(0, 2);
            // installpath must already end with a backslash, since "AMP\Apache2\bin" is appended
            // directly: "D:\web\" gives "D:\web\AMP\Apache2\bin".
            string Apache_path = installpath + @"AMP\Apache2\bin";
            string change_path = "cd \"" + Apache_path + "\"";
            string cli1;
            string cli2;
            string cli3;
            // On install, the service is registered before it is started and the monitor launched.
            // On uninstall, the service is stopped before it is unregistered and the monitor is
            // killed last.
            if (isinstall)
            {
                cli1 = @"httpd.exe -k install";
                cli2 = @"net start Apache2.2";
                cli3 = "start ApacheMonitor.exe";
            }
            else
            {
                cli1 = @"net stop Apache2.2";
                cli2 = @"httpd.exe -k uninstall";
                cli3 = @"taskkill /F /im ApacheMonitor.exe";
            }
            // Runs the system cmd.exe hidden, with standard input redirected, so the steps below
            // can be typed into it as one scripted session.
            Process p = new Process();
            p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            // Goes to the root, switches drive, then enters the bin folder, so the relative
            // httpd.exe in the commands resolves there.
            p.StandardInput.WriteLine(@"cd\");
            p.StandardInput.WriteLine(driver);
            p.StandardInput.WriteLine(change_path);
            p.StandardInput.WriteLine(cli1);
            p.StandardInput.WriteLine(cli2);
            p.StandardInput.WriteLine(cli3);
            p.StandardInput.WriteLine(@"exit");
            // Blocks until the shell has processed "exit", so the firewall step and the log lines
            // run only after the service commands have been issued.
            p.WaitForExit();
            p.Close();

            // Adds or removes a firewall application exception for the same httpd.exe path, which
            // is built again from installpath.
            if (isinstall)
            {
                //添加apache的防火墙例外
                string appfile = installpath + @"AMP\Apache2\bin\httpd.exe";
                Cysafen.Knight.Core.System.Firewall.AddAplication("Apache HTTP Server", appfile);
                WriteLog("成功添加Apache的防火墙应用程序例外！");
                WriteLog("Apache安装完成！");
            }
            else
            {
                //删除apache的防火墙例外
                Cysafen.Knight.Core.System.Firewall.RemoveApplication(installpath + @"AMP\Apache2\bin\httpd.exe");
                WriteLog("成功删除Apache的防火墙应用程序例外！");
                WriteLog("Apache卸载完成！");
            }
        }

        /// <summary>
        /// 设置AMP的重写
        /// </summary>
        /// <param name="Apache_path">Apache的安装路径</param>
        /// <param name="isopen">是否打开</param>
        public static void SetAMPRewrite(string Apache_path, bool isopen)
        {
            // Appending "conf\httpd.conf" requires the folder to end with a backslash.
            if (!Apache_path.EndsWith(@"\"))
            {
                Apache_path += @"\";
            }
            string httpd_path = Apache_path + @"conf\httpd.conf";
            // closereg matches the commented form only at the start of the line, openreg matches
            // the directive anywhere, and copenreg matches the active form only at the start of
            // the line.
            Regex closereg = new Regex(@"^#LoadModule rewrite_module");
            Regex openreg = new Regex(@"LoadModule rewrite_module");
            Regex copenreg = new Regex(@"^LoadModule rewrite_module");
            string Temp, regs;
            #region
            FileStream httpdrd = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader httpdfile_read = new StreamReader(httpdrd);
            FileStream httpdwr = new FileStream(httpd_path + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter httpdfile_write = new StreamWriter(httpdwr);
            Temp = httpdfile_read.ReadLine();
            while (Temp != null)
            {
                // The regexes are tested against the trimmed copy, so indentation does not stop a
                // match. The rewritten line is written without its indentation.
                regs = Temp.Trim();
                if (openreg.IsMatch(regs))
                {
                    if (isopen)
                    {
                        // Enabling removes the leading "#", so "#LoadModule rewrite_module ..."
                        // becomes "LoadModule rewrite_module ...". A line that is already active
                        // falls through and is copied as it is.
                        if (closereg.IsMatch(regs))
                        {
                            regs = regs.Substring(1);
                            httpdfile_write.WriteLine(regs);
                            // The next line is fetched here so that the shared write below emits
                            // it rather than the original directive line.
                            Temp = httpdfile_read.ReadLine();
                        }

                    }
                    else
                    {
                        // Disabling prefixes "#" only when the directive is active at the start of
                        // the line, so a line that is already commented is copied unchanged.
                        if (copenreg.IsMatch(regs))
                        {
                            regs = "#" + regs;
                            httpdfile_write.WriteLine(regs);
                            Temp = httpdfile_read.ReadLine();
                        }
                    }
                   
                }
                // Writes each untouched line, and the line after a rewritten directive.
                httpdfile_write.WriteLine(Temp);
                Temp = httpdfile_read.ReadLine();
            }
            httpdfile_read.Close();
            httpdrd.Close();
            httpdfile_write.Close();
            httpdwr.Close();
            #endregion
            File.Delete(httpd_path);
            File.Move(httpd_path + ".tmp", httpd_path);
        }
        /// <summary>
        /// 判断Apache的rewrite模块是否已经打开
        /// </summary>
        /// <returns></returns>
        public static bool IsOpenAMPRewrite()
        {
            // The answer is decided by the first line that mentions "LoadModule rewrite_module",
            // with surrounding whitespace trimmed.
            string httpd_path = Gethttpd_path();

            Regex closereg = new Regex(@"^#LoadModule rewrite_module");
            Regex openreg = new Regex(@"LoadModule rewrite_module");
            string Temp;
            #region
            FileStream httpdrd = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader httpdfile_read = new StreamReader(httpdrd);
            Temp = httpdfile_read.ReadLine();
            while (Temp != null)
            {
                Temp = Temp.Trim();
                if (openreg.IsMatch(Temp))
                {
                    // A leading "#" means the module is commented out, and the method returns
                    // false. Any other position of the directive returns true.
                    if (closereg.IsMatch(Temp))
                    {
                        httpdfile_read.Close();
                        httpdrd.Close();
                        return false;//rewrite模块没有打开
                    }
                    else//rewrite模块已经打开
                    {
                        httpdfile_read.Close();
                        httpdrd.Close();
                        return true;
                    }
                }
                Temp = httpdfile_read.ReadLine();
            }
            httpdfile_read.Close();
            httpdrd.Close();
            #endregion
            // When no rewrite_module line exists at all, the method returns true.
            return true;
        }
        /// <summary>
        /// 判断要设置的端口是否在httpry.conf中的LIsten中存在
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsApacheListenPort(string port)
        {
            string httpd_path = Gethttpd_path();
            string listenvalue = "listen";
            Regex reg = new Regex(@"^#.*");

            string Temp;
            #region
            FileStream httpdrd = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader httpdfile_read = new StreamReader(httpdrd);
            Temp = httpdfile_read.ReadLine();
            while (Temp != null)
            {
                // Leading whitespace is removed and "\r\n" appended. The "^#" regex then skips
                // commented lines, and the trailing newline is removed again by Trim on the port
                // token below.
                Temp = Temp.TrimStart();
                Temp += "\r\n";
                MatchCollection mts = reg.Matches(Temp);
                if (mts.Count == 0)//不是以"#"开头
                {
                    // Splits on single spaces. "Listen 80" becomes "Listen 80\r\n", which gives
                    // the tokens "Listen" and "80\r\n", and the second one trims to "80". A bare
                    // "Listen" line stays one token "listen\r\n", which does not equal "listen",
                    // so s[1] is never read for it.
                    string[] s = Temp.Split(' ');
                    if (s[0].ToLower() == listenvalue.ToLower())
                    {
                        string p = s[1].ToString().Trim();
                        if (p == port)
                        {
                            httpdfile_read.Close();
                            httpdrd.Close();
                            return true;//listen中存在port
                        }
                    }

                }
                Temp = httpdfile_read.ReadLine();
            }
            httpdfile_read.Close();
            httpdrd.Close();
            #endregion
            return false;//listen中不存在
        }

        /// <summary>
        /// 判断设置的port是否和在httpd-vhosts.conf中的<VirtualHost 127.0.0.1:80>(8080)中的80(8080)相等
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsApachePortInSitePort(string port)
        {
            string httpd_path = Gethttpd_path();
            // Swaps the file name for "extra\httpd-vhosts.conf" in the same conf folder, for
            // example "...\conf\httpd.conf" becomes "...\conf\extra\httpd-vhosts.conf".
            string vircon_path = httpd_path.Substring(0, httpd_path.LastIndexOf(@"\") + 1) + @"extra\httpd-vhosts.conf";
            Regex vhosts_reg = new Regex(@"<VirtualHost");
            Regex col_reg = new Regex(@"^#.*");
            string ServerAdmin = "ServerAdmin webmaster@localhost";
            string anno_ServerAdmin = "#    ServerAdmin webmaster@localhost";
            string Temp;
            string portvalue = string.Empty;
            //判断站点的端口是否是80/8080
            #region
            FileStream vtsrd = new FileStream(vircon_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader vtsfile_read = new StreamReader(vtsrd);
            Temp = vtsfile_read.ReadLine();
            while (Temp != null)
            {
                if (vhosts_reg.IsMatch(Temp))
                {
                    portvalue = Temp.Substring(Temp.IndexOf(":") + 1, Temp.Length - Temp.IndexOf(":") - 2);
                    if (portvalue == port)
                    {
                        // Looks only at the line directly after a header whose port matches, and
                        // compares it, trimmed, with the fixed ServerAdmin line.
                        Temp = vtsfile_read.ReadLine();
                        Temp = Temp.Trim();
                        // A commented line is compared with the commented ServerAdmin text and an
                        // active line with the plain one. Any difference means a site other than
                        // that default block uses the port, and the method returns true.
                        if (col_reg.Match(Temp).Success)
                        {
                            if (Temp != anno_ServerAdmin)
                            {
                                vtsfile_read.Close();
                                vtsrd.Close();
                                return true;
                            }
                        }
                        else
                        {
                            if (Temp != ServerAdmin)
                            {
                                vtsfile_read.Close();
                                vtsrd.Close();
                                return true;
                            }
                        }

                    }
                }
                Temp = vtsfile_read.ReadLine();
            }
            vtsfile_read.Close();
            vtsrd.Close();
            #endregion
            // False means either that no header carries the port, or that each header that does is
            // followed by the fixed ServerAdmin line.
            return false;
        }

        /// <summary>
        /// 添加Listen端口
        /// </summary>
        /// <param name="port"></param>
        public static void AddListenPort(string port)
        {
            // Counts active Listen lines so that the new line is inserted only after the first
            // one.
            int n = 0;
            string httpd_path = Gethttpd_path();
            Regex reg = new Regex(@"^#.*");
            string listenvalue = "listen";

            string Temp;
            string regs;
            #region
            FileStream httpdrd = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader httpdfile_read = new StreamReader(httpdrd);
            FileStream httpdwr = new FileStream(httpd_path + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter httpdfile_write = new StreamWriter(httpdwr);
            Temp = httpdfile_read.ReadLine();
            while (Temp != null)
            {
                regs = Temp.TrimStart();
                regs += "\r\n";
                MatchCollection mts = reg.Matches(regs);
                // Comment lines, detected on the trimmed copy, are copied unchanged; every line is
                // written back in its original, untrimmed form.
                if (mts.Count == 0)//不是以"#"开头
                {
                    string[] s = regs.Split(' ');
                    if (s[0].ToLower() == listenvalue.ToLower())
                    {
                        n++;
                        if (n == 1)
                        {
                            httpdfile_write.WriteLine(Temp);
                            // With a first line "Listen 80" and port "8080", the output gets
                            // "Listen 80", then "listen 8080", then an empty line, because the
                            // appended "\r\n" adds a blank line after WriteLine. If no active
                            // Listen line exists, the file is rewritten unchanged.
                            httpdfile_write.WriteLine(listenvalue + " " + port + "\r\n");
                        }
                        else
                        {
                            httpdfile_write.WriteLine(Temp);
                        }
                    }
                    else
                    {
                        httpdfile_write.WriteLine(Temp);
                    }

                }
                else
                {
                    httpdfile_write.WriteLine(Temp);
                }
                Temp = httpdfile_read.ReadLine();
            }
            httpdfile_read.Close();
            httpdrd.Close();
            httpdfile_write.Close();
            httpdwr.Close();
            #endregion
            // The same delete-then-rename swap as the other editors, done after all streams are
            // closed.
            File.Delete(httpd_path);
            File.Move(httpd_path + ".tmp", httpd_path);

        }

        /// <summary>
        /// 安装/卸载MySQL
        /// </summary>
        /// <param name="MySQL_path"></param>
        /// <param name="isinstall"></param>
        public static void InstallMySQL(string MySQL_path, bool isinstall)
        {
            // The drive is taken before the backslash is added, so MySQL_path must start with a
            // drive such as "D:".
            string driver = MySQL_path.Substring(0, 2);
            if (!MySQL_path.EndsWith(@"\"))
            {
                MySQL_path += @"\";
            }
            string mysql_path = MySQL_path + "bin";
            string change_path = "cd \"" + mysql_path + "\"";
            string cli1, cli2;
            // Install registers the service and then starts it. Removal stops the service before
            // removing it, since a running service is stopped first.
            if (isinstall)
            {
                cli1 = @"mysqld.exe --install";
                cli2 = @"net start mysql";
            }
            else
            {
                cli1 = @"net stop mysql";
                cli2 = @"mysqld.exe -remove MySql";
            }
            Process p = new Process();
            p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.StandardInput.WriteLine(@"cd\");
            p.StandardInput.WriteLine(driver);
            p.StandardInput.WriteLine(change_path);
            p.StandardInput.WriteLine(cli1);
            p.StandardInput.WriteLine(cli2);
            p.StandardInput.WriteLine(@"exit");
            p.WaitForExit();
            p.Close();
            if (isinstall)
            {
                WriteLog("MySQL安装完成！");
            }
            else
            {
                WriteLog("MySQL卸载完成！");
            }
        }

        /// <summary>
        /// 更新ini文件
        /// 只适用于upgrade
        /// </summary>
        public static void UpdateConfigIni()
        {
            // Runs the conversion only for a first-format config.ini, which is one without a
            // [RESTORE] section. After ReWriteConfigIni the file has that section, so a second
            // call does nothing.
            if (IsConfigIniVer1())
            {
                string inipath = Application.StartupPath + @"\config.ini";
                StringBuilder temp = new StringBuilder(255);
                // Values longer than 254 characters are cut to fit the 255-character buffer.
                GetPrivateProfileString("COM", "components", "", temp, 255, inipath);
                string component = temp.ToString();
                string allpath = string.Empty;
                string port = string.Empty;
                if (!String.IsNullOrEmpty(component))
                {
                    // Only the AMP bundles carry a port. Their path is normalized to end with a
                    // backslash; the IMP path below is passed on as it was read.
                    if (component == "AMP_AP" || component == "AMP_AMP" || component == "AMP_AMPP")
                    {
                        StringBuilder temp1 = new StringBuilder(255);
                        GetPrivateProfileString("AMP", "install_path", "", temp1, 255, inipath);
                        allpath = temp1.ToString();
                        if (!allpath.EndsWith(@"\"))
                        {
                            allpath += @"\";
                        }
                        StringBuilder temp2 = new StringBuilder(255);
                        GetPrivateProfileString("AMP", "port", "", temp2, 255, inipath);
                        port = temp2.ToString();
                    }
                    if (component == "IMP_IP" || component == "IMP_IMP" || component == "IMP_IMPP")
                    {
                        StringBuilder temp1 = new StringBuilder(255);
                        GetPrivateProfileString("IMP", "install_path", "", temp1, 255, inipath);
                        allpath = temp1.ToString();
                    }
                }
                // Reached also when components is empty, in which case the ini is rewritten with
                // empty path, port and versions.
                ReWriteConfigIni(component, allpath, port);
            }
        }

        /// <summary>
        /// Returns true when "[RESTORE]" appears nowhere in config.ini, which is how the first ini
        /// format is recognized. FileMode.Open throws if the file does not exist.
        /// </summary>
        private static bool IsConfigIniVer1()
        {
            string inipath = Application.StartupPath + @"\config.ini";
            Regex reg = new Regex(@"\[RESTORE\]");
            FileStream rd = new FileStream(inipath, FileMode.Open, FileAccess.ReadWrite);
            StreamReader file_read = new StreamReader(rd);
            string Temp = file_read.ReadLine();
            while (Temp != null)
            {
                if (reg.IsMatch(Temp))
                {
                    file_read.Close();
                    rd.Close();
                    return false;
                }
                Temp = file_read.ReadLine();
            }
            file_read.Close();
            rd.Close();
            return true;
        }
        /// <summary>
        /// 写入ini文件
        /// 只适用于upgrade
        /// </summary>
        /// <param name="com"></param>
        /// <param name="installpath"></param>
        /// <param name="port"></param>
        private static void ReWriteConfigIni(string com, string installpath, string port)
        {
            string allpath = "";
            string IMP_path = "";
            string Apachev = "";
            string PHPv = "";
            string MySQLv = "";
            string PMAv = "";
            string ServeUv = "";
            string IIPv = "";
            string IMPv = "";
            string IMPPv = "";
            string IServeUv = "";

            // Versions are filled cumulatively by bundle: the _AP or _IP form sets the base
            // entries, _AMP or _IMP also sets MySQL, and _AMPP or _IMPP also sets phpMyAdmin.
            // Entries left unset are written as empty values.
            if (com == "AMP_AP" || com == "AMP_AMP" || com == "AMP_AMPP")
            {
                allpath = installpath;
                Apachev = "2.2.13";
                PHPv = "5.3.0";
                ServeUv = "6.4";
                if (com == "AMP_AMP" || com == "AMP_AMPP")
                {
                    MySQLv = "5.1.40";
                    if (com == "AMP_AMPP")
                    {
                        PMAv = "2.10.2";
                    }
                }
            }
            if (com == "IMP_IP" || com == "IMP_IMP" || com == "IMP_IMPP")
            {
                IMP_path = installpath;
                IIPv = "5.2.11";
                IServeUv = "6.4";
                if (com == "IMP_IMP" || com == "IMP_IMPP")
                {
                    IMPv = "5.1.40";
                    if (com == "IMP_IMPP")
                    {
                        IMPPv = "2.10.2";
                    }
                }
            }

            string txtpath = Application.StartupPath + @"\config.ini";
            string tmptxtpath = txtpath + ".tmp";
            // Writes the complete new layout to a ".tmp" file and then swaps it in, so the old
            // file is replaced only after the new one is fully written.
            StreamWriter sw = new StreamWriter(tmptxtpath, false);
            sw.WriteLine("[COM]");
            sw.WriteLine("components=" + com);
            sw.WriteLine("");
            sw.WriteLine("[AMP]");
            sw.WriteLine("install_path=" + allpath);
            sw.WriteLine("port=" + port);
            sw.WriteLine("Apache=" + Apachev);
            sw.WriteLine("PHP=" + PHPv);
            sw.WriteLine("MySQL=" + MySQLv);
            sw.WriteLine("phpMyAdmin=" + PMAv);
            sw.WriteLine("Serv-U=" + ServeUv);
            sw.WriteLine("Zend=");
            sw.WriteLine("");
            sw.WriteLine("[IMP]");
            sw.WriteLine("install_path=" + IMP_path);
            sw.WriteLine("PHP=" + IIPv);
            sw.WriteLine("MySQL=" + IMPv);
            sw.WriteLine("phpMyAdmin=" + IMPPv);
            sw.WriteLine("Serv-U=" + IServeUv);
            sw.WriteLine("Zend=");
            sw.WriteLine("");
            // The empty [RESTORE] section is what IsConfigIniVer1 looks for, so it marks the file
            // as converted.
            sw.WriteLine("[RESTORE]");
            sw.WriteLine("components=");
            sw.WriteLine("install_path=");
            sw.Close();
            File.Delete(txtpath);
            File.Move(tmptxtpath, txtpath);
        }

        /// <summary>
        /// 更新ini文件为xml文件
        /// 只适用于upgrade
        /// </summary>
        public static void UpdateConfigToXML()
        {
            string iniconfig = Application.StartupPath + @"\config.ini";
            string xmlconfig = Application.StartupPath + @"\config.xml";
            // Runs only when there is no config.xml yet and a config.ini exists. config.xml is
            // then built from the ini and the ini is deleted.
            if (!File.Exists(xmlconfig))
            {
                if (File.Exists(iniconfig))
                {
                    // A first-format ini is converted first so that the section and key names read
                    // below exist.
                    if (IsConfigIniVer1())
                    {
                        UpdateConfigIni();
                    }
                    // CreateConfigXML writes the empty skeleton. The WriteConfigXML calls only set
                    // attributes on elements that already exist, so the skeleton has to be in
                    // place first.
                    if (CreateConfigXML())
                    {
                        StringBuilder component = new StringBuilder(255);
                        GetPrivateProfileString("COM", "components", "", component, 255, iniconfig);
                        string components = component.ToString();
                        string mypath = string.Empty, port = string.Empty;
                        string Apachev = string.Empty, PHPv = string.Empty, MySQLv = string.Empty, phpMyAdminv = string.Empty, Serv_Uv = string.Empty, Zendv = string.Empty;
                        if (!String.IsNullOrEmpty(components))
                        {
                            if (components == "AMP_AP" || components == "AMP_AMP" || components == "AMP_AMPP")
                            {
                                StringBuilder tmp1 = new StringBuilder(255);
                                GetPrivateProfileString("AMP", "install_path", "", tmp1, 255, iniconfig);
                                mypath = tmp1.ToString();
                                if (!mypath.EndsWith(@"\"))
                                {
                                    mypath += @"\";
                                }
                                // mypath ends with a backslash, so the component folders come out
                                // as "D:\web\AMP\Apache2", "D:\web\AMP\PHP" and so on, with no
                                // trailing backslash.
                                string Apache_path = mypath + @"AMP\Apache2";
                                string PHP_path = mypath + @"AMP\PHP";
                                string MySQL_path = mypath + @"AMP\MySQL";
                                string Zend_path = mypath + @"AMP\Zend";
                                string ServeU_path = mypath + @"AMP\ServU";
                                string phpMyAdmin_path = mypath + @"AMP\Apache2\htdocs\defaultwebsite\phpMyAdmin";
                                StringBuilder tmp2 = new StringBuilder(255);
                                GetPrivateProfileString("AMP", "port", "", tmp2, 255, iniconfig);
                                port = tmp2.ToString();
                                // The same buffer is reused for each key. Each read overwrites its
                                // content, and ToString is taken before the next read.
                                GetPrivateProfileString("AMP", "Apache", "", tmp2, 255, iniconfig);
                                Apachev = tmp2.ToString();
                                GetPrivateProfileString("AMP", "PHP", "", tmp2, 255, iniconfig);
                                PHPv = tmp2.ToString();
                                GetPrivateProfileString("AMP", "MySQL", "", tmp2, 255, iniconfig);
                                MySQLv = tmp2.ToString();
                                GetPrivateProfileString("AMP", "phpMyAdmin", "", tmp2, 255, iniconfig);
                                phpMyAdminv = tmp2.ToString();
                                GetPrivateProfileString("AMP", "Serv-U", "", tmp2, 255, iniconfig);
                                Serv_Uv = tmp2.ToString();
                                GetPrivateProfileString("AMP", "Zend", "", tmp2, 255, iniconfig);
                                Zendv = tmp2.ToString();

                                WriteConfigXML("AMP", "Apache", Apache_path, Apachev, "install");
                                WriteConfigXML(false, "AMP", "Apache", "port", port);
                                WriteConfigXML("AMP", "PHP", PHP_path, PHPv, "install");
                                // The optional components are written only when the ini gives them
                                // a version, so their elements stay empty otherwise.
                                if (!String.IsNullOrEmpty(MySQLv))
                                {
                                    WriteConfigXML("AMP", "MySQL", MySQL_path, MySQLv, "install");
                                }
                                if (!String.IsNullOrEmpty(phpMyAdminv))
                                {
                                    WriteConfigXML("AMP", "phpMyAdmin", phpMyAdmin_path, phpMyAdminv, "install");
                                }
                                WriteConfigXML("AMP", "Serv-U", ServeU_path, Serv_Uv, "install");
                                if (!String.IsNullOrEmpty(Zendv))
                                {
                                    WriteConfigXML("AMP", "Zend", Zend_path, Zendv, "install");
                                }
                            }
                            if (components == "IMP_IP" || components == "IMP_IMP" || components == "IMP_IMPP")
                            {
                                StringBuilder tmp1 = new StringBuilder(255);
                                GetPrivateProfileString("IMP", "install_path", "", tmp1, 255, iniconfig);
                                mypath = tmp1.ToString();
                                if (!mypath.EndsWith(@"\"))
                                {
                                    mypath += @"\";
                                }
                                string PHP_path = mypath + @"IMP\PHP";
                                string MySQL_path = mypath + @"IMP\MySQL";
                                string Zend_path = mypath + @"IMP\Zend";
                                string ServeU_path = mypath + @"IMP\ServU";
                                // The phpMyAdmin path for IMP is built from the system drive, for
                                // example "C:" gives "C:\Inetpub\wwwroot\phpMyAdmin", and not from
                                // the IMP install path.
                                string sysrootpath = System.Environment.GetEnvironmentVariable("SYSTEMDRIVE");
                                string phpMyAdmin_path = sysrootpath + @"\Inetpub\wwwroot\phpMyAdmin";
                                StringBuilder tmp2 = new StringBuilder(255);
                                GetPrivateProfileString("IMP", "PHP", "", tmp2, 255, iniconfig);
                                PHPv = tmp2.ToString();
                                GetPrivateProfileString("IMP", "MySQL", "", tmp2, 255, iniconfig);
                                MySQLv = tmp2.ToString();
                                GetPrivateProfileString("IMP", "phpMyAdmin", "", tmp2, 255, iniconfig);
                                phpMyAdminv = tmp2.ToString();
                                GetPrivateProfileString("IMP", "Serv-U", "", tmp2, 255, iniconfig);
                                Serv_Uv = tmp2.ToString();
                                GetPrivateProfileString("IMP", "Zend", "", tmp2, 255, iniconfig);
                                Zendv = tmp2.ToString();

                                WriteConfigXML("IMP", "PHP", PHP_path, PHPv, "install");
                                if (!String.IsNullOrEmpty(MySQLv))
                                {
                                    WriteConfigXML("IMP", "MySQL", MySQL_path, MySQLv, "install");
                                }
                                if (!String.IsNullOrEmpty(phpMyAdminv))
                                {
                                    WriteConfigXML("IMP", "phpMyAdmin", phpMyAdmin_path, phpMyAdminv, "install");
                                }
                                WriteConfigXML("IMP", "Serv-U", ServeU_path, Serv_Uv, "install");
                                if (!String.IsNullOrEmpty(Zendv))
                                {
                                    WriteConfigXML("IMP", "Zend", Zend_path, Zendv, "install");
                                }
                            }

                            // The root records the bundle name, marks it as a full install, and
                            // stores the path with its trailing backslash.
                            WriteConfigXML(true, "", "", "components", components);
                            WriteConfigXML(true, "", "", "fullinstall", "true");
                            WriteConfigXML(true, "", "", "install_path", mypath);
                        }
                        StringBuilder components_r = new StringBuilder(255);
                        GetPrivateProfileString("RESTORE", "components", "", components_r, 255, iniconfig);
                        string com_r = components_r.ToString();
                        StringBuilder path_r = new StringBuilder(255);
                        GetPrivateProfileString("RESTORE", "install_path", "", path_r, 255, iniconfig);
                        string path = path_r.ToString();
                        // When the [RESTORE] section has both values, they overwrite the root
                        // attributes written above, with fullinstall set to "false", because these
                        // writes come later.
                        if (!String.IsNullOrEmpty(com_r) && !String.IsNullOrEmpty(path))
                        {
                            WriteConfigXML(true, "", "", "components", com_r);
                            WriteConfigXML(true, "", "", "fullinstall", "false");
                            WriteConfigXML(true, "", "", "install_path", path);
                        }
                    }
                    // The ini is deleted once it has been read, and this happens on every path
                    // through this branch.
                    File.Delete(iniconfig);
                }
            }
        }
        /// <summary>
        /// 创建config.xml
        /// 只适用于upgrade
        /// </summary>
        private static bool CreateConfigXML()
        {
            // Creates or overwrites config.xml with the fixed tree: root COM, then the groups AMP,
            // IMP and NMP, each holding component elements whose attributes are all empty. Every
            // child is an element with no comments, which the casts in the XML readers rely on.
            // The method always returns true.
            string xmlconfig = Application.StartupPath + @"\config.xml";
            StreamWriter sw = new StreamWriter(xmlconfig, false);
            sw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8"" ?>");
            sw.WriteLine(@"<COM components="""" fullinstall="""" install_path="""">");
            sw.WriteLine(@"  <AMP>");
            sw.WriteLine(@"    <Apache install_path="""" version="""" port="""" property=""""/>");
            sw.WriteLine(@"    <PHP install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <MySQL install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <phpMyAdmin install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Serv-U install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Zend install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"  </AMP>");
            sw.WriteLine(@"  <IMP>");
            sw.WriteLine(@"    <PHP install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <MySQL install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <phpMyAdmin install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Serv-U install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Zend install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"  </IMP>");
            sw.WriteLine(@"  <NMP>");
            sw.WriteLine(@"    <Nginx install_path="""" version="""" port="""" property=""""/>");
            sw.WriteLine(@"    <PHP install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <MySQL install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <phpMyAdmin install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Serv-U install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"    <Zend install_path="""" version="""" property=""""/>");
            sw.WriteLine(@"  </NMP>");
            sw.WriteLine(@"</COM>");
            sw.Close();
            return true;
        }
        /// <summary>
        /// 读取配置文件中的字段
        /// </summary>
        /// <param name="isrootnode">是否是根节点</param>
        /// <param name="nodename">节点名称</param>
        /// <param name="attributename">属性名称</param>
        /// <returns></returns>
        public static string ReadConfigXML(bool isrootnode, string nodename, string attributename)
        {
            // Loads config.xml again on every call. With isrootnode set it reads an attribute of
            // COM. Otherwise it searches inside the group whose name is the prefix of the
            // components attribute.
            string attributevalue = string.Empty;
            string xmlconfig = Application.StartupPath + @"\config.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlconfig);
            if (isrootnode)
            {
                XmlNode root = doc.SelectSingleNode("COM");
                XmlElement e = (XmlElement)root;
                attributevalue = e.GetAttribute(attributename);
                return attributevalue;
            }
            else
            {
                XmlNode root = doc.SelectSingleNode("COM");
                XmlElement e = (XmlElement)root;
                string firstnode = e.GetAttribute("components");
                // "AMP_AMPP" gives "AMP". An empty components value or one without "_" makes
                // IndexOf return -1, and Substring(0, -1) throws ArgumentOutOfRangeException.
                firstnode = firstnode.Substring(0, firstnode.IndexOf("_"));
                XmlNodeList xmllist = doc.SelectSingleNode("COM").ChildNodes;
                foreach (XmlNode item in xmllist)
                {
                    e = (XmlElement)item;
                    if (e.Name.ToLower() == firstnode.ToLower())
                    {
                        XmlNodeList childs = e.ChildNodes;
                        foreach (XmlNode child in childs)
                        {
                            XmlElement e2 = (XmlElement)child;
                            if (e2.Name.ToLower() == nodename.ToLower())
                            {
                                attributevalue = e2.GetAttribute(attributename);
                                return attributevalue;
                            }
                        }
                    }
                }
                // Returns "" when the group or the component element is not found. GetAttribute
                // also returns "" for a missing attribute.
                return attributevalue;
            }
        }
        /// <summary>
        /// 写入为xml文件字段中name，value对
        /// </summary>
        /// <param name="isrootnode">是否是根节点COM</param>
        /// <param name="secondnodename">二级节点名</param>
        /// <param name="childnodename">三级节点名</param>
        /// <param name="attributename">属性名</param>
        /// <param name="attributevalue">属性值</param>
        public static bool WriteConfigXML(bool isrootnode, string secondnodename, string childnodename, string attributename, string attributevalue)
        {
            // Each call loads, edits and saves the whole file, so consecutive writes see each
            // other's results and their order decides which value remains.
            string xmlconfig = Application.StartupPath + @"\config.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlconfig);
            if (isrootnode)
            {
                XmlNode root = doc.SelectSingleNode("COM");
                XmlElement e = (XmlElement)root;
                // SetAttribute adds the attribute if it is missing, so root writes always succeed
                // and return true.
                e.SetAttribute(attributename, attributevalue);
                doc.Save(xmlconfig);
                return true;
            }
            else
            {
                // Group and element names are matched case-insensitively. The first match is
                // edited and saved at once.
                XmlNodeList xmllist = doc.SelectSingleNode("COM").ChildNodes;
                foreach (XmlNode item in xmllist)
                {
                    XmlElement e = (XmlElement)item;
                    if (e.Name.ToLower() == secondnodename.ToLower())
                    {
                        XmlNodeList childs = e.ChildNodes;
                        foreach (XmlNode child in childs)
                        {
                            XmlElement e2 = (XmlElement)child;
                            if (e2.Name.ToLower() == childnodename.ToLower())
                            {
                                e2.SetAttribute(attributename, attributevalue);
                                doc.Save(xmlconfig);
                                return true;
                            }
                        }
                    }
                }
                // False means no such group or element exists; in that case the file is not saved.
                return false;
            }
        }
        /// <summary>
        /// 写入组件属性
        /// </summary>
        /// <param name="secondnodename"></param>
        /// <param name="childnodename"></param>
        /// <param name="install_path"></param>
        /// <param name="version"></param>
        /// <param name="property"></param>
        public static bool WriteConfigXML(string secondnodename, string childnodename, string install_path, string version, string property)
        {
            // Sets install_path, version and property together on one component element. Elements
            // are found the same way as in the overload above, and the method returns false
            // without saving when none is found.
            string xmlconfig = Application.StartupPath + @"\config.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlconfig);
            XmlNodeList xmllist = doc.SelectSingleNode("COM").ChildNodes;
            foreach (XmlNode item in xmllist)
            {
                XmlElement e = (XmlElement)item;
                if (e.Name.ToLower() == secondnodename.ToLower())
                {
                    XmlNodeList childs = e.ChildNodes;
                    foreach (XmlNode child in childs)
                    {
                        XmlElement e2 = (XmlElement)child;
                        if (e2.Name.ToLower() == childnodename.ToLower())
                        {
                            e2.SetAttribute("install_path", install_path);
                            e2.SetAttribute("version", version);
                            e2.SetAttribute("property", property.ToString());
                            doc.Save(xmlconfig);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 将xml文件中节点对应的属性置为空
        /// </summary>
        /// <param name="com"></param>
        public static void WriteConfigXMLNULL(string com)
        {
            // Clears the root and then every component element shared by all groups inside com.
            // Each call is a separate load and save of config.xml.
            WriteConfigXML(true, "", "", "components", "");
            WriteConfigXML(true, "", "", "fullinstall", "");
            WriteConfigXML(true, "", "", "install_path", "");
            WriteConfigXML(com, "PHP", "", "", "");
            WriteConfigXML(com, "MySQL", "", "", "");
            WriteConfigXML(com, "phpMyAdmin", "", "", "");
            WriteConfigXML(com, "Serv-U", "", "", "");
            WriteConfigXML(com, "Zend", "", "", "");
            // Only AMP has Apache and only NMP has Nginx, so those elements, and their port
            // attribute, are cleared only for the matching group.
            if (com == "AMP")
            {
                WriteConfigXML("AMP", "Apache", "", "", "");
                WriteConfigXML(false, "AMP", "Apache", "port", "");
            }
            if (com == "NMP")
            {
                WriteConfigXML("NMP", "Nginx", "", "", "");
                WriteConfigXML(false, "NMP", "Nginx", "port", "");
            }
        }

        /// <summary>
        /// 检查路径中是否只含有允许的字符
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool checkpath(string path)
        {
            // Accepts only the listed punctuation, spaces, backslash, colon, dot and
            // alphanumerics, with at least one character. The A-z range spans ASCII 65 to 122, so
            // it also admits the six characters between "Z" and "a".
            Regex reg = new Regex(@"^[\!\@\#\~\$\%\^\&\(\)\{\}\+\=\-_\[\]\.: \\a-z0-9A-z]+$"); //判断是否是文件夹名
            if (reg.IsMatch(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="filename">要打开的文件</param>
        /// <param name="sourcestr">要查找的字符串</param>
        /// <param name="aimstr">修改的字符串</param>
        /// <returns></returns>
        public static int WriteFile(string filename, string sourcestr, string aimstr)
        {
            // Returns 1 if at least one line matched and 0 otherwise. The file is rewritten
            // through the ".tmp" swap either way.
            int ret = 0;//若成功替换，则ret为1
            // sourcestr is a regular expression, so its metacharacters are active; aimstr is a
            // replacement pattern in which "$" introduces substitutions.
            Regex reg = new Regex(sourcestr);
            string Temp;
            string regs;
            FileStream fsrd = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite);
            StreamReader file_read = new StreamReader(fsrd);
            FileStream fswr = new FileStream(filename + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter file_write = new StreamWriter(fswr);

            Temp = file_read.ReadLine();
            while (Temp != null)
            {
                // The test runs on the line with leading whitespace removed and "\r\n" appended,
                // but the replacement below runs on the original line.
                regs = Temp.TrimStart();
                regs += "\r\n";
                if (reg.Match(regs).Success)
                {
                    // Replaces every match on the line. For example, pattern "Listen 80" with
                    // "Listen 8080" turns "Listen 80" into "Listen 8080".
                    regs = Regex.Replace(Temp, sourcestr, aimstr); file_write.WriteLine(regs);
                    ret = 1;
                }
                else
                {
                    file_write.WriteLine(Temp);
                }
                Temp = file_read.ReadLine();
            }

            file_read.Close();
            fsrd.Close();
            file_write.Close();
            fswr.Close();

            // Swaps the rewritten copy in after all streams are closed.
            File.Delete(filename);
            File.Move(filename + ".tmp", filename);
            return ret;

        }
        /// <summary>
        /// 从一个目录拷贝其子目录和文件到另一个目录下
        /// </summary>
        /// <param name="srcPath">源目录</param>
        /// <param name="aimPath">目标目录</param>
        public static void SearchAndCopyDir(string srcPath, string aimPath)
        {
            //检查目标目录是否以目录分割字符结束如果不是则添加之
            if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                aimPath += Path.DirectorySeparatorChar;
            //判断目标目录是否存在如果不存在则新建之
            if (!Directory.Exists(aimPath))
                Directory.CreateDirectory(aimPath);
            //得到源目录的子目录列表
            string[] dirList = Directory.GetDirectories(srcPath);
            foreach (string dir in dirList)
            {
                // Removes the srcPath prefix to get the subfolder name. With srcPath "C:\a\" and
                // dir "C:\a\b", subdir is "b" and newdir is aimPath + "b". Files that sit directly
                // in srcPath are not copied, only its subfolders.
                string subdir = dir.Substring(srcPath.Length, dir.Length - srcPath.Length);
                string newdir = aimPath + subdir;
                string oldir = srcPath + subdir;
                //拷贝目录
                CopyDir(oldir, newdir);
            }
        }
        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="srcPath">源文件夹</param>
        /// <param name="aimPath">目的文件夹</param>
        public static void CopyDir(string srcPath, string aimPath)
        {
            //检查目标目录是否以目录分割字符结束如果不是则添加之
            if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                aimPath += Path.DirectorySeparatorChar;
            //判断目标目录是否存在如果不存在则新建之
            if (!Directory.Exists(aimPath))
                Directory.CreateDirectory(aimPath);
            //得到源目录的文件列表，该里面是包含文件以及目录路径的一个数组
            string[] fileList = Directory.GetFileSystemEntries(srcPath);
            // Entries are returned with full paths. Folders recurse into a matching folder under
            // aimPath, and anything else is copied as a file.
            foreach (string file in fileList)
            {
                //先当作目录处理如果存在这个目录就递归Copy该目录下面的文件

                if (Directory.Exists(file))
                    CopyDir(file, aimPath + Path.GetFileName(file));
                //否则直接Copy文件
                else
                {
                    // The true argument overwrites existing files in the target.
                    File.Copy(file, aimPath + Path.GetFileName(file), true);
                }
            }
        }

        /// <summary>
        /// 清空控件中容器内的子元素的内容
        /// </summary>
        /// <param name="container">容器对象</param>
        public static void ClearControl(Control container)
        {
            //遍历容器内控件
            foreach (Control control in container.Controls)
            {
                // Only direct children are reset. Controls inside nested containers such as panels
                // keep their values, and control types not listed are left alone. SelectedIndex =
                // -1 clears a combo box selection.
                if (control is TextBox) (control as TextBox).Text = string.Empty;
                else if (control is ListBox) (control as ListBox).Items.Clear();
                else if (control is CheckBox) (control as CheckBox).Checked = false;
                else if (control is ComboBox) (control as ComboBox).SelectedIndex = -1;
            }
        }
        /// <summary>
        /// 下载软件列表
        /// </summary>
        /// <param name="softwarelist"></param>
        /// <param name="eventhandle"></param>
        /// <param name="displaysoftname"></param>
        /// <param name="displaySerialNum"></param>
        /// <returns></returns>
        public static string DownloadSoftware(List<string> softwarelist, EventHandler<ProgressEventArgs> eventhandle, setLabelValue_delegate displaysoftname, setLabelValue_delegate displaySerialNum)
        {
            // Returns "" when every file downloaded, or otherwise the name of the first file that
            // failed; files after it are not attempted.
            string Fname = string.Empty;
            string destdir = Application.StartupPath + @"\Download\";
            DownloadClass downloadfile = new DownloadClass();

            int i = 0;
            foreach (string filename in softwarelist)
            {
                i++;
                // The remote folder is the part of the name before the first "_": for
                // "abc_1.0.zip" the URL is the package URL + "/InstallSoftware/abc/abc_1.0.zip". A
                // name without "_" makes Substring(0, -1) throw.
                string baseurl = Configuration.GetPackageUrl()+"/InstallSoftware/" + filename.Substring(0, filename.IndexOf("_")) + "/";
                string destfileurl = baseurl + filename;
                downloadfile.dstFileUrl = destfileurl;
                string srcfile = destdir + filename;
                downloadfile.Downloading += eventhandle;
                downloadfile.savFilePth = @"./DownLoad/" + filename;
                string message = string.Format(@"准备下载{0}...", filename);
                Share.WriteLog(message);

                //显示下载的软件名
                displaysoftname(string.Format("正在下载文件{0}，请稍候...", filename));
                //显示进度
                displaySerialNum(string.Format("[{0}/{1}]", i, softwarelist.Count));


                //开始下载
                string downloadresult = downloadfile.DownloadFile();
                // Any result other than "success" stops the loop and returns that file name.
                if (downloadresult != "success")
                {
                    Fname = filename;
                    return Fname;
                }
                else
                {
                    Share.WriteLog(String.Format("成功下载安装文件{0}！", filename));
                }
            }
            return Fname;
        }
        /// <summary>
        /// 获取指定软件的版本
        /// </summary>
        /// <param name="softname"></param>
        /// <returns></returns>
        public static string GetVersinList(string softname)
        {
            // Loads VersionList.xml from the startup folder and scans the direct children of
            // "listroot".
            string versionpath = Application.StartupPath + @"\VersionList.xml";
            string version = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.Load(versionpath);
            XmlNodeList xmllist = doc.SelectSingleNode("listroot").ChildNodes;
            foreach (XmlNode item in xmllist)
            {
                XmlElement er = (XmlElement)item;
                // Matches the element name exactly and case-sensitively. It returns the version
                // attribute of the first match, or "" when none matches.
                if (er.Name == softname)
                {
                    version = er.GetAttribute("version");
                    return version;
                }
            }
            return version;
        }
        /// <summary>
        /// 初始化版本信息
        /// </summary>
        /// <param name="com"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static string InitVersionMessage(string com, int n)
        {
            // lastnum is the list number given to the optional trailing entry. It depends on com
            // and n and stays 0 when n is not 2, 3 or 4.
            int lastnum = 0;
            string versionMessage = string.Empty;

            // ReadConfigXML picks its group from the root components attribute, not from com, so
            // com only chooses the layout of the text. Each call reloads config.xml.
            string PHPv = Share.ReadConfigXML(false, "PHP", "version");
            string PHP_p = Share.ReadConfigXML(false, "PHP", "property");
            // A property of "import" adds the "(导入)" marker after the version; any other value
            // adds nothing.
            if (PHP_p == "import")
            {
                PHP_p = "(导入)";
            }
            else
            {
                PHP_p = "";
            }
            string Serv_Uv = Share.ReadConfigXML(false, "Serv-U", "version");
            string Serv_U_p = Share.ReadConfigXML(false, "Serv-U", "property");
            if (Serv_U_p == "import")
            {
                Serv_U_p = "(导入)";
            }
            else
            {
                Serv_U_p = "";
            }
            string Zendv = Share.ReadConfigXML(false, "Zend", "version");
            string Zend_p = Share.ReadConfigXML(false, "Zend", "property");
            if (Zend_p == "import")
            {
                Zend_p = "(导入)";
            }
            else
            {
                Zend_p = "";
            }
            string MySQLv = string.Empty;
            string MySQL_p = string.Empty;
            string phpMyAdminv = string.Empty;
            string phpMyAdmin_p = string.Empty;

            // n is the bundle size: 2 gives the base entries, 3 adds MySQL, and 4 adds phpMyAdmin
            // as well.
            if (n >= 3)
            {
                MySQLv = Share.ReadConfigXML(false, "MySQL", "version");
                MySQL_p = Share.ReadConfigXML(false, "MySQL", "property");
                if (MySQL_p == "import")
                {
                    MySQL_p = "(导入)";
                }
                else
                {
                    MySQL_p = "";
                }
            }
            if (n == 4)
            {
                phpMyAdminv = Share.ReadConfigXML(false, "phpMyAdmin", "version");
                phpMyAdmin_p = Share.ReadConfigXML(false, "phpMyAdmin", "property");
                if (phpMyAdmin_p == "import")
                {
                    phpMyAdmin_p = "(导入)";
                }
                else
                {
                    phpMyAdmin_p = "";
                }
            }
            if (com == "AMP")
            {
                string Apachev = Share.ReadConfigXML(false, "Apache", "version");
                string Apache_p = Share.ReadConfigXML(false, "Apache", "property");
                if (Apache_p == "import")
                {
                    Apache_p = "(导入)";
                }
                else
                {
                    Apache_p = "";
                }
                // For AMP with n = 3 the list reads 1 Apache, 2 PHP, 3 MySQL, 4 the last fixed
                // entry, and lastnum is 5. IMP has no web-server line, so its numbers are one
                // lower.
                versionMessage = "  1、Apache " + Apachev + Apache_p + "\r\n  2、PHP " + PHPv + PHP_p + "\r\n";
                if (n == 2)
                {
                    lastnum = 4;
                    versionMessage += "  3、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 3)
                {
                    lastnum = 5;
                    versionMessage += "  3、MySQL " + MySQLv + MySQL_p + "\r\n  4、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 4)
                {
                    lastnum = 6;
                    versionMessage += "  3、MySQL " + MySQLv + MySQL_p + "\r\n  4、phpMyAdmin " + phpMyAdminv + phpMyAdmin_p + "\r\n  5、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
            }
            if (com == "IMP")
            {
                versionMessage = "  1、PHP " + PHPv + PHP_p + "\r\n";
                if (n == 2)
                {
                    lastnum = 3;
                    versionMessage += "  2、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 3)
                {
                    lastnum = 4;
                    versionMessage += "  2、MySQL " + MySQLv + MySQL_p + "\r\n  3、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 4)
                {
                    lastnum = 5;
                    versionMessage += "  2、MySQL " + MySQLv + MySQL_p + "\r\n  3、phpMyAdmin " + phpMyAdminv + phpMyAdmin_p + "\r\n  4、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }

            }
            if (com == "NMP")
            {
                string Nginxv = Share.ReadConfigXML(false, "Nginx", "version");
                string Nginx_p = Share.ReadConfigXML(false, "Nginx", "property");
                if (Nginx_p == "import")
                {
                    Nginx_p = "(导入)";
                }
                else
                {
                    Nginx_p = "";
                }
                versionMessage = "  1、Nginx " + Nginxv + Nginx_p + "\r\n  2、PHP " + PHPv + PHP_p + "\r\n";
                if (n == 2)
                {
                    lastnum = 4;
                    versionMessage += "  3、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 3)
                {
                    lastnum = 5;
                    versionMessage += "  3、MySQL " + MySQLv + MySQL_p + "\r\n  4、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
                if (n == 4)
                {
                    lastnum = 6;
                    versionMessage += "  3、MySQL " + MySQLv + MySQL_p + "\r\n  4、phpMyAdmin " + phpMyAdminv + phpMyAdmin_p + "\r\n  5、Serv-U " + Serv_Uv + Serv_U_p + "\r\n";
                }
            }
            // The optional entry is listed last, numbered lastnum, only when config.xml gives it a
            // version.
            if (!string.IsNullOrEmpty(Zendv))
            {
                versionMessage += "  " + lastnum + "、" + "Zend " + Zendv + Zend_p + "\r\n";
            }
            return versionMessage;
        }
        /// <summary>
        /// 写入说明内容
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="softwarelist"></param>
        public static void WriteExplain(string filepath, List<string> softwarelist)
        {
            // Overwrites the target file, then writes one line per downloaded package, followed by
            // fixed text.
            StreamWriter sw = new StreamWriter(filepath, false);
            sw.WriteLine("1、组件版本说明：");
            foreach (string filename in softwarelist)
            {
                // Names are read as "<name>_<version>.<ext>": "abc_1.2.3.zip" gives the line "abc
                // 1.2.3". The version runs up to the last dot, so dots inside it are kept.
                string soft = filename.Substring(0, filename.IndexOf("_"));
                string ver = filename.Substring(filename.IndexOf("_") + 1);
                ver = ver.Substring(0, ver.LastIndexOf("."));
                sw.WriteLine(string.Format("  {0} {1}", soft, ver));
            }
            sw.WriteLine("2、运行环境：Windows Server 2003");
            sw.WriteLine("3、MySQL、phpMyAdmin的用户名都为root，密码为1，请自己修改。");
            sw.Close();
        }
        /// <summary>
        /// 写入index.php
        /// </summary>
        public static  void WirteIndexPHP()
        {
            // Creates or overwrites index.php in the startup folder with a single phpinfo() call.
            string path = System.Windows.Forms.Application.StartupPath + @"\index.php";
            StreamWriter sw = new StreamWriter(path, false);
            sw.WriteLine("<?php");
            sw.WriteLine("   phpinfo();");
            sw.WriteLine("?>");
            sw.Close();

        }
        /// <summary>
        /// 向日志中写入一条信息
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLog(string message)
        {
            DateTime cur;
            cur = new DateTime();
            cur = System.DateTime.Now;
            string curtime = cur.ToString();
            // Each entry is the current local time, formatted with the current culture, then a
            // space and the message.
            string long_message = curtime + " " + message;
            string logfile = System.Windows.Forms.Application.StartupPath + "\\log.txt";
            StreamWriter sw;
            // AppendText adds to an existing log and CreateText starts a new one. The writer is
            // closed after each line, so every call opens the file again.
            if (System.IO.File.Exists(logfile))
            {
                sw = System.IO.File.AppendText(logfile);
            }
            else
            {
                sw = System.IO.File.CreateText(logfile);
            }
            sw.WriteLine(long_message);
            sw.Close();
        }
        /// <summary>
        /// 判断对应的服务是否随本程序安装而安装
        /// </summary>
        /// <param name="servername"></param>
        /// <param name="server_path"></param>
        /// <returns></returns>
        private static bool IsServiceInstallByMe(string servername, string server_path)
        {
            // An empty image path is returned when the service is not registered. A leading quote
            // is stripped so that a quoted path can still be compared by prefix.
            string service_path = GetServicePath(servername);
            if (service_path.StartsWith(@"""")) service_path = service_path.Substring(1);
            // The prefix test ignores case, so "d:\web\..." matches "D:\web". An empty server_path
            // matches any service.
            if (service_path.StartsWith(server_path, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 获取服务路径
        /// </summary>
        /// <param name="servicename"></param>
        /// <returns></returns>
        public static string GetServicePath(string servicename)
        {
            // Reads ImagePath from HKLM\SYSTEM\ControlSet001\Services\<name>; registry key and
            // value names are case-insensitive. It returns "" when either the key or the value is
            // missing.
            RegistryKey Key = Registry.LocalMachine.OpenSubKey("system\\controlset001\\services\\" + servicename);
            if (Key != null)
            {
                Object objectresult = Key.GetValue("imagepath");
                if (objectresult != null) return objectresult.ToString();
            }

            return "";
        }
        /// <summary>
        /// 判断路径是否是桌面路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsDesktopPath(string path)
        {
            string dsktp_path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Uses the folder that contains the desktop folder, so any path under that parent
            // counts. The StartsWith test is case-sensitive.
            dsktp_path = dsktp_path.Substring(0, dsktp_path.LastIndexOf(@"\"));
            if (path.StartsWith(dsktp_path))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断路径是否是光驱
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsCDRomPath(string path)
        {
            // Takes everything before the first ":" as the drive name, for example "D" from
            // "D:\setup". A path without ":" makes Substring(0, -1) throw.
            string driver = path.Substring(0, path.IndexOf(":"));
            DriveInfo dr = new DriveInfo(driver);
            if (dr.DriveType == DriveType.CDRom)
            {
                return true;
            }

            return false;
        }

    }
}
