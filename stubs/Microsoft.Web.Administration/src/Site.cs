// Stand-in for IIS's Microsoft.Web.Administration: sites as <site> elements of system.applicationHost/sites; Start/Stop set serverAutoStart, from which State is read.
using System;
using System.Net;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public enum ObjectState
    {
        Starting,
        Started,
        Stopping,
        Stopped,
        Unknown,
    }

    public class SiteCollection : ConfigurationElementCollection
    {
        internal SiteCollection(Configuration config, XmlElement xml) : base(config, xml, "site") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new Site(Config, xml);
        }

        public new Site this[int index]
        {
            get { return (Site)base[index]; }
        }

        /// <summary>The site of that name, or null.</summary>
        public Site this[string name]
        {
            get
            {
                foreach (Site site in this)
                {
                    if (string.Equals(site.Name, name, StringComparison.OrdinalIgnoreCase))
                        return site;
                }
                return null;
            }
        }

        /// <summary>A new site with the next free id, its root application and one binding.</summary>
        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            long id = 0;
            foreach (Site existing in this)
                id = Math.Max(id, existing.Id);
            Site site = (Site)CreateElement();
            site.Name = name;
            site.SetAttributeValue("id", id + 1);
            Application root = (Application)site.Applications.CreateElement();
            root.SetAttributeValue("path", "/");
            site.Applications.Add(root);
            root.VirtualDirectories.Add("/", physicalPath);
            site.Bindings.Add(bindingInformation, bindingProtocol);
            Add(site);
            return site;
        }
    }

    public class Site : ConfigurationElement
    {
        internal Site(Configuration config, XmlElement xml) : base(config, xml) { }

        public long Id
        {
            get { return GetLong("id", 0); }
        }

        public string Name
        {
            get { return GetString("name", string.Empty); }
            set { SetAttributeValue("name", value); }
        }

        public ApplicationCollection Applications
        {
            get { return new ApplicationCollection(Config, Xml); }
        }

        public BindingCollection Bindings
        {
            get { return new BindingCollection(Config, Child(Xml, "bindings")); }
        }

        public SiteLogFile LogFile
        {
            get { return new SiteLogFile(Config, Child(Xml, "logFile")); }
        }

        public SiteLimits Limits
        {
            get { return new SiteLimits(Config, Child(Xml, "limits")); }
        }

        public ApplicationDefaults ApplicationDefaults
        {
            get { return new ApplicationDefaults(Config, Child(Xml, "applicationDefaults")); }
        }

        /// <summary>
        /// Read from the serverAutoStart attribute in this stub, unlike
        /// Microsoft.Web.Administration, where State asks the running server for the site's actual
        /// state.
        /// </summary>
        public ObjectState State
        {
            get { return GetBool("serverAutoStart", true) ? ObjectState.Started : ObjectState.Stopped; }
        }

        /// <summary>
        /// Start and Stop here only rewrite serverAutoStart and mark the configuration changed, so
        /// nothing happens until CommitChanges saves it, whereas in Microsoft.Web.Administration
        /// they act on the running site without needing CommitChanges.
        /// </summary>
        public ObjectState Start()
        {
            SetAttributeValue("serverAutoStart", true);
            return State;
        }

        public ObjectState Stop()
        {
            SetAttributeValue("serverAutoStart", false);
            return State;
        }

        /// <summary>The web.config in the folder of the root virtual directory.</summary>
        public Configuration GetWebConfiguration()
        {
            return Config.Manager.OpenWebConfiguration(Applications[0].VirtualDirectories[0].PhysicalPath);
        }
    }

    /// <summary>
    /// It has no typed properties here, unlike Microsoft.Web.Administration's SiteLogFile with
    /// members such as Directory and Enabled, so its attributes are reachable only through the
    /// indexer.
    /// </summary>
    public class SiteLogFile : ConfigurationElement
    {
        internal SiteLogFile(Configuration config, XmlElement xml) : base(config, xml) { }
    }

    public class SiteLimits : ConfigurationElement
    {
        internal SiteLimits(Configuration config, XmlElement xml) : base(config, xml) { }

        public long MaxBandwidth
        {
            get { return GetLong("maxBandwidth", uint.MaxValue); }
            set { SetAttributeValue("maxBandwidth", value); }
        }

        public long MaxConnections
        {
            get { return GetLong("maxConnections", uint.MaxValue); }
            set { SetAttributeValue("maxConnections", value); }
        }
    }

    public class ApplicationDefaults : ConfigurationElement
    {
        internal ApplicationDefaults(Configuration config, XmlElement xml) : base(config, xml) { }

        /// <summary>The site's own pool, else the one of system.applicationHost/sites/applicationDefaults.</summary>
        public string ApplicationPoolName
        {
            get
            {
                string name = GetString("applicationPool", string.Empty);
                if (name.Length == 0)
                    name = new ApplicationDefaults(Config, Config.Path("system.applicationHost/sites/applicationDefaults")).GetString("applicationPool", string.Empty);
                return name;
            }
            set { SetAttributeValue("applicationPool", value); }
        }
    }

    public class BindingCollection : ConfigurationElementCollection
    {
        internal BindingCollection(Configuration config, XmlElement xml) : base(config, xml, "binding") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new Binding(Config, xml);
        }

        public new Binding this[int index]
        {
            get { return (Binding)base[index]; }
        }

        public Binding Add(string bindingInformation, string bindingProtocol)
        {
            Binding binding = (Binding)CreateElement();
            binding.SetAttributeValue("protocol", bindingProtocol);
            binding.SetAttributeValue("bindingInformation", bindingInformation);
            Add(binding);
            return binding;
        }
    }

    /// <summary>bindingInformation is "address:port:host", "*" standing for any address.</summary>
    public class Binding : ConfigurationElement
    {
        internal Binding(Configuration config, XmlElement xml) : base(config, xml) { }

        public string Protocol
        {
            get { return GetString("protocol", string.Empty); }
        }

        public string BindingInformation
        {
            get { return GetString("bindingInformation", string.Empty); }
        }

        public string Host
        {
            get
            {
                string info = BindingInformation;
                return info.Substring(info.LastIndexOf(':') + 1);
            }
        }

        public IPEndPoint EndPoint
        {
            get
            {
                string info = BindingInformation;
                int hostColon = info.LastIndexOf(':');
                int portColon = info.LastIndexOf(':', hostColon - 1);
                string address = info.Substring(0, portColon).Trim('[', ']');
                int port = int.Parse(info.Substring(portColon + 1, hostColon - portColon - 1));
                return new IPEndPoint(address == "*" || address.Length == 0 ? IPAddress.Any : IPAddress.Parse(address), port);
            }
        }
    }

    public class ApplicationCollection : ConfigurationElementCollection
    {
        internal ApplicationCollection(Configuration config, XmlElement xml) : base(config, xml, "application") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new Application(Config, xml);
        }

        public new Application this[int index]
        {
            get { return (Application)base[index]; }
        }
    }

    public class Application : ConfigurationElement
    {
        internal Application(Configuration config, XmlElement xml) : base(config, xml) { }

        public VirtualDirectoryCollection VirtualDirectories
        {
            get { return new VirtualDirectoryCollection(Config, Xml); }
        }
    }

    public class VirtualDirectoryCollection : ConfigurationElementCollection
    {
        internal VirtualDirectoryCollection(Configuration config, XmlElement xml) : base(config, xml, "virtualDirectory") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new VirtualDirectory(Config, xml);
        }

        public new VirtualDirectory this[int index]
        {
            get { return (VirtualDirectory)base[index]; }
        }

        /// <summary>The virtual directory with that path, e.g. "/phpadmin", or null.</summary>
        public VirtualDirectory this[string path]
        {
            get
            {
                foreach (VirtualDirectory directory in this)
                {
                    if (string.Equals(directory.Path, path, StringComparison.OrdinalIgnoreCase))
                        return directory;
                }
                return null;
            }
        }

        public VirtualDirectory Add(string path, string physicalPath)
        {
            VirtualDirectory directory = (VirtualDirectory)CreateElement();
            directory.SetAttributeValue("path", path);
            directory.PhysicalPath = physicalPath;
            Add(directory);
            return directory;
        }
    }

    public class VirtualDirectory : ConfigurationElement
    {
        internal VirtualDirectory(Configuration config, XmlElement xml) : base(config, xml) { }

        public string Path
        {
            get { return GetString("path", string.Empty); }
        }

        public string PhysicalPath
        {
            get { return GetString("physicalPath", string.Empty); }
            set { SetAttributeValue("physicalPath", value); }
        }
    }
}
