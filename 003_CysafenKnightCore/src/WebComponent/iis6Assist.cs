/*
 * Configures IIS 6 through ADSI DirectoryEntry objects. It creates or updates websites with their
 * ROOT virtual directories, adds virtual directories under the first site, reads a site back into
 * a WebSiteInfo, and edits the web service extension list, the script maps and the ISAPI filters.
 * Every public member is static, and lookups walk the children of the inherited entry. The helpers
 * Entry, EntryInvoke, PropertyValue and Dispose come from DirectoryBase. SiteConfig writes
 * bindings and default documents in the formats that GetSiteInfoByEntry parses back.
 */
using System;
using System.Linq;
using System.IO;
using DirectoryServices = System.DirectoryServices;
using Cysafen.Knight.Entity;
using System.Collections.Generic;

namespace Cysafen.Knight.Core.WebComponent {
    internal class iis6Assist : DirectoryBase {
        
        // ----- config -----

        private readonly static string entryPath = "IIS://LOCALHOST/W3SVC";
        private const string DomainName = "LOCALHOST";

        // ----- construct -----

        iis6Assist() : base(entryPath) { }

        // ----- public static method -----

        public static bool SiteConfig(WebSiteInfo siteInfo, int WebSiteID, bool isModify) {

            DirectoryServices.DirectoryEntry site = null;
            DirectoryServices.DirectoryEntry root = null;
            DirectoryServices.DirectoryEntry appPool;

            string sitePoolName;

            // A new site takes the next free numeric ID and is created as an IIsWebServer child.
            // An existing site is opened by the ID passed in, so the WebSiteID argument matters
            // only when isModify is true.
            if (!isModify) {
                
                WebSiteID = SetNewSiteID();

                site = (DirectoryServices.DirectoryEntry)
                    EntryInvoke("Create", "IIsWebServer", WebSiteID);
            }
            else {
                site = Entry(string.Format("{0}/{1}", entryPath, WebSiteID));
            }

            EntryInvoke(site, "Put", "ServerComment", siteInfo.Name);
            EntryInvoke(site, "Put", "KeyType", "IIsWebServer");
            EntryInvoke(site, "Put", "ServerBindings", ServerBindings(siteInfo.Domain, siteInfo.Port));

            EntryInvoke(site, "SetInfo");
            EntryInvoke(site, "Put", "ServerAutoStart", 1);
            EntryInvoke(site, "SetInfo");

            if (!isModify) {
                root = (DirectoryServices.DirectoryEntry)
                    EntryInvoke(site, "Create", "IIsWebVirtualDir", "ROOT");
            }
            else {
                root = Entry(string.Format("{0}/ROOT", site.Path));
            }

            //set application pool
            appPool = Entry(string.Format("{0}/AppPools/{1}", entryPath, siteInfo.Name));

            // Reading Name forces the pool entry to bind, which throws when no pool named after
            // the site exists; the catch then creates that pool under AppPools and commits it. In
            // both cases the site and ROOT point AppPoolId at the site-named pool.
            if (siteInfo.IsSingleAppPool) {

                // if application not exists
                try { sitePoolName = appPool.Name; }
                catch {
                    // create singleApplication
                    DirectoryServices.DirectoryEntry Apps = Entry(string.Format("{0}/AppPools", entryPath));
                    appPool =
                        (DirectoryServices.DirectoryEntry)
                            EntryInvoke(Apps, "Create", "IIsApplicationPool", siteInfo.Name);

                    appPool.CommitChanges();
                    Dispose(Apps);
                }

                PropertyValue(site, "AppPoolId", siteInfo.Name);
                PropertyValue(root, "AppPoolId", siteInfo.Name);
            }
            else {
                // Without a dedicated pool, both entries use DefaultAppPool, which
                // GetSiteInfoByEntry reads back as IsSingleAppPool false.
                PropertyValue(site, "AppPoolId", "DefaultAppPool");
                PropertyValue(root, "AppPoolId", "DefaultAppPool");
            }
            Dispose(appPool);

            // set root directory settings
            PropertyValue(root, "Path", siteInfo.SiteDir, 0);
            EntryInvoke(site, "SetInfo");
            PropertyValue(root, "AppFriendlyName", siteInfo.Name + "Application", 0);
            PropertyValue(root, "AppIsolated", 2, 0);
            PropertyValue(root, "FrontPageWeb", 0, 0);
            EntryInvoke(root, "AppCreate2", 2);

            if (!string.IsNullOrEmpty(siteInfo.SiteLogDir))
                PropertyValue(site, "LogFileDirectory", siteInfo.SiteLogDir, 0);

            // Default documents arrive space-separated and are stored comma-separated, so
            // "index.htm default.aspx" becomes "index.htm,default.aspx".
            if (!string.IsNullOrEmpty(siteInfo.DefDoc))
                PropertyValue(root, "DefaultDoc", siteInfo.DefDoc.Replace(' ', ','));

            // Limits are written only when positive, so 0 or a negative value leaves the site's
            // current setting in place.
            if (siteInfo.BandLimit > 0)
                PropertyValue(site, "MaxBandwidth", siteInfo.BandLimit);
            if (siteInfo.ConnLimit > 0)
                PropertyValue(site, "MaxConnections", siteInfo.ConnLimit);

            PropertyValue(root, "AccessRead", 1, 0);
            PropertyValue(root, "AccessWrite", 0, 0);
            PropertyValue(root, "AccessScript", 1, 0);
            // AppRoot is derived from the site ID; for example, ID 5 gives /LM/W3SVC/5/Root.
            PropertyValue(root, "AppRoot", string.Format("/LM/W3SVC/{0}/Root", WebSiteID), 0);

            // ROOT is committed before the site. Both are disposed before the ASP.NET version is
            // set by ID; for a new site that ID is the one generated above.
            root.CommitChanges();
            site.CommitChanges();

            Dispose(root);
            Dispose(site);

            DotNetAssist.SetSiteAspNetVersion(WebSiteID, siteInfo.NetVer);

            return true;
        }

