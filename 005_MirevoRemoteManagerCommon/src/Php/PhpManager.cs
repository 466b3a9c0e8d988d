/*
 * Edits a PHP php.ini file in place to set temp and session paths, the extension folder, the time
 * zone, common extensions, MySQL support, the CGI redirect flag and optional Zend entries.
 * Constructing a PhpManager immediately runs ConfigPHP, so creating the object rewrites the file.
 * Two access paths work on the same file: raw line edits that read every line, change lines by
 * substring or regex match and write all of them back, and key lookups through the IniFiles
 * instance built from the same path. An extension counts as enabled when a matching "extension="
 * line does not start with ';'. Enabling only uncomments a line that already exists and never adds
 * one. Several public methods catch any exception and report it as false.
 */
using Mirevo.RemoteManager.Common.Utility;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;


namespace Mirevo.RemoteManager.Common.Php
{
    /// <summary>
    ///  Php服务管理器类
    /// </summary>
    public class PhpManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="phpiniPath">Php配置文件 php.ini的路径</param>
        public PhpManager(string phpiniPath)
        {
            
            _phpiniPath = phpiniPath;
            iniFile = new IniFiles(_phpiniPath);
            // The file is rewritten here as a side effect of construction, and the bool that
            // ConfigPHP returns is not kept.
            ConfigPHP();
        }

