/*
 * Manages IIS 6 web sites through the ADSI metabase provider in System.DirectoryServices. It reads
 * sites into IisSiteInfo objects; creates, modifies, starts, stops and removes sites; manages
 * application pools; and edits server-level URL-rewrite filter and PHP settings. Every operation
 * binds DirectoryEntry objects beneath the W3SVC root held in _rootPath. Reads flow from a site
 * node through GetIIS6SiteByEntry, which also reads the site's Root virtual directory. Writes flow
 * the other way in SetWebSite: the site node first, then its root node, then the ASP.NET version.
 * Each change is persisted with CommitChanges before its entry is closed.
 */
using Cysafen.Knight.Core.WebComponent;
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    public class IIS6Operator
    {

        /// <summary>
        /// ADSI path of the local W3SVC metabase node; site nodes are its children named by numeric
        /// ID, and AppPools and Filters sit beneath it.
        /// </summary>
        private string _rootPath = "IIS://LOCALHOST/W3SVC";
        /// <summary>
        /// Copied into every IisSiteInfo built by GetIIS6SiteByEntry; it is never read back from
        /// the metabase.
        /// </summary>
        private const string DomainName = "LOCALHOST";


        #region 私有属性
        /// <summary>
        /// Returns a bound entry for the given ADSI path, or null when binding fails.
        /// </summary>
        protected DirectoryEntry GetDirectoryEntry(string entryPath)
        {
            DirectoryEntry entry;
            try//在此加入了对EntryPath是否有效的判断，如无效则返回Null值
            {
                entry = new DirectoryEntry(entryPath);
                // Constructing a DirectoryEntry does not contact the store. RefreshCache forces
                // the bind and property load here, so a bad path throws inside the try and turns
                // into a null result.
                entry.RefreshCache();
            }
            catch (Exception)
            {
                return null;
            }
            return entry;
        }

        private DirectoryEntry GetRootEntry()
        {
            // Binds a fresh entry for the W3SVC root on each call; callers are expected to Close
            // it.
            return this.GetDirectoryEntry(_rootPath);
        }

        private object GetRootProperty(string propertyName)
        {
            // Reads one server-level property through the ActiveDirectoryBase helper, without
            // opening a DirectoryEntry in this class.
            return ActiveDirectoryBase.GetEntryPropertyValue(_rootPath, propertyName);
        }

        /// <summary>
        /// Builds an IisSiteInfo from a site node and its "/Root" child. It closes both entries
        /// before returning, so callers must not use siteEntry afterwards. Any missing property
        /// other than DontLog makes Value null, and the ToString or cast then throws out of this
        /// method.
        /// </summary>
        private IisSiteInfo GetIIS6SiteByEntry(DirectoryEntry siteEntry)
        {
            var siteinfo = new IisSiteInfo();
            siteinfo.ConnectionTimeout = int.Parse(siteEntry.Properties["ConnectionTimeout"].Value.ToString());
            siteinfo.FrontPageWeb = bool.Parse(siteEntry.Properties["FrontPageWeb"].Value.ToString());
            siteinfo.LogFileDirectory = siteEntry.Properties["LogFileDirectory"].Value.ToString();
            // The metabase returns these limits as signed ints. ConvertToUint reinterprets the
            // bits, so a stored -1 becomes 4294967295 instead of failing.
            siteinfo.MaxBandwidth = ConvertToUint((int)siteEntry.Properties["MaxBandwidth"].Value);
            siteinfo.MaxConnections = ConvertToUint((int)siteEntry.Properties["MaxConnections"].Value);
            siteinfo.ServerAutoStart = bool.Parse(siteEntry.Properties["ServerAutoStart"].Value.ToString());
            siteinfo.ServerComment = siteEntry.Properties["ServerComment"].Value.ToString();
            siteinfo.ServerSize = byte.Parse(siteEntry.Properties["ServerSize"].Value.ToString());
            siteinfo.WebSiteID = int.Parse(siteEntry.Name);
            siteinfo.ServerState = (int)siteEntry.Properties["ServerState"].Value;

            var sbs = new ServerBindings();
            // ServerBindings is multi-valued, with one string per binding. ServerBinding's own
            // helpers split each raw ADSI value into header, IP address and port.
            for (int i = 0; i < siteEntry.Properties["ServerBindings"].Count; i++)
            {
                var sb = new ServerBinding();
                sb.AdsiValue = siteEntry.Properties["ServerBindings"][i].ToString();
                sb.Header = sb.GetHeader();
                sb.IPAddress = sb.GetIPAddress();
                sb.Port = sb.GetPort();
                sbs.Add(sb);
            }
            siteinfo.ServerBindings = sbs;

            //Site Directory Entry
            var iisRoot = new DirectoryEntry(siteEntry.Path + "/Root");
            siteinfo.IISDirectoryEntry = iisRoot.Path;
            siteinfo.RootPath = iisRoot.Properties["Path"].Value.ToString();
            var scriptmap = new ScriptMapsCollection();
            for (int i = 0; i < iisRoot.Properties["ScriptMaps"].Count; i++)
            {
                var scriptMap = new ScriptMapsInfo();
                // Each script map is a comma-separated string: extension, processor, flags, then
                // zero or more verbs. For ".asp,C:\a.dll,5,GET,HEAD,POST", fields 0 to 2 go to
                // their own properties and the loop below rebuilds the verbs as ",GET,HEAD,POST".
                var scripts = iisRoot.Properties["ScriptMaps"][i].ToString().Split(',');
                scriptMap.Extention = scripts[0];
                scriptMap.ScriptProcessor = scripts[1];
                scriptMap.Flags = int.Parse(scripts[2]);
                for (int n = 3; n < scripts.Length; n++)
                {
                    scriptMap.IncludedVerbs += string.Format(",{0}", scripts[n]);
                }
                // Strips the leading comma added by the verb loop, giving "GET,HEAD,POST". A map
                // with no verbs leaves IncludedVerbs unset.
                if (!string.IsNullOrEmpty(scriptMap.IncludedVerbs))
                {
                    scriptMap.IncludedVerbs = scriptMap.IncludedVerbs.Substring(1);
                }
                scriptmap.Add(scriptMap);
            }
            // The ASP.NET version comes from DotNetAssist by site ID, not from the script maps
            // parsed above.
            siteinfo.DotNetVersion = DotNetAssist.GetSiteAspnetVersion(siteinfo.WebSiteID);
            siteinfo.ScriptMapsCollections = scriptmap;
            siteinfo.AccessFlags = int.Parse(iisRoot.Properties["AccessFlags"].Value.ToString());
            siteinfo.AppPoolId = iisRoot.Properties["AppPoolId"].Value.ToString();
            siteinfo.AspAllowSessionState = bool.Parse(iisRoot.Properties["AspAllowSessionState"].Value.ToString());
            siteinfo.AspBufferingOn = bool.Parse(iisRoot.Properties["AspBufferingOn"].Value.ToString());
            siteinfo.AspEnableParentPaths = bool.Parse(iisRoot.Properties["AspEnableParentPaths"].Value.ToString());
            siteinfo.AspScriptTimeout = int.Parse(iisRoot.Properties["AspScriptTimeout"].Value.ToString());
            siteinfo.AspSessionTimeout = int.Parse(iisRoot.Properties["AspSessionTimeout"].Value.ToString());
            siteinfo.AuthFlags = int.Parse(iisRoot.Properties["AuthFlags"].Value.ToString());
            siteinfo.DefaultDoc = iisRoot.Properties["DefaultDoc"].Value.ToString();
            siteinfo.DefaultDocFooter = iisRoot.Properties["DefaultDocFooter"].Value.ToString();
            siteinfo.DirBrowseFlags = long.Parse(iisRoot.Properties["DirBrowseFlags"].Value.ToString());
            siteinfo.DomainName = DomainName;
            // DontLog is the only property here tolerated as absent; a null value reads as false.
            siteinfo.DontLog = (iisRoot.Properties["DontLog"].Value != null && bool.Parse(iisRoot.Properties["DontLog"].Value.ToString()));
            siteinfo.EnableDocFooter = bool.Parse(iisRoot.Properties["EnableDocFooter"].Value.ToString());
            iisRoot.Close();
            siteEntry.Close();
            return siteinfo;
        }

        /// <summary>
        /// Picks the smallest positive site ID not already used by an IIsWebServer child of the
        /// root.
        /// </summary>
        private int GetNewSiteID()
        {
            var siteIdList = new ArrayList();
            foreach (DirectoryEntry directoryEntry in this.GetRootEntry().Children)
            {
                if (directoryEntry.SchemaClassName == "IIsWebServer")
                {
                    string name = directoryEntry.Name;
                    siteIdList.Add(Convert.ToInt32(name));
                }
            }
            // The gap search below relies on ascending order. With existing IDs 1, 2 and 4, id
            // advances 1→2→3, does not match 4, and 3 is returned. With no sites, 1 is returned.
            siteIdList.Sort();
            int id = 1;
            foreach (int siteid in siteIdList)
            {
                if (id == siteid)
                {
                    id++;
                }
            }
            return id;
        }
        #endregion




        #region 公有方法

        /// <summary>
        /// Reads every IIsWebServer child of the root into an IisSiteInfo. Other child types, such
        /// as filter or pool containers, are skipped by the schema class check.
        /// </summary>
        public WebSites GetWebSites()
        {
            var parent = this.GetRootEntry();
            var websites = new WebSites();
            foreach (DirectoryEntry directoryEntry in parent.Children)
            {
                if (directoryEntry.SchemaClassName == "IIsWebServer")
                {
                    // GetIIS6SiteByEntry closes the enumerated child entry after reading it.
                    websites.Add(this.GetIIS6SiteByEntry(directoryEntry));
                }
            }
            parent.Close();
            return websites;
        }

        /// <summary>
        /// Returns each site's ServerComment, the display name shown in IIS Manager, in enumeration
        /// order. Duplicate names are all kept.
        /// </summary>
        public string[] GetAllWebSiteName()
        {
            var parent = GetRootEntry();
            var list = new List<string>();
            foreach (DirectoryEntry directoryEntry in parent.Children)
            {
                if (directoryEntry.SchemaClassName == "IIsWebServer")
                {
                    list.Add(directoryEntry.Properties["ServerComment"].Value.ToString());
                }
            }
            parent.Close();
            return list.ToArray();
        }

        /// <summary>
        /// 根据IIS网站名获取网站信息对象
        /// </summary>
        /// <param name="siteName">IIS网站名 重名取第一个网站信息</param>
        /// <returns>IIS网站信息对象，未找到则返回null</returns>
        public IisSiteInfo GetIISSiteByName(string siteName)
        {
            IisSiteInfo siteinfo = null;
            DirectoryEntry parent = this.GetRootEntry();
            foreach (DirectoryEntry directoryEntry in parent.Children)
            {
                if (directoryEntry.SchemaClassName == "IIsWebServer")
                {
                    // The match is case-insensitive under the current culture, and the first
                    // matching site wins because of the break.
                    if (directoryEntry.Properties["ServerComment"].Value.ToString().Equals(siteName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        siteinfo = GetIIS6SiteByEntry(directoryEntry);
                        break;
                    }
                }
            }
            parent.Close();
            return siteinfo;
        }

      

        /// <summary>
        /// Calls the ADSI Start method on the site node for the given ID. Any failure, including a
        /// null entry for an unknown ID, is caught and reported as false.
        /// </summary>
        public bool StartSite(int siteID)
        {
            try
            {
                var site = this.GetDirectoryEntry(_rootPath + "/" + siteID);
                site.Invoke("Start", new object[0]);
                site.CommitChanges();
                site.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Mirror of StartSite using the ADSI Stop method; failures return false rather than
        /// throwing.
        /// </summary>
        public bool StopSite(int SiteID)
        {
            try
            {
                var site = this.GetDirectoryEntry(_rootPath + "/" + SiteID);
                site.Invoke("Stop", new object[0]);
                site.CommitChanges();
                site.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Writes newSiteInfo to a site. When IsModify is false, a new IIsWebServer node named
        /// SiteID is created; otherwise the existing node is bound. Fields at their unset value (0,
        /// null or empty) leave the metabase value alone, so a partially filled object changes only
        /// what it carries. Errors are not caught and propagate to the caller; the only return is
        /// true.
        /// </summary>
        public bool SetWebSite(IisSiteInfo newSiteInfo, int SiteID, bool IsModify)
        {
            DirectoryEntry site;
            var siteID = SiteID.ToString();
            #region "Set Web Site"
            if (IsModify == false)
            {
                site = GetDirectoryEntry(_rootPath).Children.Add(siteID, "IIsWebServer");
            }
            else
            {
                site = GetDirectoryEntry(_rootPath + "/" + SiteID);
            }
            // Committing right after Children.Add makes the new node exist in the metabase before
            // properties are written to it.
            site.CommitChanges();

            //AccessFlags
            if (newSiteInfo.AccessFlags > 0)
            {
                site.Properties["AccessFlags"].Value = newSiteInfo.AccessFlags;
            }
            //AppPoolId
            if (!string.IsNullOrEmpty(newSiteInfo.AppPoolId) && !newSiteInfo.AppPoolId.ToLower().Equals("defaultapppool"))
            {
                // Any pool other than DefaultAppPool (compared case-insensitively) is created
                // first if no pool of that name exists, so the site never points at a missing
                // pool.
                var appPools = GetApplicationPools();
                if (!appPools.Contains(newSiteInfo.AppPoolId))
                {
                    CreateApplicationPool(newSiteInfo.AppPoolId);
                }
                site.Properties["AppPoolId"].Value = newSiteInfo.AppPoolId;
            }

            //ConnectionTimeout
            if (newSiteInfo.ConnectionTimeout > 0)
            {
                site.Properties["ConnectionTimeout"].Value = newSiteInfo.ConnectionTimeout;
            }

            //LogFileDirectory
            if (newSiteInfo.LogFileDirectory != null)
            {
                site.Properties["LogFileDirectory"].Value = newSiteInfo.LogFileDirectory;
            }

            //LogType
            if (newSiteInfo.LogType > 0)
            {
                site.Properties["LogType"].Value = int.Parse(newSiteInfo.LogType.ToString());
            }
            // MaxBandwidth
            if (newSiteInfo.MaxBandwidth != 0)
            {
                site.Properties["MaxBandwidth"].Value = newSiteInfo.MaxBandwidth;
            }

            //MaxConnections
            if (newSiteInfo.MaxConnections != 0)
            {
                site.Properties["MaxConnections"].Value = newSiteInfo.MaxConnections;
            }

            //ServerComment
            if (newSiteInfo.ServerComment != null)
            {
                site.Properties["ServerComment"].Value = newSiteInfo.ServerComment;
            }

            //ServerBindings
            if (newSiteInfo.ServerBindings != null)
            {
                object[] sb = new object[newSiteInfo.ServerBindings.Count];
                for (int i = 0; i < newSiteInfo.ServerBindings.Count; i++)
                {
                    sb[i] = string.Format("{0}:{1}:{2}", newSiteInfo.ServerBindings[i].IPAddress, newSiteInfo.ServerBindings[i].Port, newSiteInfo.ServerBindings[i].Header);
                }
                site.Properties["ServerBindings"].Value = sb;
            }

            //ScriptMapsCollections
            if (newSiteInfo.ScriptMapsCollections != null)
            {
                if (newSiteInfo.ScriptMapsCollections.Count > 0)
                {
                    var scriptmaps = new ArrayList();
                    for (int i = 0; i < newSiteInfo.ScriptMapsCollections.Count; i++)
                    {
                        // Rebuilds each map as "extension,processor,flags,verbs", the inverse of
                        // the parsing in GetIIS6SiteByEntry. An empty collection leaves the
                        // existing maps untouched.
                        scriptmaps.Add(string.Format("{0},{1},{2},{3}",
                                                     newSiteInfo.ScriptMapsCollections[i].Extention,
                                                     newSiteInfo.ScriptMapsCollections[i].ScriptProcessor,
                                                     newSiteInfo.ScriptMapsCollections[i].Flags,
                                                     newSiteInfo.ScriptMapsCollections[i].IncludedVerbs));
                    }
                    site.Properties["ScriptMaps"].Value = scriptmaps.ToArray();
                }
            }
            // Persists the site-node properties before the root node is touched, so the root child
            // is added under a committed parent.
            site.CommitChanges();
            #endregion

            #region "Set Web Site Root"
            DirectoryEntry root;
            if (IsModify == false)
            {
                // A new site gets its "root" virtual directory created here. Modification binds
                // the existing one; ADSI resolves the lowercase path to the same node that readers
                // open as "/Root".
                root = site.Children.Add("root", "IIsWebVirtualDir");
            }
            else
            {
                root = GetDirectoryEntry(site.Path + "/root");
            }
            root.CommitChanges();
            //AccessFlags
            if (newSiteInfo.AccessFlags > 0)
            {
                root.Properties["AccessFlags"].Value = newSiteInfo.AccessFlags;
            }
            if (newSiteInfo.AnonymousUserName != null)
            {
                root.Properties["AnonymousUserName"].Value = newSiteInfo.AnonymousUserName;
            }

            if (newSiteInfo.AnonymousUserPass != null)
            {
                root.Properties["AnonymousUserPass"].Value = newSiteInfo.AnonymousUserPass;
            }

            //AppFriendlyName
            root.Invoke("AppCreate2", new object[] { 2 });
            root.Properties["AppFriendlyName"][0] = newSiteInfo.AppFriendlyName ?? "默认应用程序";

            //AppPoolId
            if (newSiteInfo.AppPoolId != null)
            {
                root.Properties["AppPoolId"].Value = newSiteInfo.AppPoolId;
            }

            //AspScriptTimeout
            if (newSiteInfo.AspScriptTimeout > 0)
            {
                root.Properties["AspScriptTimeout"].Value = newSiteInfo.AspScriptTimeout;
            }
            //AspSessionTimeout
            if (newSiteInfo.AspSessionTimeout > 0)
            {
                root.Properties["AspSessionTimeout"].Value = newSiteInfo.AspSessionTimeout;
            }
            //AuthFlags
            if (newSiteInfo.AuthFlags >= 0)
            {
                // For any non-negative AuthFlags, anonymous password sync is switched on alongside
                // the flags written just below.
                root.Properties["AnonymousPasswordSync"].Value = "True";
            }
            if (newSiteInfo.AuthFlags >= 0)
            {
                root.Properties["AuthFlags"].Value = newSiteInfo.AuthFlags;
            }
            //DefaultDoc
            if (newSiteInfo.DefaultDoc != null)
            {
                root.Properties["DefaultDoc"].Value = newSiteInfo.DefaultDoc;
            }
            //DefaultDocFooter
            if (newSiteInfo.DefaultDocFooter != "")
            {
                // A non-empty footer is stored with the "FILE:" prefix. Callers therefore pass a
                // bare file path, while GetIIS6SiteByEntry returns the stored value with its
                // prefix.
                root.Properties["DefaultDocFooter"].Value = "FILE:" + newSiteInfo.DefaultDocFooter;
            }
            //DirBrowseFlags
            if (newSiteInfo.DirBrowseFlags >= -3147483648)
            {
                // The long value is narrowed through its string form with int.Parse, so it must
                // lie within the int range or this line throws.
                root.Properties["DirBrowseFlags"].Value = int.Parse(newSiteInfo.DirBrowseFlags.ToString());
            }
            //DontLog
            if (newSiteInfo.Initialized)
            root.Properties["AspAllowSessionState"].Value = newSiteInfo.AspAllowSessionState;
            if (newSiteInfo.Initialized)
                root.Properties["AspBufferingOn"].Value = newSiteInfo.AspBufferingOn;
            if (newSiteInfo.Initialized)
                root.Properties["AspEnableParentPaths"].Value = newSiteInfo.AspEnableParentPaths;

            if (newSiteInfo.Initialized)
                root.Properties["DontLog"].Value = newSiteInfo.DontLog;

            if (newSiteInfo.Initialized)
                root.Properties["EnableDocFooter"].Value = newSiteInfo.EnableDocFooter;

            if (newSiteInfo.Initialized)
                root.Properties["FrontPageWeb"].Value = newSiteInfo.FrontPageWeb;

            //Path
            if (newSiteInfo.RootPath != null)
            {
                root.Properties["Path"].Value = newSiteInfo.RootPath;
            }
            //ScriptMapsCollections
            if (newSiteInfo.ScriptMapsCollections != null)
            {
                if (newSiteInfo.ScriptMapsCollections.Count > 0)
                {
                    var scriptmaps = new ArrayList();
                    for (int i = 0; i < newSiteInfo.ScriptMapsCollections.Count; i++)
                    {
                        scriptmaps.Add(string.Format("{0},{1},{2},{3}",
                                                     newSiteInfo.ScriptMapsCollections[i].Extention,
                                                     newSiteInfo.ScriptMapsCollections[i].ScriptProcessor,
                                                     newSiteInfo.ScriptMapsCollections[i].Flags,
                                                     newSiteInfo.ScriptMapsCollections[i].IncludedVerbs));
                    }
                    // The same script map list written to the site node is also written to the
                    // root directory.
                    root.Properties["ScriptMaps"].Value = scriptmaps.ToArray();
                }
            }

            root.Properties["EnableDefaultDoc"][0] = true;

            root.Properties["AppRoot"].Value = "/LM/W3SVC/" + siteID + "/root";
            root.CommitChanges();
            root.Close();
            site.Close();


            #endregion
            // Runs after both nodes are committed and closed, so the site already exists when its
            // ASP.NET version is applied.
            DotNetAssist.SetSiteAspNetVersion(SiteID, newSiteInfo.DotNetVersion);
            return true;
        }

        /// <summary>
        /// 新建网站
        /// </summary>
        /// <param name="newSiteInfo">网站信息</param>
        /// <returns>网站编号</returns>
        public int CreateSite(IisSiteInfo newSiteInfo)
        {
            // The ID is chosen before the write, and SetWebSite creates the node under that name.
            int newSiteID = GetNewSiteID();
            SetWebSite(newSiteInfo, newSiteID, false);
            return newSiteID;
        }

        /// <summary>
        /// Finds the site whose node name equals siteinfo.WebSiteID, deletes it, then deletes the
        /// pool named in siteinfo.AppPoolId. If no site matches, nothing is removed, including the
        /// pool.
        /// </summary>
        public void RemoveSite(IisSiteInfo siteinfo)
        {
            var parent = this.GetRootEntry();
            foreach (DirectoryEntry directoryEntry in parent.Children)
            {
                if (directoryEntry.SchemaClassName == "IIsWebServer")
                {
                    if (int.Parse(directoryEntry.Name) == siteinfo.WebSiteID)
                    {
                        //从IIS上删除网站
                        parent.Children.Remove(directoryEntry);
                        parent.CommitChanges();
                        parent.Close();
                        // RemoveApplicationPool skips DefaultAppPool, so sites that shared the
                        // default pool leave it in place.
                        RemoveApplicationPool(siteinfo.AppPoolId);
                        break;
                    }
                }
            }
        }

        #endregion

        #region AppPool Method

        /// <summary>
        /// 新建应用池
        /// </summary>
        /// <param name="AppPoolName"></param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool CreateApplicationPool(string AppPoolName)
        {
            try
            {
                DirectoryEntry dirAppPool = GetDirectoryEntry(_rootPath + "/AppPools");
                // Children are created through the ADSI Create method on the AppPools container,
                // using the IIsApplicationPool class. Any failure, including an existing pool
                // name, ends in false.
                var newAppPool = dirAppPool.Invoke("Create", new Object[] { "IIsApplicationPool", AppPoolName }) as DirectoryEntry;

                newAppPool.CommitChanges();
                newAppPool.Close();

                dirAppPool.Close();
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the named pool unless it is DefaultAppPool (compared case-insensitively). It
        /// returns true even when no pool matched, and false only if an exception occurs.
        /// </summary>
        public bool RemoveApplicationPool(string AppPoolName)
        {
            try
            {
                DirectoryEntry dirAppPool = GetDirectoryEntry(_rootPath + "/AppPools");
                if (!AppPoolName.Equals("DefaultAppPool", StringComparison.CurrentCultureIgnoreCase))
                {
                    foreach (DirectoryEntry de in dirAppPool.Children)
                    {
                        if (de.Name.Equals(AppPoolName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            dirAppPool.Children.Remove(de);
                            dirAppPool.CommitChanges();
                            dirAppPool.Close();
                            break;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists the node names under AppPools; SetWebSite checks these names with Contains, which
        /// is case-sensitive.
        /// </summary>
        public List<string> GetApplicationPools()
        {
            var appPoolNames = new List<string>();
            var parent = GetDirectoryEntry(_rootPath + "/AppPools");
            foreach (DirectoryEntry directoryEntry in parent.Children)
            {
                appPoolNames.Add(directoryEntry.Name);
            }
            parent.Close();
            return appPoolNames;
        }

        #endregion

        #region "UrlRewrite"

        /// <summary>
        /// Reports whether a filter node named exactly "urlrewrite" exists under Filters. The
        /// comparison is case-sensitive, and any binding error is treated as absent.
        /// </summary>
        public bool ExistUrlRewrite()
        {
            bool flat = false;
            try
            {
                DirectoryEntry parent = GetDirectoryEntry("IIS://LOCALHOST/W3SVC" + "/Filters");
                foreach (DirectoryEntry child in parent.Children)
                {
                    if (child.Name.Equals("urlrewrite"))
                    {
                        flat = true;
                        break;
                    }
                }
                parent.Close();
            }
            catch
            {
                flat = false;
            }
            return flat;
        }

        /// <summary>
        /// 添加UrlRewrite
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>成功返回true 失败返回false</returns>
        private bool AddUrlRewrite(string path)
        {
            try
            {
                DirectoryEntry parent = GetDirectoryEntry("IIS://LOCALHOST/W3SVC" + "/Filters");
                bool flat = false;
                foreach (DirectoryEntry child in parent.Children)
                {
                    if (child.Name.Equals("urlrewrite"))
                    {
                        child.Properties["FilterDescription"][0] = "urlrewrite";
                        child.Properties["FilterPath"][0] = path;
                        child.Properties["FilterEnabled"][0] = true;
                        child.CommitChanges();
                        flat = true;
                        break;
                    }
                }
                if (!flat)
                {
                    DirectoryEntry newChild = parent.Children.Add("urlrewrite", "IIsFilter");
                    newChild.Properties["FilterDescription"][0] = "urlrewrite";
                    newChild.Properties["FilterPath"][0] = path;
                    newChild.Properties["FilterEnabled"][0] = true;
                    newChild.CommitChanges();
                    // A new filter only loads if it appears in the parent's comma-separated
                    // FilterLoadOrder, so its name is appended. An empty order becomes just
                    // "urlrewrite"; "a,b" becomes "a,b,urlrewrite".
                    string FilterLoadOrder = Convert.ToString(parent.Properties["FilterLoadOrder"].Value);
                    if (string.IsNullOrEmpty(FilterLoadOrder))
                    {
                        FilterLoadOrder = "urlrewrite";
                    }
                    else
                    {
                        FilterLoadOrder += ",urlrewrite";
                    }
                    parent.Properties["FilterLoadOrder"][0] = FilterLoadOrder;
                    parent.CommitChanges();
                }
                parent.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 添加UrlRewrite
        /// </summary>
        /// <returns>成功返回true 失败返回false</returns>
        public bool AddUrlRewrite()
        {
            // The filter DLL is expected in a "rewrite" folder beside the running executable.
            string path = Application.StartupPath + @"\rewrite\ISAPI_Rewrite.dll";
            return AddUrlRewrite(path);
        }

        /// <summary>
        /// 移除UrlRewrite
        /// </summary>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveUrlRewrite()
        {
            try
            {
                DirectoryEntry parent = GetDirectoryEntry("IIS://LOCALHOST/W3SVC" + "/Filters");
                string FilterLoadOrder = Convert.ToString(parent.Properties["FilterLoadOrder"].Value);
                if (FilterLoadOrder.IndexOf("urlrewrite") >= 0)
                {
                    // Removing the name leaves an empty slot, which the next steps collapse. For
                    // example, "a,urlrewrite,b" becomes "a,,b" and then "a,b"; "urlrewrite,a"
                    // becomes ",a" and then "a".
                    FilterLoadOrder = FilterLoadOrder.Replace("urlrewrite", "");
                    FilterLoadOrder = FilterLoadOrder.Replace(",,", ",");
                    if (FilterLoadOrder.StartsWith(",") == true)
                    {
                        FilterLoadOrder = FilterLoadOrder.Substring(1);
                    }
                    if (FilterLoadOrder.EndsWith(",") == true)
                    {
                        FilterLoadOrder = FilterLoadOrder.Substring(0, FilterLoadOrder.Length - 1);
                    }
                }
                foreach (DirectoryEntry child in parent.Children)
                {
                    if (child.Name.Equals("urlrewrite"))
                    {
                        parent.Children.Remove(child);
                        parent.Properties["FilterLoadOrder"][0] = FilterLoadOrder;
                        parent.CommitChanges();
                        break;
                    }
                }
                parent.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region "Php Scorpt"
        /// <summary>
        /// Adds PHP server-wide: index.php as a default document, a .php script map and a web
        /// service extension entry. The result of the default-document step is not part of the
        /// returned value.
        /// </summary>
        public bool AddPhpSupport(string phpPath)
        {
            AddPhpDefaultDoc();
            string val = phpPath + @"\php5isapi.dll";
            // php5isapi.dll is preferred; if it is not present in phpPath, php-cgi.exe from the
            // same folder is used instead, without checking that it exists.
            if (!File.Exists(val))
            {
                val = phpPath + @"\php-cgi.exe";
            }
            // With &&, EditPhpExtend is skipped when the script map edit returns false.
            return EdithpScriptmap(true, val) && EditPhpExtend(true, val);
        }

        public bool RemovePhpSupport()
        {
            RemovePhpDefaultDoc();
            // Removal of the script map returns false when no .php map exists, and then the
            // extension entry is left untouched because && short-circuits.
            return EdithpScriptmap(false, "") && EditPhpExtend(false, "");
        }

        /// <summary>
        /// 添加默认文档属性
        /// </summary>
        /// <returns></returns>
        private bool AddPhpDefaultDoc()
        {
            bool hr = false;
            try
            {
                var parent = GetRootEntry();
                string docstring = Convert.ToString(parent.Properties["DefaultDoc"].Value);
                string[] docs = docstring.Split(',');
                foreach (string s in docs)
                {
                    if (s.Equals("index.php", StringComparison.CurrentCultureIgnoreCase))
                    {
                        hr = true;
                        break;
                    }
                }
                if (!hr)
                {
                    // Prepending gives index.php the highest priority; for example,
                    // "Default.htm,index.asp" becomes "index.php,Default.htm,index.asp".
                    docstring = "index.php," + docstring;
                    parent.InvokeSet("DefaultDoc", new Object[] { docstring });
                    parent.CommitChanges();
                    parent.Close();
                    hr = true;
                }
            }
            catch
            {
                hr = false;
            }
            return hr;
        }

        /// <summary>
        /// 移除默认文档属性
        /// </summary>
        /// <returns></returns>
        private bool RemovePhpDefaultDoc()
        {
            bool hr = false;
            try
            {
                var parent = GetRootEntry();
                string docstring = Convert.ToString(parent.Properties["DefaultDoc"].Value);
                string[] docs = docstring.Split(',');
                List<string> docList = new List<string>(docs);
                foreach (string doc in docList)
                {
                    if (doc.Equals("index.php", StringComparison.CurrentCultureIgnoreCase))
                    {
                        hr = true;
                        // Removing inside foreach is allowed here only because the loop breaks
                        // immediately; continuing would throw on the modified list.
                        docList.Remove(doc);
                        break;
                    }

                }
                if (hr)
                {
                    docstring = string.Join(",", docList.ToArray());
                    parent.InvokeSet("DefaultDoc", new Object[] { docstring });
                    parent.CommitChanges();
                    parent.Close();
                    hr = false;
                }
            }
            catch
            {
                hr = true;
            }
            // A missing index.php and a successful save both leave hr false, so both return true;
            // only an exception returns false.
            return !hr;
        }

        /// <summary>
        /// 编辑Php扩展
        /// </summary>
        /// <param name="isAdd"></param>
        /// <param name="phpPath"></param>
        /// <returns></returns>
        private bool EditPhpExtend(bool isAdd, string phpPath)
        {
            bool hr = false;
            try
            {
                var parent = GetRootEntry();
                object[] obj = (object[])parent.Properties["WebSvcExtRestrictionList"].Value;
                foreach (object o in obj)
                {
                    if (o.ToString().EndsWith("php", StringComparison.CurrentCultureIgnoreCase))
                    {
                        parent.Properties["WebSvcExtRestrictionList"].Remove(o);
                        parent.CommitChanges();
                        // On removal, success means an entry was actually found and removed; with
                        // nothing to remove, false is returned.
                        if (!isAdd) hr = true;
                        break;
                    }
                }
                if (isAdd)
                {
                    // Built as "1,{path},,,php". The path sits in the second comma-separated field
                    // and the entry ends in "php", which is what the removal loop above matches.
                    string value = string.Format("1,{0},,,php", phpPath);
                    parent.Properties["WebSvcExtRestrictionList"].Add(value);
                    parent.CommitChanges();
                    hr = true;
                }
                parent.Close();
            }
            catch (Exception)
            {
                hr = false;
            }
            return hr;
        }

        /// <summary>
        /// 编辑Php脚本
        /// </summary>
        /// <param name="isAdd"></param>
        /// <param name="phpPath"></param>
        /// <returns></returns>
        private bool EdithpScriptmap(bool isAdd, string phpPath)
        {
            bool hr = false;
            try
            {
                var parent = GetRootEntry();
                object[] obj = (object[])parent.Properties["ScriptMaps"].Value;
                foreach (object o in obj)
                {
                    string s = o.ToString();
                    // Substring(0, 4) requires every map string checked before a match to be at
                    // least four characters long, or it throws and the method returns false.
                    if (s.Substring(0, 4).Equals(".php", StringComparison.CurrentCultureIgnoreCase))
                    {
                        parent.Properties["ScriptMaps"].Remove(o);
                        parent.CommitChanges();
                        if (!isAdd) hr = true;
                        break;
                    }
                }
                if (isAdd)
                {
                    // The PHP map uses flags 1 and allows the verbs GET, HEAD, POST and DEBUG.
                    string value = string.Format("{0},{1},1,GET,HEAD,POST,DEBUG", ".php", phpPath);
                    parent.Properties["ScriptMaps"].Add(value);
                    parent.CommitChanges();
                    hr = true;
                }
                parent.Close();
            }
            catch (Exception)
            {
                hr = false;
            }
            return hr;
        }
        #endregion

        #region 服务器级属性

        /// <summary>
        /// Derives the server's ASP.NET version from the processor path of the .aspx script map. It
        /// returns "2.0.50727" when that path contains the v2.0.50727 framework folder, and
        /// "1.1.4322" otherwise, including when no .aspx map exists.
        /// </summary>
        public string GetAspNetVersion()
        {
            string version = "1.1.4322";
            object[] obj = (object[])this.GetRootProperty("ScriptMaps");
            foreach (object o in obj)
            {
                string s = o.ToString();
                string[] ss = s.Split(',');
                if (ss[0].Equals(".aspx", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The check is IndexOf > 0, so the marker must appear after the start of the
                    // path, as it does in a full framework path.
                    version = ss[1].IndexOf(@"\v2.0.50727", StringComparison.CurrentCultureIgnoreCase) > 0 ? "2.0.50727" : "1.1.4322";
                    break;
                }
            }
            return version;
        }

        /// <summary>
        /// 服务器默认文档.
        /// </summary>
        /// <returns></returns>
        public string GetServerDefaultDoc()
        {
            // Returns the server-level DefaultDoc list as a single comma-separated string.
            return this.GetRootProperty("DefaultDoc").ToString();
        }
        /// <summary>
        /// 服务器默认ISAPI列表
        /// </summary>
        /// <returns></returns>
        public ScriptMapsCollection GetServerIsApi()
        {
            var scriptmap = new ScriptMapsCollection();
            for (int i = 0; i < this.GetRootEntry().Properties["ScriptMaps"].Count; i++)
            {
                var scriptMap = new ScriptMapsInfo();
                string s = GetRootEntry().Properties["ScriptMaps"][i].ToString();
                string[] scripts = s.Split(',');
                scriptMap.Extention = scripts[0];
                scriptMap.ScriptProcessor = scripts[1];
                scriptMap.Flags = int.Parse(scripts[2]);
                for (int n = 3; n < scripts.Length; n++)
                {
                    scriptMap.IncludedVerbs += string.Format(",{0}", scripts[n]);
                }
                if (!string.IsNullOrEmpty(scriptMap.IncludedVerbs))
                {
                    scriptMap.IncludedVerbs = scriptMap.IncludedVerbs.Substring(1);
                }
                scriptmap.Add(scriptMap);
            }
            return scriptmap;
        }

        #endregion

        #region 工具方法
        /// <summary>
        /// Reinterprets the bits of a signed int as a uint by round-tripping through its base-2
        /// string. Convert.ToString(int, 2) gives the two's-complement bits, so -1 becomes
        /// 4294967295 and 100 stays 100.
        /// </summary>
        internal static uint ConvertToUint(int value)
        {
            return Convert.ToUInt32(Convert.ToString(value, 2), 2);
        }
        #endregion
    }
}
