using Cysafen.Knight.Core.System;
using DirectoryEntry = System.DirectoryServices.DirectoryEntry;
using DirectoryEntries = System.DirectoryServices.DirectoryEntries;
using Process = System.Diagnostics.Process;
using ProcessWindowStyle = System.Diagnostics.ProcessWindowStyle;
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using Mirevo.RemoteManager.Common.Utility;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>
    /// Singleton: the constructor is private, so the shared object is obtained through Instance.
    /// </summary>
    public class IISHelper
    {
        /// <summary>
        /// Lock object that guards creation of the shared instance.
        /// </summary>
        private static object syncRoot = new object();
        private static IISHelper _instance = null;
        /// <summary>
        /// Default document name that AddPhpDefaultDoc inserts or removes and HasPhpDefaultDoc
        /// searches for in the server-level DefaultDoc list.
        /// </summary>
        private string phpdoc = "index.php";
        /// <summary>
        /// Extension that script-map entries must start with to count as PHP, and the first field
        /// AddPhpScript writes.
        /// </summary>
        private string phpScript = ".php";

        /// <summary>
        /// Backing field for IsCalculateDirectory; when true, GetWebSites walks every site's root
        /// folder to total its size.
        /// </summary>
        private bool _IsCalculateDirectory;
        private IisSiteInfo _iisSiteInfo;

        #region ====操作类目初始化=============
        /// <summary>
        /// Returns the shared helper, creating it inside the lock on first access; the constructor
        /// runs metabase reads, so the first access can be slow.
        /// </summary>
        public static IISHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        _instance = new IISHelper();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// SiteInfo must be assigned before ServerType is written to it. ServerType gets the IIS
        /// major version, or 0 when the metabase cannot be read, which later makes the
        /// application-pool methods return false.
        /// </summary>
        private IISHelper()
        {
            SiteInfo = new IisSiteInfo();
            IsCalculateDirectory = false;
            SiteInfo.ServerType = GetIISVersion();
            if (string.IsNullOrEmpty(SiteInfo.DomainName)) { SiteInfo.DomainName = "LOCALHOST"; }
        }

        /// <summary>
        /// Cached W3SVC root entry; it stays open for the life of the instance and is shared by
        /// most methods.
        /// </summary>
        DirectoryEntry _rootEntry = null;
        /// <summary>
        /// Created on first use; it always binds to LOCALHOST, whatever SiteInfo.DomainName holds.
        /// </summary>
        private DirectoryEntry RootEntry
        {
            get
            {
                if (_rootEntry == null)
                {
                    _rootEntry = new DirectoryEntry("IIS://LOCALHOST/W3SVC");
                }
                return _rootEntry;
            }
        }
        #endregion

        /// <summary>
        /// Case-insensitive substring search of the server-level DefaultDoc string, so
        /// "default.htm,Index.PHP" gives true.
        /// </summary>
        public bool HasPhpDefaultDoc
        {
            get
            {
                RootEntry.RefreshCache();
                return GetDefaultDoc().IndexOf(phpdoc, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        /// <summary>
        /// Reads MajorIISVersionNumber from W3SVC/INFO. A missing value gives 5 and any exception
        /// gives 0, so callers comparing against 5 or 6 treat an unreadable metabase as too old.
        /// </summary>
        public int GetIISVersion()
        {
            try
            {
                DirectoryEntry root = new DirectoryEntry("IIS://LOCALHOST/W3SVC/INFO");
                // The fallback is a boxed int, so the cast below works for both the stored value
                // and the default.
                object ver = (root.Properties["MajorIISVersionNumber"].Value ?? 5);
                root.Close();
                return (int)ver;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 获得IIS根节点
        /// </summary>
        /// <returns></returns>
        public DirectoryEntry GetRootEntry()
        {
            // Exposes the cached root entry itself, so callers share its state and should not
            // close it.
            return RootEntry;
        }

        /// <summary>
        /// Rewrites the server-level DefaultDoc list. Adding puts index.php first without checking
        /// for an existing entry: "Default.htm,index.asp" becomes
        /// "index.php,Default.htm,index.asp". Removing drops only the first exact, case-sensitive
        /// match. Any exception gives false.
        /// </summary>
        public bool AddPhpDefaultDoc(bool isAdd)
        {
            try
            {
                string defaultdocs = GetDefaultDoc();
                // An empty DefaultDoc splits into one empty item, so adding to it yields
                // "index.php," with a trailing comma.
                string[] _array = defaultdocs.Split(',');
                List<string> _result = new List<string>(_array);
                if (isAdd) _result.Insert(0, phpdoc);
                else _result.Remove(phpdoc);

                string _defaultdoc = string.Join(",", _result.ToArray());

                // InvokeSet writes the value through ADSI; CommitChanges then persists it to the
                // metabase.
                RootEntry.InvokeSet("DefaultDoc", new object[] { _defaultdoc });
                RootEntry.CommitChanges();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Copies WebSvcExtRestrictionList into a new list, so callers can change the property
        /// while looping over the copy; a missing property gives an empty list.
        /// </summary>
        private List<Object> GetWebExtends()
        {
            object[] _extends = (object[])(RootEntry.Properties["WebSvcExtRestrictionList"].Value ?? new object[0]);
            return new List<object>(_extends);
        }

        /// <summary>
        /// Each entry is comma-separated text; an entry matches when its last field is "php",
        /// ignoring case, as in the "1,&lt;path&gt;,,,php" form that AddPhpExtend writes.
        /// </summary>
        public bool HasPhpExtend()
        {
            RootEntry.RefreshCache();
            List<Object> _webExtRestrictionList = GetWebExtends();

            foreach (Object _webExt in _webExtRestrictionList)
            {
                string _ext = _webExt.ToString();
                if (_ext.Substring(_ext.LastIndexOf(',') + 1).Trim().Equals("php", StringComparison.CurrentCultureIgnoreCase)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Returns the second field (the DLL path) of the first PHP entry. With no match it returns
        /// the full text of the last entry examined, or an empty string when the list is empty.
        /// </summary>
        public string GetPhpExtend()
        {
            string _ext = string.Empty;
            RootEntry.RefreshCache();
            List<Object> _webExtRestrictionList = GetWebExtends();

            foreach (Object _webExt in _webExtRestrictionList)
            {
                _ext = _webExt.ToString();
                if (_ext.Substring(_ext.LastIndexOf(',') + 1).Trim().Equals("php", StringComparison.CurrentCultureIgnoreCase))
                {
                    _ext = _ext.Split(',')[1];
                    return _ext;
                }
            }
            return _ext;
        }

        /// <summary>
        /// Adding appends "1,&lt;phpPath&gt;,,,php" without checking for an existing entry, so
        /// repeated calls add duplicates. Removing deletes every entry whose last field is php and
        /// commits after each one. Any exception gives false.
        /// </summary>
        public bool AddPhpExtend(bool isAdd, string phpPath)
        {
            try
            {
                if (isAdd)
                {
                    string _ext = string.Format("1,{0},,,php", phpPath);
                    RootEntry.Properties["WebSvcExtRestrictionList"].Add(_ext);
                    RootEntry.CommitChanges();
                }
                else
                {
                    // Iterates the copy from GetWebExtends, so removing from the live property
                    // does not disturb this loop.
                    List<Object> _webExtRestrictionList = GetWebExtends();
                    foreach (Object _webExt in _webExtRestrictionList)
                    {
                        string _ext = _webExt.ToString();
                        if (_ext.Substring(_ext.LastIndexOf(',') + 1).Trim().Equals("php", StringComparison.CurrentCultureIgnoreCase))
                        {
                            RootEntry.Properties["WebSvcExtRestrictionList"].Remove(_webExt);
                            RootEntry.CommitChanges();
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the server-level ScriptMaps values as a list; it does not refresh, so callers
        /// refresh RootEntry first.
        /// </summary>
        public List<object> GetScriptMaps()
        {
            object[] _maps = (object[])(RootEntry.Properties["ScriptMaps"].Value);
            return new List<object>(_maps);
        }

        /// <summary>
        /// Finds the first script map whose processor field contains "\v" after its first character
        /// and takes the text up to the next backslash. For
        /// ".aspx,C:\WINDOWS\Microsoft.NET\Framework\v2.0.50727\aspnet_isapi.dll,1,GET" this gives
        /// "2.0.50727". It returns empty when nothing matches.
        /// </summary>
        public string GetDotnetVersion()
        {
            RootEntry.RefreshCache();
            string _ver = string.Empty;
            List<Object> _scriptList = GetScriptMaps();
            foreach (Object _script in _scriptList)
            {
                string[] _arr = _script.ToString().Split(',');
                if (_arr[1].IndexOf("\\v") > 0)
                {
                    _ver = _arr[1].Substring(_arr[1].IndexOf("\\v") + 2);
                    _ver = _ver.Substring(0, _ver.IndexOf("\\"));
                    break;
                }
            }
            return _ver;
        }

        /// <summary>
        /// True when any script map starts with ".php", ignoring case; this also matches an entry
        /// such as ".php5".
        /// </summary>
        public bool HasPhpScript()
        {
            RootEntry.RefreshCache();
            List<Object> _scriptList = GetScriptMaps();

            foreach (Object _script in _scriptList)
            {
                if ((_script.ToString().IndexOf(phpScript, StringComparison.OrdinalIgnoreCase)) == 0) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Returns the processor path (second field) of the first PHP map. With no match it returns
        /// the text of the last map, or empty when there are none.
        /// </summary>
        public string GetPhpScript()
        {
            string _script = string.Empty;
            RootEntry.RefreshCache();
            List<Object> _scriptList = GetScriptMaps();

            foreach (Object _scriptItem in _scriptList)
            {
                _script = _scriptItem.ToString();
                if ((_script.IndexOf(phpScript, StringComparison.OrdinalIgnoreCase)) == 0)
                {
                    _script = _script.Split(',')[1];
                    return _script;
                }
            }
            return _script;
        }

        /// <summary>
        /// Adding appends ".php,&lt;phpPath&gt;,1,GET,HEAD,POST,DEBUG" (extension, processor,
        /// flags, then verbs) without a duplicate check. Removing deletes every map whose first
        /// four characters are ".php". An exception, including one from an entry shorter than four
        /// characters, gives false.
        /// </summary>
        public bool AddPhpScript(bool isAdd, string phpPath)
        {
            try
            {
                if (isAdd)
                {
                    string _script = string.Format("{0},{1},1,GET,HEAD,POST,DEBUG", phpScript, phpPath);
                    RootEntry.Properties["ScriptMaps"].Add(_script);
                    RootEntry.CommitChanges();
                }
                else
                {

                    // Loops over the array read before any removal, so Remove on the live property
                    // does not change what is being iterated.
                    object[] _maps = (object[])(RootEntry.Properties["ScriptMaps"].Value);
                    foreach (Object _map in _maps)
                    {
                        string _ext = _map.ToString();
                        if (_ext.Substring(0, 4).Equals(".php", StringComparison.CurrentCultureIgnoreCase))
                        {
                            RootEntry.Properties["ScriptMaps"].Remove(_map);
                            RootEntry.CommitChanges();
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }

        #region ====创建IIS站点==========================================
        /// <summary>
        /// 获取可用的站点ID
        /// </summary>
        /// <returns></returns>
        private int GetNewSiteID()
        {
            // Returns the smallest positive ID not used by an IIsWebServer child. Names are parsed
            // as integers, so a non-numeric server name throws.
            ArrayList ids = new ArrayList();
            RootEntry.RefreshCache();
            foreach (DirectoryEntry de in RootEntry.Children)
            {
                if (de.SchemaClassName == "IIsWebServer")
                {
                    string sname = de.Name.ToString();
                    ids.Add(Convert.ToInt32(sname));
                }
            }
            // The walk below relies on ascending order. With IDs [1,2,4], id goes 1→2→3, then
            // stays at 3 because 4 does not match, so 3 is returned.
            ids.Sort();
            int id = 1;
            foreach (int serverid in ids)
            {
                if (id == serverid) id++;
            }
            return id;
        }
        /// <summary>
        /// 创建DirectoryEntry
        /// </summary>
        /// <param name="entryPath"></param>
        /// <returns></returns>
        private DirectoryEntry GetDirectoryEntry(string entryPath)
        {
            DirectoryEntry entry = null;
            try
            {
                entry = new DirectoryEntry(entryPath);
            }
            catch
            {
                return null;
            }
            if (entry == null) { return null; }
            else return entry;
        }
        /// <summary>
        /// 创建应用程序池
        /// </summary>
        /// <param name="AppPoolName"></param>
        /// <returns></returns>
        public bool CreateApplicationPool(string AppPoolName)
        {
            if (SiteInfo.ServerType < 6) { return false; }
            DirectoryEntry newpool;
            DirectoryEntry AppPools = GetDirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/AppPools");
            if (AppPools == null) { return false; }
            {
                newpool = AppPools.Invoke("Create", new object[] { "IIsApplicationPool", AppPoolName }) as DirectoryEntry;
                newpool.CommitChanges();
                newpool.Close();
            }
            return true;
        }

        /// <summary>
        /// 删除应用程序池
        /// </summary>
        /// <param name="AppPoolName"></param>
        /// <returns></returns>
        public bool DeleteApplicationPool(string AppPoolName)
        {
            if (SiteInfo.ServerType < 6) { return false; }
            DirectoryEntry AppPools = GetDirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/AppPools");
            if (AppPools == null) { return false; }
            if (!AppPoolName.Equals("DefaultAppPool"))
            {
                foreach (DirectoryEntry de in AppPools.Children)
                {
                    if (de.Name.Equals(AppPoolName))
                    {
                        AppPools.Children.Remove(de);
                        AppPools.CommitChanges();
                        AppPools.Close();
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 创建web站点及根虚拟目录
        /// </summary>
        /// <param name="newSiteInfo"></param>
        /// <param name="SiteID"></param>
        /// <param name="IsModify"></param>
        /// <returns></returns>
        public bool SetWebSite(IisSiteInfo newSiteInfo, int SiteID, bool IsModify)
        {
            DirectoryEntry de, de_root;
            string aspNetIISPath = "IIS://" + SiteInfo.DomainName + "/w3svc";
            string stSiteID = SiteID.ToString();
            if (!IsModify)
            {
                // The new server node is named after the numeric ID, such as "3", under the w3svc
                // container.
                de = GetDirectoryEntry(aspNetIISPath).Children.Add(stSiteID, "IIsWebServer");
            }
            else
            {
                // aspNetIISPath now ends in the site ID, which the root lookup further down
                // depends on.
                aspNetIISPath += "/" + SiteID.ToString();
                de = GetDirectoryEntry(aspNetIISPath);
            }
            // The node is committed before any property is written to it.
            de.CommitChanges();
            if (newSiteInfo.AccessFlags > 0)
            {
                de.Properties["AccessFlags"].Value = newSiteInfo.AccessFlags;
            }

            // Any pool other than DefaultAppPool (compared without case) is created when missing.
            // Below IIS 6 the creation returns false silently, and the pool name is still written.
            if (newSiteInfo.AppPoolId != null && !newSiteInfo.AppPoolId.ToLower().Equals("defaultapppool"))
            {
                List<string> _appPools = GetApplicationPools();
                if (!_appPools.Contains(newSiteInfo.AppPoolId)) { CreateApplicationPool(newSiteInfo.AppPoolId); }
                de.Properties["AppPoolId"].Value = newSiteInfo.AppPoolId;
            }
            if (newSiteInfo.ConnectionTimeout > 0)
            {
                de.Properties["ConnectionTimeout"].Value = newSiteInfo.ConnectionTimeout;
            }
            if (newSiteInfo.LogFileDirectory != null) de.Properties["LogFileDirectory"].Value = newSiteInfo.LogFileDirectory;
            if (newSiteInfo.LogType > 0)
            {
                de.Properties["LogType"].Value = int.Parse(newSiteInfo.LogType.ToString());
            }
            if (newSiteInfo.MaxBandwidth != 0)
            {
                de.Properties["MaxBandwidth"].Value = newSiteInfo.MaxBandwidth;
            }
            if (newSiteInfo.MaxConnections != 0)
            {
                de.Properties["MaxConnections"].Value = newSiteInfo.MaxConnections;
            }
            if (newSiteInfo.ServerComment != null) de.Properties["ServerComment"].Value = newSiteInfo.ServerComment;
            if (newSiteInfo.ServerBindings != null)
            {
                // Each binding becomes "IP:port:header"; with an empty address and header and port
                // 80 this yields ":80:".
                object[] serverBidings = new object[newSiteInfo.ServerBindings.Count];
                for (int i = 0; i < newSiteInfo.ServerBindings.Count; i++)
                {
                    serverBidings[i] = string.Format("{0}:{1}:{2}", newSiteInfo.ServerBindings[i].IPAddress, newSiteInfo.ServerBindings[i].Port,
                        newSiteInfo.ServerBindings[i].Header);
                }
                de.Properties["ServerBindings"].Value = serverBidings;
            }
            de.CommitChanges();

            // New sites get a "root" IIsWebVirtualDir child; on modify the existing root under the
            // site path is bound instead.
            if (!IsModify)
            {
                de_root = de.Children.Add("root", "IIsWebVirtualDir");
            }
            else
            {
                de_root = GetDirectoryEntry(aspNetIISPath + "/root");
            }
            de_root.CommitChanges();
            if (newSiteInfo.AccessFlags > 0)
            {
                de_root.Properties["AccessFlags"].Value = newSiteInfo.AccessFlags;
            }
            if (newSiteInfo.AnonymousUserName != null) de_root.Properties["AnonymousUserName"].Value = newSiteInfo.AnonymousUserName;

            if (newSiteInfo.AnonymousUserPass != null) de_root.Properties["AnonymousUserPass"].Value = newSiteInfo.AnonymousUserPass;

            // The root is made an application here, before the friendly name and pool are written,
            // so those values are set after the application exists.
            de_root.Invoke("AppCreate2", new object[] { 2 });

            // A null AppFriendlyName is replaced with a fixed default name.
            de_root.Properties["AppFriendlyName"][0] = newSiteInfo.AppFriendlyName == null ? "默认应用程序" : newSiteInfo.AppFriendlyName;
            if (newSiteInfo.AppPoolId != null)
            {
                de_root.Properties["AppPoolId"].Value = newSiteInfo.AppPoolId;
            }
            if (newSiteInfo.AspScriptTimeout > 0)
            {
                de_root.Properties["AspScriptTimeout"].Value = newSiteInfo.AspScriptTimeout;
            }
            if (newSiteInfo.AspSessionTimeout > 0)
            {
                de_root.Properties["AspSessionTimeout"].Value = newSiteInfo.AspSessionTimeout;
            }
            // A negative AuthFlags skips both this write and the AuthFlags write below.
            if (newSiteInfo.AuthFlags >= 0)
            {
                de_root.Properties["AnonymousPasswordSync"].Value = "True";
            }
            if (newSiteInfo.AuthFlags >= 0)
            {
                de_root.Properties["AuthFlags"].Value = newSiteInfo.AuthFlags;
            }
            if (newSiteInfo.DefaultDoc != null)
            {
                de_root.Properties["DefaultDoc"].Value = newSiteInfo.DefaultDoc;
            }
            // The footer value is stored with a "FILE:" prefix.
            if (newSiteInfo.DefaultDocFooter != "")
            {
                de_root.Properties["DefaultDocFooter"].Value = "FILE:" + newSiteInfo.DefaultDocFooter;
            }
            if (newSiteInfo.DirBrowseFlags >= -3147483648)
            {
                de_root.Properties["DirBrowseFlags"].Value = int.Parse(newSiteInfo.DirBrowseFlags.ToString());
            }
            // Initialized gates all six boolean ASP and logging flags below, so an info object
            // without it writes none of them.
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["AspAllowSessionState"].Value = newSiteInfo.AspAllowSessionState;
            }
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["AspBufferingOn"].Value = newSiteInfo.AspBufferingOn;
            }
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["AspEnableParentPaths"].Value = newSiteInfo.AspEnableParentPaths;
            }
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["DontLog"].Value = newSiteInfo.DontLog;
            }
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["EnableDocFooter"].Value = newSiteInfo.EnableDocFooter;
            }
            if (newSiteInfo.Initialized)
            {
                de_root.Properties["FrontPageWeb"].Value = newSiteInfo.FrontPageWeb;
            }
            if (newSiteInfo.RootPath != null)
            {
                de_root.Properties["Path"].Value = newSiteInfo.RootPath;
            }
            // Default documents are always enabled, and AppRoot points at the metabase path of the
            // root: site 3 gives "/LM/W3SVC/3/root".
            de_root.Properties["EnableDefaultDoc"][0] = true;
            de_root.Properties["AppRoot"].Value = "/LM/W3SVC/" + stSiteID + "/root";
            de_root.CommitChanges();

            de_root.Close();
            de.Close();
            return true;
        }

        /// <summary>
        /// Lists application pool names. The list is empty below IIS 6 or when the AppPools
        /// container is unavailable.
        /// </summary>
        private List<string> GetApplicationPools()
        {
            List<string> _appPools = new List<string>();
            if (SiteInfo.ServerType < 6) { return _appPools; }
            DirectoryEntry AppPools = GetDirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/AppPools");
            if (AppPools == null) { return _appPools; }
            foreach (DirectoryEntry _appPool in AppPools.Children)
            {
                _appPools.Add(_appPool.Name);
            }
            AppPools.Close();
            return _appPools;
        }

        /// <summary>
        /// 创建新站点
        /// </summary>
        /// <param name="newSiteInfo"></param>
        /// <returns></returns>
        public int CreateSite(IisSiteInfo newSiteInfo)
        {
            int newSiteID = GetNewSiteID();
            SetWebSite(newSiteInfo, newSiteID, false);
            return newSiteID;
        }
        #endregion

        #region ====删除IIS站点==========================================
        /// <summary>
        /// Removes the IIsWebServer child whose numeric name equals WebSiteID, commits, and then
        /// deletes the site's AppPoolId pool (DefaultAppPool is kept). It does nothing when no site
        /// matches.
        /// </summary>
        public void RemoveSite(IisSiteInfo siteinfo)
        {
            DirectoryEntry w3svc = RootEntry;
            foreach (DirectoryEntry de in w3svc.Children)
            {
                if (de.SchemaClassName == "IIsWebServer")
                {
                    if (int.Parse(de.Name) == siteinfo.WebSiteID)
                    {
                        w3svc.Children.Remove(de);
                        w3svc.CommitChanges();
                        DeleteApplicationPool(siteinfo.AppPoolId);
                        break;
                    }
                }
            }
        }
        #endregion


        #region ====获取WEB站点列表====================
        /// <summary>
        /// 获得Web站点信息
        /// </summary>
        /// <returns></returns>
        public WebSites GetWebSites()
        {
            RootEntry.RefreshCache();
            DirectoryEntry w3svc = RootEntry;
            DirectoryEntries entries = w3svc.Children;
            WebSites list = new WebSites();
            foreach (DirectoryEntry de in entries)
            {
                // An info object is created for every child, but only web servers are added to the
                // list.
                IisSiteInfo info = new IisSiteInfo();
                if (de.SchemaClassName == "IIsWebServer")
                {
                    info.ConnectionTimeout = int.Parse(de.Properties["ConnectionTimeout"].Value.ToString());
                    info.FrontPageWeb = bool.Parse(de.Properties["FrontPageWeb"].Value.ToString());
                    info.LogFileDirectory = de.Properties["LogFileDirectory"].Value.ToString();
                    info.MaxBandwidth = IIS6Operator.ConvertToUint((int)de.Properties["MaxBandwidth"].Value);
                    info.MaxConnections = IIS6Operator.ConvertToUint((int)de.Properties["MaxConnections"].Value);
                    info.ServerAutoStart = bool.Parse(de.Properties["ServerAutoStart"].Value.ToString());
                    info.ServerComment = de.Properties["ServerComment"].Value.ToString();
                    info.ServerSize = byte.Parse(de.Properties["ServerSize"].Value.ToString());
                    info.WebSiteID = int.Parse(de.Name);
                    // sb is reused to parse each binding string; newsb keeps the same raw value
                    // plus the parsed header, address and port.
                    ServerBinding sb = new ServerBinding();
                    ServerBindings sbs = new ServerBindings();
                    for (int i = 0; i < de.Properties["ServerBindings"].Count; i++)
                    {
                        ServerBinding newsb = new ServerBinding();
                        sb.AdsiValue = de.Properties["ServerBindings"][i].ToString();
                        newsb.AdsiValue = de.Properties["ServerBindings"][i].ToString();
                        newsb.Header = sb.GetHeader();
                        newsb.IPAddress = sb.GetIPAddress();
                        newsb.Port = sb.GetPort();
                        sbs.Add(newsb);
                    }
                    info.ServerBindings = sbs;
                    // The root virtual directory is opened by path, and its path is stored in
                    // IISDirectoryEntry.
                    DirectoryEntry r_de = new DirectoryEntry(de.Path + "/Root");
                    info.IISDirectoryEntry = r_de.Path;
                    info.RootPath = r_de.Properties["Path"].Value.ToString();

                    // The .NET version comes from the first root script map containing \v2.0.50727
                    // or \v1.1.4322 after its first character. Otherwise DotNetVersion is left as
                    // the info object's default.
                    for (int i = 0; i < r_de.Properties["ScriptMaps"].Count; i++)
                    {
                        string scriptmap = r_de.Properties["ScriptMaps"][i].ToString();
                        if (scriptmap.IndexOf("\\v2.0.50727", StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            info.DotNetVersion = "2.0.50727"; break;
                        }
                        else if (scriptmap.IndexOf("\\v1.1.4322", StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            info.DotNetVersion = "1.1.4322"; break;
                        }
                    }
                    // Walking the folder tree can be slow, so it is done only on request; -1 marks
                    // a size that was not computed.
                    if (IsCalculateDirectory)
                    {
                        info.DirectorySize = GetDirectorySize(r_de.Properties["Path"].Value.ToString());
                    }
                    else
                    {
                        info.DirectorySize = -1;
                    }
                    // Script maps here come from the server node, not the root. For
                    // ".asp,C:\x\asp.dll,5,GET,HEAD,POST" the code gives Extention ".asp", Flags 5
                    // and IncludedVerbs "GET,HEAD,POST".
                    ScriptMapsCollection smc = new ScriptMapsCollection();
                    for (int i = 0; i < de.Properties["ScriptMaps"].Count; i++)
                    {
                        ScriptMapsInfo smi = new ScriptMapsInfo();
                        string text = de.Properties["ScriptMaps"][i].ToString();
                        string[] array = text.Split(',');
                        smi.Extention = array[0];
                        smi.ScriptProcessor = array[1];
                        smi.Flags = int.Parse(array[2]);
                        for (int j = 3; j < array.Length; j++)
                        {
                            smi.IncludedVerbs += string.Format(",{0}", array[j]);
                        }
                        // Verbs are built as ",GET,HEAD" starting from an unset value, so the
                        // leading comma is removed; an entry with no verbs leaves IncludedVerbs
                        // unset.
                        if (!string.IsNullOrEmpty(smi.IncludedVerbs))
                        {
                            smi.IncludedVerbs = smi.IncludedVerbs.Substring(1);
                        }
                        smc.Add(smi);
                    }
                    info.ScriptMapsCollections = smc;
                    info.AccessFlags = int.Parse(r_de.Properties["AccessFlags"].Value.ToString());
                    info.AppPoolId = r_de.Properties["AppPoolId"].Value.ToString();
                    info.AspAllowSessionState = bool.Parse(r_de.Properties["AspAllowSessionState"].Value.ToString());
                    info.AspBufferingOn = bool.Parse(r_de.Properties["AspBufferingOn"].Value.ToString());
                    info.AspEnableParentPaths = bool.Parse(r_de.Properties["AspEnableParentPaths"].Value.ToString());
                    info.AspScriptTimeout = int.Parse(r_de.Properties["AspScriptTimeout"].Value.ToString());
                    info.AspSessionTimeout = int.Parse(r_de.Properties["AspSessionTimeout"].Value.ToString());
                    info.AuthFlags = int.Parse(r_de.Properties["AuthFlags"].Value.ToString());
                    info.DefaultDoc = r_de.Properties["DefaultDoc"].Value.ToString();
                    info.DefaultDocFooter = r_de.Properties["DefaultDocFooter"].Value.ToString();
                    info.DirBrowseFlags = long.Parse(r_de.Properties["DirBrowseFlags"].Value.ToString());
                    // The domain is not read from the site; it is copied from the helper's own
                    // SiteInfo.
                    info.DomainName = SiteInfo.DomainName;
                    // A missing DontLog value reads as false.
                    info.DontLog = r_de.Properties["DontLog"].Value != null && bool.Parse(r_de.Properties["DontLog"].Value.ToString());
                    info.EnableDocFooter = bool.Parse(r_de.Properties["EnableDocFooter"].Value.ToString());
                    list.Add(info);
                }
            }
            return list;
        }
        #endregion

        #region ====启动/停止站点==========================================
        /// <summary>
        /// 启动web站点
        /// </summary>
        /// <param name="SiteID"></param>
        public void StartSite(int SiteID)
        {
            DirectoryEntry de = new DirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/" + SiteID.ToString());
            de.Invoke("Start", new object[] { });
            de.CommitChanges();
            de.Close();
        }
        /// <summary>
        /// 停止web站点
        /// </summary>
        /// <param name="SiteID"></param>
        public void StopSite(int SiteID)
        {
            DirectoryEntry de = new DirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/" + SiteID.ToString());
            de.Invoke("Stop", new object[] { });
            de.CommitChanges();
            de.Close();
        }
        /// <summary>
        /// 检测web站点的状态
        /// </summary>
        /// <param name="SiteID"></param>
        /// <returns></returns>
        public ServerState GetSiteState(int SiteID)
        {
            DirectoryEntry de = new DirectoryEntry("IIS://" + SiteInfo.DomainName + "/W3SVC/" + SiteID.ToString());
            int state = (int)de.Properties["ServerState"].Value;
            de.Close();
            if (state == 2)
            {
                return ServerState.Running;
            }
            else if (state == 4)
            {
                return ServerState.Stoped;
            }
            else if (state == 6)
            {
                return ServerState.Paused;
            }
            else return ServerState.None;
        }
        #endregion
        /// <summary>
        /// 计算目录空间(占着时间)
        /// </summary>
        public bool IsCalculateDirectory
        {
            get { return _IsCalculateDirectory; }
            set { _IsCalculateDirectory = value; }
        }
        /// <summary>
        /// 服务器信息
        /// </summary>
        public IisSiteInfo SiteInfo
        {
            get { return _iisSiteInfo; }
            set { _iisSiteInfo = value; }
        }
        /// <summary>
        /// 计算目录的大小(占着时间)
        /// </summary>
        /// <param name="path">目录路径</param>
        /// <returns></returns>
        public long GetDirectorySize(string path)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            long size = 0;
            if (dirInfo.Exists)//这是一个递归计算
            {
                FileSystemInfo[] fys = dirInfo.GetFileSystemInfos();
                for (int i = 0; i < fys.Length; i++)
                {
                    if (fys[i] is FileInfo)
                    {
                        size += ((FileInfo)fys[i]).Length;
                    }
                    else
                    {
                        size += GetDirectorySize(fys[i].FullName);//递归技术应用
                    }
                }
            }
            return size;
        }


        /// <summary>
        /// Runs aspnet_regiis from the framework folder beside the system directory. It returns
        /// false when IIS is older than 5 (including an unreadable version, which reads as 0) or
        /// when the tool cannot be started. Any version other than v1 selects 2.0.50727.
        /// </summary>
        public bool SetDotNetVersion(int siteID, DotnetVersion version)
        {
            string _output;

            int _iisVersion = GetIISVersion();
            if (_iisVersion < 5)
            {
                _output = "IIS 版本必需为 IIS5 以上";
                return false;
            }


            string _strVersion;
            if (version == DotnetVersion.v1)
            {
                _strVersion = "1.1.4322";
            }
            else
            {
                _strVersion = "2.0.50727";
            }
            try
            {

                string _path = string.Format("W3SVC/{0}/Root", siteID);
                // With a system directory of C:\Windows\System32 this resolves to
                // C:\Windows\Microsoft.NET\Framework\v2.0.50727\aspnet_regiis.exe.
                string _command = Path.GetFullPath(Environment.SystemDirectory + "\\..\\Microsoft.NET\\Framework\\v" + _strVersion) + "\\aspnet_regiis.exe";
                string _args;
                // A positive ID targets one site root, as in " -s W3SVC/5/Root"; zero or a
                // negative ID uses " -sn W3SVC" for the whole service.
                if (siteID > 0)
                {
                    _args = " -s " + _path;
                }
                else
                {
                    _args = " -sn W3SVC";
                }


                Process _process = new Process();
                _process.StartInfo.FileName = _command;
                _process.StartInfo.Arguments = _args;
                _process.StartInfo.RedirectStandardOutput = true;
                _process.StartInfo.RedirectStandardError = true;
                _process.StartInfo.UseShellExecute = false;
                _process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                _process.StartInfo.CreateNoWindow = true;
                _process.Start();
                // Reading standard output to the end waits until the tool closes it. The exit code
                // is not checked, so success means only that the tool ran.
                _output = _process.StandardOutput.ReadToEnd();
                _process.Dispose();
            }
            catch { return false; }
            return true;
        }


        /// <summary>
        /// Writes the comma-joined documents to one site's root virtual directory (where SetWebSite
        /// keeps them) when siteID is positive, or to the server root otherwise, and turns default
        /// documents on. An empty array stores an empty list.
        /// </summary>
        public bool SetDefaultDoc(int siteID, string[] docs)
        {

            try
            {
                string _docs = string.Join(",", docs);
                if (siteID > 0)
                {
                    // The site root is always bound on LOCALHOST, not SiteInfo.DomainName; a
                    // failure while binding or writing is caught and returns false.
                    DirectoryEntry _siteDE = GetDirectoryEntry(string.Format("IIS://LOCALHOST/W3SVC/{0}/Root", siteID));
                    _siteDE.Properties["EnableDefaultDoc"][0] = true;
                    _siteDE.Properties["DefaultDoc"][0] = _docs;
                    _siteDE.CommitChanges();
                    _siteDE.Close();
                }
                else
                {
                    RootEntry.Properties["EnableDefaultDoc"][0] = true;
                    RootEntry.Properties["DefaultDoc"][0] = _docs;
                    RootEntry.CommitChanges();
                }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Refreshes the cache and returns the server-level DefaultDoc string; Convert.ToString
        /// turns a missing value into "".
        /// </summary>
        private string GetDefaultDoc()
        {
            RootEntry.RefreshCache();
            return Convert.ToString(RootEntry.Properties["DefaultDoc"].Value);
        }

        /// <summary>
        /// Splits the site root's DefaultDoc (siteID &gt; 0) or the server-level list on commas; an
        /// empty value gives a one-element array holding "".
        /// </summary>
        public string[] GetdefalutDoc(int siteID)
        {
            string _defaultdocs;
            if (siteID > 0)
            {
                _defaultdocs = Convert.ToString(GetDirectoryEntry(string.Format("IIS://LOCALHOST/W3SVC/{0}/Root", siteID)).Properties["DefaultDoc"].Value);
                return _defaultdocs.Split(',');
            }
            else
            {
                _defaultdocs = GetDefaultDoc();
                return _defaultdocs.Split(',');
            }

        }

        public string GetDefaultSiteUrl()
        {
            string _url = "http://localhost/";
            DirectoryEntry _de = new DirectoryEntry("IIS://LOCALHOST/W3SVC/1");
            try
            {
                string _binding = Convert.ToString(_de.Properties["ServerBindings"][0]);
                if (!string.IsNullOrEmpty(_binding))
                {
                    string[] _bindArray = _binding.Split(':');
                    string _ip = string.IsNullOrEmpty(_bindArray[2]) ? _bindArray[0] : _bindArray[2];
                    _ip = string.IsNullOrEmpty(_ip) ? "localhost" : _ip;
                    _url = string.Format("http://{0}:{1}/", _ip, _bindArray[1]);
                    return _url;
                }
            }
            finally
            {
                _de.Close();
            }
            return _url;
        }

        /// <summary>
        /// Registers ASP.NET 1.1 and then 2.0 with aspnet_regiis -i, reusing one Process object. It
        /// ensures the default web root folder exists and recreates site 1 on port 80 when it is
        /// missing. It then copies site 1's script maps and the server's default documents onto
        /// site 1's Root. Most failures are swallowed.
        /// </summary>
        public void InitIIS()
        {
            try
            {
                string _command = Path.GetFullPath(Environment.SystemDirectory + "\\..\\Microsoft.NET\\Framework\\v1.1.4322") + "\\aspnet_regiis.exe";
                string _args = " -i";

                Process _process = new Process();
                _process.StartInfo.FileName = _command;
                _process.StartInfo.Arguments = _args;
                _process.StartInfo.RedirectStandardOutput = true;
                _process.StartInfo.RedirectStandardError = true;
                _process.StartInfo.UseShellExecute = false;
                _process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                _process.StartInfo.CreateNoWindow = true;
                _process.Start();
                _process.StandardOutput.ReadToEnd();

                _command = Path.GetFullPath(Environment.SystemDirectory + "\\..\\Microsoft.NET\\Framework\\v2.0.50727") + "\\aspnet_regiis.exe";
                _args = " -i";
                _process.StartInfo.FileName = _command;
                _process.StartInfo.Arguments = _args;
                _process.StartInfo.RedirectStandardOutput = true;
                _process.StartInfo.RedirectStandardError = true;
                _process.StartInfo.UseShellExecute = false;
                _process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                _process.StartInfo.CreateNoWindow = true;
                // If the 1.1 run throws (for example, when that framework is absent), the 2.0 run
                // is skipped because both are in the same try.
                _process.Start();
                _process.StandardOutput.ReadToEnd();
                _process.Dispose();

            }
            catch { }
            try
            {
                // The folder is created, and permission is granted to Users, only when it does not
                // already exist.
                if (!Directory.Exists("C:\\Inetpub\\wwwroot"))
                {
                    Directory.CreateDirectory("C:\\Inetpub\\wwwroot");
                    Permission.AddDirectoryPower("C:\\Inetpub\\wwwroot", "Users");
                }
            }
            catch { }
            bool _isSite1 = false;
            // A separate entry is opened rather than the cached RootEntry, so the child list
            // reflects the current metabase.
            DirectoryEntry _root = new DirectoryEntry("IIS://LOCALHOST/W3SVC");
            foreach (DirectoryEntry _de in _root.Children)
            {
                if (_de.Name == "1")
                {
                    _isSite1 = true; break;
                }
            }
            _root.Close();
            if (!_isSite1)
            {
                IisSiteInfo _info = new IisSiteInfo();
                _info.WebSiteID = 1;
                _info.RootPath = "C:\\Inetpub\\wwwroot";
                _info.ServerComment = "默认站点";
                ServerBindings _bindings = new ServerBindings();
                ServerBinding _serverBinding = new ServerBinding();
                _serverBinding.Port = 80;
                _bindings.Add(_serverBinding);
                _info.ServerBindings = _bindings;
                // The new site 1 gets only a root path, a comment and a port-80 binding; every
                // other field is left unset, so SetWebSite skips it.
                SetWebSite(_info, 1, false);
            }
            DirectoryEntry _first = new DirectoryEntry("IIS://LOCALHOST/W3SVC/1");
            try
            {
                // Reading Name binds the entry; if site 1 still does not exist this throws, and
                // the catch only closes the entry.
                if (_first.Name == "1")
                {
                    _isSite1 = true;
                    DirectoryEntry _firstRoot = new DirectoryEntry("IIS://LOCALHOST/W3SVC/1/Root");
                    // Root's script maps are copied from the site node, and its default documents
                    // from the W3SVC node above it.
                    _firstRoot.Properties["ScriptMaps"].Value = _first.Properties["ScriptMaps"].Value;
                    _firstRoot.Properties["DefaultDoc"].Value = _first.Parent.Properties["DefaultDoc"].Value;
                    _firstRoot.Properties["Path"][0] = "C:\\Inetpub\\wwwroot";
                    _firstRoot.CommitChanges();
                    _firstRoot.Close();
                }
                _first.Close();
                return;
            }
            catch
            {
                _first.Close();
            }
        }

        /// <summary>
        /// Finds the "urlrewrite" child under W3SVC/Filters and updates its description, path and
        /// enabled flag, or creates it as an IIsFilter. Only a new filter is appended to
        /// FilterLoadOrder: "" becomes "urlrewrite", and "a,b" becomes "a,b,urlrewrite". Any
        /// exception gives false.
        /// </summary>
        private bool AddUrlRewrite(string path)
        {
            try
            {
                DirectoryEntry _de = new DirectoryEntry("IIS://LOCALHOST/W3SVC/Filters");
                bool _exists = false;
                foreach (DirectoryEntry _child in _de.Children)
                {
                    if (_child.Name.Equals("urlrewrite"))
                    {
                        _child.Properties["FilterDescription"][0] = "urlrewrite";
                        _child.Properties["FilterPath"][0] = path;
                        _child.Properties["FilterEnabled"][0] = true;
                        _child.CommitChanges();
                        _exists = true;
                        break;
                    }
                }
                if (!_exists)
                {
                    DirectoryEntry _child = _de.Children.Add("urlrewrite", "IIsFilter");
                    _child.Properties["FilterDescription"][0] = "urlrewrite";
                    _child.Properties["FilterPath"][0] = path;
                    _child.Properties["FilterEnabled"][0] = true;
                    _child.CommitChanges();

                    //修改顺序
                    string _loadOrder = Convert.ToString(_de.Properties["FilterLoadOrder"].Value);
                    if (string.IsNullOrEmpty(_loadOrder))
                    {
                        _loadOrder = "urlrewrite";
                    }
                    else
                    {
                        _loadOrder += ",urlrewrite";
                    }
                    _de.Properties["FilterLoadOrder"][0] = _loadOrder;
                    _de.CommitChanges();
                }
                _de.Close();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Registers the rewrite DLL from the rewrite folder under the application's startup
        /// folder.
        /// </summary>
        public bool AddUrlRewrite()
        {
            string _path = System.Windows.Forms.Application.StartupPath + "\\rewrite\\ISAPI_Rewrite.dll";
            return AddUrlRewrite(_path);
        }

        /// <summary>
        /// True only when a filter child is named exactly "urlrewrite" (case-sensitive); any error
        /// gives false.
        /// </summary>
        public bool ExistsUrlRewrite()
        {
            try
            {
                DirectoryEntry _de = new DirectoryEntry("IIS://LOCALHOST/W3SVC/Filters");
                foreach (DirectoryEntry _child in _de.Children)
                {
                    if (_child.Name.Equals("urlrewrite"))
                    {
                        _de.Close(); return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes the "urlrewrite" filter and its name from FilterLoadOrder, then tidies the
        /// commas. It returns true even when no such filter exists, and the load order is written
        /// only when the child was found.
        /// </summary>
        public bool RemoveUrlRewrite()
        {
            try
            {
                DirectoryEntry _de = new DirectoryEntry("IIS://LOCALHOST/W3SVC/Filters");
                string _loadOrder = Convert.ToString(_de.Properties["FilterLoadOrder"].Value);
                if (_loadOrder.IndexOf("urlrewrite") >= 0)
                {
                    // Removing the name leaves stray commas that the next steps clean up:
                    // "a,urlrewrite,b" becomes "a,,b" and then "a,b", and "urlrewrite,a" becomes
                    // ",a" and then "a".
                    _loadOrder = _loadOrder.Replace("urlrewrite", "");
                    _loadOrder = _loadOrder.Replace(",,", ",");
                    if (_loadOrder.StartsWith(",")) { _loadOrder = _loadOrder.Substring(1); }
                    if (_loadOrder.EndsWith(",")) { _loadOrder = _loadOrder.Substring(0, _loadOrder.Length - 1); }
                }

                foreach (DirectoryEntry _child in _de.Children)
                {
                    if (_child.Name.Equals("urlrewrite"))
                    {
                        _de.Children.Remove(_child);
                        _de.Properties["FilterLoadOrder"][0] = _loadOrder;
                        _de.CommitChanges();
                        break;
                    }
                }
                _de.Close();
                return true;
            }
            catch { return false; }
        }
    }
}