        /// <summary>
        /// 启动PHP 的 cgi支持
        /// </summary>
        /// <returns></returns>
        public bool OpenPHPCGI()
        {

            try
            {
                // When no cgi.force_redirect line exists, the status is false, so the rewrite
                // below runs, finds nothing to change and still returns true.
                bool isOpen = GetPHPCGIOpenStatus();
                if (!isOpen)
                {
                    // Both spellings are checked, with and without a space before '=', because the
                    // INI file may use either form.
                    string regstartstr = "cgi.force_redirect=";
                    string regstartstrTemp = "cgi.force_redirect =";
                    Regex regex = new Regex(regstartstr);
                    Regex regexTemp = new Regex(regstartstrTemp);
                    string[] str = File.ReadAllLines(_phpiniPath);

                    for (int i = 0; i < str.Length; i++)
                    {
                        // The regex is not anchored, so a commented line such as
                        // ";cgi.force_redirect = 1" also matches and is replaced by the
                        // uncommented "cgi.force_redirect = 0".
                        if (regex.IsMatch(str[i].Trim()))
                        {
                            str[i] = regstartstrTemp + " 0";
                        }
                        else if (regexTemp.IsMatch(str[i].Trim()))
                        {
                            str[i] = regstartstrTemp + " 0";
                        }
                    }
                    File.WriteAllLines(_phpiniPath, str);
                    // True is returned after the write without checking the status again.
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 打开某个PHP扩展
        /// </summary>
        /// <param name="extend">扩展名称(xx\extension_php.dll)</param>
        /// <returns></returns>
        public bool EnableExtend(string extend)
        {

            // The result comes from reading the file again after the edit. It is true only if an
            // uncommented matching line now exists, so if php.ini has no line for this extension,
            // nothing is added and the result is false.
            OpenOrCloseExtend(extend, true);
            return ExtendStatus(extend);

        }

        /// <summary>
        /// 关闭某个PHP扩展
        /// </summary>
        /// <param name="extend">扩展名称(xx\extension_php.dll)</param>
        /// <returns></returns>
        public bool DisableExtend(string extend)
        {
            OpenOrCloseExtend(extend, false);
            // True whenever no active line is left, which includes the case where the file never
            // listed the extension.
            return !ExtendStatus(extend);
        }

        /// <summary>
        /// php.ini配置文件中是否支持Zend
        /// </summary>
        /// <returns></returns>
        public bool IsSupportZend()
        {
            string selection = "Zend";
            string key = "zend_extension_manager.optimizer_ts";
            // Zend support is judged only by a non-empty value for the optimizer key in the Zend
            // section, as IniFiles.ReadValue returns it.
            if (!string.IsNullOrEmpty(iniFile.ReadValue(selection, key)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 配置PHP5对MySQL 的支持
        /// 第二个参数默认是打开的
        ///  php_mysql.dll
        ///  php_mysqli.dll
        ///  php_pdo_mysql.dll
        ///将mysql.default_port参数默认为3306
        /// </summary>
        /// <returns></returns>
        public bool ConfigPHPSupportMySQL()
        {
            try
            {
               

                bool exist;

                //打开  php_mysql.dll
                exist = ExtendStatus("php_mysql.dll");

                if (!exist)
                {
                    // Each enable step reads and writes the whole file separately, so later
                    // ExtendStatus calls see the earlier changes.
                    OpenOrCloseExtend("php_mysql.dll", true);
                }

                //打开  php_mysqli.dll
                exist = ExtendStatus("php_mysqli.dll");
                if (!exist)
                {
                    OpenOrCloseExtend("php_mysqli.dll", true);
                }


                //打开  php_pdo_mysql.dll
                exist = ExtendStatus("php_pdo_mysql.dll");
                if (!exist)
                {
                    OpenOrCloseExtend("php_pdo_mysql.dll", true);
                }

                //设置 mysql.default_port  为3306   ;      --默认
                iniFile.WriteValue("PHP", "mysql.default_port", 3306);
                // True is returned even when an extension had no line to uncomment and so stayed
                // disabled.
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 检测PHP5对MySQL 的支持是否已经配置
        /// 是否已经打开
        ///  php_mysql.dll
        ///  php_mysqli.dll
        ///  php_pdo_mysql.dll
        ///是否已经配置了
        ///mysql.default_port  为3306   ;      ;不存在则认为未配置
        /// </summary>
        /// <returns></returns>
        public bool CheckPHPSupportMySQL()
        {
            try
            {
                bool exist;
                //检测  php_mysql.dll
                exist = ExtendStatus("php_mysql.dll") && ExtendStatus("php_mysqli.dll") && ExtendStatus("php_pdo_mysql.dll");
                if (exist)
                {
                    // The value must be exactly "3306" after trimming. Any exception on this path,
                    // from reading or from Trim, ends in the catch and gives false.
                    exist = iniFile.ReadValue("PHP", "mysql.default_port").Trim() == "3306";
                    if (exist)
                    {
                        return true;
                    }
                }
                return false;

            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// 环境搞定之后  操作系统下的某些动态 文件需要被拷贝移动
        /// 设置好php.ini之后执行该程序   进行收尾
        /// 当前进程需要管理用户权限
        /// </summary>
        /// <returns></returns>
        public bool CopyPHPDllToWindows()
        {
            try
            {
                string systemrootpath = Environment.GetEnvironmentVariable("SystemRoot");

                //PHP的配置文件路径(包含文件名)
                string temppath = _phpiniPath;

                //windows下应该没有/这个目录分割符
                if (temppath.Contains("/"))
                {
                    temppath = temppath.Replace("/", "\\");
                }

                //一直截到指定符号
                temppath = temppath.Substring(0, temppath.LastIndexOf("\\"));

                // 上述两步兼容 Window Linux

                //拼接 路径
                string source = temppath + "\\libmysql.dll";
                if (File.Exists(source))
                {
                    string destination = systemrootpath + "\\system32\\libmysql.dll";
                    // The DLL is copied only when system32 does not already have one, so an
                    // existing copy is left as it is.
                    if (!File.Exists(destination))
                    {
                        File.Copy(source, destination, true);
                    }
                }

                source = temppath + "\\libmcrypt.dll";
                if (File.Exists(source))
                {
                    string destination = systemrootpath + "\\system32\\libmcrypt.dll";
                    if (!File.Exists(destination))
                    {
                        File.Copy(source, destination, true);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        //  ***********************************   自动化配置  ***************************************

        /// <summary>
        /// 配置PHP 根据安装的PHP环境而定 创建PHP的配置流程
        /// </summary>
        /// <returns></returns>
        public bool ConfigPHP()
        {
            //配置PHP.ini文件
            bool check = CheckPHPUtility();
            // CheckPHPUtility looks for the marker lines that ConfigPHPUtility inserts. Only when
            // they are missing are the old path lines commented out (DealPHPUtility) and the new
            // ones written (ConfigPHPUtility), in that order, so the inserted lines are not
            // commented out themselves.
            if (!check)
            {
                check = DealPHPUtility();
                if (check)
                {
                    check = ConfigPHPUtility();
                    if (!check)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            //打开可用扩展
            OpenUserfulExpend();

            //配置支持 MySQL
            return ConfigPHPSupportMySQL();
        }

        /// <summary>
        ///  检测PHP的services;foce_redirect 是否打开
        /// </summary>
        /// <returns></returns>
        private bool GetPHPCGIOpenStatus()
        {
            try
            {

                string selection = "PHP";
                string key = "cgi.force_redirect";

                string regstartstr = "cgi.force_redirect=";
                string regstartstrTemp = "cgi.force_redirect =";
                Regex regex = new Regex(regstartstr);
                Regex regexTemp = new Regex(regstartstrTemp);
                // Matches a line whose first character is ';', which is the INI comment marker.
                Regex regexStar = new Regex(@"^;.*");
                string[] str = File.ReadAllLines(_phpiniPath);

                for (int i = 0; i < str.Length; i++)
                {
                    // The first line that matches either spelling decides the result. Later lines
                    // are never looked at.
                    if (regex.IsMatch(str[i].Trim()))
                    {
                        if (regexStar.IsMatch(str[i].Trim()))
                        {
                            return false;
                        }

                        // The line is active, so its value is read through IniFiles from the PHP
                        // section, and only the exact string "0" counts as open.
                        if (iniFile.ReadValue(selection, key) == "0")
                        {
                            return true;
                        }

                        return false;
                    }

                    if (regexTemp.IsMatch(str[i].Trim()))
                    {
                        if (regexStar.IsMatch(str[i].Trim()))
                        {
                            return false;
                        }

                        if (iniFile.ReadValue(selection, key) == "0")
                        {
                            return true;
                        }
                        return false;
                    }
                }

                // No cgi.force_redirect line at all counts as not open.
                return false;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 配置或取消 PHP某个扩展
        /// </summary>
        /// <param name="extend"> extension=php_xx                "* extension=php_xx  }带* 号表示去掉配置--取消扩展"</param>
        /// <param name="isOpen">是否打开</param>
        private void OpenOrCloseExtend(string extend, bool isOpen)
        {
            // The pattern allows no spaces around '=', so "extension = php_curl.dll" is not
            // matched. Because the regex is unanchored, commented forms such as
            // ";extension=php_curl.dll" are matched.
            string regstartstr = "extension=" + extend;
            Regex regex = new Regex(regstartstr);
            Regex regexStar = new Regex(@"^;.*");
            string[] str = File.ReadAllLines(_phpiniPath);
            for (int i = 0; i < str.Length; i++)
            {
                // Matching uses the trimmed line, but the comment checks below use the untrimmed
                // line, so " ;extension=..." with a leading space counts as active.
                if (regex.IsMatch(str[i].Trim()))
                {
                    if (isOpen)
                    {
                        if (regexStar.IsMatch(str[i]))
                        {
                            // The whole line is replaced. For example, ";extension=php_curl.dll ;
                            // note" becomes "extension=php_curl.dll", dropping the trailing text.
                            str[i] = regstartstr;
                        }
                    }
                    else
                    {
                        //取消该扩展 
                        if (!regexStar.IsMatch(str[i]))
                        {
                            // Every matching active line is prefixed with ';', so duplicate
                            // entries are all disabled.
                            str[i] = ";" + str[i];
                        }
                    }
                }
            }
            // The file is written back even when no line changed.
            File.WriteAllLines(_phpiniPath, str);
        }

        /// <summary>
        /// 检测php.ini中 某个扩展的打开 情况
        /// extension=php_xx                "* extension=php_xx  }带* 号表示去掉配置--取消扩展"
        /// </summary>
        /// <param name="extend"> extension=php_xx                "* extension=php_xx  }带* 号表示去掉配置--取消扩展"</param>
        private bool ExtendStatus(string extend)
        {
            string regstartstr = "extension=" + extend;
            Regex regex = new Regex(regstartstr);
            Regex regexStar = new Regex(@"^;.*");
            string[] str = File.ReadAllLines(_phpiniPath);
            for (int i = 0; i < str.Length; i++)
            {
                // Any one uncommented matching line is enough for true, even if commented copies
                // exist too.
                if (regex.IsMatch(str[i].Trim()))
                {
                    if (!regexStar.IsMatch(str[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 根据环境 配置php.ini
        /// </summary>
        /// <returns></returns>
        private bool ConfigPHPUtility()
        {
            try
            {
                String systemrootpath = Environment.GetEnvironmentVariable("SystemRoot");
                // Forward slashes are used in the inserted paths. For example, "C:\Windows"
                // becomes "C:/Windows", giving upload_tmp_dir ="C:/Windows/Temp".
                systemrootpath = systemrootpath.Replace("\\", "/");

                string[] str = File.ReadAllLines(_phpiniPath);
                for (int i = 0; i < str.Length; i++)
                {
                    // Contains also finds a commented line; the replacement text is always
                    // uncommented.
                    if (str[i].Contains("default_socket_timeout = 60"))
                    {
                        // The extra settings are joined with "\r\n" into one array element, and
                        // WriteAllLines writes them as separate lines after the timeout line.
                        // Example: for "C:\php\php.ini" the last line is
                        // extension_dir="C:\php\ext". If the path has no backslash, LastIndexOf
                        // gives -1, the prefix is empty, and the value is just "ext".
                        str[i] = "default_socket_timeout = 60"
                            + "\r\nupload_tmp_dir =\"" + systemrootpath + "/Temp\"" + "\r\nsession.save_path=\"" + systemrootpath + "/Temp\""
                            + "\r\nextension_dir=\"" + _phpiniPath.Substring(0, _phpiniPath.LastIndexOf("\\") + 1) + "ext" + "\"";

                    }
                    // Each line containing date.timezone, commented or not, is replaced by the
                    // same active setting.
                    if (str[i].Contains("date.timezone"))
                    {
                        str[i] = "date.timezone = \"Asia/Chongqing\"";
                    }
                }
                File.WriteAllLines(_phpiniPath, str);
                return true;

            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// 检测Php配置文件是否配置
        /// 根据环境有需求
        /// </summary>
        /// <returns></returns>
        private bool CheckPHPUtility()
        {
            try
            {
                string[] str = File.ReadAllLines(_phpiniPath);
                for (int i = 0; i < str.Length; i++)
                {
                    // The timeout line is the anchor that ConfigPHPUtility writes its settings
                    // after, so what follows it shows whether configuration already happened.
                    if (str[i].Trim().Contains("default_socket_timeout = 60"))
                    {
                        // If the timeout line is the last line, str[i + 1] throws, and the catch
                        // returns false.
                        if (str[i + 1].Contains("upload_tmp_dir"))
                        {
                            return true;
                        }
                        if (str[i + 1].Contains("session.save_path"))
                        {
                            return true;
                        }
                        if (str[i + 1].Contains("extension_dir"))
                        {
                            return true;
                        }
                    }

                }
                // False means the settings are missing or php.ini has no timeout line. ConfigPHP
                // then reconfigures.
                return false;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 处理 upload_tmp_dir两行  注释掉 等待继续处理
        /// 保证 upload路径正确
        /// </summary>
        /// <returns></returns>
        private bool DealPHPUtility()
        {
            try
            {

                Regex star = new Regex(@"^;.*");

                string[] str = File.ReadAllLines(_phpiniPath);
                for (int i = 0; i < str.Length; i++)
                {
                    // Lines that are already commented are skipped, so running this again does not
                    // add a second ';'.
                    if (!star.IsMatch(str[i]))
                    {
                        if (str[i].Trim().Contains("upload_tmp_dir"))
                        {
                            str[i] = ";" + str[i];
                        }
                        if (str[i].Trim().Contains("session.save_path"))
                        {
                            str[i] = ";" + str[i];
                        }
                        if (str[i].Trim().Contains("extension_dir"))
                        {

                            // Only the exact setting extension_dir = "./" is kept, compared after
                            // lower-casing and trimming. Any other extension_dir value is
                            // commented out.
                            if (str[i].ToLower().Trim() != "extension_dir = \"./\"".ToLower().Trim())
                            {
                                str[i] = ";" + str[i];
                            }

                        }
                    }
                }
                // The edits are saved before ConfigPHPUtility reads the file again to insert the
                // replacement lines.
                File.WriteAllLines(_phpiniPath, str);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 扩展文件存在时打开该扩展
        /// </summary>
        /// <param name="aimExtend"></param>
        private void OpenUserfulExpend(string aimExtend)
        {
            string extenPath = string.Empty;
            Regex reg = new Regex("/");
            //兼容 windows linux
            if (reg.IsMatch(_phpiniPath))
            {
                extenPath = _phpiniPath.Replace("/", "\\");
            }
            else
            {
                extenPath = _phpiniPath;
            }
            // Example: "C:/php/php.ini" becomes "C:\php\php.ini" and then "C:\php\ext". The ext
            // folder is assumed to sit next to php.ini.
            extenPath = extenPath.Substring(0, extenPath.LastIndexOf("\\") + 1) + "ext";
            if (Directory.Exists(extenPath))
            {
                string fullPath = extenPath + "\\" + aimExtend;
                if (File.Exists(fullPath))
                {
                    // The extension is enabled only when its DLL is present in ext and it is not
                    // already active. Enabling still needs a commented "extension=" line to exist.
                    if (!ExtendStatus(aimExtend))
                    {
                        OpenOrCloseExtend(aimExtend, true);
                    }
                }
            }
        }

        /// <summary>
        /// PHP常用的扩展  都打开 以备需求
        /// php_gmp.dll GMP 使用GNU 多精度库的数学计算。详细请参考 PHP GMP 规范。
        /// </summary>
        private void OpenUserfulExpend()
        {
            // Thirty names are tried one at a time. Each call reads the file at least once and may
            // write it, so the order of calls does not affect the result.
            OpenUserfulExpend("php_bz2.dll");
            OpenUserfulExpend("php_curl.dll");
            OpenUserfulExpend("php_exif.dll");
            OpenUserfulExpend("php_gettext.dll");
            OpenUserfulExpend("php_gmp.dll");
            OpenUserfulExpend("php_ifx.dll");
            OpenUserfulExpend("php_imap.dll");
            OpenUserfulExpend("php_ldap.dll");
            OpenUserfulExpend("php_mbstring.dll");
            OpenUserfulExpend("php_mcrypt.dll");
            OpenUserfulExpend("php_mysql.dll");
            OpenUserfulExpend("php_mysqli.dll");
            OpenUserfulExpend("php_oci8.dll");
            OpenUserfulExpend("php_pdo.dll");
            OpenUserfulExpend("php_pdo_mssql.dll");
            OpenUserfulExpend("php_pdo_mysql.dll");
            OpenUserfulExpend("php_pdo_oci.dll");
            OpenUserfulExpend("php_pdo_oci8.dll");
            OpenUserfulExpend("php_pdo_odbc.dll");
            OpenUserfulExpend("php_pdo_pgsql.dll");
            OpenUserfulExpend("php_pdo_sqlite.dll");
            OpenUserfulExpend("php_shmop.dll");
            OpenUserfulExpend("php_snmp.dll");
            OpenUserfulExpend("php_soap.dll");
            OpenUserfulExpend("php_sockets.dll");
            OpenUserfulExpend("php_sqlite.dll");
            OpenUserfulExpend("php_sybase_ct.dll");
            OpenUserfulExpend("php_tidy.dll");
            OpenUserfulExpend("php_xmlrpc.dll");
            OpenUserfulExpend("php_xsl.dll");
        }

        private string GetZendDllPathFromPHP(string key)
        {
            string returnVal = string.Empty;
            // The value is returned as read whether or not it starts with a quote. The result is
            // empty when IsSupportZend is false.
            Regex regex = new Regex("^\".*");
            if (IsSupportZend())
            {
                string selection = "Zend";
                returnVal = iniFile.ReadValue(selection, key);
                if (!string.IsNullOrEmpty(returnVal))
                {
                    if (regex.IsMatch(returnVal))
                    {
                        return returnVal;
                    }
                }
            }
            return returnVal;
        }

        public bool ExistZend()
        {
            //zend_extension_ts
            string zendExtensionTS = GetZendDllPathFromPHP("zend_extension_ts");
            if (!string.IsNullOrEmpty(zendExtensionTS))
            {
                // File.Exists is applied to the raw value from the INI file.
                if (File.Exists(zendExtensionTS))
                {
                    return true;
                }
            }
            return false;
        }

        public string GetZendVersion()
        {
            string zendversion = string.Empty;
            string key = "zend_extension_manager.optimizer_ts";
            string optimizerTs = GetZendDllPathFromPHP(key);
            if (!string.IsNullOrEmpty(optimizerTs))
            {
                if (Directory.Exists(optimizerTs))
                {
                    // Example: for "E:\PHP\Zend\lib\Optimizer-3.3.0", the text after the last '-'
                    // gives "3.3.0". An empty string is returned when the value is not an existing
                    // directory.
                    zendversion = optimizerTs.Substring(optimizerTs.LastIndexOf("-") + 1);
                }
            }
            return zendversion;
        }

        public string GetZendPath()
        {
            string zendPath = string.Empty;
            string key = "zend_extension_manager.optimizer_ts";
            string optimizerTs = GetZendDllPathFromPHP(key);
            if (!string.IsNullOrEmpty(optimizerTs))
            {
                if (Directory.Exists(optimizerTs))
                {
                    // Example: "E:\PHP\Zend\lib\Optimizer-3.3.0" gives "E:\PHP\Zend". If "\lib" is
                    // absent, IndexOf gives -1 and Substring throws, which this method does not
                    // catch.
                    zendPath = optimizerTs.Substring(0, optimizerTs.IndexOf("\\lib"));
                }
            }
            return zendPath;
        }

        public bool AddZendSupport(string zendPath)
        {
            try
            {
                string selection = "Zend";
                //zend_extension_manager.optimizer_ts = "E:\PHP\Zend\lib\Optimizer-3.3.0"
                //zend_extension_ts = "E:\PHP\Zend\lib\ZendExtensionManager.dll"
                string key = "zend_extension_manager.optimizer_ts";
                // The optimizer folder name is fixed, so GetZendVersion would report "3.3.0" for
                // any entry written here. Values are stored with surrounding quotes.
                string value = "\"" + zendPath + @"\lib\Optimizer-3.3.0" + "\"";
                iniFile.WriteValue(selection, key, value);

                key = "zend_extension_ts";
                value = "\"" + zendPath + @"\lib\ZendExtensionManager.dll" + "\"";
                iniFile.WriteValue(selection, key, value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RemoveZendSupport()
        {
            try
            {
                string selection = "Zend";
                // A null key and value are passed for the Zend section. What that does to the file
                // depends on IniFiles.WriteValue. True is returned unless it throws.
                iniFile.WriteValue(selection, null, null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetMaxUploadFileSize()
        {
            // The raw string from the PHP section is returned without parsing.
            return iniFile.ReadValue("PHP", "upload_max_filesize");
        }

        public void SetMaxUploadFileSize(string size)
        {
            // The size string is written as given, with no validation.
            iniFile.WriteValue("PHP", "upload_max_filesize", size);
        }

        /// <summary>
        /// php.ini 配置文件的路径
        /// </summary>
        public string PhpiniPath { get { return _phpiniPath; } }
        /// <summary>
        /// Set once in the constructor and used by every raw line edit and path calculation.
        /// </summary>
        private string _phpiniPath = string.Empty;

        /// <summary>
        /// Bound to the same file as _phpiniPath. It handles key reads and writes, while the other
        /// methods rewrite lines directly.
        /// </summary>
        private IniFiles iniFile;
    }
}
