/*
 * Manages an nginx installation by rewriting its text configuration: the main conf\nginx.conf and
 * one .conf file per site under conf\vhosts\. The install directory lives in a static field set by
 * GetInstance, the obsolete constructor or InstallDir, and each file path is built from it, so it
 * must be set before any other call. Most edits follow one pattern: read the whole file through
 * FileOpt, find a directive line with one of the static regexes, get its value through
 * GetConfigurationValueByNodeName, replace that value inside the matched text and write the file
 * back. New sites come from an embedded template with $-placeholders, and site names pass through
 * SiteConfPath before any file is touched. Most public methods catch exceptions and return false,
 * an empty string or null instead of throwing.
 */
namespace Cysafen.Knight.Core.WebComponent
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Text;
    using global::System.Text.RegularExpressions;

    using Cysafen.Knight.Core.Common;
    using Cysafen.Knight.Core.Files;
    using Cysafen.Knight.Core.System;
    using Cysafen.Knight.Entity;

    /// <summary>
    /// Nginx 管理类
    /// </summary>
    public class NginxManager : WebSvrSites
    {
        #region Fields

        /// <summary>
        /// The _install dir.
        /// </summary>
        private static string _installDir = string.Empty;

        /// <summary>
        /// The _nginx configuration file.
        /// </summary>
        private static readonly string _nginxConfigurationFile = "conf\\nginx.conf";

        /// <summary>
        /// The _nginx custom host.
        /// </summary>
        private static readonly string _nginxCustomHost = "conf\\vhosts\\";

        /// <summary>
        /// The _nginx def port pattern.
        /// </summary>
        private static readonly string _nginxDefPortPattern = "\\n[\\s]+listen[\\s]+[\\d]+[\\s]*(default)?;\\r";

        /// <summary>
        /// The _nginx def page pattern.
        /// </summary>
        private static readonly string _nginxDefPagePattern = "\\n#?[\\s]+index[\\s]+[\\.\\w- ]+;\\r";

        /// <summary>
        /// The _nginx site port.
        /// </summary>
        private static readonly string _nginxSitePort = "\\n#?[\\s]+listen[\\s]+[\\d]+;\\r";

        /// <summary>
        /// The _nginx site root.
        /// </summary>
        private static readonly string _nginxSiteRoot = "\\n#?[\\s]+root[\\s]+([a-z]:\\\\)?[\\S ]+;\\r";

        /// <summary>
        /// 站点域名节点名称
        /// </summary>
        private static readonly string _nginxSiteDomain = "\\n#?[\\s]+server_name[\\s]+[\\.\\w- ]+;\\r";

        /// <summary>
        /// 站点日志目录
        /// </summary>
        private static readonly string _nginxSiteLog = "\\n#?[\\s]+access_log[\\s]+[\\.\\w/\\\\: ]+;\\r";

        /// <summary>
        /// 实例锁
        /// </summary>
        private static object lockObj = new object();


        /// <summary>
        /// 实例对象
        /// </summary>
        private static NginxManager instance = null;

        #endregion

        #region Constructors and Destructors


        /// <summary>
        /// 初始化一个Nginx服务管理实体
        /// </summary>
        [Obsolete]
        public NginxManager(string NginxFullPath)
        {
            // Stores the path in the static field with a trailing backslash, so this constructor
            // changes the directory used by every instance, including the one GetInstance hands
            // out.
            _installDir = NginxFullPath.EndsWith("\\") ? NginxFullPath : NginxFullPath + "\\";
            // The vhosts folder is created up front because Sites lists it and site files are
            // written into it.
            if (!Directory.Exists(_installDir + _nginxCustomHost))
            {
                Directory.CreateDirectory(_installDir + _nginxCustomHost);
            }
        }

        /// <summary>
        /// Leaves the static install directory untouched; GetInstance or InstallDir must have set
        /// it before any file method runs, or paths resolve relative to the working directory.
        /// </summary>
        public NginxManager()
        { 
        
        }
        #endregion



        /// <summary>
        /// Reads and writes the same static field as GetInstance, so a new value redirects every
        /// instance; unlike GetInstance, setting it does not create the vhosts folder.
        /// </summary>
        public string InstallDir
        {
            get
            {

                return _installDir;
              
            }

            set
            {

                // A missing trailing backslash is added so concatenations such as _installDir +
                // "conf\\nginx.conf" stay valid: "C:\nginx" becomes "C:\nginx\". A null value
                // throws when EndsWith is called on it.
                _installDir = value.EndsWith("\\") ? value : value + "\\";
              
            }
        }

        #region Public Methods and Operators


        /// <summary>
        /// 获得一个Nginx服务管理实体
        /// </summary>
        public static NginxManager GetInstance(string NginxFullPath)
        {
            // Checked on every call, even after the instance exists.
            if (string.IsNullOrEmpty(NginxFullPath))
                throw new ArgumentNullException("NginxFullPath", "Service does not exist!");

            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops a thread that waited on the lock from creating a second one.
            // Later calls get the same instance and their path is not stored, so the first install
            // directory stays.
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        _installDir = NginxFullPath.EndsWith("\\") ? NginxFullPath : NginxFullPath + "\\";
                        if (!Directory.Exists(_installDir + _nginxCustomHost))
                        {
                            Directory.CreateDirectory(_installDir + _nginxCustomHost);
                        }

                        instance = new NginxManager();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 开启多站点支持
        /// </summary>
        /// <returns>
        /// 操作结果
        /// </returns>
        public bool OpenMoreSites()
        {
            try
            {
                FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
                var wp = fopt.ReadAll();
                // When the include is already there, true is returned without rewriting the file,
                // so repeated calls add no second include.
                if (wp.IndexOf("include vhosts/*;") >-1)
                     return true;

                // The insert point is the literal text "#gzip  on;" with two spaces; each
                // occurrence gets the include line after it.
                wp = wp.Replace("#gzip  on;", string.Format("#gzip  on;\r\n\r\n    include {0}/*;\r\n", "vhosts"));
                fopt.WriteFile(wp);
                // Makes sure the folder named in the include exists.
                Directory.CreateDirectory(_installDir + _nginxCustomHost);
                return true;
            }
            catch
            {
                // Any exception returns false and, unlike the other editing methods, nothing is
                // logged.
                return false;
            }
        }

        /// <summary>
        /// 设置服务端口号
        /// </summary>
        /// <param name="Port">
        /// 端口号
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool SvrPortEdt(int Port)
        {
            var result = false;
            try
            {
                FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
                var wp = fopt.ReadAll();
                // The pattern needs a line that starts after '\n' with whitespace, then "listen",
                // a number, an optional "default" and ';' directly followed by '\r', so only CRLF
                // text matches and a commented "#listen" line does not; the first such line in
                // nginx.conf is the one edited.
                Match mc = Regex.Match(wp, _nginxDefPortPattern);
                if (mc.Success)
                {
                    // For "\n    listen       80 default;\r" the node value is "80 default", and
                    // Split(' ')[0] keeps only the port "80".
                    var nodV = GetConfigurationValueByNodeName(mc, "listen").Split(' ')[0];
                    // Only the old port text inside the matched line is swapped, so with Port 8080
                    // the line becomes "\n    listen       8080 default;\r" and its spacing and
                    // "default" are kept.
                    var nodS = mc.Value.Replace(nodV, Port.ToString());
                    // String.Replace changes every identical copy of that line in the file, not
                    // only the first.
                    wp = wp.Replace(mc.Value, nodS);
                }

                // When no listen line matched, the unchanged text is written back and true is
                // returned.
                fopt.WriteFile(wp);
                result = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false instead of being thrown.
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On edit server port error:" + ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 获得当前监听端口
        /// </summary>
        /// <returns> 监听端口 </returns>
        public int SvrPort()
        {
            // Unlike the editing methods, read errors are not caught here and reach the caller.
            FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
            var wp = fopt.ReadAll();
            Match mc = Regex.Match(wp, _nginxDefPortPattern);
            if (mc.Success)
            {
                // The pattern guarantees digits, so int.Parse gets e.g. "80" out of "80 default".
                return int.Parse(GetConfigurationValueByNodeName(mc, "listen").Split(' ')[0]);
            }

            // 80 is returned when no listen line of the expected form is found.
            return 80;
        }

        /// <summary>
        /// 设置默认文档
        /// </summary>
        /// <param name="DefPage"> 默认页名称  多个以|分开 </param>
        /// <returns> 执行结果 </returns>
        public bool SvrDefDocEdt(string DefPage)
        {
            var result = false;
            try
            {
                FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
                var wp = fopt.ReadAll();
                // Rejects ';', braces, CR and LF, which would end the index directive early or add
                // lines; the exception is caught below, so nothing is written and false is
                // returned.
                CheckConfigValue(DefPage, "DefPage");
                // The default-page pattern allows a leading '#', so the first index line in
                // nginx.conf is used even when it is commented out.
                Match mc = Regex.Match(wp, _nginxDefPagePattern);
                if (mc.Success)
                {
                    // For "\n    index  index.html index.htm;\r" nodV is "index.html index.htm";
                    // with DefPage "default.php|index.html" the line becomes "\n    index
                    // default.php index.html;\r".
                    var nodV = GetConfigurationValueByNodeName(mc, "index");
                    // The documented '|' separator is turned into the space separator nginx
                    // expects.
                    var nodS = mc.Value.Replace(nodV, DefPage.Replace('|', ' '));
                    wp = wp.Replace(mc.Value, nodS);
                }

                // The file is written back even when no index line matched.
                fopt.WriteFile(wp);
                result = true;
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On edit server default document error:" + ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 获得默认文档
        /// </summary>
        /// <returns> 默认文档列表 </returns>
        public string GetDefDoc()
        {
            var result = string.Empty;
            try
            {
                FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
                var wp = fopt.ReadAll();
                Match mc = Regex.Match(wp, _nginxDefPagePattern);
                if (mc.Success)
                {
                    // The value comes back with nginx's space separators, e.g. "index.html
                    // index.htm", not with the '|' that SvrDefDocEdt accepts; no match or any
                    // error gives an empty string.
                    result = GetConfigurationValueByNodeName(mc, "index").Trim();
                }
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On get server default document error:" + ex.Message);
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// 创建站点
        /// </summary>
        /// <param name="site">
        /// 站点实体对象
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool WebSiteCrt(WebSiteInfo site)
        {
            // The first overload adds a trailing backslash and the second turns backslashes into
            // forward slashes, so "D:\www" becomes "D:\www\" and then "D:/www/", the form written
            // into the template. These steps change the caller's WebSiteInfo before validation, so
            // it stays changed even when creation fails.
            site.SiteLogDir = this.ChangeSitePathToUsable(site.SiteLogDir);
            site.SiteDir = this.ChangeSitePathToUsable(site.SiteDir);
            site.SiteLogDir = this.ChangeSitePathToUsable(site.SiteLogDir, true);
            site.SiteDir = this.ChangeSitePathToUsable(site.SiteDir, true);
            try
            {
                // SiteConfPath validates the name before anything is read or written; a name that
                // leaves the vhosts folder throws into the catch below.
                var confFile = SiteConfPath(site.Name);
                // Each of these values goes into a directive line, so ';', braces and line breaks
                // are refused here.
                CheckSiteValues(site);
                Assembly execAssembly = Assembly.GetExecutingAssembly();

                // ref string soure code
                Stream StreamSourceCode = execAssembly.GetManifestResourceStream("Cysafen.Knight.Core.NginxTemplate.conf");

                var textCode = new StringBuilder(string.Empty);
                var bytes = new Byte[1024];
                int readCount;
                // Reads the resource in 1024-byte chunks, decoding each with the system default
                // code page.
                while ((readCount = StreamSourceCode.Read(bytes, 0, bytes.Length)) > 0)
                {
                    textCode.Append(Encoding.Default.GetString(bytes, 0, readCount));
                }

                // StringBuilder.Replace swaps every occurrence of each placeholder, not only the
                // first.
                textCode = textCode.Replace("$Port", site.Port.ToString());
                textCode = textCode.Replace("$Domain", site.Domain);
                textCode = textCode.Replace("$WebPath", site.SiteDir);
                textCode = textCode.Replace("$WebIndexPage", site.DefDoc);
                // The log file is the log folder plus the site name, e.g. "D:/logs/" and "blog"
                // give "D:/logs/blog.log"; WebSiteEdt writes the same layout and SiteInfo splits
                // it back apart.
                textCode = textCode.Replace("$log", site.SiteLogDir + site.Name + ".log");
                // File.WriteAllText creates the file or overwrites one of the same name, so
                // calling this for an existing site replaces its whole configuration.
                File.WriteAllText(confFile, textCode.ToString());
                return true;
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On create web site error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="name">
        /// 站点名称
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool WebSiteDel(string name)
        {
            string proFile;
            try
            {
                // An invalid name is logged and reported as false rather than thrown.
                proFile = SiteConfPath(name);
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On delete web site error:" + ex.Message);
                return false;
            }

            // A site whose file is already gone counts as deleted, and true is returned.
            if (File.Exists(proFile))
            {
                try
                {
                    File.Delete(proFile);
                    return true;
                }
                catch (Exception ex)
                {
                    Logs lg = new Logs();
                    lg.WriteLog(LogFile.Error, "On delete web site error:" + ex.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 站点修改
        /// </summary>
        /// <param name="site">
        /// 站点实体对象
        /// </param>
        /// <param name="oldName">
        /// 名称
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool WebSiteEdt(WebSiteInfo site, string oldName)
        {
            // Same path preparation as WebSiteCrt, so the values match the forward-slash form the
            // site files hold, and the caller's object is changed here too.
            site.SiteLogDir = this.ChangeSitePathToUsable(site.SiteLogDir);
            site.SiteDir = this.ChangeSitePathToUsable(site.SiteDir);
            site.SiteLogDir = this.ChangeSitePathToUsable(site.SiteLogDir, true);
            site.SiteDir = this.ChangeSitePathToUsable(site.SiteDir, true);
            try
            {
                // Both names are validated before the old file is read.
                var oldFile = SiteConfPath(oldName);
                var newFile = SiteConfPath(site.Name);
                CheckSiteValues(site);
                FileOpt fopt = FileOpt.GetInstance(oldFile);
                // Each SetConfigSectionByRegex call below rewrites every line matching its
                // pattern, commented ones included; the new file is built from the old file's
                // text, not from the template, so lines not named below are kept.
                var wp = fopt.ReadAll();

                // 修改端口
                SetConfigSectionByRegex(_nginxSitePort, ref wp, "listen", site.Port.ToString());

                // 修改域名
                SetConfigSectionByRegex(_nginxSiteDomain, ref wp, "server_name", site.Domain);

                // 修改站点根目录
                SetConfigSectionByRegex(_nginxSiteRoot, ref wp, "root", site.SiteDir);

                // 修改默认文档
                SetConfigSectionByRegex(_nginxDefPagePattern, ref wp, "index", site.DefDoc);

                // 修改日志目录
                SetConfigSectionByRegex(_nginxSiteLog, ref wp, "access_log", site.SiteLogDir+site.Name+".log");
                // The new file is written before the old one is deleted, so a failed write leaves
                // the old file in place.
                fopt.WriteFile(wp, newFile);
                // Comparison ignores case, so a rename that only changes case keeps the file
                // just written.
                if (!site.Name.Equals(oldName, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(oldFile);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On edit web site error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 站点状态切换
        /// </summary>
        /// <param name="Name">
        /// 站点名称
        /// </param>
        /// <param name="isRun">
        /// 是否运行
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool WebSiteStatus(string Name, bool isRun)
        {
            try
            {
                FileOpt fopt = FileOpt.GetInstance(SiteConfPath(Name));
                var conf = fopt.ReadAll();
                // Example: "server {\r\n    listen 81;" is disabled to "#server {\r\n#    listen
                // 81;", and enabling turns it back into the original text.
                if (isRun)
                {
                    // Enabling removes the "#" after every newline and then drops the first
                    // character, the '#' added when the site was disabled. An enabled file is
                    // left as it is.
                    if (conf.StartsWith("#"))
                        conf = conf.Replace("\n#", "\n").Substring(1);
                }
                else
                {
                    // Disabling prefixes every line with "#". A disabled file is left as it is.
                    if (!conf.StartsWith("#"))
                        conf = "#" + conf.Replace("\n", "\n#");
                }

                // The file is rewritten even when the site was already in the requested state.
                fopt.WriteFile(conf);
                return true;
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On change web site state error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获得站点名称列表
        /// </summary>
        /// <returns>
        /// 站点名称列表
        /// </returns>
        public ArrayList Sites()
        {
            ArrayList sites = new ArrayList();

            // Lists every file in conf\vhosts\, whatever its extension; a missing folder throws to
            // the caller.
            string[] strfile = Directory.GetFiles(_installDir + _nginxCustomHost);

            foreach (var s in strfile)
            {
                // Removes ".conf" wherever it appears in the path, then keeps the text after the
                // last backslash: "C:\nginx\conf\vhosts\blog.conf" gives "blog".
                var value = s.Replace(".conf", "");
                sites.Add(value.Substring(value.LastIndexOf("\\") + 1));
            }
            return sites;
        }

        /// <summary>
        /// 获取站点信息
        /// </summary>
        /// <param name="Name">
        /// 站点名称
        /// </param>
        /// <returns>
        /// 站点实体对象
        /// </returns>
        public WebSiteInfo SiteInfo(string Name)
        {
            var site = new WebSiteInfo();
            try
            {
                var fileName = SiteConfPath(Name);
                // No file for the name gives null, the same result as any read error.
                if (!File.Exists(fileName))
                    return null;

                FileOpt fopt = FileOpt.GetInstance(fileName);
                var section = fopt.ReadAll();
                // Uses the first "listen <number>;" line; a line with "default" does not match,
                // and no match gives an empty string and so the fallback port 80.
                var port = GetConfigurationValueByNodeName(_nginxSitePort, "listen", section);
                site.Port = string.IsNullOrEmpty(port) ? 80 : int.Parse(port);
                site.Domain = GetConfigurationValueByNodeName(_nginxSiteDomain, "server_name", section);
                site.DefDoc = GetConfigurationValueByNodeName(_nginxDefPagePattern, "index", section);
                // Values come back in the form the site file holds, e.g. "D:/www/" for SiteDir
                // when WebSiteCrt wrote it.
                site.SiteDir = GetConfigurationValueByNodeName(_nginxSiteRoot, "root", section);
                // access_log names the log file; the site's log folder is the part before its name,
                // without the separator that WebSiteEdt adds again.
                var log = GetConfigurationValueByNodeName(_nginxSiteLog, "access_log", section);
                // For "D:/logs/blog.log" the last separator is at index 7, giving "D:/logs"; with
                // no separator, Math.Max keeps the length at 0 and the folder is empty.
                site.SiteLogDir = log.Substring(0, Math.Max(0, log.LastIndexOfAny(new[] { '/', '\\' })));
                // A file that starts with "#" is the disabled state WebSiteStatus writes.
                site.SiteStatus = !section.StartsWith("#");
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On get web site information error:" + ex.Message);
                site = null;
            }

            return site;
        }

        /// <summary>
        /// 验证同名站点是否存在
        /// </summary>
        /// <param name="Name">
        /// 站点名称
        /// </param>
        /// <returns>
        /// 存在 返回 <c>true</c> ；如果不存在 返回 <c>false</c> 。
        /// </returns>
        public bool SiteExist(string Name)
        {
            try
            {
                // A name that SiteConfPath rejects counts as not existing instead of throwing.
                return File.Exists(SiteConfPath(Name));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获得站点配置文件路径（仅限 vhosts 目录内）
        /// </summary>
        private string SiteConfPath(string name)
        {
            // GetFullPath resolves "..", so a name is accepted only when its file sits directly in
            // vhosts: "blog" passes, while "..\nginx" resolves into conf\ and "a\b" into
            // vhosts\a\, and both throw. baseDir keeps the trailing backslash of "conf\vhosts\",
            // which is why one is appended before comparing; case is ignored.
            var baseDir = Path.GetFullPath(_installDir + _nginxCustomHost);
            var file = Path.GetFullPath(_installDir + _nginxCustomHost + name + ".conf");
            if (!string.Equals(Path.GetDirectoryName(file) + "\\", baseDir, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid site name.", "name");
            // The name also ends up in the access_log path, so it gets the same character check as
            // the other values.
            CheckConfigValue(name, "name");
            return file;
        }

        /// <summary>
        /// 验证站点配置值
        /// </summary>
        private static void CheckSiteValues(WebSiteInfo site)
        {
            // Port is an int and needs no check; the name is checked separately in SiteConfPath.
            CheckConfigValue(site.Domain, "Domain");
            CheckConfigValue(site.SiteDir, "SiteDir");
            CheckConfigValue(site.SiteLogDir, "SiteLogDir");
            CheckConfigValue(site.DefDoc, "DefDoc");
        }

        /// <summary>
        /// 验证配置值不含 nginx 指令分隔符
        /// </summary>
        private static void CheckConfigValue(string value, string paramName)
        {
            // Null passes; any ';', '{', '}', CR or LF throws an ArgumentException naming the
            // parameter, since each of these could end a directive or start a new line or block.
            if (value != null && value.IndexOfAny(new[] { ';', '{', '}', '\r', '\n' }) > -1)
                throw new ArgumentException("Invalid configuration value.", paramName);
        }

        /// <summary>
        /// 创建虚拟目录
        /// </summary>
        /// <param name="vDir">
        /// 目录路径
        /// </param>
        /// <param name="Name">
        /// 虚拟目录名称
        /// </param>
        /// <returns>
        /// 执行结果
        /// </returns>
        public bool DefvDirCrt(string vDir, string Name)
        {
            // Adds a virtual directory to the first server block of nginx.conf: the block's text
            // is read, its closing brace cut off, three location blocks appended and the brace
            // restored, then the whole file is rebuilt around it.
            try
            {
                CheckConfigValue(vDir, "vDir");
                CheckConfigValue(Name, "Name");
                vDir = StringUtility.StringEndWith(vDir, "\\");
                // With vDir "D:\data\" this gives "D:/data/", the form used in the alias, root and
                // SCRIPT_FILENAME lines.
                vDir = ChangeSitePathToUsable(vDir, true);
                var secNode = DefSectionNode();
                // Everything up to the block's last '}' is kept, so the new locations land inside
                // the server block; the "    }" appended below closes it again.
                var newNode = secNode.Substring(0, secNode.LastIndexOf("}"));

                // 创建虚拟路径
                newNode += VirtualSection(vDir, Name);

                // 创建虚拟路径的PHP支持
                newNode += VirtualPHPSection(vDir, Name);

                // 原始虚拟PHP支持
                newNode += OpenDefPHPSetting();
                newNode += "    }";

                // UptConfSection reads the file again and must finish and close its reader before
                // WriteFile replaces nginx.conf.
                var str = UptConfSection(newNode);
                FileOpt.GetInstance(_installDir + _nginxConfigurationFile).WriteFile(str);

                return true;
            }
            catch
            {
                // Any failure returns false without logging; a value refused by CheckConfigValue
                // fails before anything is written.
                return false;
            }
        }

        /// <summary>
        /// 重新生成带有新添加虚拟目录配置选项的节点
        /// </summary>
        /// <param name="temp">
        /// 新的虚拟目录节点
        /// </param>
        /// <returns>
        /// 新的配置文件
        /// </returns>
        private string UptConfSection(string temp)
        {
            // Copies nginx.conf line by line but leaves out each line inside a server block,
            // tracked with the same brace stack as DefSectionNode; the rebuilt block in temp is
            // added once, just before the first line that follows the first server block, so it
            // takes that block's place.
            var sbContent = new StringBuilder(string.Empty);
            string pattern = @"[ ]*#?[ ]server[ ]*\{";
            var srv = new Stack();
            var str = string.Empty;

            // Flag makes the insert happen only once; count stays 0 until a server line has been
            // seen, so lines before the first block are copied unchanged.
            var Flag = false;
            var count = 0;
            StreamReader reader = new StreamReader(_installDir + _nginxConfigurationFile);
            while (reader.Peek() > -1)
            {
                str = reader.ReadLine();
                if (this.ChkStrExist(str, pattern))
                {
                    srv.Push("{");
                    count++;
                }
                else
                {
                    if (srv.Count > 0)
                    {
                        // Only one brace per line is counted and a brace in column 0 is not, so
                        // the scan depends on indented, one-brace-per-line formatting.
                        if (str.IndexOf("{") > 0)
                        {
                            srv.Push("{");
                            count++;
                        }
                        else if (str.IndexOf("}") > 0)
                        {
                            srv.Pop();
                            count++;
                        }
                    }
                    else
                    {
                        if (!Flag)
                        {
                            if (count > 0)
                            {
                                sbContent.AppendLine(temp);
                                Flag = true;
                            }
                        }

                        // Lines are rejoined with CRLF, which the '\r'-terminated patterns
                        // elsewhere need.
                        sbContent.Append(string.Format("{0}\r\n", str));
                    }
                }
            }

            reader.Close();
            return sbContent.ToString();
        }

        /// <summary>
        /// 得到虚拟目录实际路径
        /// </summary>
        /// <param name="name">
        /// 虚拟目录名称
        /// </param>
        /// <returns>
        /// 虚拟目录实际路径
        /// </returns>
        public string DefvDirPath(string name)
        {
            // Read errors are not caught and reach the caller.
            FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
            var wp = fopt.ReadAll();
            // Returns the folder that holds the virtual directory, or an empty string when none
            // has that name.
            return this.VirtualDirPath(name, wp);
        }

        /// <summary>
        /// 验证虚拟目录是否存在
        /// </summary>
        /// <param name="name">
        /// 虚拟目录名称
        /// </param>
        /// <returns>
        /// 存在 返回 <c>true</c> ；如果不存在 返回 <c>false</c> 。
        /// </returns>
        public bool DefvDirExist(string name)
        {
            FileOpt fopt = FileOpt.GetInstance(_installDir + _nginxConfigurationFile);
            var wp = fopt.ReadAll();
            return this.VirtualDirExist(name, wp);
        }

        /// <summary>
        /// The virtual dir exist.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="tmp">
        /// The tmp.
        /// </param>
        /// <returns>
        /// The virtual dir exist.
        /// </returns>
        private bool VirtualDirExist(string name, string tmp)
        {
            // Only an alias line that ends in the given name counts as a match.
            var pattern = @"\n\s*Alias .*[/\\]" + Regex.Escape(name) + ";";
            // Regex.Escape keeps regex characters in the name literal; with IgnoreCase the pattern
            // also finds the lowercase "alias" lines VirtualSection writes, e.g. "\n
            // alias D:/data/img;" for the name "img".
            Match mc = Regex.Match(
                tmp, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (mc.Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The virtual dir path.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="tmp">
        /// The tmp.
        /// </param>
        /// <returns>
        /// The virtual dir path.
        /// </returns>
        private string VirtualDirPath(string name, string tmp)
        {
            var pattern = @"\n\s*Alias .*[/\\]" + Regex.Escape(name) + ";";
            Match mc = Regex.Match(
                tmp, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (mc.Success)
            {
                // For that line the node value is "D:/data/img"; removing the name leaves
                // "D:/data/", and the slash swap below gives "D:\data\".
                var ostr = GetConfigurationValueByNodeName(mc, "alias").Replace(name, "");
                return this.ChangeSitePathToUsable(ostr, false).Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// The virtual section.
        /// </summary>
        /// <param name="vDir">
        /// The v dir.
        /// </param>
        /// <param name="Name">
        /// The name.
        /// </param>
        /// <returns>
        /// The virtual section.
        /// </returns>
        private string VirtualSection(string vDir, string Name)
        {
            // For vDir "D:/data/" and Name "img" this yields "location /img {" with "alias
            // D:/data/img;", so vDir must end with a separator for the alias to point inside it.
            var result = new StringBuilder("\r\n");
            result.Append("        location /" + Name + " {\r\n");
            result.Append(string.Format("            alias {0}{1};\r\n", vDir, Name));
            result.Append("            index index.html index.htm index.php;\r\n");
            result.Append("        }\r\n");
            return result.ToString();
        }

        /// <summary>
        /// The virtual php section.
        /// </summary>
        /// <param name="vDir">
        /// The v dir.
        /// </param>
        /// <param name="Name">
        /// The name.
        /// </param>
        /// <returns>
        /// The virtual php section.
        /// </returns>
        private string VirtualPHPSection(string vDir, string Name)
        {
            var result = new StringBuilder("\r\n");
            result.Append("        location ~^/" + Name + "/.+\\.php$ {");
            result.Append(string.Format("\r\n            root           {0};\r\n", vDir));
            result.Append(string.Format("            rewrite        /{0}/(.*\\.php?)    /$1 break;", Name));
            result.Append("\r\n            include        fastcgi_params;\r\n");
            result.Append("            fastcgi_pass   127.0.0.1:9000;\r\n");
            result.Append("            fastcgi_index  index.php;\r\n");
            result.Append(string.Format("            fastcgi_param  SCRIPT_FILENAME    {0}$fastcgi_script_name;\r\n", vDir));
            result.Append("       }\r\n");
            return result.ToString();
        }

        /// <summary>
        /// The virtual php section exist.
        /// </summary>
        /// <param name="Name">
        /// The name.
        /// </param>
        /// <param name="tmp">
        /// The tmp.
        /// </param>
        /// <returns>
        /// The virtual php section exist.
        /// </returns>
        private bool VirtualPHPSectionExist(string Name, string tmp)
        {
            var pattern = string.Format("\n[ ]*location ~^/{0}/.+\\.php$ {{\r", Name);
            Match mc = Regex.Match(
                tmp, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (mc.Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 开启默认的PHP支持配置
        /// </summary>
        /// <returns>
        /// 开启默认支持的配置
        /// </returns>
        public string OpenDefPHPSetting()
        {
            // Builds the general PHP location that DefvDirCrt appends after the virtual-directory
            // locations.
            var result = new StringBuilder("\r\n");
            result.Append("       location ~ \\.php$ {");
            // Root and SCRIPT_FILENAME point to the "html" folder under the install directory,
            // with forward slashes.
            var installDir = this.ChangeSitePathToUsable(this.ChangeSitePathToUsable(_installDir), true);
            // With _installDir "C:\nginx\" the first overload upper-cases the "\n" pair to give
            // "C:\Nginx\", and the slash swap makes the root "C:/Nginx/html".
            result.Append(string.Format("\r\n            root           {0}html;", installDir));
            result.Append("\r\n            fastcgi_pass   127.0.0.1:9000;\r\n");
            result.Append("            fastcgi_index  index.php;\r\n");
            result.Append(string.Format("            fastcgi_param  SCRIPT_FILENAME  {0}html$fastcgi_script_name;\r\n", installDir));
            result.Append("            include        fastcgi_params;\r\n");
            result.Append("        }\r\n");
            return result.ToString();
        }

        /// <summary>
        /// 是否配置了默认的PHP支持
        /// </summary>
        /// <param name="tmp">
        /// </param>
        /// <returns>
        /// 是否配置了默认的PHP支持
        /// </returns>
        private bool DefPHPSupportExist(string tmp)
        {
            var pattern = "\n[ ]*location ~ \\.php$ {\r";
            Match mc = Regex.Match(
                tmp, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (mc.Success)
                return true;
            else
                return false;
        }

        // begin部分配置文件操作 
        /// <summary>
        /// 得到默认的站点节点
        /// </summary>
        /// <returns>
        /// 默认的站点节点
        /// </returns>
        private string DefSectionNode()
        {
            // Returns the first server block of nginx.conf: collecting starts at the first line
            // matching the pattern, one with a space right before "server" and then '{' such as "
            // server {"; nested braces are tracked on a stack and the scan stops at the first line
            // after the stack empties. Empty lines are skipped, and a file without such a line
            // gives an empty string.
            string pattern = @"[ ]*#?[ ]server[ ]*\{";
            var strs = new StringBuilder(string.Empty);
            var srv = new Stack();
            var str = string.Empty;
            StreamReader reader = new StreamReader(_installDir + _nginxConfigurationFile);
            while (reader.Peek() > -1)
            {
                str = reader.ReadLine();
                if (string.IsNullOrEmpty(str))
                    continue;
                if (string.IsNullOrEmpty(strs.ToString()))
                {
                    if (this.ChkStrExist(str, pattern))
                    {
                        // Each kept line is wrapped as "\n" + line + "\r", the framing the
                        // directive patterns match on.
                        strs.Append("\n" + str + "\r");
                        srv.Push("{");
                    }
                }
                else
                {
                    if (srv.Count > 0)
                    {
                        if (str.IndexOf("{") > 0)
                        {
                            srv.Push("{");
                        }
                        else if (str.IndexOf("}") > 0)
                        {
                            srv.Pop();
                        }

                        strs.Append("\n" + str + "\r");
                    }
                    else
                        break;
                }
            }

            reader.Close();
            return strs.ToString();
        }

        /// <summary>
        /// 得到站点节点
        /// </summary>
        /// <returns>
        /// 站点节点
        /// </returns>
        private List<string> AllSectionNode()
        {
            // Uses the same server-line pattern, brace stack and "\n…\r" line framing as
            // DefSectionNode.
            string pattern = @"[ ]*#?[ ]server[ ]*\{";
            var strs = new StringBuilder(string.Empty);
            var srv = new Stack();
            var str = string.Empty;
            var lstSection = new List<string>();
            StreamReader reader = new StreamReader(_installDir + _nginxConfigurationFile);
            while (reader.Peek() > -1)
            {
                str = reader.ReadLine();
                if (string.IsNullOrEmpty(str))
                    continue;
                if (string.IsNullOrEmpty(strs.ToString()))
                {
                    if (this.ChkStrExist(str, pattern))
                    {
                        strs.Append("\n" + str + "\r");
                        srv.Push("{");
                    }
                }
                else
                {
                    if (srv.Count > 0)
                    {
                        if (str.IndexOf("{") > 0)
                        {
                            srv.Push("{");
                        }
                        else if (str.IndexOf("}") > 0)
                        {
                            srv.Pop();
                        }

                        strs.Append("\n" + str + "\r");
                    }
                    else
                    {
                        lstSection.Add(strs.ToString());
                    }
                }
            }

            reader.Close();
            return lstSection;
        }

        /// <summary>
        /// 验证配置部分内容是否存在
        /// </summary>
        /// <param name="Str">
        /// 字符内容
        /// </param>
        /// <param name="Pattern">
        /// 正则表达式
        /// </param>
        private bool ChkStrExist(string Str, string Pattern)
        {
            // True when Pattern matches anywhere in Str, case ignored.
            Regex reg = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (reg.Matches(Str).Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 通过正则表达式设置配置节点信息
        /// </summary>
        /// <param name="Pattern">
        /// 节点正则表达式
        /// </param>
        /// <param name="Configuration">
        /// 配置部分
        /// </param>
        /// <param name="NodeName">
        /// 节点名称
        /// </param>
        /// <param name="RepStr">
        /// 替换值
        /// </param>
        private void SetConfigSectionByRegex(string Pattern, ref string Configuration, string NodeName, string RepStr)
        {
            // Every match is edited, not only the first: its value is taken with the match-based
            // overload, replaced inside the matched text, and that text replaced throughout
            // Configuration, which the caller sees through ref. Example: "\n    server_name
            // localhost;\r" with RepStr "site.local" becomes "\n    server_name  site.local;\r";
            // commented lines match too and stay commented.
            Regex reg = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mcs = reg.Matches(Configuration);
            if (mcs.Count > 0)
            {
                for (int i = 0; i < mcs.Count; i++)
                {
                    var ostr = GetConfigurationValueByNodeName(mcs[i], NodeName);
                    var nstr = mcs[i].Value.Replace(ostr, RepStr);
                    Configuration = Configuration.Replace(mcs[i].Value, nstr);
                }
            }
        }

        /// <summary>
        /// 通过正则表达式获取配置节点值
        /// </summary>
        /// <param name="pattern">
        /// 正则表达式
        /// </param>
        /// <param name="nodeName">
        /// 节点名称
        /// </param>
        /// <param name="Section">
        /// 需要检索的部分
        /// </param>
        /// <returns>
        /// 节点值
        /// </returns>
        private string GetConfigurationValueByNodeName(string pattern, string nodeName, string Section)
        {
            // Only the first match counts; no match gives an empty string, which SiteInfo turns
            // into port 80.
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mcs = reg.Matches(Section);
            if (mcs.Count > 0)
                return this.GetConfigurationValueByNodeName(mcs[0], nodeName);
            else
                return "";
        }

        /// <summary>
        /// 通过匹配类获取配置节点值
        /// </summary>
        /// <param name="mc">
        /// 字符匹配类
        /// </param>
        /// <param name="nodeName">
        /// 节点名称
        /// </param>
        /// <returns>
        /// 节点值
        /// </returns>
        private string GetConfigurationValueByNodeName(Match mc, string nodeName)
        {
            // Splits the matched text on single spaces, drops tokens equal to nodeName
            // (case-sensitive), rejoins the rest, removes every ';' and '#', and trims, which also
            // strips the framing '\n' and '\r'. Example: "\n#    root   D:/www/;\r" gives
            // "D:/www/". The name is dropped only when spaces separate it; after a tab it stays
            // inside its token and ends up in the result.
            var oldValue = mc.Value;
            var oldValues = oldValue.Split(' ');
            var result = string.Empty;
            for (int i = 0; i < oldValues.Length; i++)
            {
                if (oldValues[i].Equals(nodeName))
                    continue;

                result += " " + oldValues[i];
            }

            // The result begins with a space whenever any token was kept, so any ';' or '#' in it
            // has an index above 0 and is removed.
            if (result.IndexOf(";") > 0)
                result = result.Replace(";", "");
            if (result.IndexOf("#") > 0)
                result = result.Replace("#", "");
            return result.Trim();
        }

        /// <summary>
        /// 转换站点路径为可用字符串
        /// </summary>
        /// <param name="ChgStr"><see cref="string"/></param>
        /// <returns><see cref="string"/></returns>
        private string ChangeSitePathToUsable(string ChgStr)
        {
            // Each listed item is a backslash followed by a letter; wherever one appears after the
            // first character, the letter is upper-cased and a trailing backslash is then added,
            // so "D:\sites\new" becomes "D:\sites\New\".
            var strs = new[] { @"\a", @"\b", @"\e", @"\f", @"\n", @"\t", @"\r", @"\v" };

            for (int i = 0;i<strs.Length;i++)
            {
                if (ChgStr.IndexOf(strs[i]) > 0)
                    ChgStr = ChgStr.Replace(strs[i], strs[i].ToUpper());
            }

            return ChgStr.EndsWith("\\") ? ChgStr : (ChgStr + "\\");
        }

        /// <summary>
        /// 路径斜杠替换
        /// </summary>
        /// <param name="dir"><see cref="string"/></param>
        /// <param name="isBackslash"><see cref="bool"/></param>
        /// <returns><see cref="string"/></returns>
        private string ChangeSitePathToUsable(string dir,bool isBackslash)
        {
            // True turns every '\' into '/', false every '/' into '\': "D:\www\" becomes "D:/www/"
            // and back.
            var result = string.Empty;
            if (isBackslash)
            {
                if (dir.IndexOf(@"\") >-1)
                    result = dir.Replace(@"\",@"/");
            }
            else
            {
                if (dir.IndexOf("/") > -1)
                    result = dir.Replace("/",@"\");
            }

            return result;
        }

        #endregion
    }
}
