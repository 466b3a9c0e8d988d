/*
 * Reads and edits the Apache httpd.conf under the conf folder of an install directory. It covers
 * PHP detection and hookup, default documents, Listen ports, the rewrite module, virtual-host
 * support, ServerName and ServerRoot. Every method is static and no state is kept between calls;
 * each public one except SetAddTypes takes the install folder and builds the conf path itself.
 * Edits take one of two routes: the whole file is read into one string through FileOperator,
 * changed with regex replacements and written back, or it is copied line by line into a
 * "httpd.conf.tmp" file that then replaces the original. SupposedPHP runs four helpers on one
 * shared string before a single write, and InitServer runs the virtual-host check and enable
 * before rewriting ServerRoot.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using Mirevo.RemoteManager.Common;
#endregion
namespace Mirevo.RemoteManager.Common.Apache
{
    /// <summary> 
    /// 功  能: Apache服务器操作类
    /// </summary>
    public class ApacheSvrOper
    {
        #region    检查选择的Apache目录是否存在PHP

        /// <summary>
        /// 检查选择的Apache目录是否存在PHP
        /// </summary>
        /// <param name="Apache_path"></param>
        /// <returns></returns>
        public static bool ExistPhp(string Apache_path, out string PhpPath)
        {
            bool succ = false;
            // A backslash is appended only when missing, so "C:\Apache24" and "C:\Apache24\" both
            // lead to "C:\Apache24\conf\httpd.conf".
            string PathSp = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string HttpFile = PathSp + "conf\\httpd.conf";
            // The config is handled as one string here, so the patterns below find a directive by
            // the "\n" before it and the "\r" after it. They match only CRLF-terminated lines
            // where the directive follows optional spaces, so commented lines are never found.
            string httpContent = FileOperator.GetInstance(HttpFile).ReadAll();
            //<LoadModule php5_module "E:/Program Files/PHP/php5apache2_2.dll">
            string LpM = "\n[ ]*LoadModule php5_module \"[a-zA-Z]\\:[ /\\S]*\"\r";
            //<ScriptAlias /php/ "E:/Program Files/PHP/">
            string ScA = "\n[ ]*ScriptAlias[ ]*/php/[ ]*\"[a-zA-Z]\\:[ /\\S]*\"\r";
            //AddType application/x-httpd-php .php .phtml
            //Action application/x-httpd-php "/php/php-cgi.exe"
            string  Act = "\n[ ]*Action[ ]*application/x-httpd-php[ ]*\"[ /\\S]*php-cgi.exe\"\r";
            //1st 模式
            Regex regLpM = new Regex(LpM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Only the first LoadModule php5_module match is used, and its quoted path must start
            // with a drive letter and a colon.
            MatchCollection matches = regLpM.Matches(httpContent);
            if (matches.Count > 0)
            {
                // <LoadModule php5_module "E:/Program Files/PHP/php5apache2_2.dll">
                string phpdll = matches[0].Value.Trim().Replace("LoadModule", "").Replace("php5_module", "").Replace("\"", "");
                // Stripping the keywords and quotes from the trimmed match leaves the path, e.g.
                // E:/Program Files/PHP/php5apache2_2.dll, which is checked with backslashes. A
                // LoadModule line whose file is missing returns false here without trying the
                // ScriptAlias form.
                if (File.Exists(phpdll.Replace("/", "\\").Trim()))
                {
                    // On success PhpPath is the module file itself, written with backslashes.
                    PhpPath = phpdll.Trim();
                    if (PhpPath.IndexOf("/") > -1)
                        PhpPath = PhpPath.Replace("/", "\\");
                    return true;
                }
                // The out parameter is assigned on every return path, as C# requires, and is empty
                // whenever false is returned.
                PhpPath = "";
                return false;
            }
            //2nd 模式
            else
            {
                //ScriptAlias /php/ "E:/Program Files/PHP/"
                Regex regScA = new Regex(ScA, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                // The second form runs PHP as CGI and needs both a ScriptAlias for /php/ and an
                // Action naming php-cgi.exe; either one alone gives false.
                matches = regScA.Matches(httpContent);
                if (matches.Count > 0)
                {
                    //Action application/x-httpd-php "/php/php-cgi.exe"
                    Regex regAct = new Regex(Act, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection match = regAct.Matches(httpContent);
                    if (match.Count > 0)
                    {
                        // For ScriptAlias /php/ "E:/Program Files/PHP/" this leaves the folder as
                        // E:\Program Files\PHP\ with leading spaces, which the Trim on the joined
                        // path removes.
                        string phpdir = matches[0].Value.Trim().Replace("ScriptAlias", "").Replace("/php/", "").Replace("\"", "").Replace("/", "\\");
                        // The Action value becomes \php\php-cgi.exe, and only the part after its
                        // last backslash, php-cgi.exe, is used below.
                        string phpremaindir = match[0].Value.Trim().Replace("Action", "").Replace("application/x-httpd-php", "").Replace("\"", "").Replace("/", "\\");
                        // Joining gives E:\Program Files\PHP\php-cgi.exe, so in this form PhpPath
                        // is the CGI executable rather than a module file.
                        string phpdll = (phpdir + phpremaindir.Substring(phpremaindir.LastIndexOf("\\") + 1)).Trim();
                        if (File.Exists(phpdll))
                        {
                            PhpPath = phpdll;
                            if (PhpPath.IndexOf("/") > -1)
                                PhpPath = PhpPath.Replace("/", "\\");
                            return true;
                        }
                        PhpPath = "";
                        return false;
                    }
                    else
                    {
                        PhpPath = "";
                        return false;
                    }
                }
                else
                {
                    PhpPath = "";
                    return false;
                }
            }
        }
        #endregion
        #region    获得Apache的安装目录下的默认主机
        /// <summary>
        /// 获得Apache的安装目录下的默认主机
        /// </summary>
        /// <param name="Apache_path">Apache的安装目录</param>
        /// <returns></returns>
        public static string GetDefUrl(string Apache_path)
        {
            string PathSp = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string HttpFile = PathSp + "conf\\httpd.conf";
            string httpContent = FileOperator.GetInstance(HttpFile).ReadAll();
            // Only the first ServerName line is used, whether or not it is commented out. A host
            // name may hold dots, hyphens and a ":port" suffix.
            string RegGetServerName = "\\n[ ]*#?[ ]*ServerName([\\w .:-]*)\\r";
            Regex regGetServerName = new Regex(RegGetServerName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection match = regGetServerName.Matches(httpContent);
            if (match.Count > 0)
            {
                // The piece after the first space is returned. For "\nServerName localhost:80\r"
                // that is "localhost:80" still followed by the match's closing carriage return.
                return match[0].Value.Split(' ')[1];
            }
            // A file with no ServerName line gives an empty string.
            return "";

        }
        #endregion

        #region   建立内置默认文档
        /// <summary>
        /// 建立内置默认文档
        /// </summary>
        /// <param name="Apache_path">Apache的安装目录</param>
        /// <param name="defDoc">默认文档</param>
        /// <param name="isAllSetting">是否添加所有的默认文档</param>
        /// <returns></returns>
        public static bool SetDefDocPage(string Apache_path, string defDoc, bool isAllSetting)
        {
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path +"\\";
            string httpd_path = config_path + "\\conf\\httpd.conf";
            int result = 0;//用来判断是否成功修改
            // hasFirst counts the uncommented DirectoryIndex lines seen so far, so the first one
            // can be told apart from later ones.
            int hasFirst = 0;//不是添加所有的时候
            try
            {
                // Lines whose first non-space character is '#' count as comments and are copied
                // unchanged.
                Regex rege = new Regex("^#.*");//正则表达式
                //文件流
                FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
                StreamReader sr = new StreamReader(fs);
                FileStream fs1 = new FileStream(httpd_path + ".tmp", FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs1);
                string temp_crString;
                temp_crString = sr.ReadLine();
                while (temp_crString != null)
                {
                    // TrimStart lets indented directives, such as one inside an IfModule block, be
                    // recognised. The appended CRLF sticks to the last word, so a bare
                    // "DirectoryIndex" with no value splits to "DirectoryIndex\r\n" and is not
                    // matched.
                    string cr_temp_crString = temp_crString.TrimStart();
                    cr_temp_crString = cr_temp_crString + "\r\n";
                    if (rege.Matches(cr_temp_crString).Count == 0)
                    {
                        string[] a = cr_temp_crString.Split(' ');
                        // The keyword is compared case-insensitively and must be followed by a
                        // space, since the line is split on single spaces.
                        if (a[0].ToLower() == "DirectoryIndex".ToLower())//判断是否是"DirectoryIndex"
                        {
                            hasFirst = hasFirst + 1;
                            // With isAllSetting true only the first uncommented DirectoryIndex is
                            // replaced and later ones are copied as they are; with it false every
                            // one is replaced.
                            if (isAllSetting)
                            {
                                if (hasFirst == 1)
                                {
                                    // The new line loses any original indentation, and because
                                    // WriteLine adds its own line ending, the embedded CRLF leaves
                                    // an empty line after it.
                                    sw.WriteLine("DirectoryIndex " + defDoc + "\r\n");
                                    result = 1;
                                }
                                else
                                {
                                    sw.WriteLine(temp_crString);
                                }
                            }
                            else
                            {
                                sw.WriteLine("DirectoryIndex " + defDoc + "\r\n");
                                result = 1;
                            }
                        }
                        else
                        {
                            sw.WriteLine(temp_crString);
                        }
                    }
                    else
                    {
                        sw.WriteLine(temp_crString);
                    }
                    temp_crString = sr.ReadLine();
                }
                sr.Close();
                fs.Close();
                sw.Close();
                fs1.Close();
                // Delete then Move swaps in the rewritten copy. An exception before this point
                // leaves the original file as it was, and any exception in the method returns
                // false.
                File.Delete(httpd_path);
                File.Move(httpd_path + ".tmp", httpd_path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region    获取默认文档
        /// <summary>
        /// 获取默认文档
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <returns></returns>
        public static string[] GetDefDocPage(string Apache_path)
        {
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string httpd_path = config_path + "\\conf\\httpd.conf";
            Regex rege = new Regex("^#.*");//正则表达式
            //文件流
            FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                string cr_temp_crString = temp_crString.TrimStart();
                cr_temp_crString = cr_temp_crString + "\r\n";
                // Commented lines are skipped, and the first uncommented DirectoryIndex line ends
                // the scan.
                if (rege.Matches(cr_temp_crString).Count == 0)
                {
                    string[] a = cr_temp_crString.Split(' ');
                    if (a[0].ToLower() == "DirectoryIndex".ToLower())
                    {
                        // The streams are closed here because this branch returns directly.
                        sr.Close();
                        fs.Close();
                        // The values after the keyword are trimmed and rejoined with single
                        // spaces, which also drops the added CRLF; "DirectoryIndex index.html
                        // index.php" gives { "index.html", "index.php" }.
                        string str = a[1].ToString().Trim();
                        int len = a.Length;
                        if(len>2)
                        {
                            for (int i = 2; i < len; i++)
                            {
                                str = str + " " + a[i].ToString().Trim();
                            }
                        }
                        return str.Split(' ');
                    }
                }
                temp_crString = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            // null, not an empty array, means no uncommented DirectoryIndex line exists.
            return null;
        }
        #endregion

        #region   修改开放的端口
        /// <summary>
        /// 修改开放的端口
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <param name="Port">开放的端口</param>
        /// <returns></returns>
        public static bool EdtDefPort(string Apache_path, int Port)
        {
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string httpd_path = config_path + "\\conf\\httpd.conf";
            try
            {
                // The whole file is edited as one string inside try, so any failure, including one
                // from the virtual-host update, returns false.
                string text = FileOperator.GetInstance(httpd_path).ReadAll();
                string regListen = "\\n[ ]*Listen [\\d]+\\r";
                Regex regReplace = new Regex(regListen);
                MatchCollection match = regReplace.Matches(text);
                if (match.Count > 0)
                {
                    // Result is the old port, e.g. "80" from "\nListen 80\r".
                    string Result = match[0].Value.Replace("Listen", "").Trim();
                    //修改让其支持由站点管理增加的附加站点
                    ApacheVhost Ap = new ApacheVhost(httpd_path.Substring(0, httpd_path.LastIndexOf("\\") + 1)+"extra\\httpd-vhosts.conf");
                    Ap.EdtWebSiteNodeByPort(Int32.Parse(Result), Port);
                    // Substituting inside the matched text keeps its "\n" and "\r", so "\nListen
                    // 80\r" becomes "\nListen 8080\r". The string.Replace on the file then changes
                    // every identical line.
                    string ReplaceResult = match[0].Value.Replace(Result, Port.ToString());
                    text = text.Replace(match[0].Value, ReplaceResult);
                }
                // The file is written back and true is returned even when no Listen line matched.
                FileOperator.GetInstance(httpd_path).WriteFile(text);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region    获取默认端口
        /// <summary>
        /// 获取默认端口
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <returns></returns>
        public static int GetDefPort(string Apache_path)
        {
            string portname = "Listen";
            Regex rege = new Regex("^#.*");//正则表达式
            //文件流
            FileStream fs = new FileStream(Apache_path + "\\conf\\httpd.conf", FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                string cr_temp_crString = temp_crString.TrimStart();
                cr_temp_crString = cr_temp_crString + "\r\n";
                if (rege.Matches(cr_temp_crString).Count == 0)
                {
                    string[] a = cr_temp_crString.Split(' ');
                    if (a[0].ToLower() == portname.ToLower())
                    {
                        string port = a[1].ToString().Trim();
                        // "Listen 127.0.0.1:8080" names an address too; the port follows the last ':'.
                        port = port.Substring(port.LastIndexOf(':') + 1);
                        sr.Close();
                        fs.Close();
                        // int.Parse throws when the text after the last ':' is not a whole number.
                        return int.Parse(port);
                    }
                }
                temp_crString = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            // 80 is returned when no uncommented Listen line exists.
            return 80;
        }
        #endregion

        #region    判断是否支持重写(false 为不支持 true 为支持)
        /// <summary>
        /// 判断是否支持重写(false 为不支持 true 为支持)
        /// </summary>
        /// <param name="Apache_path"></param>
        /// <returns></returns>
        public static bool SupportReWrite(string Apache_path)
        {
            // Only the first line containing "LoadModule rewrite_module" decides the result. A '#'
            // directly before LoadModule means disabled, and anything else means enabled.
            Regex regNO = new Regex("^#LoadModule rewrite_module");//正则表达式
            Regex regYES = new Regex("LoadModule rewrite_module");//正则表达式
            //文件流
            FileStream fs = new FileStream(Apache_path + "\\conf\\httpd.conf", FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                // Trim lets the start-anchored regNO see a '#' even when the line is indented.
                temp_crString = temp_crString.Trim();
                if (regYES.IsMatch(temp_crString))
                {
                    if (regNO.IsMatch(temp_crString))
                    {
                        sr.Close();
                        fs.Close();
                        return false;
                    }
                    else
                    {
                        sr.Close();
                        fs.Close();
                        return true;
                    }
                }
                temp_crString = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            // A file with no rewrite_module line at all also gives true.
            return true;
        }
        #endregion

        #region    开启，关闭重写(false为关 true为开)
        /// <summary>
        /// 开启，关闭重写(false为关 true为开)
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <param name="isopen">是否打开</param>
        /// <returns></returns>
        public static bool SupportReWrite(string Apache_path,bool isopen)
        {
            try
            {
                if (!Apache_path.EndsWith("\\"))
                {
                    Apache_path = Apache_path + "\\";
                }
                //Apache的httpd.conf路径
                string httpd_path = Apache_path + "conf\\httpd.conf";
                // regYES finds the directive anywhere in a line, regNO a commented one and regY an
                // active one. All three are tested on the trimmed line.
                Regex regNO = new Regex("^#LoadModule rewrite_module");//正则表达式 含#无效开启
                Regex regYES = new Regex("LoadModule rewrite_module");//正则表达式 肯定存在
                Regex regY = new Regex("^LoadModule rewrite_module");//正则表达式 开启
                //文件流
                FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
                StreamReader sr = new StreamReader(fs);
                FileStream fs1 = new FileStream(httpd_path + ".tmp", FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs1);
                string temp_crString;
                temp_crString = sr.ReadLine();
                // Unlike the query overload, this loop does not stop at the first match: every
                // rewrite_module line is toggled and all other lines are copied.
                while (temp_crString != null)
                {
                    string temp = temp_crString.Trim();
                    if (regYES.IsMatch(temp))
                    {
                        if (isopen)
                        {
                            if (regNO.IsMatch(temp))
                            {
                                //去除#开启模块
                                temp = temp.Substring(1);
                                sw.WriteLine(temp);
                                // Reading the next line here makes the shared WriteLine below copy
                                // that next line instead of the original, and the loop then reads
                                // once more.
                                temp_crString = sr.ReadLine();
                            }
                        }
                        else
                        {
                            if (regY.IsMatch(temp))
                            {
                                //加上#关闭模块
                                temp = "#" + temp;
                                sw.WriteLine(temp);
                                temp_crString = sr.ReadLine();
                            }
                        }
                    }
                    // Lines already in the wanted state are copied unchanged here, along with all
                    // unrelated lines.
                    sw.WriteLine(temp_crString);
                    temp_crString = sr.ReadLine();
                }
                sr.Close();
                fs.Close();
                sw.Close();
                fs1.Close();
                // The copy replaces the original only after every line has been written and all
                // streams are closed.
                File.Delete(httpd_path);
                File.Move(httpd_path + ".tmp", httpd_path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region   解除支持的PHP
        /// <summary>
        /// 解除支持的PHP
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <returns></returns>
        public static bool RemoveSupposedPHP(string Apache_path)
        {
            //Apache的httpd.conf路径
            string httpd_path = Apache_path + "\\conf\\httpd.conf";
            try
            {
                // The path is joined without normalising, and anything thrown while reading,
                // matching or writing returns false.
                string fileContent = FileOperator.GetInstance(httpd_path).ReadAll();
                //模块要与具体的版本号相对应否则无法启动
                string phpmodule = "php5_module";
                // Multiline lets ^ and $ match at each line. With CRLF endings the match keeps the
                // "\r", which the Trim below removes before replacing.
                string pattern = string.Format(@"^#?LoadModule {0}.*$", phpmodule);
                Match m = Regex.Match(fileContent, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (m.Success)
                {
                    // Replace removes the line's text, commented or not, and leaves an empty line;
                    // every identical occurrence in the file goes.
                    fileContent = fileContent.Replace(m.Value.Trim(), "");
                }

                // The PHPInidir line written by SetPHPInidir is removed the same way. A file with
                // neither line is written back unchanged and still returns true.
                pattern = @"^#?PHPInidir.*$";
                m = Regex.Match(fileContent, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (m.Success)
                {
                    fileContent = fileContent.Replace(m.Value.Trim(), "");
                }
                FileOperator.GetInstance(httpd_path).WriteFile(fileContent);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region    让Apache可支持PHP
        /// <summary>
        /// 让Apache可支持PHP
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <param name="phppath">Php所装目录</param>
        /// <returns></returns>
        public static bool SupposedPHP(string Apache_path, string phppath)
        {
            //Apache的httpd.conf路径
            string httpd_path = Apache_path + "\\conf\\httpd.conf";
            try
            {
                // All four helpers edit the same in-memory string and nothing is written until
                // they have all run, so an exception in any of them leaves the file as it was.
                string fileContent = FileOperator.GetInstance(httpd_path).ReadAll();
                //设置模块 公共部分
                SetLoadModule("php5_module", phppath.Replace('\\', '/') + "/php5apache2_2.dll", ref fileContent);
                // Running after SetLoadModule means a php5_module line just appended after the
                // last LoadModule comes before an inserted PHPInidir line.
                SetPHPInidir(phppath.Replace('\\', '/'), ref fileContent);
                SetDirectoryIndex(ref fileContent);
                SetAddTypes(ref fileContent);
                FileOperator.GetInstance(httpd_path).WriteFile(fileContent);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 设置文件类型关联
        /// </summary>
        /// <param name="fileContent"></param>
        public static void SetAddTypes(ref string fileContent)
        {
            //<IfModule mime_module>
            //    #AddHandler cgi-script .cgi
            //    #AddType application/x-gzip .tgz
            //    AddType application/x-httpd-php .php .html .txt
            //</IfModule>
            //1 存在<IfModule mime_module></IfModule>的情况下
            string pattern = @"^<IfModule mime_module>[\S\s]*?</IfModule>";
            // The opening tag must start a line, and the lazy match stops at the first </IfModule>
            // after it; without such a block nothing is added.
            Match m = Regex.Match(fileContent, pattern, RegexOptions.Multiline | RegexOptions.Compiled);
            if (m.Success)
            {
                // Splitting on CRLF makes the closing tag the last element, so inserting at Count
                // - 1 puts each new line just before </IfModule>.
                string[] lines = m.Value.Split(new string[]{"\r\n"},StringSplitOptions.None);
                List<string> listlines = new List<string>(lines);
                // Each check looks at the original block text, so one inserted line does not
                // affect the next check; the lines go in in .php, .html, .txt order.
                if (m.Value.IndexOf("AddType application/x-httpd-php .php", StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    listlines.Insert(listlines.Count - 1, "    AddType application/x-httpd-php .php");
                }
                if (m.Value.IndexOf("AddType application/x-httpd-php .html", StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    listlines.Insert(listlines.Count - 1, "    AddType application/x-httpd-php .html");
                }
                if (m.Value.IndexOf("AddType application/x-httpd-php .txt", StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    listlines.Insert(listlines.Count - 1, "    AddType application/x-httpd-php .txt");
                }
                // The rebuilt block replaces the old block text wherever it occurs.
                fileContent = fileContent.Replace(m.Value, string.Join("\r\n",listlines.ToArray()));
            }
        }
        /// <summary>
        /// 设置PHP的默认首页indexhtml indexphp
        /// </summary>
        /// <param name="fileContent"></param>
        private static void SetDirectoryIndex(ref string fileContent)
        {
            //<IfModule dir_module>
            //    DirectoryIndex index.php index.html
            //</IfModule>
            string pattern = @"^#?<IfModule dir_module>(?=[\S\s]*?DirectoryIndex)[\S\s]*?#?</IfModule>";
            // The block may be commented out, and the lookahead requires a DirectoryIndex
            // somewhere after the opening tag.
            Match m = Regex.Match(fileContent, pattern, RegexOptions.Multiline | RegexOptions.Compiled);
            if (m.Success)
            {
                                // Removing every '#' in the block uncomments it, including its
                                // tags and its DirectoryIndex line.
                                string tmp = m.Value.Replace("#", "");
                pattern = @"^\s*DirectoryIndex.*$";
                Match match = Regex.Match(tmp, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
                // If no DirectoryIndex line is found in the block, the file is left unchanged.
                if (match.Success)
                {
                    // The value list is lower-cased, the keyword dropped and index.php moved or
                    // added to the front, so "DirectoryIndex index.html" becomes "DirectoryIndex
                    // index.php index.html".
                    string[] lt = match.Value.Trim().ToLower().Split(' ');
                    List<string> listVal = new List<string>(lt);
                    listVal.RemoveAt(0);
                    if (listVal.Contains("index.php"))
                    {
                        // Remove drops only the first index.php, so a duplicate later in the list
                        // stays.
                        listVal.Remove("index.php");
                    }
                    listVal.Insert(0, "index.php");
                    tmp = tmp.Replace(match.Value.Trim(), string.Format("DirectoryIndex {0}", string.Join(" ", listVal.ToArray())));
                    // The uncommented block replaces the original block text in the file.
                    fileContent = fileContent.Replace(m.Value, tmp);
                }
            }
            else
            {
                // With no dir_module block, a new one listing index.php then index.html is
                // appended at the end of the file.
                fileContent = fileContent + "\r\n<IfModule dir_module>\r\n    DirectoryIndex index.php index.html\r\n</IfModule>";
            }
        }
        /// <summary>
        /// 设置配置文件Php路径
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="fileContent"></param>
        private static void SetPHPInidir(string dir, ref string fileContent)
        {
            string settingValue = string.Empty;
            string pattern = @"^#?PHPInidir.*$";
            // The first PHPInidir line, commented or not, becomes an active line with the folder
            // in double quotes, e.g. PHPInidir "D:/php".
            Match m = Regex.Match(fileContent, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            if (m.Success)
            {
                fileContent = fileContent.Replace(m.Value.Trim(), string.Format(@"PHPInidir ""{0}""", dir));
                return;
            }
            else
            {
                //没找到PHPInidir则在最后一个LoadModule后面添加
                pattern = @"^#?LoadModule.*$";
                // Otherwise the directive goes on a new line after the last LoadModule line,
                // commented or not; a file with no LoadModule line gets nothing.
                MatchCollection matches = Regex.Matches(fileContent, pattern, RegexOptions.Multiline | RegexOptions.Compiled);
                if (matches.Count > 0)
                {
                    string sourceValue = matches[matches.Count - 1].Value.Trim();
                    // Replace matches the trimmed text of that last line, so any identical earlier
                    // line gets the addition too.
                    fileContent = fileContent.Replace(sourceValue, string.Format("{0}\r\nPHPInidir \"{1}\"", sourceValue, dir));
                }
            }
        }
        /// <summary>
        /// 设置模块
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="dllpath"></param>
        /// <param name="fileContent"></param>
        private static void SetLoadModule(string moduleName, string dllpath, ref string fileContent)
        {
            string settingValue = string.Empty;
            string pattern = string.Format(@"^#?LoadModule {0}.*$", moduleName);
            // moduleName goes into the pattern unescaped and the match is case-insensitive. The
            // first hit, commented or not, becomes an active LoadModule line with the quoted dll
            // path.
            Match m = Regex.Match(fileContent, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            if (m.Success)
            {
                fileContent = fileContent.Replace(m.Value.Trim(), string.Format(@"LoadModule {0} ""{1}""", moduleName, dllpath));
                return;
            }
            else
            {
                //没找到模块信息则在最后一个LoadModule后面添加
                pattern = @"^#?LoadModule.*$";
                MatchCollection matches = Regex.Matches(fileContent, pattern, RegexOptions.Multiline | RegexOptions.Compiled);
                if (matches.Count > 0)
                {
                    string sourceValue = matches[matches.Count - 1].Value.Trim();
                    // The new LoadModule line follows the last existing LoadModule line, and a
                    // file with none is left unchanged.
                    fileContent = fileContent.Replace(sourceValue, string.Format("{0}\r\nLoadModule {1} \"{2}\"", sourceValue, moduleName, dllpath));
                }
            }
        }
        #endregion

        #region    查看端口是否被使用
        /// <summary>
        /// 查看端口是否被使用
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <param name="port">端口</param>
        /// <returns></returns>
        public static bool IsApacheListenPort(string Apache_path,string port)
        {
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string httpd_path = config_path + "conf\\httpd.conf";
            string portname = "Listen";
            Regex rege = new Regex("^#.*");//正则表达式
            //文件流
            FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                string cr_temp_crString = temp_crString.TrimStart();
                cr_temp_crString = cr_temp_crString + "\r\n";
                if (rege.Matches(cr_temp_crString).Count == 0)
                {
                    string[] a = cr_temp_crString.Split(' ');
                    if (a[0].ToLower() == portname.ToLower())
                    {
                        string tp_port = a[1].ToString().Trim();
                        if(tp_port==port)
                        {
                            sr.Close();
                            fs.Close();
                            return true;
                        }
                    }
                }
                temp_crString = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            // There is no catch here, and false only means no uncommented Listen line carries
            // exactly this value.
            return false;
        }
        #endregion

        #region    添加端口
        /// <summary>
        /// 添加端口
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <param name="port">端口</param>
        public static void AddApacheListenPort(string Apache_path,string port)
        {
            // result counts uncommented Listen lines, so the new line is written only once.
            int result = 0;//用来判断是否成功修改
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string httpd_path = config_path + "conf\\httpd.conf";
            Regex rege = new Regex("^#.*");//正则表达式
            string portname = "Listen";
            //文件流
            FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            FileStream fs1 = new FileStream(httpd_path + ".tmp", FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs1);
            string temp_crString;
            temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                string cr_temp_crString = temp_crString.TrimStart();
                cr_temp_crString = cr_temp_crString + "\r\n";
                if (rege.Matches(cr_temp_crString).Count == 0)
                {
                    string[] a = cr_temp_crString.Split(' ');
                    if (a[0].ToLower() == portname.ToLower())
                    {
                        result = result + 1;
                        // The new Listen line goes right after the first uncommented Listen line,
                        // and a file with none gets no new line.
                        if (result == 1)
                        {
                            sw.WriteLine(temp_crString);
                            // This method does not look for an existing line with the same port.
                            // The embedded CRLF plus WriteLine's own ending leaves an empty line
                            // after the new one.
                            sw.WriteLine(portname + " " + port + "\r\n");
                        }
                        else
                        {
                            sw.WriteLine(temp_crString);
                        }
                    }
                    else
                    {
                        sw.WriteLine(temp_crString);
                    }
                }
                else
                {
                    sw.WriteLine(temp_crString);
                }
                temp_crString = sr.ReadLine();
            }
            // There is no try/catch, so a failure throws. The .tmp copy replaces the original only
            // when the loop finishes.
            sr.Close();
            fs.Close();
            sw.Close();
            fs1.Close();
            File.Delete(httpd_path);
            File.Move(httpd_path + ".tmp", httpd_path);
        }
        #endregion

        #region    获取端口正在使用列表
        /// <summary>
        /// 获取端口正在使用列表
        /// </summary>
        /// <param name="Apache_path"></param>
        /// <returns></returns>
        public static string GetApacheListPorts(string Apache_path)
        {
            string allport = string.Empty;
            string config_path = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string httpd_path = config_path + "conf\\httpd.conf";
            string portname = "Listen";
            Regex rege = new Regex("^#.*");//正则表达式
            //文件流
            FileStream fs = new FileStream(httpd_path, FileMode.Open, FileAccess.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string temp_crString = sr.ReadLine();
            while (temp_crString != null)
            {
                string cr_temp_crString = temp_crString.TrimStart();
                cr_temp_crString = cr_temp_crString + "\r\n";
                if (rege.Matches(cr_temp_crString).Count == 0)
                {
                    string[] a = cr_temp_crString.Split(' ');
                    if (a[0].ToLower() == portname.ToLower())
                    {
                        string port = a[1].ToString().Trim();
                        allport = allport + port + "，";
                    }
                }
                temp_crString = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            allport = allport.Trim();
            // The trailing separator is stripped, and a file with no Listen lines gives an empty
            // string.
            if (allport.EndsWith("，"))
            {
                allport = allport.Substring(0, allport.Length - 1);
                allport = allport.Trim();
            }
            return allport;
        }
        #endregion

        #region 支持附加站点
        /// <summary>
        /// 检查选择的Apache目录是否支持附加站点
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <returns></returns>
        public static bool HasApacheSupportedSites(string Apache_path)
        {
            string PathSp = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
            string HttpFile = PathSp + "conf\\httpd.conf";
            // Both patterns need the directive uncommented at the start of a CRLF-terminated line,
            // with exactly these relative paths.
            string httpContent = FileOperator.GetInstance(HttpFile).ReadAll();

            //<LoadModule authz_host_module modules/mod_authz_host.so>
            string LpM = "\n[ ]*LoadModule[ ]+authz_host_module[ ]+modules/mod_authz_host.so\r";
            //<Include conf/extra/httpd-vhosts.conf>
            string Inc = "\n[ ]*Include[ ]+conf/extra/httpd-vhosts.conf\r";
            //1st 模式
            Regex regLpM = new Regex(LpM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection matches1 = regLpM.Matches(httpContent);
            //2nd 模式
            Regex regInc = new Regex(Inc, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection matches2 = regInc.Matches(httpContent);
            // Support needs both the host-authorization module line and the Include of
            // httpd-vhosts.conf; either one alone gives false.
            if (matches1.Count > 0 && matches2.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 检查选择的Apache目录是否开放支持附加站点
        /// </summary>
        /// <param name="Apache_path">Apache目录</param>
        /// <returns></returns>
        public static bool OpenApacheSupportedSites(string Apache_path)
        {
             // When both lines are already active, false is returned and the file is not touched.
             if (!HasApacheSupportedSites(Apache_path))
             {
                 string PathSp = Apache_path.EndsWith("\\") ? Apache_path : Apache_path + "\\";
                 string HttpFile = PathSp + "conf\\httpd.conf";
                 string httpContent = FileOperator.GetInstance(HttpFile).ReadAll();

                 //<LoadModule authz_host_module modules/mod_authz_host.so>
                 string LpM = "\n[ ]*#?LoadModule[ ]+authz_host_module[ ]+modules/mod_authz_host.so\r";
                 //<Include conf/extra/httpd-vhosts.conf>
                 string Inc = "\n[ ]*#?Include[ ]+conf/extra/httpd-vhosts.conf\r";
                 //1st 模式
                 Regex regLpM = new Regex(LpM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                 // These patterns also accept a '#', so commented lines are found. Both lines must
                 // exist in some form, because the [0] index below throws otherwise.
                 MatchCollection matches1 = regLpM.Matches(httpContent);
                 //2nd 模式
                 Regex regInc = new Regex(Inc, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                 MatchCollection matches2 = regInc.Matches(httpContent);
                 // Every '#' in each matched line is removed, which uncomments it, and Replace on
                 // the whole text changes all identical occurrences.
                 httpContent = httpContent.Replace(matches1[0].Value, matches1[0].Value.Replace("#", ""));
                 httpContent = httpContent.Replace(matches2[0].Value, matches2[0].Value.Replace("#", ""));
                 FileOperator.GetInstance(HttpFile).WriteFile(httpContent);
                 return true;
             }
             else
                 return false;
        }
        #endregion

        #region    初始化操作
        /// <summary>
        /// 初始化操作
        /// </summary>
        /// <param name="apacheDir"></param>
        /// <returns></returns>
        public static bool InitServer(string apacheDir)
        {
            string PathSp = apacheDir.EndsWith("\\") ? apacheDir : apacheDir + "\\";
            try
            {
                //修改支持附加站点
                if (!HasApacheSupportedSites(PathSp))
                {
                    // This step writes the file itself, so the ServerRoot edit below reads the
                    // file again and keeps that change.
                    OpenApacheSupportedSites(PathSp);
                }
                //修改Apache的ServerRoot目录值
                //<ServerRoot "C:/Apache24">
                string httpContent = FileOperator.GetInstance(PathSp + "conf\\httpd.conf").ReadAll();
                // This matches the first uncommented ServerRoot line, taking everything after the
                // keyword up to the CR as its value.
                string ServerRoot = "\\n[ ]*ServerRoot [\\S ]+\\r";
                Regex regReplace = new Regex(ServerRoot, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match match = regReplace.Match(httpContent);
                // Match.Value is empty when nothing matched, and ServerRoot is then left alone.
                if (!string.IsNullOrEmpty(match.Value))
                {
                    // For ServerRoot "C:/Apache24" the old value is "C:/Apache24" with its quotes.
                    // It is replaced by the quoted folder with forward slashes, built from
                    // apacheDir rather than PathSp, so no trailing slash is added.
                    string result = match.Value.Replace("ServerRoot", "").Trim();
                    string txtresult = match.Value.Replace(result, "\"" + apacheDir.Replace("\\", "/") + "\"");
                    httpContent = httpContent.Replace(match.Value, txtresult);
                }
                // The file is written back in either case, and any exception, including one from
                // the virtual-host step, returns false.
                FileOperator.GetInstance(PathSp + "conf\\httpd.conf").WriteFile(httpContent);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
