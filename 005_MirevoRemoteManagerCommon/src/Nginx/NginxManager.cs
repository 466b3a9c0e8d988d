/*
 * Manages a local Windows nginx installation by reading and rewriting its text configuration: the
 * main conf\nginx.conf and one conf\vhosts\<name>.conf per site. Site files are built from a
 * NginxTemplate.conf beside the application. They are edited and toggled through line regexes that
 * expect "\n" before and "\r" after each directive. They are hooked into the main file by include
 * lines kept just above a "####" marker. Server blocks of the main file are read by a
 * brace-counting line scanner that rewraps each line as "\n...\r" so the same regexes apply, and
 * nginx can also be registered as a Windows service through instsrv and srvany.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Mirevo.RemoteManager.Common.Nginx
{
    /// <summary>
    /// Holds no state beyond the install directory and two relative paths, so each method rereads
    /// the files it needs and writes its changes back at once; nothing is cached between calls.
    /// </summary>
    public class NginxManager
    {
        //nginx.exe设置路径
        private string _installDir = string.Empty;
        //nginx路径
        private string _nginxPath = string.Empty;
        //总配置文件
        private string _nginxConfigurationFile = @"conf\nginx.conf";
        //单配置文件路径
        private string _nginxVHostDir = @"conf\vhosts\";
        /// <summary>
        /// 构造一个实例NginxConfigManager来管理Nginx
        /// </summary>
        /// <param name="path">nginx路径</param>
        public NginxManager(string path)
        {
            // Adds the trailing backslash only when missing, so "C:\nginx" and "C:\nginx\" both
            // become "C:\nginx\"; a null path throws here.
            _installDir = path.EndsWith(@"\") ? path : path + @"\";
        }

        /// <summary>
        /// Returns true only when the service commands and all registry writes finish without an
        /// exception.
        /// </summary>
        public bool installNginxService()
        {
            string srvanyFileName = "srvany.exe";
            string proFile = System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Substring(8).Replace('/', '\\');
            proFile = proFile.Substring(0, proFile.LastIndexOf(@"\"));
            // Each helper program is copied from the DLL folder next to the assembly only when
            // absent; these copies run outside the try, so a copy failure is thrown to the caller
            // rather than returned as false.
            if (!System.IO.File.Exists(_installDir + @"instsrv.exe"))
            {
                System.IO.File.Copy(proFile + @"\DLL\instsrv.exe", _installDir + @"instsrv.exe");
            }
            if (!System.IO.File.Exists(_installDir + srvanyFileName))
            {
                System.IO.File.Copy(proFile + @"\DLL\" + srvanyFileName, _installDir + srvanyFileName);
            }

            bool CanSucceed = false;

            try
            {
                // A hidden cmd.exe is fed commands through redirected input: change to the install
                // directory, register a service named nginx that runs srvany, then exit so
                // WaitForExit can return.
                Process p = new Process();
                p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.StandardInput.WriteLine("cd /d \"" + _installDir + "\"");
                p.StandardInput.WriteLine("instsrv nginx \"" + _installDir + srvanyFileName + "\"");
                p.StandardInput.WriteLine("exit");
                p.WaitForExit();
                p.Close();

                // The service's Parameters key gets Application, AppParameters and AppDirectory
                // values naming nginx.exe, no arguments and the install folder, which are the
                // values srvany reads to start a program.
                var regs = new Cysafen.Knight.Core.System.Register(Cysafen.Knight.Core.System.RegisterType.LocalMachine);
                string parameters = @"SYSTEM\CurrentControlSet\Services\nginx\Parameters";
                regs.CreateRegKey(parameters);
                regs.SetRegVal(parameters, "Application", _installDir + @"nginx.exe");
                regs.SetRegVal(parameters, "AppParameters", "");
                regs.SetRegVal(parameters, "AppDirectory", _installDir);
                CanSucceed = true;
            }
            catch
            {
            }
            return CanSucceed;
        }

        /// <summary>
        /// 判断是否可以进行打开多站点操作
        /// </summary>
        /// <returns></returns>
        public bool openMoreSiteWithSingleFile()
        {
            bool CanSucceed = false;
            // Succeeds only when conf\vhosts holds at least one .conf file and checkWebsite
            // agrees; checkWebsite also adds any missing include lines to the main file as a side
            // effect.
            if (Directory.Exists(_installDir + @"conf\vhosts"))
            {
                if (Directory.GetFiles(_installDir + @"conf\vhosts", "*.conf").Length > 0)
                {
                    CanSucceed = checkWebsite();//判断是否可以进行读取操作
                }
            }
            return CanSucceed;
        }

        /// <summary>
        /// 修改网站端口
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns></returns>
        public bool edtSvrPort(int port)
        {
            bool CanSucceed = false;
            try
            {
                string configuration = readConfiguration(_installDir + _nginxConfigurationFile);

                // Needs CRLF line endings, since a match must start after "\n" and end before
                // "\r". Only the first listen directive is used; with no match mc[0] throws and
                // the catch returns false.
                Regex regex = new Regex(@"\n[\s]+listen[\s]+[\d]+;\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                MatchCollection mc = regex.Matches(configuration);
                // For "\n    listen       80;\r" the value is "80"; it is replaced inside the
                // match, and the outer Replace then changes every identical line in the file.
                string value = getConfigurationValueByNodeName(mc[0], "listen");
                string rep = mc[0].Value.Replace(value, port.ToString());
                string rst = configuration.Replace(mc[0].Value, rep);
                writeConfiguration(rst, _installDir + _nginxConfigurationFile);
                CanSucceed = true;
            }
            catch
            {
                CanSucceed = false;
            }
            return CanSucceed;
        }

        /// <summary>
        /// 获取网站默认文档
        /// </summary>
        /// <returns></returns>
        public string getDefDocumentPage()
        {
            string str = string.Empty;
            // Matches an index directive whose values are words, dots and spaces; only the first
            // match in the main file counts, and no match gives an empty string.
            string pattern = @"\n[\s]+index[\s]+[\w\. ]+;\r";
            string filePath = _installDir + _nginxConfigurationFile;
            string fileTxt = readConfiguration(filePath);
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mc = reg.Match(fileTxt);
            if (!string.IsNullOrEmpty(mc.Value))
            {
                // For "\n        index  index.html index.htm;\r" the node word is dropped and the
                // rest trimmed, giving "index.html index.htm".
                string value = getConfigurationValueByNodeName(mc, "index");
                str = value.Trim();
            }
            return str;
        }

        /// <summary>
        /// 判断是否为默认站点
        /// </summary>
        /// <param name="webSiteName"></param>
        /// <returns></returns>
        public bool isDefWebSite(string webSiteName)
        {
            // Compares case-insensitively against the name of the first server block in the main
            // file, which is the first word of its server_name; a null webSiteName throws.
            WebSiteInfo siteInfo = getDefWebSite();
            return siteInfo.WebSiteName.ToLower().Equals(webSiteName.ToLower());
        }

        /// <summary>
        /// 获取默认站点信息
        /// </summary>
        /// <returns></returns>
        public WebSiteInfo getDefWebSite()
        {
            // Trim removes only the "\n" before the header line and the final "\r", so the
            // directive lines inside still carry the "\n" and "\r" the regexes need.
            string config = webSiteConfigSection().Trim();
            return getWebSiteInfo(ref config);
        }

        /// <summary>
        /// 修改默认文档
        /// </summary>
        /// <param name="defPage"></param>
        /// <returns></returns>
        public bool edtDefDocumentPage(string defPage)
        {
            bool CanSucceed = false;
            string pattern = @"\n[\s]+index[\s]+[\w\. ]+;\r";
            string filePath = _installDir + _nginxConfigurationFile;
            string fileTxt = readConfiguration(filePath);
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mc = reg.Match(fileTxt);
            // With no index directive the text is left unchanged but is still written back, and
            // the call still reports success if that write works.
            if (!string.IsNullOrEmpty(mc.Value))
            {
                string value = getConfigurationValueByNodeName(mc, "index");
                // Only the old value inside the matched line is swapped, then every identical line
                // in the file is replaced.
                string rep = mc.Value.Replace(value.Trim(), defPage);
                fileTxt = fileTxt.Replace(mc.Value, rep);
            }
            try
            {
                writeConfiguration(fileTxt, filePath);
                CanSucceed = true;
            }
            catch
            {
                CanSucceed = false;
            }
            return CanSucceed;
        }

        /// <summary>
        /// 创建一个站点
        /// </summary>
        /// <param name="site">网站实体</param>
        /// <returns></returns>
        public bool crtWebSite(WebSiteInfo site)
        {
            // Returns true only if the site file was written and its log file created; problems
            // while updating the main file are shown but do not change the result.
            bool crtStatus = false;
            
            // Two passes per path: first capitalise escape-like pairs and ensure a trailing
            // backslash, then turn every backslash into "/", so "D:\web" becomes "D:\web\" and
            // then "D:/web/".
            site.LogDir = chgSitePathToUsable(site.LogDir);
            site.Documentroot = chgSitePathToUsable(site.Documentroot);
            site.LogDir = chgSitePathToUsable(site.LogDir, true);
            site.Documentroot = chgSitePathToUsable(site.Documentroot, true);
            
            // The template is read from the application folder, not the install directory, and
            // each placeholder is replaced everywhere; for LogDir "D:/logs/" and site "a", $log
            // becomes "D:/logs/a.log".
            string fileConfig = readConfiguration(Application.StartupPath + @"\NginxTemplate.conf");
            fileConfig = fileConfig.Replace(@"$Port", site.Port.ToString());
            fileConfig = fileConfig.Replace(@"$Domain", site.Domain);
            fileConfig = fileConfig.Replace(@"$WebPath", site.Documentroot);
            fileConfig = fileConfig.Replace(@"$WebIndexPage", site.DefaultDoc);
            fileConfig = fileConfig.Replace(@"$log", site.LogDir + site.WebSiteName + ".log");

            try
            {
                // A failure to write the site file sets the result false, but the log and include
                // steps below still run.
                if (!Directory.Exists(_installDir + _nginxVHostDir))
                {
                    Directory.CreateDirectory(_installDir + _nginxVHostDir);
                }
                writeConfiguration(fileConfig, _installDir + _nginxVHostDir + site.WebSiteName + ".conf");
                crtStatus = true;
            }
            catch
            {
                crtStatus = false;
            }

            try    //检查是否存在日志文件
            {
                // The log file is checked and created in LogDir, the folder the config's access_log
                // names, and each new file is closed at once.
                if (File.Exists(site.LogDir + "\\" + site.WebSiteName + ".log"))
                {
                    //修改文件名
                    if (MessageBox.Show("在当前目录中存在有同名文件！\n把重名文件重命名为" + site.WebSiteName + ".log.bak并保存当前日志文件 （是）\n覆盖当前文件（否）", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Yes keeps the old log as ".log.bak" and starts an empty one; No
                        // truncates the existing file, since CreateText overwrites it. If the .bak
                        // file already exists, Move throws and the catch below reports it.
                        File.Move(site.LogDir + "\\" + site.WebSiteName + ".log", site.LogDir + "\\" + site.WebSiteName + ".log.bak");
                        File.CreateText(site.LogDir + "\\" + site.WebSiteName + ".log").Close();
                    }
                    else
                    {
                        File.CreateText(site.LogDir + "\\" + site.WebSiteName + ".log").Close();
                    }
                }
                else
                {
                    if (Directory.Exists(site.LogDir))
                        File.CreateText(site.LogDir + "\\" + site.WebSiteName + ".log").Close();
                    else
                    {
                        // The log folder is created when missing before the empty log file is
                        // made.
                        Directory.CreateDirectory(site.LogDir);
                        File.CreateText(site.LogDir + "\\" + site.WebSiteName + ".log").Close();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(@"创建站点日志[" + site.WebSiteName + @"]时出现错" + "\n" + err.Message, @"出错啦", MessageBoxButtons.OK, MessageBoxIcon.Error);
                crtStatus = false;
            }

            // This read is outside the try, so a missing main file throws to the caller.
            string fileTxt = readConfiguration(_installDir + _nginxConfigurationFile);
            try    //修改配置文件
            {
                // The "####" marker is where new include lines go; if absent it is placed after
                // the exact text "#gzip  on;", and if that text is missing too no marker is added.
                if (!fileTxt.Contains(@"####"))
                {
                    fileTxt = fileTxt.Replace(@"#gzip  on;", "#gzip  on;" + Environment.NewLine + "    ####");
                }
                if (Directory.Exists(_installDir + @"conf\vhosts"))
                {
                    string[] sVhostFiles = Directory.GetFiles(_installDir + @"conf\vhosts", "*.conf");
                    for (int i = 0; i < sVhostFiles.Length; i++)
                    {
                        string tStr = sVhostFiles[i];
                        // Every .conf file without an include line gets one, not only the new
                        // site, and the marker is re-appended after each insertion. For
                        // "C:\nginx\conf\vhosts\a.conf" the lines become "#a", "    include
                        // C:/nginx/conf/vhosts/a.conf;" and "    ####".
                        if (!fileTxt.Contains("include  " + tStr.Replace('\\', '/')))
                        {
                            if (fileTxt.Contains("####"))
                            {
                                fileTxt = fileTxt.Replace("####", "#" + GetSiteNameByFile(tStr.Replace('\\', '/')) + Environment.NewLine + "    include  " + tStr.Replace('\\', '/') + ";" + Environment.NewLine + "    ####");
                            }
                            else
                            {
                                MessageBox.Show(@"加载站点配置文件时出现错误" + "\n" + @"未能找到相应节点", @"站点配置节出错", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else
                {
                    // If the folder is missing here it is created, but no include line is added in
                    // this call.
                    Directory.CreateDirectory(_installDir + _nginxVHostDir);
                    MessageBox.Show(@"创建站点过程中出现错误" + "\n" + @"现问题已修复");
                }
                // Rereads the main file and writes only if the text changed; errors in this block
                // show a message without changing the returned result.
                if (readConfiguration(_installDir + _nginxConfigurationFile).CompareTo(fileTxt) != 0)
                    writeConfiguration(fileTxt, _installDir + _nginxConfigurationFile);
            }
            catch (Exception)
            {
                MessageBox.Show(@"添加到全局配置文件是出错，请删除此站点后重新添加");
            }
            return crtStatus;
        }

        /// <summary>
        /// 删除一个站点
        /// </summary>
        /// <param name="webSiteName">网站名称</param>
        /// <returns></returns>
        public bool delWebSite(string webSiteName)
        {
            bool CanSucceed = false;
            try
            {
                // File.Delete does not throw when the file is absent in an existing folder, so an
                // unknown site name still goes on to clean the main file.
                File.Delete(_installDir + _nginxVHostDir + webSiteName + ".conf");  //删除配置文件
                // Only this site's include entry is removed from the main config, so other
                // settings stay. checkWebsite then adds includes for the files that remain.
                string incPath = (_installDir + @"conf\vhosts\" + webSiteName + ".conf").Replace('\\', '/');
                string mainTxt = readConfiguration(_installDir + _nginxConfigurationFile);
                // The first Replace removes the whole entry in the form that crtWebSite and
                // checkWebsite insert (name comment, include line and the indent of the next
                // line); the second removes a bare include line written in another form.
                mainTxt = mainTxt.Replace("#" + webSiteName + Environment.NewLine + "    include  " + incPath + ";" + Environment.NewLine + "    ", "");
                mainTxt = mainTxt.Replace("include  " + incPath + ";", "");
                writeConfiguration(mainTxt, _installDir + _nginxConfigurationFile);
                // Its result is ignored; only an exception in the steps above makes the method
                // return false.
                checkWebsite();
                CanSucceed = true;
            }
            catch { CanSucceed = false; }
            return CanSucceed;
        }

        /// <summary>
        /// 编辑网站
        /// </summary>
        /// <param name="site"></param>
        /// <param name="siteOldName"></param>
        /// <returns></returns>
        public bool edtWebSite(WebSiteInfo site, string siteOldName)
        {
            bool CanSucceed = false;
            // Same two-pass path normalisation as crtWebSite, so stored paths use forward slashes
            // and end with "/".
            site.LogDir = chgSitePathToUsable(site.LogDir);
            site.Documentroot = chgSitePathToUsable(site.Documentroot);
            site.LogDir = chgSitePathToUsable(site.LogDir, true);
            site.Documentroot = chgSitePathToUsable(site.Documentroot, true);

            string filePath = _installDir + _nginxVHostDir + siteOldName + ".conf";
            // Read outside the try, so a missing file for siteOldName throws to the caller instead
            // of returning false.
            string fileTxt = readConfiguration(filePath);

            // These patterns allow an optional "#" after the newline so a disabled file, whose
            // lines start with "#", is edited too; they still need CRLF line endings.
            string patternPort = @"\n#?[\s]+listen[\s]+[\d]+;\r";
            string patternDomain = @"\n#?[\s]+server_name[\s]+[\.\w- ]+;\r";
            string patternDocumentroot = @"\n#?[\s]+root[\s]+([a-zA-Z]:\\)?[\S ]+;\r";
            string patternDefaultDoc = @"\n#?[\s]+index[\s]+[\.\w- ]+;\r";
            string patternLogDir = @"\n#?[\s]+access_log[\s]+[\.\w/\\: ]+;\r";


            // Each setter replaces the value on every matching line; a directive absent from the
            // file stays absent rather than being added.
            try
            {   //替换节点值
                //监听端口
                setConfigurationValueByRegex(patternPort, ref fileTxt, "listen", site.Port.ToString());
                //域名
                setConfigurationValueByRegex(patternDomain, ref fileTxt, "server_name", site.Domain);
                //物理路径
                setConfigurationValueByRegex(patternDocumentroot, ref fileTxt, "root", site.Documentroot);
                //默认文档
                setConfigurationValueByRegex(patternDefaultDoc, ref fileTxt, "index", site.DefaultDoc);
                //日志记录文件
                setConfigurationValueByRegex(patternLogDir, ref fileTxt, "access_log", site.LogDir + site.WebSiteName + ".log");

                // The text is written under the new name first, and the old file is deleted only
                // when the names differ ignoring case, so a rename leaves one file.
                writeConfiguration(fileTxt, _installDir + _nginxVHostDir + site.WebSiteName + ".conf");
                if (!site.WebSiteName.ToLower().Equals(siteOldName.ToLower()))
                {
                    File.Delete(filePath);
                }
                CanSucceed = true;
            }
            catch { }

            return CanSucceed;
        }

        /// <summary>
        /// 设置站点状态
        /// </summary>
        /// <param name="webSiteName"></param>
        /// <param name="isRun"></param>
        /// <returns></returns>
        public bool setWebSiteStatus(string webSiteName, bool isRun)
        {
            bool CanSucceed = false;
            string filePath = _installDir + _nginxVHostDir + webSiteName + ".conf";
            // Read outside the try, so a missing site file throws to the caller.
            string fileText = readConfiguration(filePath);
            try
            {
                if (isRun)
                {
                    // Enabling applies only to a file disabled by the branch below: strip the "#"
                    // after every newline, then drop the first character, which is the
                    // leading "#". A file that is already enabled is left as it is.
                    if (fileText.StartsWith("#"))
                        fileText = fileText.Replace("\n#", "\n").Substring(1);
                }
                else
                {
                    // Disabling prefixes "#" to the whole text and after every "\n", so every line
                    // is commented out. A file that is already disabled is left as it is.
                    if (!fileText.StartsWith("#"))
                        fileText = "#" + fileText.Replace("\n", "\n#");
                }
                writeConfiguration(fileText, filePath);
                CanSucceed = true;
            }
            catch { }
            return CanSucceed; ;
        }

        /// <summary>
        /// 返回所有站点
        /// </summary>
        /// <returns></returns>
        public ArrayList allWebSite()
        {
            ArrayList list = new ArrayList();
            // Lists every file in the folder, not only .conf files, and throws if the folder does
            // not exist. For "C:\nginx\conf\vhosts\a.conf" the result is "a"; ".conf" is removed
            // wherever it occurs in the path.
            string[] files = Directory.GetFiles(_installDir + _nginxVHostDir);
            foreach (string file in files)
            {
                string tmp = file.Replace(@".conf", "");
                list.Add(tmp.Substring(tmp.LastIndexOf(@"\") + 1));
            }
            return list;
        }

        /// <summary>
        /// 返回所有站点名
        /// </summary>
        /// <returns></returns>
        public string[] GetAllWebSiteName()
        {
            List<string> WebSiteNames = new List<string>();
            string[] files = Directory.GetFiles(_installDir + _nginxVHostDir);
            foreach (string file in files)
            {
                string tmp = file.Replace(@".conf", "");
                // Same listing as allWebSite, but Path.GetFileName takes the last path segment,
                // and the result is a string array.
                WebSiteNames.Add(Path.GetFileName(tmp));
            }
            return WebSiteNames.ToArray();
        }

        /// <summary>
        /// 以读取默认配置文件方式
        /// </summary>
        /// <returns></returns>
        public List<WebSiteInfo> allWebSiteByDefConf()
        {
            List<WebSiteInfo> siteList = new List<WebSiteInfo>();
            WebSiteInfo webSite = new WebSiteInfo();
            // Each server block of the main file becomes one entry, in file order, named by the
            // first word of its server_name.
            List<string> ssSection = webSiteAllConfigSection();
            string tmp = string.Empty;
            for (int i = 0; i < ssSection.Count; i++)
            {
                tmp = ssSection[i];
                webSite = getWebSiteInfo(ref tmp);
                siteList.Add(webSite);

            }
            return siteList;
        }

        /// <summary>
        /// 根据网站名获取网站属性(单配置文件)
        /// </summary>
        /// <param name="webSiteName">网站名称</param>
        /// <returns>WebSite</returns>
        public WebSiteInfo getWebSiteInfo(string webSiteName)
        {
            WebSiteInfo webSite = new WebSiteInfo();
            webSite.WebSiteName = webSiteName;
            string filePath = _installDir + _nginxVHostDir + webSiteName + ".conf";
            // Returns null when the file is missing or when any step below throws.
            if (!File.Exists(filePath)) return null;
            try
            {
                string fileTxt = readConfiguration(filePath);
                string tmp = string.Empty;

                string patternPort = @"\n#?[\s]+listen[\s]+[\d]+;\r";
                string patternDomain = @"\n#?[\s]+server_name[\s]+[\.\w- ]+;\r";
                string patternDocumentroot = @"\n#?[\s]+root[\s]+([a-zA-Z]:\\)?[\S ]+;\r";
                string patternDefaultDoc = @"\n#?[\s]+index[\s]+[\.\w- ]+;\r";
                string patternLogDir = @"\n#?[\s]+access_log[\s]+[\.\w/\\: ]+;\r";

                tmp = getConfigurationValueByRegex(patternPort, "listen", fileTxt);
                // A file with no listen line defaults to port 80; a non-numeric value throws,
                // which yields null.
                webSite.Port = string.IsNullOrEmpty(tmp) ? 80 : int.Parse(tmp);
                webSite.Domain = getConfigurationValueByRegex(patternDomain, "server_name", fileTxt);
                webSite.Documentroot = getConfigurationValueByRegex(patternDocumentroot, "root", fileTxt);
                webSite.DefaultDoc = getConfigurationValueByRegex(patternDefaultDoc, "index", fileTxt);
                webSite.LogDir = getConfigurationValueByRegex(patternLogDir, "access_log", fileTxt);
                // Text starting with "#" is the disabled form written by setWebSiteStatus.
                webSite.WebSiteStatus = fileTxt.StartsWith("#") ? false : true;

                //修正路径
                webSite.LogDir = chgSitePathToUsable(webSite.LogDir, false);
                webSite.Documentroot = chgSitePathToUsable(webSite.Documentroot, false);

                // Cuts the file name from the log path: "D:/logs/a.log" becomes "D:\logs\a.log"
                // and then "D:\logs". A log path with no backslash makes Substring throw, so null
                // is returned.
                webSite.LogDir = webSite.LogDir.Substring(0, webSite.LogDir.LastIndexOf(@"\"));
            }
            catch
            {
                webSite = null;
            }
            return webSite;
        }

        /// <summary>
        /// 根据节点提取节点属性(总配置文件)
        /// </summary>
        /// <param name="sectionNode"></param>
        /// <returns></returns>
        private WebSiteInfo getWebSiteInfo(ref string sectionNode)
        {
            // Parses one server block produced by the scanners. Unlike the public overload it
            // catches nothing, so a bad listen value throws to the caller, and LogDir keeps its
            // file name.
            WebSiteInfo webSite = new WebSiteInfo();
            string tmp = string.Empty;

            string patternPort = @"\n#?[\s]+listen[\s]+[\d]+;\r";
            string patternDomain = @"\n#?[\s]+server_name[\s]+[\.\w- ]+;\r";
            string patternDocumentroot = @"\n#?[\s]+root[\s]+([a-zA-Z]:\\)?[\S ]+;\r";
            string patternDefaultDoc = @"\n#?[\s]+index[\s]+[\.\w- ]+;\r";
            string patternLogDir = @"\n#?[\s]+access_log[\s]+[\.\w/\\: ]+;\r";

            tmp = getConfigurationValueByRegex(patternPort, "listen", sectionNode);
            webSite.Port = string.IsNullOrEmpty(tmp) ? 80 : int.Parse(tmp);
            webSite.Domain = getConfigurationValueByRegex(patternDomain, "server_name", sectionNode);
            webSite.Documentroot = getConfigurationValueByRegex(patternDocumentroot, "root", sectionNode);
            webSite.DefaultDoc = getConfigurationValueByRegex(patternDefaultDoc, "index", sectionNode);
            webSite.LogDir = getConfigurationValueByRegex(patternLogDir, "access_log", sectionNode);
            // An empty server_name gives an empty name, since Split on an empty string returns one
            // empty item.
            webSite.WebSiteName = webSite.Domain.Split(' ')[0];
            //修正路径
            webSite.LogDir = chgSitePathToUsable(webSite.LogDir, false);
            webSite.Documentroot = chgSitePathToUsable(webSite.Documentroot, false);

            return webSite;
        }

        private bool chkWebSiteNodeHead(string inputStr, string pattern)
        {
            bool CanSucceed = false;
            // The pattern is not anchored, so a header anywhere on the line counts, including a
            // commented "#server {"; matching ignores case.
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (reg.Matches(inputStr).Count > 0) CanSucceed = true;
            return CanSucceed;
        }

        private string webSiteConfigSection()
        {
            string tmp = string.Empty;
            // Returns the first server block of the main file as one string, each line wrapped as
            // "\n" + line + "\r" so the directive regexes can match; the result is empty if there
            // is no block.
            string pattern = @"[ ]*#?[ ]*server[ ]*\{";
            Stack iStack = new Stack();
            StringBuilder wbsection = new StringBuilder("");

            StreamReader _reader = new StreamReader(_installDir + _nginxConfigurationFile);
            while (_reader.Peek() > -1)
            {
                tmp = _reader.ReadLine();
                // Blank lines are skipped and never appended, so they neither end nor extend a
                // block.
                if (string.IsNullOrEmpty(tmp))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(wbsection.ToString()))
                {
                    if (chkWebSiteNodeHead(tmp, pattern))
                    {
                        wbsection.Append("\n" + tmp + "\r");
                        iStack.Push("{");
                    }
                }
                else
                {
                    if (iStack.Count > 0)
                    {
                        // Braces count only at an index above 0, so a brace in the first column is
                        // ignored, and a line holding both braces counts as opening. The lines "
                        // server {", "    location / {", "    }", "  }" move the depth 1, 2, 1, 0.
                        if (tmp.IndexOf(@"{") > 0)
                        {
                            iStack.Push("{");
                        }
                        else if (tmp.IndexOf(@"}") > 0)
                        {
                            iStack.Pop();
                        }

                        wbsection.Append("\n" + tmp + "\r");
                    }
                    else
                    {
                        // The closing line was already appended; the scan stops at the next
                        // non-empty line once the depth is zero.
                        break;
                    }
                }
            }
            _reader.Close();
            return wbsection.ToString();
        }

        /// <summary>
        /// Collects every server block the same way as webSiteConfigSection, but when a block has
        /// closed it stores the block and checks the current line as a possible new header.
        /// </summary>
        private List<string> webSiteAllConfigSection()
        {
            string tmp = string.Empty;
            string pattern = @"[ ]*#?[ ]*server[ ]*\{";
            Stack iStack = new Stack();
            List<string> wbsection = new List<string>();
            StringBuilder sbStr = new StringBuilder("");
            StreamReader _reader = new StreamReader(_installDir + _nginxConfigurationFile);
            while (_reader.Peek() > -1)
            {
                tmp = _reader.ReadLine();
                if (string.IsNullOrEmpty(tmp))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(sbStr.ToString()))
                {
                    if (chkWebSiteNodeHead(tmp, pattern))
                    {
                        sbStr.Append("\n" + tmp + "\r");
                        iStack.Push("{");
                    }
                }
                else
                {
                    if (iStack.Count > 0)
                    {
                        if (tmp.IndexOf(@"{") > 0)
                        {
                            iStack.Push("{");
                        }
                        else if (tmp.IndexOf(@"}") > 0)
                        {
                            iStack.Pop();
                        }

                        sbStr.Append("\n" + tmp + "\r");
                    }
                    else
                    {
                        // A block is stored only when a non-empty line follows its closing brace,
                        // so a block still open, or closed on the last line of the file, is not
                        // added.
                        wbsection.Add(sbStr.ToString());
                        sbStr.Clear();
                        if (chkWebSiteNodeHead(tmp, pattern))
                        {
                            sbStr.Append("\n" + tmp + "\r");
                            iStack.Push("{");
                        }
                    }
                }
            }
            _reader.Close();
            return wbsection;
        }

        /// <summary>
        /// Replaces the value on every line the pattern matches, in match order; with no match the
        /// text is unchanged. "\n    listen 80;\r" with "8080" becomes "\n    listen 8080;\r".
        /// </summary>
        private void setConfigurationValueByRegex(string pattern, ref string Configuration, string nodeName, string repValue)
        {
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mc = reg.Matches(Configuration);

            if (mc.Count > 0)
            {
                for (int i = 0; i < mc.Count; i++)
                {
                    string value = getConfigurationValueByNodeName(mc[i], nodeName);
                    // String.Replace changes every copy of the old value within the matched line,
                    // then every copy of that line in the whole text.
                    string rep = mc[i].Value.Replace(value, repValue);
                    Configuration = Configuration.Replace(mc[i].Value, rep);
                }
            }

        }

        /// <summary>
        /// Only the first match is read; an empty string means no match.
        /// </summary>
        private string getConfigurationValueByRegex(string pattern, string nodeName, string Configuration)
        {
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mc = reg.Matches(Configuration);
            if (mc.Count > 0)
                return getConfigurationValueByNodeName(mc[0], nodeName);
            else
                return "";
        }

        private string chgSitePathToUsable(string ChgStr)
        {
            // Two-character pairs of a backslash and one of these letters are upper-cased when
            // found past index 0, so "D:\new" becomes "D:\New"; a trailing backslash is then added
            // if missing.
            string[] sKeyword = { @"\a", @"\b", @"\e", @"\f", @"\n", @"\t", @"\r", @"\v" };
            for (int i = 0; i < sKeyword.Length; i++)
            {
                if (ChgStr.IndexOf(sKeyword[i]) > 0) ChgStr = ChgStr.Replace(sKeyword[i], sKeyword[i].ToUpper());
            }
            return ChgStr.EndsWith(@"\") ? ChgStr : ChgStr + @"\";
        }

        private string chgSitePathToUsable(string dir, bool isBackslash)
        {
            string rtnPath = string.Empty;
            // true turns backslashes into forward slashes, false turns forward slashes into
            // backslashes.
            if (isBackslash)
            {
                rtnPath = dir.Replace(@"\", @"/");
            }
            else
            {
                rtnPath = dir.Replace(@"/", @"\");
            }
            return rtnPath;
        }

        private string readConfiguration(string filePath)
        {
            // Reads the whole file; a missing or unreadable file throws to the caller.
            StreamReader sr = new StreamReader(filePath);
            string tmp = sr.ReadToEnd();
            sr.Close();
            return tmp;
        }

        /// <summary>
        /// A failed write is thrown to the caller; on success the result is a status message.
        /// </summary>
        private string writeConfiguration(string FileContent, string filePath)
        {
            // Each caller in this class ignores the returned message.
            string CanSucceed = string.Empty;
            try
            {
                // WriteAllText creates the file or overwrites its whole content.
                File.WriteAllText(filePath, FileContent);
                CanSucceed = @"写入文件成功！";
            }
            catch
            {
                CanSucceed = @"写入文件失败！";
                throw;
            }

            return CanSucceed;
        }

        private string getConfigurationValueByNodeName(Match mc, string nodeName)
        {
            // Splits the matched line on spaces, rejoins every piece that is not exactly nodeName,
            // then strips ";" and "#" and trims. For "\n#   root D:/web;\r" with "root" the result
            // is "D:/web". The comparison is case-sensitive, and tabs do not split pieces.
            string tmpConfiguration = mc.Value;
            string[] tmpErr = tmpConfiguration.Split(' ');
            string rtnValue = string.Empty;
            for (int i = 0; i < tmpErr.Length; i++)
            {
                if (!tmpErr[i].Equals(nodeName)) rtnValue = rtnValue + @" " + tmpErr[i];
            }
            if (rtnValue.IndexOf(";") > 0) rtnValue = rtnValue.Replace(@";", @"");
            if (rtnValue.IndexOf(@"#") > 0) rtnValue = rtnValue.Replace(@"#", @"");
            return rtnValue.Trim();
        }

        /// <summary>
        /// Keeps the main file's include lines in step with conf\vhosts using the same marker logic
        /// as crtWebSite. It returns false only when an include is needed and no "####" marker
        /// exists; every other path, a caught exception included, returns true.
        /// </summary>
        private bool checkWebsite()
        {
            string fileTxt;
            try
            {
                fileTxt = readConfiguration(_installDir + _nginxConfigurationFile);
                if (!fileTxt.Contains(@"####"))
                {
                    fileTxt = fileTxt.Replace(@"#gzip  on;", "#gzip  on;" + Environment.NewLine + "    ####");
                }
                if (Directory.Exists(_installDir + @"conf\vhosts"))
                {
                    string[] sVhostFiles = Directory.GetFiles(_installDir + @"conf\vhosts", "*.conf");
                    for (int i = 0; i < sVhostFiles.Length; i++)
                    {
                        string tStr = sVhostFiles[i];
                        if (!fileTxt.Contains("include  " + tStr.Replace('\\', '/')))
                        {
                            if (fileTxt.Contains("####"))
                            {
                                fileTxt = fileTxt.Replace("####", "#" + GetSiteNameByFile(tStr.Replace('\\', '/')) + Environment.NewLine + "    include  " + tStr.Replace('\\', '/') + ";" + Environment.NewLine + "    ####");
                            }
                            else
                            {
                                MessageBox.Show(@"加载站点配置文件时出现错误" + "\n" + @"未能找到相应节点", @"站点配置节出错", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                    // The main file is written only when its text changed, and only if the vhosts
                    // folder existed.
                    if (readConfiguration(_installDir + _nginxConfigurationFile).CompareTo(fileTxt) != 0) writeConfiguration(fileTxt, _installDir + _nginxConfigurationFile);
                }
                // A missing vhosts folder is created for later calls; nothing is included in this
                // call.
                if (!Directory.Exists(_installDir + @"conf\vhosts")) Directory.CreateDirectory(_installDir + @"conf\vhosts");
                return true;
            }
            catch { }
            return true;
        }

        private string GetSiteNameByFile(string ss)
        {
            // Drops the five-character ".conf" ending and everything up to the last "/", so
            // "C:/nginx/conf/vhosts/a.conf" gives "a"; a string shorter than five characters
            // throws.
            int ilast = ss.LastIndexOf('/');
            return ss.Substring(0, ss.Length - 5).Substring(ilast + 1);
        }
    }
}