        /// <summary>
        /// If a virtual directory with this name already exists under the first site's ROOT, the
        /// method returns true and leaves it untouched. Otherwise it creates one there with the
        /// site's folder, its own application and the same access flags that SiteConfig gives a
        /// ROOT.
        /// </summary>
        public static bool vDirCrt(WebSiteInfo siteInfo) {

            if (vDirExist(siteInfo.Name) != null)
                return true;

            DirectoryServices.DirectoryEntry site = FirstSite();
            DirectoryServices.DirectoryEntry root = Entry(string.Format("{0}/ROOT", site.Path));
            DirectoryServices.DirectoryEntry vDir =
                (DirectoryServices.DirectoryEntry)
                    EntryInvoke(root, "Create", "IIsWebVirtualDir", siteInfo.Name);

            PropertyValue(vDir, "Path", siteInfo.SiteDir, 0);
            EntryInvoke(site, "SetInfo");

            PropertyValue(vDir, "AppFriendlyName", siteInfo.Name + "Application", 0);
            PropertyValue(vDir, "AppIsolated", 2, 0);
            EntryInvoke(vDir, "AppCreate2", 2);

            PropertyValue(vDir, "AppPoolId",
                siteInfo.IsSingleAppPool ? siteInfo.Name : "DefaultAppPool", 0);

            PropertyValue(vDir, "AccessRead", 1, 0);
            PropertyValue(vDir, "AccessWrite", 0, 0);
            PropertyValue(vDir, "AccessScript", 1, 0);
            // site.Name is the first site's numeric ID, so first site 1 and name "blog" give
            // /LM/W3SVC/1/Root/blog.
            PropertyValue(vDir, "AppRoot",
                string.Format("/LM/W3SVC/{0}/Root/{1}", site.Name, siteInfo.Name), 0);

            vDir.CommitChanges();
            root.CommitChanges();
            site.CommitChanges();

            return true;
        }

