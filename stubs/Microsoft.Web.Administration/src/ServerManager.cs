// Stand-in for IIS's Microsoft.Web.Administration: ServerManager over an applicationHost.config-like XML file, located by the environment variable IIS_APPLICATIONHOST_CONFIG (default: applicationHost.config in the program's folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Reads the configuration file when created; changes stay in memory until CommitChanges
    /// writes every changed file (applicationHost.config and the sites' web.config files).
    /// </summary>
    public class ServerManager : IDisposable
    {
        /// <summary>Environment variable naming the applicationHost.config file.</summary>
        public const string ConfigPathVariable = "IIS_APPLICATIONHOST_CONFIG";

        private readonly Configuration applicationHost;
        private readonly List<Configuration> webConfigurations = new List<Configuration>();

        public ServerManager()
        {
            string path = Environment.GetEnvironmentVariable(ConfigPathVariable);
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");
            applicationHost = new Configuration(this, path);
        }

        public Configuration GetApplicationHostConfiguration()
        {
            return applicationHost;
        }

        /// <summary>The web.config in the root folder of the named site.</summary>
        public Configuration GetWebConfiguration(string siteName)
        {
            Site site = Sites[siteName];
            if (site == null)
                throw new ArgumentException("Site not found: " + siteName);
            return site.GetWebConfiguration();
        }

        public SiteCollection Sites
        {
            get { return new SiteCollection(applicationHost, applicationHost.Path("system.applicationHost/sites")); }
        }

        public ApplicationPoolCollection ApplicationPools
        {
            get { return new ApplicationPoolCollection(applicationHost, applicationHost.Path("system.applicationHost/applicationPools")); }
        }

        public ApplicationPoolDefaults ApplicationPoolDefaults
        {
            get { return new ApplicationPoolDefaults(applicationHost, applicationHost.Path("system.applicationHost/applicationPools/applicationPoolDefaults")); }
        }

        public void CommitChanges()
        {
            applicationHost.Save();
            foreach (Configuration config in webConfigurations)
                config.Save();
        }

        public void Dispose()
        {
        }

        internal Configuration OpenWebConfiguration(string physicalPath)
        {
            string file = System.IO.Path.Combine(Environment.ExpandEnvironmentVariables(physicalPath), "web.config");
            foreach (Configuration config in webConfigurations)
            {
                if (config.FilePath == file)
                    return config;
            }
            Configuration web = new Configuration(this, file);
            webConfigurations.Add(web);
            return web;
        }
    }

    /// <summary>One configuration file held as an XML document.</summary>
    public class Configuration
    {
        internal readonly ServerManager Manager;
        internal readonly string FilePath;
        internal readonly XmlDocument Document = new XmlDocument();
        internal bool Changed;

        internal Configuration(ServerManager manager, string filePath)
        {
            Manager = manager;
            FilePath = filePath;
            if (File.Exists(filePath))
                Document.Load(filePath);
            else
                Document.LoadXml("<configuration />");
        }

        /// <summary>A section by its path, e.g. "system.webServer/handlers".</summary>
        public ConfigurationSection GetSection(string sectionPath)
        {
            return new ConfigurationSection(this, Path(sectionPath));
        }

        /// <summary>The element at a '/'-separated path below the root, created where missing.</summary>
        internal XmlElement Path(string path)
        {
            XmlElement element = Document.DocumentElement;
            foreach (string name in path.Split('/'))
                element = ConfigurationElement.Child(element, name);
            return element;
        }

        internal void Save()
        {
            if (!Changed)
                return;
            Document.Save(FilePath);
            Changed = false;
        }
    }
}
