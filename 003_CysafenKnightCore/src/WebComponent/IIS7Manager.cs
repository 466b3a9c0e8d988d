/*
 * Manages IIS 7 and later through Microsoft.Web.Administration. It handles server-wide default
 * documents, creates, edits, deletes, starts and stops sites, and reads a site back into a
 * WebSiteInfo, while the web server port is kept in a Knight.config file rather than in IIS. Each
 * IIS method opens its own ServerManager, and changes reach IIS only through CommitChanges.
 * WebSiteCrt commits the bare site first, reopens a manager for logging, extra bindings, limits
 * and the pool, lets DefaultDoc add documents under a manager of its own, commits, and then starts
 * the site through WebSiteStatus.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Cysafen.Knight.Core.WebComponent
{
    class IIS7Manager: WebSvrSites
    {
          /// <summary>
        /// 更改web server端口
        /// </summary>
        /// <param name="Port">端口号</param>
        /// <returns>操作是否成功</returns>
        public bool SvrPortEdt(int Port)
        {
            // Resolves to the InnerService folder beside the application root. Only this file's
            // DefPort value attribute changes, not any IIS binding, and the return value is
            // whatever the XML update reports.
            string key = global::System.IO.Path.Combine(Cysafen.Knight.Core.Common.StringUtility.GetAppRoot(), @"..\InnerService\Knight.config");

            return Cysafen.Knight.Core.System.XmlUtility.GetInstance(key).xPathAttribute("DefPort", "value", Port.ToString());
        }

        /// <summary>
        /// 获取web server端口号
        /// </summary>
        /// <returns>端口号</returns>
        public int SvrPort()
        {
            string key = global::System.IO.Path.Combine(Cysafen.Knight.Core.Common.StringUtility.GetAppRoot(), @"..\InnerService\Knight.config");

            string port = Cysafen.Knight.Core.System.XmlUtility.GetInstance(key).xPathAttributeValue("DefPort", "value");

            // A missing or empty value gives 80; a non-numeric value makes int.Parse throw to the
            // caller.
            return string.IsNullOrEmpty(port) ? 80 : int.Parse(port);
        }

        /// <summary>
        /// 更改web server默认文档 
        /// </summary>
        /// <param name="DefPage">默认文档名，文档名间用单个空格隔开</param>
        /// <returns>操作是否成功</returns>
        public bool SvrDefDocEdt(string DefPage)
        {
            // The string is split on spaces, and empty entries from repeated or trailing spaces
            // are dropped.
            string[] defaultDoc = DefPage.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Works on the server-wide section in applicationHost.config, so every site that does
            // not override its default documents is affected.
            Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

            Microsoft.Web.Administration.Configuration config = serverManager.GetApplicationHostConfiguration();

            Microsoft.Web.Administration.ConfigurationSection defaultDocumentSection = config.GetSection("system.webServer/defaultDocument");

            Microsoft.Web.Administration.ConfigurationElementCollection filesCollection = defaultDocumentSection.GetCollection("files");

            // The list is replaced, not merged: after Clear the names are added in input order.
            // E.g. "index.html  default.aspx " gives two entries, and an empty string leaves none.
            filesCollection.Clear();

            foreach (string s in defaultDoc)
            {
                Microsoft.Web.Administration.ConfigurationElement fileElement = filesCollection.CreateElement("add");
                fileElement.Attributes["value"].Value = s;
                filesCollection.Add(fileElement);
            }

            // Nothing is written until this commit; the method either returns true or throws.
            serverManager.CommitChanges();

            return true;
        }

        /// <summary>
        /// 获取web server默认文档
        /// </summary>
        /// <returns>默认文档名，文档名用单个空格隔开</returns>
        public string GetDefDoc()
        {
            StringBuilder defaultDoc = new StringBuilder("");

            Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

            Microsoft.Web.Administration.Configuration config = serverManager.GetApplicationHostConfiguration();

            Microsoft.Web.Administration.ConfigurationSection defaultDocumentSection = config.GetSection("system.webServer/defaultDocument");

            Microsoft.Web.Administration.ConfigurationElementCollection filesCollection = defaultDocumentSection.GetCollection("files");

            // Entries with an empty value are skipped. Each name is followed by a space, so a
            // non-empty result ends with one, e.g. "index.html default.aspx ".
            foreach (Microsoft.Web.Administration.ConfigurationElement element in filesCollection)
            {
                if (!string.IsNullOrEmpty(element.Attributes["value"].Value.ToString()))
                {
                    defaultDoc.Append(element.Attributes["value"].Value.ToString() + " ");
                }
            }

            return defaultDoc.ToString();
        }

        /// <summary>
        /// 创建web服务的站点
        /// </summary>
        /// <param name="site">站点对象</param>
        /// <returns>操作是否成功</returns>
        public bool WebSiteCrt(Cysafen.Knight.Entity.WebSiteInfo site)
        {
            try
            {
                // An empty Domain gives no entries, so domain[0] below throws, and the catch logs
                // it and returns false.
                string[] domain = site.Domain.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                string[] defaultDoc = (site.DefDoc ?? string.Empty).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                string domainBind = string.Format("*:{0}:{1}", site.Port, domain[0]);

                Microsoft.Web.Administration.ServerManager pServerManager = new Microsoft.Web.Administration.ServerManager();

                Microsoft.Web.Administration.Site pWebsite = pServerManager.Sites.Add(site.Name, "http", domainBind, site.SiteDir);

                // The site is committed on its own first, so later lookups by name, including the
                // one in DefaultDoc, can find it.
                pServerManager.CommitChanges();

                // A committed manager is read-only, so a fresh one is opened for the later changes.
                pServerManager = new Microsoft.Web.Administration.ServerManager();

                // Sites is read again from the fresh manager; the earlier Site object belonged to
                // the committed one.
                pWebsite = pServerManager.Sites[site.Name];

                pWebsite.LogFile.SetAttributeValue("directory", site.SiteLogDir);             
                
                // Starts at 1 because Sites.Add already bound the first host.
                for (int i = 1; i < domain.Length; i++)
                {
                    if (!string.IsNullOrEmpty(domain[i]))
                        pWebsite.Bindings.Add(string.Format("*:{0}:{1}", site.Port, domain[i]), "http");
                }

                pWebsite.Limits.SetAttributeValue("MaxBandwidth", site.BandLimit);
                pWebsite.Limits.SetAttributeValue("MaxConnections", site.ConnLimit); 
               
                if (site.IsSingleAppPool)
                {
                    // The last dot-separated part is cut, e.g. v4.0.30319 becomes v4.0 and
                    // v2.0.50727 becomes v2.0, which DillNetVision later expands again.
                    string siteVer = site.NetVer;

                    if (siteVer.IndexOf(".") > -1)
                        siteVer = siteVer.Substring(0, siteVer.LastIndexOf("."));

                    string domainStr = site.Name;

                    if (domainStr.StartsWith("www."))
                        domainStr = domainStr.Substring(4);

                    string appPoolName = string.Empty;

                    if (domainStr.IndexOf(".") > -1)
                        appPoolName = domainStr.Replace(".", "_") + "_AppPool";
                    else
                        appPoolName = domainStr + "_AppPool";

                    Microsoft.Web.Administration.ApplicationPool appPool = pServerManager.ApplicationPools[appPoolName];

                    // An existing pool with that name is reused, so sites whose names map to the
                    // same pool name share one pool.
                    if (appPool == null)
                        appPool = pServerManager.ApplicationPools.Add(appPoolName);

                    // The runtime version is set on the site's own pool only.
                    appPool.ManagedRuntimeVersion = siteVer;

                    // ApplicationDefaults sets the pool for the site's applications that do not
                    // name one themselves.
                    pWebsite.ApplicationDefaults.SetAttributeValue("applicationPool", appPoolName);
                }
                else
                {
                    // Shared mode uses DefaultAppPool and leaves its runtime version as it is.
                    pWebsite.ApplicationDefaults.SetAttributeValue("applicationPool", "DefaultAppPool");
                }

                // DefaultDoc opens and commits its own manager, so its additions are saved even if
                // the commit below throws.
                DefaultDoc(site.Name, defaultDoc);

                pServerManager.CommitChanges();

                // The site is started only after both commits. The start result is not used, so
                // this method still returns true when starting fails.
                WebSiteStatus(site.Name, true);

                return true;
            }
            catch (Exception ex)
            {
                Cysafen.Knight.Core.System.Logs log = new Cysafen.Knight.Core.System.Logs();
                log.WriteLog(Cysafen.Knight.Core.System.LogFile.Error, "On create web site error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除web服务器的站点
        /// </summary>
        /// <param name="name">站点名</param>
        /// <returns>操作是否成功</returns>
        public bool WebSiteDel(string name)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

                // Any exception here returns false, and nothing is logged.
                Microsoft.Web.Administration.Site pSite = serverManager.Sites[name];

                serverManager.Sites.Remove(pSite);

                serverManager.CommitChanges();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 编辑web服务的站点
        /// </summary>
        /// <param name="site">和编辑后的站点对象</param>
        /// <param name="oldName">站点原名</param>
        /// <returns>操作是否成功</returns>
        public bool WebSiteEdt(Cysafen.Knight.Entity.WebSiteInfo site, string oldName)
        {
            try
            {
                // The physical folder is created before IIS is touched, so it exists even if the
                // IIS update fails later.
                if (!global::System.IO.Directory.Exists(site.SiteDir))
                {
                    global::System.IO.Directory.CreateDirectory(site.SiteDir);
                }

                string[] domain = site.Domain.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                string[] defaultDoc = (site.DefDoc ?? string.Empty).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                string domainBind = string.Format("*:{0}:{1}", site.Port, domain[0]);

                Microsoft.Web.Administration.ServerManager pServerManager = new Microsoft.Web.Administration.ServerManager();

                // The site is found by its old name and renamed below. All bindings are cleared
                // and rebuilt from Domain, starting at index 0, since no binding is added
                // elsewhere in this method.
                Microsoft.Web.Administration.Site pWebsite = pServerManager.Sites[oldName];

                pWebsite.Bindings.Clear();

                pWebsite.Name = site.Name;

                // Points the root application's first virtual directory at the new folder.
                pWebsite.Applications[0].VirtualDirectories[0].SetAttributeValue("PhysicalPath", site.SiteDir);
                
                pWebsite.LogFile.SetAttributeValue("directory", site.SiteLogDir);

                for (int i = 0; i < domain.Length; i++)
                {
                    pWebsite.Bindings.Add("*:" + site.Port + ":" + domain[i], "http");
                }

                pWebsite.Limits.SetAttributeValue("MaxBandwidth", site.BandLimit);

                pWebsite.Limits.SetAttributeValue("MaxConnections", site.ConnLimit);

                if (site.IsSingleAppPool)
                {
                    string siteVer = site.NetVer;

                    if (siteVer.IndexOf(".") > -1)
                        siteVer = siteVer.Substring(0, siteVer.LastIndexOf("."));

                    string domainStr = site.Name;

                    if (domainStr.StartsWith("www."))
                        domainStr = domainStr.Substring(4);

                    string appPoolName = string.Empty;

                    if (domainStr.IndexOf(".") > -1)
                        appPoolName = domainStr.Replace(".", "_") + "_AppPool";
                    else
                        appPoolName = domainStr + "_AppPool";

                    // Pool names are compared case-insensitively. A matching pool gets its
                    // runtime version updated and is assigned to the site.
                    int countPool = pServerManager.ApplicationPools.Count;

                    bool isExist = false;
                    
                    if (countPool > 0)
                    {
                        for (int i = 0; i < countPool; i++)
                        {
                            if (pServerManager.ApplicationPools[i].Name.ToLower() == appPoolName.ToLower())
                            {
                                isExist = true;
                                pServerManager.ApplicationPools[i].SetAttributeValue("ManagedRuntimeVersion", siteVer);
                            }
                        }
                    }

                    // A new pool is created with the version only when none matched. A matched
                    // pool's new version also reaches any other site that uses that pool.
                    if (!isExist)
                    {
                        Microsoft.Web.Administration.ApplicationPool newPool = pServerManager.ApplicationPools.Add(appPoolName);

                        // As in create, the version goes to the new pool alone.
                        newPool.ManagedRuntimeVersion = siteVer;
                    }

                    pWebsite.ApplicationDefaults.SetAttributeValue("applicationPool", appPoolName);
                }
                else
                {
                    pWebsite.ApplicationDefaults.SetAttributeValue("applicationPool", "DefaultAppPool");
                }

                // The rename, path, bindings, limits and pool are saved together; if this commit
                // throws, DefaultDoc is never reached.
                pServerManager.CommitChanges();

                // This runs and commits separately, after the main commit, so a new name is saved.
                DefaultDoc(site.Name, defaultDoc);

                // DefaultDoc only adds names, so documents dropped from DefDoc stay on the site
                // after an edit.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 设置web服务器站点的状态
        /// </summary>
        /// <param name="Name">站点名</param>
        /// <param name="isRun">是否开启站点</param>
        /// <returns>操作是否成功</returns>
        public bool WebSiteStatus(string Name, bool isRun)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

                Microsoft.Web.Administration.Site site = serverManager.Sites[Name];

                // A change is made only when the site is not already in the requested state;
                // otherwise the method returns true without committing. An unknown name makes site
                // null, so the state check throws and false is logged.
                if (isRun && Microsoft.Web.Administration.ObjectState.Started != site.State)
                {
                    site.Start();

                    serverManager.CommitChanges();
                }
                else if (!isRun && Microsoft.Web.Administration.ObjectState.Stopped != site.State)
                {
                    site.Stop();

                    serverManager.CommitChanges();
                }

                return true;
            }
            catch (Exception ex)
            {
                Cysafen.Knight.Core.System.Logs log = new Cysafen.Knight.Core.System.Logs();
                log.WriteLog(Cysafen.Knight.Core.System.LogFile.Error, "On change web site state error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 所有站点列表
        /// </summary>
        /// <returns>站点名集</returns>
        public global::System.Collections.ArrayList Sites()
        {
            // Names are listed in the order IIS holds the sites.
            global::System.Collections.ArrayList list = new global::System.Collections.ArrayList();

            Microsoft.Web.Administration.ServerManager pServerManager = new Microsoft.Web.Administration.ServerManager();

            Microsoft.Web.Administration.SiteCollection pSites = pServerManager.Sites;

            foreach (Microsoft.Web.Administration.Site pSite in pSites)
            {
                list.Add(pSite.Name);
            }

            return list;
        }

        /// <summary>
        /// 获取web服务器站点的信息
        /// </summary>
        /// <param name="Name">站点名</param>
        /// <returns>站点信息对象</returns>
        public Cysafen.Knight.Entity.WebSiteInfo SiteInfo(string Name)
        {
            Microsoft.Web.Administration.ServerManager pServerManager = new Microsoft.Web.Administration.ServerManager();

            Microsoft.Web.Administration.Site pWebsite = pServerManager.Sites[Name];

            // An unknown name yields null rather than an exception.
            if (pWebsite == null)
            {
                return null;
            }

            Cysafen.Knight.Entity.WebSiteInfo site = new Cysafen.Knight.Entity.WebSiteInfo();

            site.Name = pWebsite.Name;

            // Only the first binding's port is read; a site with no bindings makes this line
            // throw.
            site.Port = pWebsite.Bindings[0].EndPoint.Port;

            site.SiteDir = pWebsite.Applications[0].VirtualDirectories[0].PhysicalPath;

            site.SiteLogDir = pWebsite.LogFile.Attributes["directory"].Value.ToString();

            Microsoft.Web.Administration.Configuration webConfig = pWebsite.GetWebConfiguration();

            string domain = string.Empty;

            string defDoc = string.Empty;

            for (int i = 0; i < pWebsite.Bindings.Count; i++)
            {
                domain += pWebsite.Bindings[i].Host + " ";
            }

            // Default documents are read only when the physical folder exists; otherwise DefDoc
            // stays empty. The names that are read keep a trailing space, as in GetDefDoc.
            if (global::System.IO.Directory.Exists(site.SiteDir))
            {
                Microsoft.Web.Administration.ConfigurationSection defaultDocumentSection = webConfig.GetSection("system.webServer/defaultDocument");

                Microsoft.Web.Administration.ConfigurationElement filesElement = defaultDocumentSection.GetChildElement("files");

                Microsoft.Web.Administration.ConfigurationElementCollection filesCollection = filesElement.GetCollection();

                foreach (Microsoft.Web.Administration.ConfigurationElement element in filesCollection)
                {
                    defDoc += element.Attributes["value"].Value.ToString() + " ";
                }
            }

            string appPoolName = pWebsite.ApplicationDefaults.ApplicationPoolName;

            bool IsSingleAppPool = true;

            // Only the exact name DefaultAppPool counts as shared; any other pool sets
            // IsSingleAppPool, even one that other sites also use.
            if (appPoolName == @"DefaultAppPool")
            {
                IsSingleAppPool = false;
            }

            site.Domain = domain.Trim();

            site.DefDoc = defDoc;

            site.BandLimit = pWebsite.Limits.MaxBandwidth;

            site.ConnLimit = pWebsite.Limits.MaxConnections;

            site.IsSingleAppPool = IsSingleAppPool;

            // State names are compared in lower case, so every state except Stopped, such as
            // Starting or Stopping, counts as running.
            site.SiteStatus = !((Microsoft.Web.Administration.ObjectState.Stopped).ToString().ToLower().Equals(pWebsite.State.ToString().ToLower()));

            // NetVer comes from the site's own pool, or the server-wide pool defaults when the
            // pool is missing, and is expanded to its full form.
            Microsoft.Web.Administration.ApplicationPool sitePool = pServerManager.ApplicationPools[appPoolName];

            site.NetVer = DillNetVision(sitePool != null ? sitePool.ManagedRuntimeVersion : pServerManager.ApplicationPoolDefaults.ManagedRuntimeVersion);

            return site;
        }

        /// <summary>
        /// 判断站点是否存在
        /// </summary>
        /// <param name="Name">站点名</param>
        /// <returns>是否存在</returns>
        public bool SiteExist(string Name)
        {
            // ArrayList.Contains uses string equality, so the check is case-sensitive: A.com does
            // not match a site named a.com.
            return this.Sites().Contains(Name);
        }

        /// <summary>
        /// Expands short runtime versions to their full form, e.g. v2.0 becomes v2.0.50727; any
        /// other value, such as v4.0, is returned unchanged.
        /// </summary>
        private string DillNetVision(string version)
        {
            string netVersion = version;

            switch (version)
            {
                case "v1.0":
                    netVersion = "v1.0.3705";
                    break;
                case "v1.1":
                    netVersion = "v1.1.4322";
                    break;
                case "v2.0":
                    netVersion = "v2.0.50727";
                    break;
            }
            return netVersion;
        }

        private void DefaultDoc(string siteName, string[] defaultDoc)
        {
            // Edits the site's own web configuration in a separate manager, which is committed and
            // disposed here, apart from the caller's manager.
            using (Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager())
            {
                Microsoft.Web.Administration.Configuration config = manager.GetWebConfiguration(siteName);

                Microsoft.Web.Administration.ConfigurationSection defaultDocumentSection = config.GetSection("system.webServer/defaultDocument");

                Microsoft.Web.Administration.ConfigurationElement filesElement = defaultDocumentSection.GetChildElement("files");

                Microsoft.Web.Administration.ConfigurationElementCollection filesCollection = filesElement.GetCollection();

                try
                {
                    for (int i = 0; i < defaultDoc.Length; i++)
                    {
                        bool isExist = false;

                        // Names are compared with the existing entries without regard to case, so
                        // INDEX.HTML is not added when index.html is present. New names go after
                        // the existing ones, and nothing is removed or reordered.
                        foreach (Microsoft.Web.Administration.ConfigurationElement element in filesCollection)
                        {
                            if (Convert.ToString(element.Attributes["value"].Value).ToLower().Equals(defaultDoc[i].ToLower()))
                            {
                                isExist = true;
                                break;
                            }
                        }

                        if (isExist)
                            continue;

                        // CreateElement without a name makes the collection's default add element.
                        Microsoft.Web.Administration.ConfigurationElement addElement = filesCollection.CreateElement();

                        addElement.SetAttributeValue("value", defaultDoc[i]);

                        filesCollection.Add(addElement);
                    }
                }
                catch (Exception)
                {
                }

                // The catch swallows any error in the loop, yet this commit still runs, so names
                // added before the failure are saved.
                manager.CommitChanges();
            }
        }
    }
}