        /// <summary>
        /// Looks only under the first site's ROOT and matches the name exactly, case included. A
        /// null result means no such directory exists.
        /// </summary>
        public static DirectoryServices.DirectoryEntry vDirExist(string siteName) {
            
            DirectoryServices.DirectoryEntry site = FirstSite();

            DirectoryServices.DirectoryEntry root = Entry(string.Format("{0}/ROOT", site.Path));

            foreach (DirectoryServices.DirectoryEntry item in root.Children)
                if (item.SchemaClassName == "IIsWebVirtualDir" && item.Name.Equals(siteName))
                        return item;

            return null;
        }

        /// <summary>
        /// Matches on ServerComment, the display name that SiteConfig writes, ignoring case with
        /// ordinal rules. The first match in enumeration order wins.
        /// </summary>
        public static DirectoryServices.DirectoryEntry FindSite(string siteName) {
            
            foreach (DirectoryServices.DirectoryEntry item in entry.Children) {
                if (item.SchemaClassName == "IIsWebServer" && PropertyValue(item, "ServerComment")
                    .ToString().Equals(siteName, StringComparison.OrdinalIgnoreCase)) {
                    return item;
                }
            }
            return null;
        }

        public static DirectoryServices.DirectoryEntry FindRoot(DirectoryServices.DirectoryEntry site) {
            foreach (DirectoryServices.DirectoryEntry item in site.Children)
                if (item.SchemaClassName == "IIsWebVirtualDir" && item.Name.ToLower() == "root")
                    return item;
            return null;
        }

        /// <summary>
        /// Uses the same ServerComment match as FindSite, but with current-culture case rules. The
        /// entry name is parsed as the numeric site ID. With no match, the ID is 0 and the result
        /// is null; the result is also null when the matched site has no ROOT.
        /// </summary>
        public static WebSiteInfo GetSiteConfig(string siteName, out int WebSiteID) {

            foreach (DirectoryServices.DirectoryEntry item in entry.Children) {

                if (item.SchemaClassName == "IIsWebServer") {

                    if (PropertyValue(item, "ServerComment").ToString()
                        .Equals(siteName, StringComparison.CurrentCultureIgnoreCase)) {

                        WebSiteID = int.Parse(item.Name);
                        return GetSiteInfoByEntry(item);
                    }
                }
            }
            WebSiteID = 0;
            return null;
        }

