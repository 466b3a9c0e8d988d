using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using Cysafen.Knight.Core.Files;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Entity;
using Cysafen.Knight.Core.Common;

namespace Cysafen.Knight.Core.WebComponent
{
    /// <summary>
    /// Apache服务
    /// </summary>
    class ApacheManager : Cysafen.Knight.Core.WebSvrSites
    {
        /// <summary>
        /// Apache安装路径
        /// </summary>
        static string _installDir = string.Empty;
        /// <summary>
        /// 主机文件路径
        /// </summary>
        static readonly string _apacheCustomHost = @"conf\extra\";
        /// <summary>
        /// 虚拟主机文件名
        /// </summary>
        static readonly string _apacheVHosts = @"httpd-vhosts.conf";
        /// <summary>
        /// 配置文件
        /// </summary>
        static readonly string _apacheConf = @"conf\httpd.conf";
        /// <summary>
        /// 正则表达式 查找Web网站节点
        /// </summary>
        static readonly string _webNodePattern = @"#?(<VirtualHost[\s]+(((\d+\.\d+\.\d+\.)\d+)|(\*))\:[\d]+>)[\S\s]+?#?</VirtualHost>";
        /// <summary>
        /// 正则表达式 查找Web网站域名
        /// </summary>
        static readonly string _apacheSiteDomain = @"\n#?[\s]+ServerAlias[\s]+[\S ]+\r";
        /// <summary>
        /// 正则表达式 查找Web网站根目录 
        /// </summary>
        static readonly string _apacheSiteRoot = @"\n#?[\s]+DocumentRoot[\s]+[\S ]+\r";
        /// <summary>
        /// 正则表达式 查找Web默认文档
        /// </summary>
        static readonly string _apacheSiteDefDoc = @"\n[ ]*DirectoryIndex.*\r";
        /// <summary>
        /// 正则表达式 查找Web网站名称
        /// </summary>
        static readonly string _apacheSiteName = @"\n#?[\s]+ServerName[\s]+[\S]+\r";
        /// <summary>
        /// 正则表达式 查找Web日志路径
        /// </summary>
        static readonly string _apacheSiteLog = @"\n#?[\s]+ErrorLog[\s]+[\S ]+\r";
        /// <summary>
        /// 正则表达式 查找WWeb服务端口
        /// </summary>
        static readonly string _apacheSitePort = @"#?<VirtualHost[\s]+(((\d+\.\d+\.\d+\.)\d+)|(\*))\:[\d]+>\r";
        /// <summary>
        /// 正则表达式 查找Web服务侦听端口
        /// </summary>
        static readonly string _apacheDefPort = @"\nListen[ ]+\d+\r";
        /// <summary>
        /// 静态锁
        /// </summary>
        private static object lockObj = new object();
        //单例实例
        static ApacheManager instance = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ApacheFullPath"></param>
        [Obsolete("use ApacheManager() instance the class", false)]
        public ApacheManager(string ApacheFullPath)
        {
            // Stores the path with a trailing backslash in the static field, so this constructor
            // changes the install directory seen by every instance, the singleton included; all
            // file paths are built by plain concatenation onto it.
            _installDir = ApacheFullPath.EndsWith(@"\") ? ApacheFullPath : ApacheFullPath + @"\";
            //Virtual Host File not exist
            if (!Directory.Exists(_installDir + _apacheCustomHost))
            {
                // Creating conf\extra\ and an empty httpd-vhosts.conf here lets the site methods
                // read that file without checking for it first.
                Directory.CreateDirectory(_installDir + _apacheCustomHost);
            }
            if (!File.Exists(_installDir + _apacheCustomHost + _apacheVHosts))
            {
                // File.Create returns an open stream; disposing it at once leaves an empty file
                // and releases the handle before FileOpt opens the same path.
                File.Create(_installDir + _apacheCustomHost + _apacheVHosts).Dispose();
            }
        }
        /// <summary>
        /// Sets no path: an instance made this way works on whatever _installDir was last set, and
        /// while it is still empty the paths become relative, such as conf\httpd.conf.
        /// </summary>
        public ApacheManager()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ApacheFullPath"></param>
        /// <returns></returns>
        public static ApacheManager GetInstance(string ApacheFullPath)
        {
            // The empty check runs on every call, even after the singleton exists, but only the
            // path from the first call that creates the instance is used.
            if (string.IsNullOrEmpty(ApacheFullPath)) throw new ArgumentNullException("ApacheFullPath", "Service does not exist!");
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test keeps two threads that both passed the outer test from each creating
            // an instance and overwriting _installDir.
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        // Example: "C:\Apache2" becomes "C:\Apache2\", so the vhosts file resolves
                        // to C:\Apache2\conf\extra\httpd-vhosts.conf.
                        _installDir = ApacheFullPath.EndsWith(@"\") ? ApacheFullPath : ApacheFullPath + @"\";
                        //Virtual Host File not exist
                        if (!Directory.Exists(_installDir + _apacheCustomHost))
                        {
                            Directory.CreateDirectory(_installDir + _apacheCustomHost);
                        }
                        if (!File.Exists(_installDir + _apacheCustomHost + _apacheVHosts))
                        {
                            File.Create(_installDir + _apacheCustomHost + _apacheVHosts).Dispose();
                        }

                        // The instance is assigned only after the directory and the vhosts file
                        // have been prepared.
                        instance = new ApacheManager();
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// 设置Web服务端口
        /// </summary>
        /// <param name="Port">端口</param>
        /// <returns></returns>
        public bool SvrPortEdt(int Port)
        {
            // Only the first Listen line in httpd.conf is edited; when there is none, the file is
            // still written back unchanged and the method returns true.
            try
            {
                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
                var tmp = conf.ReadAll();
                //查找端口节点
                var match = Regex.Match(tmp, _apacheDefPort);
                if (match.Success)
                {
                    var p = GetConfigurationValueByNodeName(match, "Listen");
                    // The number is swapped inside the matched line instead of rebuilding it, so
                    // the leading newline, spacing and carriage return stay. Example: "\nListen
                    // 80\r" with Port 8080 gives "\nListen 8080\r", and tmp.Replace then changes
                    // every identical Listen line in the file.
                    var t = match.Value.Replace(p, Port.ToString());
                    //替换nodeValue
                    tmp = tmp.Replace(match.Value, t);
                }
                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                // Any read, match or write error ends here: it is logged and turned into false
                // instead of propagating.
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On edit service port error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获得Web服务端口
        /// </summary>
        public int SvrPort()
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            //查找端口节点
            var match = Regex.Match(tmp, _apacheDefPort);
            // Returns 80 when httpd.conf has no Listen line; the pattern admits only digits, so
            // int.Parse fails only on a number too large for int.
            if (match.Success)
            {
                return int.Parse(GetConfigurationValueByNodeName(match, "Listen"));
            }
            else return 80;
        }
        /// <summary>
        /// 设置Web服务默认文档
        /// </summary>
        /// <param name="DefPage">默认文档名称</param>
        /// <returns></returns>
        public bool SvrDefDocEdt(string DefPage)
        {
            // The first DirectoryIndex line in httpd.conf, indented or not, is the one changed,
            // along with any identical copies of it; other DirectoryIndex lines keep their values.
            try
            {
                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
                var tmp = conf.ReadAll();
                //查找默认文档节点
                var match = Regex.Match(tmp, _apacheSiteDefDoc);
                if (match.Success)
                {
                    var p = GetConfigurationValueByNodeName(match, "DirectoryIndex");
                    // Example: "\nDirectoryIndex index.html\r" with DefPage "index.php index.html"
                    // becomes "\nDirectoryIndex index.php index.html\r"; a multi-word old value is
                    // found as one string because GetConfigurationValueByNodeName rejoins the
                    // words with single spaces.
                    var t = match.Value.Replace(p, DefPage.ToString());
                    //替换nodeValue
                    tmp = tmp.Replace(match.Value, t);
                }
                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On edit server default document error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获得Web服务默认文档
        /// </summary>
        public string GetDefDoc()
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            //查找默认文档节点
            var match = Regex.Match(tmp, _apacheSiteDefDoc);
            // Returns an empty string when httpd.conf has no DirectoryIndex line.
            if (match.Success)
            {
                return GetConfigurationValueByNodeName(match, "DirectoryIndex");
            }
            else return string.Empty;
        }
        /// <summary>
        /// 创建网站
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
        public bool WebSiteCrt(WebSiteInfo site)
        {
            // The paths are converted to forward slashes on the caller's object itself, so the
            // WebSiteInfo passed in keeps the converted SiteDir and SiteLogDir after the call.
            site.SiteDir = ChangeSitePathToUsable(site.SiteDir, true);
            site.SiteLogDir = ChangeSitePathToUsable(site.SiteLogDir, true);
            try
            {
                // Only the new block is written, passing true, instead of reading and rewriting
                // the whole vhosts file as the delete and edit methods do; the block begins with
                // CRLF so it starts on its own line.
                var tmp = WebSiteNode(site);
                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheCustomHost + _apacheVHosts);
                //写文件
                conf.WriteFile(tmp, true);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On create web site error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 删除网站
        /// </summary>
        /// <param name="name">网站名</param>
        /// <returns></returns>
        public bool WebSiteDel(string name)
        {
            try
            {
                // WebSiteNode returns an empty string for an unknown name; string.Replace throws
                // ArgumentException on an empty old value, so a missing site is logged and
                // reported as false without touching the file.
                var nodeValue = WebSiteNode(name);
                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheCustomHost + _apacheVHosts);
                var tmp = conf.ReadAll();
                //删除节点
                tmp = tmp.Replace(nodeValue, "");
                //写文件
                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On delete web site error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 修改网站
        /// </summary>
        /// <param name="site"></param>
        /// <param name="oldName">原网站名</param>
        /// <returns></returns>
        public bool WebSiteEdt(WebSiteInfo site, string oldName)
        {
            try
            {
                // The old block is found by oldName and the replacement is generated from site, so
                // a rename works: the block under the old ServerName is swapped for one carrying
                // site.Name. Unlike WebSiteCrt, SiteDir and SiteLogDir are used as given, without
                // slash conversion.
                var nodeValue = WebSiteNode(oldName);
                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheCustomHost + _apacheVHosts);
                var tmp = conf.ReadAll();
                //修改节点
                var t = WebSiteNode(site);
                tmp = tmp.Replace(nodeValue, t);
                //写文件
                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On edit web site error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 设置指定网站状态
        /// </summary>
        /// <param name="Name">网站域名</param>
        /// <param name="isRun">是否启用</param>
        public bool WebSiteStatus(string Name, bool isRun)
        {
            try
            {
                // As in WebSiteDel, an unknown name leaves nodeValue empty and the Replace below
                // throws, which gives false.
                var nodeValue = WebSiteNode(Name);

                //获得配置文件数据
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheCustomHost + _apacheVHosts);
                var tmp = conf.ReadAll();
                //修改节点，启动节点
                string t = string.Empty;
                // Enabling strips every '#' in the block, including any inside values such as
                // paths. Disabling prefixes the first line and every line after a newline:
                // "<VirtualHost *:80>\r\n  ServerName a.com\r\n</VirtualHost>" becomes
                // "#<VirtualHost *:80>\r\n#  ServerName a.com\r\n#</VirtualHost>", which the
                // patterns, with their optional '#', still find.
                if (isRun) t = nodeValue.Replace("#", "");
                //关闭节点
                else t = "#" + nodeValue.Replace("\n", "\n#");
                //修改节点
                tmp = tmp.Replace(nodeValue, t);
                //写文件
                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On change web site state error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获得网站列表
        /// </summary>
        /// <returns>网站域名</returns>
        public ArrayList Sites()
        {
            ArrayList AL = new ArrayList();//站点列表
            MatchCollection matchs = WebSites();
            if (matchs.Count > 0)
            {
                foreach (Match match in matchs)
                {
                    // A block without a ServerName line yields a failed Match whose Value is
                    // empty, so an empty string is added to the list for it.
                    Match siteInfo = Regex.Match(match.Value, _apacheSiteName);
                    var s = GetConfigurationValueByNodeName(siteInfo, "ServerName");
                    AL.Add(s);
                }
            }
            return AL;
        }
        /// <summary>
        /// 获得网站详细信息
        /// </summary>
        /// <param name="Name">网站名称</param>
        /// <returns></returns>
        public WebSiteInfo SiteInfo(string Name)
        {
            // Returns null when no block has the requested ServerName; otherwise any field whose
            // line is missing keeps its WebSiteInfo default.
            WebSiteInfo siteInfo = null;
            var siteStr = this.WebSiteNode(Name);
            // Each field is read with its own pattern from the block text, and SiteStatus is true
            // unless the block begins with the '#' that WebSiteStatus adds when disabling.
            if (!string.IsNullOrEmpty(siteStr))
            {
                siteInfo = new WebSiteInfo();
                Match tmatch = null;
                string str = string.Empty;
                ////查找网站域名
                tmatch = Regex.Match(siteStr, _apacheSiteDomain, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    // Domain receives the whole ServerAlias value, so several space-separated
                    // aliases come back as one string.
                    siteInfo.Domain = GetConfigurationValueByNodeName(tmatch, "ServerAlias");
                }
                //查找网站主目录
                tmatch = Regex.Match(siteStr, _apacheSiteRoot, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    str = GetConfigurationValueByNodeName(tmatch, "DocumentRoot");
                    // DocumentRoot is written with forward slashes by WebSiteCrt; it is turned
                    // back into backslash form here.
                    siteInfo.SiteDir = ChangeSitePathToUsable(str, false);
                }
                //查找网站默认文档
                tmatch = Regex.Match(siteStr, _apacheSiteDefDoc, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    siteInfo.DefDoc = GetConfigurationValueByNodeName(tmatch, "DirectoryIndex");
                }
                //查找网站名称
                tmatch = Regex.Match(siteStr, _apacheSiteName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    siteInfo.Name = GetConfigurationValueByNodeName(tmatch, "ServerName");
                }
                //查找网站日志目录
                tmatch = Regex.Match(siteStr, _apacheSiteLog, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    // Example: ErrorLog "D:/logs/a.com-error.log" yields "D:/logs/" and then
                    // "D:\logs\"; with no slash at all LastIndexOfAny gives -1, the length becomes
                    // 0 and the folder is empty.
                    str = GetConfigurationValueByNodeName(tmatch, "ErrorLog");
                    // ErrorLog names the log file; the site's log folder is the part before its name.
                    siteInfo.SiteLogDir = ChangeSitePathToUsable(str.Substring(0, str.LastIndexOfAny(new[] { '/', '\\' }) + 1), false);
                }
                //查找网站端口
                tmatch = Regex.Match(siteStr, _apacheSitePort, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (tmatch.Success)
                {
                    // The lookbehind takes the digits right after the colon: "<VirtualHost
                    // *:8080>" gives 8080.
                    str = Regex.Match(tmatch.Value, @"(?<=:)\d+", RegexOptions.IgnoreCase | RegexOptions.Compiled).Value;
                    siteInfo.Port = int.Parse(str);
                }
                //网站状态
                siteInfo.SiteStatus = !siteStr.StartsWith("#");

                return siteInfo;
            }
            return siteInfo;
        }
        /// <summary>
        /// 网站是否已经存在
        /// </summary>
        /// <param name="Name">网站名称</param>
        /// <returns></returns>
        public bool SiteExist(string Name)
        {
            // ArrayList.Contains compares strings exactly and case-sensitively, while WebSiteNode
            // matches names ignoring case, so "A.com" and "a.com" can give different answers here
            // and there.
            return Sites().Contains(Name);
        }
        /// <summary>
        /// Php是否存在
        /// </summary>
        /// <param name="PhpPath">Php物理路径</param>
        /// <returns></returns>
        public bool ExistPhp(out string PhpPath)
        {
            // An uncommented LoadModule php5_module line is tried first; when it is present, the
            // result depends only on whether the named module file exists, and the CGI lines are
            // not examined.
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            //查找Php模块节点
            var modulepattern = "\n[ ]*LoadModule php5_module .*\r";
            var cgipattern = "\n[ ]*ScriptAlias[ ]*/php/.*\"\r";
            var actionpattern = "\n[ ]*Action[ ]*application/x-httpd-php[ ]*\"[ /\\S]*php-cgi.exe\"\r";

            string path = string.Empty;
            Match matchaction;
            var match = Regex.Match(tmp, modulepattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success)
            {
                path = GetConfigurationValueByNodeName(match, "LoadModule");
                // Example: "LoadModule php5_module "C:/php/php5apache2_2.dll"" loses the directive
                // word and the quotes, then the module name, leaving the path, which is converted
                // to backslashes and trimmed before it is returned.
                path = ChangeSitePathToUsable(path.Replace("php5_module", ""), false);
                if (File.Exists(path))
                {
                    PhpPath = path.Trim();
                    return true;
                }
                else
                {
                    PhpPath = string.Empty;
                    return false;
                }
            }
            else
            {
                // The CGI branch applies only when both a ScriptAlias /php/ line and an Action
                // line ending in php-cgi.exe are present; it joins a directory part with the text
                // after the last backslash and reports true only if that file exists.
                match = Regex.Match(tmp, cgipattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (match.Success)
                {
                    matchaction = Regex.Match(tmp, actionpattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    if (matchaction.Success)
                    {
                        var dir = GetConfigurationValueByNodeName(matchaction, "ScriptAlias");
                        dir = ChangeSitePathToUsable(dir.Replace("/php/", ""), false);
                        var file = GetConfigurationValueByNodeName(match, "Action");
                        file = ChangeSitePathToUsable(file.Replace("application/x-httpd-php", ""), false);
                        path = dir + file.Substring(file.LastIndexOf(@"\") + 1);
                        if (File.Exists(path))
                        {
                            PhpPath = path.Trim();
                            return true;
                        }
                        else
                        {
                            PhpPath = string.Empty;
                            return false;
                        }
                    }
                }
                // Reached when neither form is configured, or when the ScriptAlias line exists
                // without the Action line.
                PhpPath = string.Empty;
                return false;

            }
        }
        /// <summary>
        /// 禁用PHP
        /// </summary>
        /// <returns></returns>
        public bool DisablePhp()
        {
            // Removes the first LoadModule php5_module line and the first PHPInidir line,
            // commented or not, plus any identical copies; the file is written even when neither
            // is present, and the AddType and Include lines added by SupportPhp remain.
            try
            {
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
                var tmp = conf.ReadAll();
                Match match = Regex.Match(tmp, @"\n#?LoadModule php5_module.*\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (match.Success)
                {
                    tmp = tmp.Replace(match.Value, "");

                }
                match = Regex.Match(tmp, @"\n#?PHPInidir.*\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (match.Success)
                {
                    tmp = tmp.Replace(match.Value, "");
                }

                conf.WriteFile(tmp);
                return true;
            }
            catch (Exception Ex)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, "On disable php error:" + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 启用Php
        /// </summary>
        /// <param name="PhpDir"></param>   
        /// <returns>是否成功</returns>
        public bool SupportPhp(string PhpDir)
        {
            // The PHP folder is converted to forward slashes and passed through StringEndWith with
            // "/" because the module file name is appended directly to it: "C:\php\" becomes
            // "C:/php/", giving "C:/php/php5apache2_2.dll".
            PhpDir = ChangeSitePathToUsable(PhpDir, true);
            PhpDir = StringUtility.StringEndWith(PhpDir, @"/");
            try
            {
                FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
                var tmp = conf.ReadAll();
                Match match = Regex.Match(tmp, @"\n#?LoadModule php5_module.*\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                // An existing php5 line, commented or not, is replaced by an active one with an
                // unquoted path; in this case PHPInidir is updated only if a line for it already
                // exists.
                if (match.Success)
                {
                    tmp = tmp.Replace(match.Value, string.Format("\nLoadModule php5_module {0}php5apache2_2.dll\r", PhpDir));
                    match = Regex.Match(tmp, @"\n#?PHPInidir.*\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    if (match.Success)
                    {
                        tmp = tmp.Replace(match.Value, string.Format("\nPHPInidir \"{0}\"\r", PhpDir));
                    }
                }
                else
                {
                    // With no php5 line, the module and PHPInidir lines are inserted right after
                    // the last LoadModule line, with quoted paths; if httpd.conf has no LoadModule
                    // line at all, nothing is added.
                    var mcol = Regex.Matches(tmp, @"\n#?LoadModule.*\r", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    if (mcol.Count > 0)
                    {
                        var t1 = mcol[mcol.Count - 1].Value;
                        tmp = tmp.Replace(t1, string.Format("{0}\nLoadModule php5_module \"{1}php5apache2_2.dll\"\r\nPHPInidir \"{2}\"\r",
                            t1, PhpDir, PhpDir));
                    }
                }
                //查找MIME节点
                match = Regex.Match(tmp, "<IfModule mime_module>[\\S\\s]*?</IfModule>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                // The mime_module block is split into CRLF lines and each missing AddType line is
                // inserted before the last element, the closing </IfModule>, so it lands inside
                // the block. Example: a three-line block gets .php at index 2, then .html at index
                // 3, then .txt at index 4.
                if (match.Success)
                {
                    var mimetmp = match.Value;
                    var arr = mimetmp.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    List<string> ls = new List<string>(arr);
                    // Presence is checked against the block text as first matched, ignoring case,
                    // so a line already there in any letter case is not added again.
                    if (match.Value.IndexOf("AddType application/x-httpd-php .php", StringComparison.CurrentCultureIgnoreCase) < 0)
                    {
                        ls.Insert(ls.Count - 1, "    AddType application/x-httpd-php .php");
                    }
                    if (match.Value.IndexOf("AddType application/x-httpd-php .html", StringComparison.CurrentCultureIgnoreCase) < 0)
                    {
                        ls.Insert(ls.Count - 1, "    AddType application/x-httpd-php .html");
                    }

                    if (match.Value.IndexOf("AddType application/x-httpd-php .txt", StringComparison.CurrentCultureIgnoreCase) < 0)
                    {
                        ls.Insert(ls.Count - 1, "    AddType application/x-httpd-php .txt");
                    }
                    tmp = tmp.Replace(match.Value, string.Join("\r\n", ls.ToArray()));
                }
                // Each call appends an Include line for conf/extra/httpd-vhosts.conf, the file the
                // site methods write to, at the end of httpd.conf; _apacheCustomHost is given
                // forward slashes for it.
                conf.WriteFile(tmp + string.Format("\r\nInclude {0}{1}\r\n", ChangeSitePathToUsable(_apacheCustomHost, true), _apacheVHosts));
                // PHP's own setup runs only after httpd.conf has been written; an exception from
                // here or earlier returns false without being logged.
                PhpManager php = new PhpManager(PhpDir);
                php.InitExtPath();
                php.ConfigPHP();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 重写模块是否存在
        /// </summary>
        public bool RewriteExist()
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            // True only when the pattern finds a LoadModule rewrite_module line and that line,
            // once trimmed, does not begin with '#'; a commented or absent line gives false.
            Match match = Regex.Match(tmp, "^\n#?LoadModule rewrite_module.*\r$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string result;
            if (match.Success)
            {
                result = match.Value.Trim();
                if (result.StartsWith("#")) return false;
                else return true;
            }
            else return false;
        }
        /// <summary>
        /// 设置重写模块启用或关闭
        /// </summary>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        public bool RewriteEnable(bool isEnable)
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            // Returns false when no rewrite_module line is found, and true without writing when
            // the line is already in the requested state.
            Match match = Regex.Match(tmp, "^\n#?LoadModule rewrite_module.*\r$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string result;
            if (match.Success)
            {
                result = match.Value.Trim();
                if (isEnable)
                {
                    // Enabling drops the first character, the '#': "#LoadModule rewrite_module
                    // modules/mod_rewrite.so" becomes "\nLoadModule rewrite_module
                    // modules/mod_rewrite.so\r"; disabling below puts a '#' in front of the
                    // trimmed line instead.
                    if (result.StartsWith("#")) tmp = tmp.Replace(match.Value, string.Format("\n{0}\r", result.Substring(1)));
                    else return true;
                }
                else
                {
                    if (result.StartsWith("#")) return true;
                    tmp = tmp.Replace(match.Value, string.Format("\n#{0}\r", result));
                }
                conf.WriteFile(tmp);
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 创建虚拟目录
        /// </summary>
        /// <param name="vDir">真实路径</param>
        /// <param name="Name">虚拟目录名</param>
        public bool DefvDirCrt(string vDir, string Name)
        {
            // The physical path is stored with forward slashes and the section is written to
            // httpd.conf passing true; no DefvDirExist check is made and errors are not caught, so
            // the method either throws or returns true.
            vDir = ChangeSitePathToUsable(vDir, true);
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            conf.WriteFile(VirtualSection(vDir, Name), true);
            return true;
        }
        /// <summary>
        /// 获得默认Web虚拟目录路径
        /// </summary>
        /// <param name="name">虚拟目录名</param>
        /// <returns></returns>
        public string DefvDirPath(string name)
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            // Returns an empty string when httpd.conf has no Alias for the name.
            return VirtualDirPath(name, tmp);
        }
        /// <summary>
        /// 虚拟目录是否已经存在
        /// </summary>
        /// <param name="name">目录名</param>
        /// <returns></returns>
        public bool DefvDirExist(string name)
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheConf);
            var tmp = conf.ReadAll();
            return VirtualDirExist(name, tmp);
        }
        /// <summary>
        /// 修正CgiBins虚拟目录
        /// </summary>
        /// <returns></returns>
        public bool ResetApacheCgibinPath()
        {
            // Points ServerRoot, the htdocs and cgi-bin Directory sections and the /cgi-bin/
            // ScriptAlias at the current install directory; each step is skipped when its line is
            // not found, and the file is written back in every case.
            Match match = null;
            string oldpath = string.Empty, newpath = string.Empty;
            //新建ServerRoot
            string installDir = ChangeSitePathToUsable(_installDir, true);
            FileOpt conf = FileOpt.GetInstance(Path.Combine(installDir, _apacheConf));
            var tmp = conf.ReadAll();
            //重置ServerRoot
            match = Regex.Match(tmp, @"\nServerRoot.*\r");
            if (match.Success)
            {
                oldpath = GetConfigurationValueByNodeName(match, "ServerRoot");
                // Only the old value inside the matched line is replaced, so its quotes stay:
                // "ServerRoot "C:/old/Apache2"" becomes "ServerRoot "C:/Apache2/"".
                newpath = match.Value.Replace(oldpath, installDir);
                tmp = tmp.Replace(match.Value, newpath);
            }
            //重置Directory
            match = Regex.Match(tmp, "\n<Directory.*/htdocs\">\r");
            if (match.Success)
            {
                // Example: "<Directory "C:/old/htdocs">" drops the "<Directory" word and the
                // quotes, leaving "C:/old/htdocs>"; removing ">" gives the old folder, which is
                // replaced by "C:/Apache2/htdocs".
                oldpath = GetConfigurationValueByNodeName(match, "<Directory").Replace(">", "");
                newpath = match.Value.Replace(oldpath, string.Format("{0}htdocs", installDir));
                tmp = tmp.Replace(match.Value, newpath);
            }
            //重置ScriptAlias
            match = Regex.Match(tmp, @"\n[\s]*ScriptAlias /cgi-bin/.*\r");
            if (match.Success)
            {
                // Example: "ScriptAlias /cgi-bin/ "C:/old/cgi-bin/"" reduces to "/cgi-bin/
                // C:/old/cgi-bin/"; removing every "/cgi-bin/" and trimming leaves "C:/old", and
                // "C:/old/cgi-bin/" is then replaced with "C:/Apache2/cgi-bin/".
                oldpath = GetConfigurationValueByNodeName(match, "ScriptAlias").Replace("/cgi-bin/", "").Trim();
                newpath = match.Value.Replace(oldpath + "/cgi-bin/", string.Format("{0}cgi-bin/", installDir));
                tmp = tmp.Replace(match.Value, newpath);
            }
            //重置Cgi-Bin
            match = Regex.Match(tmp, "\n<Directory.*/cgi-bin\">\r");
            if (match.Success)
            {
                // Same reduction as for the htdocs section, applied to the Directory line ending
                // in /cgi-bin.
                oldpath = GetConfigurationValueByNodeName(match, "<Directory").Replace(">", "");
                newpath = match.Value.Replace(oldpath, string.Format("{0}cgi-bin", installDir));
                tmp = tmp.Replace(match.Value, newpath);
            }
            conf.WriteFile(tmp);
            return true;
        }
        /// <summary>
        /// 检查是否存在指定的虚拟目录
        /// </summary>
        /// <param name="name">虚拟目录名</param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        private bool VirtualDirExist(string name, string tmp)
        {
            //检测是否已经存在相同的虚拟目录
            var patternName = string.Format("\nAlias /{0} .*", name);
            // The name is placed in the pattern without escaping, so regex characters in it act as
            // pattern syntax; the space required after it keeps "doc" from matching an Alias for
            // "/docs", and case is ignored.
            var match = Regex.Match(tmp, patternName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 获得默认Web虚拟目录路径
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        private string VirtualDirPath(string name, string tmp)
        {
            var patternName = string.Format("\nAlias /{0} .*", name);
            var match = Regex.Match(tmp, patternName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success)
            {
                var str = GetConfigurationValueByNodeName(match, "Alias");
                // Example: "\nAlias /img "D:/web/pictures"\r" reduces to "/img D:/web/pictures";
                // removing "/img" and converting slashes gives "D:\web\pictures". Every occurrence
                // of "/name" is removed, including one inside the path.
                return ChangeSitePathToUsable(str.Replace(string.Format("/{0}", name), ""), false).Trim();
            }
            else return string.Empty;
        }
        /// <summary>
        /// 生成Virtual Directory节
        /// </summary>
        /// <param name="vDir">物理路径</param>
        /// <param name="Name">虚拟目录名</param>
        /// <returns></returns>
        private string VirtualSection(string vDir, string Name)
        {
            // For Name "img" and vDir "D:/web/pictures" this yields two blank lines, then Alias
            // /img "D:/web/pictures" and a Directory section for the same folder; VirtualDirExist
            // and VirtualDirPath find it again through the "\nAlias /img " line.
            StringBuilder sb = new StringBuilder("\r\n\r\n");
            sb.Append(string.Format("Alias /{0} \"{1}\"\r\n", Name, vDir));
            sb.Append(string.Format("<Directory \"{0}\">\r\n", vDir));
            sb.Append("  DirectoryIndex index.html index.htm index.php\r\n");
            sb.Append("  AllowOverride None\r\n");
            sb.Append("  Options Indexes FollowSymLinks Includes\r\n");
            sb.Append("  Order allow,deny\r\n");
            sb.Append("  Allow from all\r\n");
            sb.Append("</Directory>\r\n");
            return sb.ToString();
        }
        /// <summary>
        /// 找到所有网站节点
        /// </summary>
        /// <returns></returns>
        private MatchCollection WebSites()
        {
            FileOpt conf = FileOpt.GetInstance(_installDir + _apacheCustomHost + _apacheVHosts);
            var tmp = conf.ReadAll();
            // Matches every enabled or '#'-disabled VirtualHost block in the vhosts file, each
            // ending at its first closing tag because of the lazy match; the block text starts at
            // '#' or '<VirtualHost', without the CRLF written before it.
            return Regex.Matches(tmp, _webNodePattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
        }
        /// <summary>
        /// 找到指定的节点(该网站)
        /// </summary>
        /// <param name="SiteName">网站名称</param>
        /// <returns></returns>
        private string WebSiteNode(string SiteName)
        {
            // Returns the first block in file order whose ServerName line matches the name
            // ignoring case, or an empty string; WebSiteDel, WebSiteEdt, WebSiteStatus and
            // SiteInfo rely on that empty value for a missing site.
            MatchCollection matchs = WebSites();

            // SiteName goes into the pattern unescaped, so a '.' in a domain matches any
            // character.
            var siteStr = string.Format(@"\n#?[\s]+ServerName[\s]+{0}+\r", SiteName);

            if (matchs.Count > 0)
            {
                foreach (Match match in matchs)
                {
                    if (Regex.IsMatch(match.Value, siteStr, RegexOptions.IgnoreCase | RegexOptions.Compiled))
                    {
                        return match.Value;
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 生成一个网站节点
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
        private static string WebSiteNode(WebSiteInfo site)
        {
            StringBuilder sb = new StringBuilder("\r\n");
            sb.Append(site.Name.Equals("localhost", StringComparison.CurrentCultureIgnoreCase)
                ? string.Format("<VirtualHost 127.0.0.1:{0}>\r\n", site.Port)
                : string.Format("<VirtualHost *:{0}>\r\n", site.Port));
            sb.Append(site.Name.StartsWith("www.")
                ? string.Format("  ServerAdmin webmaster@{0}\r\n", site.Name.Replace("www.", ""))
                : string.Format("  ServerAdmin webmaster@{0}\r\n", site.Name));
            sb.Append(string.Format("  DocumentRoot \"{0}\"\r\n", site.SiteDir));
            //主机名  test.com / 127.0.0.1
            sb.Append(string.Format("  ServerName {0}\r\n", site.Name));
            //主机域名  test.com www.test.com /bbs/ ......
            sb.Append(string.Format("  ServerAlias {0}\r\n", site.Domain));
            //默认文档
            sb.Append(string.Format("  DirectoryIndex {0}\r\n", site.DefDoc));
            sb.Append(string.Format("  <Directory \"{0}\">\r\n", site.SiteDir));
            // AllowOverride follows ApacheController.Instance.RewriteExist(), so the block
            // reflects the rewrite module state at the time it is generated, not later changes.
            sb.Append("    Options Indexes FollowSymLinks\r\n");
            //开启Rewrite模块
            if (ApacheController.Instance.RewriteExist())
                //htaccess功能
                sb.Append("    AllowOverride All\r\n");
            else sb.Append("    AllowOverride None\r\n");
            sb.Append("    Order allow,deny\r\n");
            sb.Append("    Allow from all\r\n");
            sb.Append("  </Directory>\r\n");
            //日志存放位置
            sb.Append(string.Format("  ErrorLog \"{0}{1}-error.log\"\r\n", site.SiteLogDir, site.Name));
            // SiteLogDir is joined directly to the name, so it needs a trailing separator:
            // "D:/logs/" and "a.com" give "D:/logs/a.com-error.log" and
            // "D:/logs/a.com-access.log", and SiteInfo later recovers "D:/logs/" from the ErrorLog
            // line.
            sb.Append(string.Format("  CustomLog \"{0}{1}-access.log\" common\r\n", site.SiteLogDir, site.Name));
            sb.Append("</VirtualHost>");
            return sb.ToString();
        }
        /// <summary>
        /// Format Obj
        /// </summary>
        /// <param name="mc">Matched Object</param>
        /// <param name="nodeName">Node Name</param>
        /// <returns></returns>
        private string GetConfigurationValueByNodeName(Match mc, string nodeName)
        {
            // Trims the CR and LF the patterns include, splits on single spaces, drops every word
            // exactly equal to nodeName and rejoins the rest, then strips '#' and double quotes.
            // Example: "\n#  ServerName a.com\r" trims to "#  ServerName a.com", splits into "#",
            // "", "ServerName", "a.com" and ends as "a.com". A failed Match has an empty Value and
            // gives an empty string.
            string value = mc.Value.Trim();
            var arr = value.Split(' ');
            string sv = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!arr[i].Equals(nodeName)) sv += " " + arr[i];
            }
            // sv begins with a space whenever anything was kept, so IndexOf is greater than zero
            // whenever a '#' or quote appears anywhere, and every one of them is removed,
            // including any inside a path.
            if (sv.IndexOf("#") > 0) sv = sv.Replace("#", "");
            if (sv.IndexOf("\"") > 0) sv = sv.Replace("\"", "");
            return sv.Trim();
        }
        /// <summary>
        /// Format Site Path
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="isBackslash">true:change "\" to "/"  false:change "/" to "\"</param>
        private string ChangeSitePathToUsable(string dir, bool isBackslash)
        {
            // Returns dir unchanged when it has no separator to convert; a null dir throws
            // NullReferenceException at IndexOf.
            string des = dir;
            if (isBackslash)
            {
                if (dir.IndexOf(@"\") > -1)
                    des = (dir).Replace(@"\", "/");
            }
            else
            {
                if (dir.IndexOf("/") > -1)
                    des = (dir).Replace("/", @"\");
            }
            return des;
        }
    }
}