        /// <summary>
        /// Each restriction entry is a comma string. An entry qualifies only if it has exactly five
        /// fields, the first "php" in the path field comes after its first character, the name
        /// field contains "php" anywhere, and the path exists on disk. For example,
        /// "1,c:\x\php.dll,,,myphp" returns c:\x\php.dll; with no qualifying entry the result is an
        /// empty string.
        /// </summary>
        public static string ExtendExist(string name) {

            /* class WebSvcExtRestriction 
             * Allowed,path,UIDeletable,Description,name }
             * 1,c:\php8vc6ts\php8isapi.dll,,,PHP8VC6TS */

            object[] webSvcExtRestriction =
                (object[])PropertyValue("WebSvcExtRestrictionList");

            string[] tExtString;
            foreach (object value in webSvcExtRestriction) {
                tExtString = value.ToString().Split(',');
                if (tExtString.Length == 5 && tExtString[1].IndexOf("php",
                        StringComparison.CurrentCultureIgnoreCase) > 0) {
                    if (tExtString[4].IndexOf("php", StringComparison.CurrentCultureIgnoreCase)>-1)
                    {
                        if (File.Exists(tExtString[1]))
                            return tExtString[1];
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The first entry ending in ExtendName, ignoring case, is removed and committed. A removal
        /// on its own returns true, or false if nothing matched. An add then appends a fresh
        /// allowed entry, so adding an existing name replaces it; path c:\x\y.dll with name Y gives
        /// "1,c:\x\y.dll,,,Y".
        /// </summary>
        public static bool EditExtends(bool isAdd, string ExtendName, string ExtendPath) {

            object[] webSvcExtRestriction =
               (object[])PropertyValue("WebSvcExtRestrictionList");

            foreach (object value in webSvcExtRestriction) {
                if (value.ToString().EndsWith(ExtendName,StringComparison.CurrentCultureIgnoreCase)) {
                    entry.Properties["WebSvcExtRestrictionList"].Remove(value);
                    entry.CommitChanges();
                    if (!isAdd)
                        return true;
                    break;
                }
            }
            if (isAdd) {
                entry.Properties["WebSvcExtRestrictionList"]
                    .Add(string.Format("1,{0},,,{1}", ExtendPath, ExtendName));
                entry.CommitChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like EditExtends, but it matches any map entry that contains ScriptName anywhere.
        /// The added entry has the form name,path,1,GET,HEAD,POST,DEBUG, for example
        /// ".abc,c:\x\y.dll,1,GET,HEAD,POST,DEBUG".
        /// </summary>
        public static bool EditScriptMap(bool isAdd, string ScriptPath, string ScriptName) {

            object[] scriptMap =
                (object[])PropertyValue("ScriptMaps");

            foreach(object value in scriptMap) {
                if (value.ToString().IndexOf(ScriptName, StringComparison.CurrentCultureIgnoreCase) > -1) {
                    entry.Properties["ScriptMaps"].Remove(value);
                    entry.CommitChanges();
                    if (!isAdd)
                        return true;
                    break;
                }
            }
            if (isAdd) {
                entry.Properties["ScriptMaps"].Add(string.Format("{0},{1},1,GET,HEAD,POST,DEBUG",
                    ScriptName, ScriptPath));
                entry.CommitChanges();
                return true;
            }
            return false;
        }

        public static bool EditFilter(bool isAdd, string FilterPath, string FilterName) {

            DirectoryServices.DirectoryEntry uEntry = 
                Entry(string.Format("{0}/Filters", entryPath));

            // loadOrder
            string Orders = uEntry.Properties["FilterLoadOrder"].Value.ToString();

            // The name is cut out of the comma-separated load order and stray commas are closed
            // up. For example, "a,X,b" gives "a,,b" and then "a,b", and "X,a" gives ",a" and then
            // "a". The cleaned order is written back only when a child filter of that name is
            // removed or a new filter is added.
            if (Orders.IndexOf(FilterName) > -1) {
                Orders = Orders.Replace(FilterName, "").Replace(",,", ",");
                if (Orders.StartsWith(","))
                    Orders = Orders.Substring(1);
                if (Orders.EndsWith(","))
                    Orders = Orders.Substring(0, Orders.Length - 1);
            }

            foreach (DirectoryServices.DirectoryEntry filter in uEntry.Children) {
                if (filter.Name.ToLower().Equals(FilterName, StringComparison.CurrentCultureIgnoreCase)) {
                    uEntry.Children.Remove(filter);
                    uEntry.Properties["FilterLoadOrder"][0] = Orders;
                    uEntry.CommitChanges();
                    if (!isAdd)
                        return true;
                    break;
                }
            }
            // The add creates a child filter node with its fields and appends the name to
            // FilterLoadOrder.
            if (isAdd) {
                DirectoryServices.DirectoryEntry filterEntry = uEntry.Children.Add(FilterName, "IIsFilter");
                filterEntry.Properties["FilterDescription"].Value = FilterName;
                filterEntry.Properties["FilterPath"].Value = FilterPath;
                filterEntry.Properties["FilterEnabled"].Value = true;
                filterEntry.CommitChanges();
                Dispose(filterEntry);
                // The new filter goes last in the load order, so "a,b" becomes "a,b,X", while an
                // empty order becomes just "X".
                uEntry.Properties["FilterLoadOrder"][0] = Orders.Length > 0 ? Orders + "," + FilterName : FilterName;
                uEntry.CommitChanges();
                return true;
            }

            // Reached only by a removal that found no matching child filter, and in that case the
            // stored load order is not changed.
            return false;
        }

        // ----- private static method -----

        private static DirectoryServices.DirectoryEntry FirstSite() {

            // Returns the first IIsWebServer in enumeration order, which is not necessarily the
            // lowest ID, or null when there are no sites.
            foreach(DirectoryServices.DirectoryEntry item in entry.Children)
                if(item.SchemaClassName == "IIsWebServer")
                    return item;

            return null;
        }

        /// <summary>
        /// Splits on single spaces, so "a.com b.com" on port 80 gives ":80:a.com" and ":80:b.com".
        /// Two adjacent spaces produce an empty host, ":80:".
        /// </summary>
        private static object[] ServerBindings(string domain, int port) {

            char[] dlimiter = new char[] { ' ' };
            string[] domains = domain.Split(dlimiter);

            object[] serverBinding = new object[domains.Length];
            for(int i = 0; i < domains.Length; i++) {
                serverBinding[i] = string.Format(":{0}:{1}", port, domains[i]);
            }
            return serverBinding;
        }

        /// <summary>
        /// Reverses the overload above by taking the host after the second colon of each binding,
        /// each with a leading space. For example, [":80:a.com", ":80:b.com"] gives " a.com b.com".
        /// </summary>
        private static string ServerBindings(object[] domains) {

            string domainString = string.Empty;
            foreach(string domain in domains)
                domainString += " " + domain.Split(':')[2];
            return domainString;
        }

        /// <summary>
        /// Returns null when the site has no ROOT. A single binding is read as a string and several
        /// are read as an array. Port and host come from the first binding's second and third colon
        /// fields, so ":8080:a.com" gives 8080 and a.com.
        /// </summary>
        private static WebSiteInfo GetSiteInfoByEntry(DirectoryServices.DirectoryEntry item) {

            WebSiteInfo siteInfo = null;
            DirectoryServices.DirectoryEntry pentry = FindRoot(item);

            if (pentry != null) {

                siteInfo = new WebSiteInfo();
                siteInfo.Name = PropertyValue(item, "ServerComment").ToString();

                siteInfo.Port = (PropertyCount(item, "ServerBindings") <= 1
                    ? int.Parse(PropertyValue(item, "ServerBindings").ToString().Split(':')[1])
                    : int.Parse(((object[])PropertyValue(item, "ServerBindings"))[0].ToString().Split(':')[1]));

                siteInfo.SiteDir = PropertyValue(pentry, "Path").ToString();
                siteInfo.SiteLogDir = PropertyValue(item, "LogFileDirectory").ToString();

                siteInfo.Domain = (PropertyCount(item, "ServerBindings") <= 1
                    ? PropertyValue(item, "ServerBindings").ToString().Split(':')[2]
                    : ServerBindings((object[])PropertyValue(item, "ServerBindings")));

                // SiteStatus is true only when ServerState parses to 2.
                siteInfo.SiteStatus = int.Parse(
                    PropertyValue(item, "ServerState").ToString()) == 2;

                siteInfo.DefDoc = string.Join(" ", 
                    PropertyValue(pentry, "DefaultDoc").ToString().Split(','));

                siteInfo.BandLimit =
                    long.Parse(PropertyValue(item, "MaxBandwidth").ToString());
                siteInfo.ConnLimit =
                    long.Parse(PropertyValue(item, "MaxConnections").ToString());

                siteInfo.IsSingleAppPool = 
                    !PropertyValue(item, "AppPoolId").ToString().ToLower().Equals("defaultapppool");

                siteInfo.NetVer = DotNetAssist.GetSiteAspnetVersion(int.Parse(item.Name));

                // A stored -1 is reported as 4294967295, the largest unsigned 32-bit value.
                siteInfo.BandLimit = siteInfo.BandLimit == -1 ? 4294967295 : siteInfo.BandLimit;
                siteInfo.ConnLimit = siteInfo.ConnLimit == -1 ? 4294967295 : siteInfo.ConnLimit;
            }
            return siteInfo;
        }

        /// <summary>
        /// Returns the highest numeric ID among existing sites plus one, so IDs 1, 3 and 7 give 8
        /// and no sites give 1. Gaps below the maximum are never reused.
        /// </summary>
        private static int SetNewSiteID() {

            int newSiteID = 0;
            int cSiteID;

            foreach (DirectoryServices.DirectoryEntry item in entry.Children) {
                if(item.SchemaClassName == "IIsWebServer") {
                    cSiteID = int.Parse(item.Name);
                    newSiteID = cSiteID > newSiteID ? cSiteID : newSiteID;
                }
            }

            return newSiteID + 1;
        }
    }
}
