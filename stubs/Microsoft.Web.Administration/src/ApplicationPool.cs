// Stand-in for IIS's Microsoft.Web.Administration: application pools as <add> elements of system.applicationHost/applicationPools; absent settings read as IIS's defaults.
using System;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public class ApplicationPoolCollection : ConfigurationElementCollection
    {
        internal ApplicationPoolCollection(Configuration config, XmlElement xml) : base(config, xml, "add") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new ApplicationPool(Config, xml);
        }

        public new ApplicationPool this[int index]
        {
            get { return (ApplicationPool)base[index]; }
        }

        /// <summary>The pool of that name, or null.</summary>
        public ApplicationPool this[string name]
        {
            get
            {
                foreach (ApplicationPool pool in this)
                {
                    if (string.Equals(pool.Name, name, StringComparison.OrdinalIgnoreCase))
                        return pool;
                }
                return null;
            }
        }

        public ApplicationPool Add(string name)
        {
            ApplicationPool pool = (ApplicationPool)CreateElement();
            pool.Name = name;
            Add(pool);
            return pool;
        }
    }

    public class ApplicationPoolDefaults : ConfigurationElement
    {
        internal ApplicationPoolDefaults(Configuration config, XmlElement xml) : base(config, xml) { }

        public string ManagedRuntimeVersion
        {
            get { return GetString("managedRuntimeVersion", "v2.0"); }
            set { SetAttributeValue("managedRuntimeVersion", value); }
        }
    }

    /// <summary>
    /// This stub has only the settings below. The real ApplicationPool also has State, Start, Stop,
    /// Recycle and ManagedPipelineMode, which do not exist here.
    /// </summary>
    public class ApplicationPool : ConfigurationElement
    {
        internal ApplicationPool(Configuration config, XmlElement xml) : base(config, xml) { }

        public string Name
        {
            get { return GetString("name", string.Empty); }
            set { SetAttributeValue("name", value); }
        }

        /// <summary>The pool's own runtime version, else the one of applicationPoolDefaults.</summary>
        public string ManagedRuntimeVersion
        {
            get
            {
                XmlElement defaults = Find((XmlElement)Xml.ParentNode, "applicationPoolDefaults");
                return GetString("managedRuntimeVersion", defaults != null && defaults.HasAttribute("managedRuntimeVersion") ? defaults.GetAttribute("managedRuntimeVersion") : "v2.0");
            }
            set { SetAttributeValue("managedRuntimeVersion", value); }
        }

        public long QueueLength
        {
            get { return GetLong("queueLength", 1000); }
            set { SetAttributeValue("queueLength", value); }
        }

        public ApplicationPoolCpu Cpu
        {
            get { return new ApplicationPoolCpu(Config, Child(Xml, "cpu")); }
        }

        public ApplicationPoolProcessModel ProcessModel
        {
            get { return new ApplicationPoolProcessModel(Config, Child(Xml, "processModel")); }
        }

        public ApplicationPoolRecycling Recycling
        {
            get { return new ApplicationPoolRecycling(Config, Child(Xml, "recycling")); }
        }

        public ApplicationPoolFailure Failure
        {
            get { return new ApplicationPoolFailure(Config, Child(Xml, "failure")); }
        }
    }

    public class ApplicationPoolCpu : ConfigurationElement
    {
        internal ApplicationPoolCpu(Configuration config, XmlElement xml) : base(config, xml) { }

        public long Limit
        {
            get { return GetLong("limit", 0); }
            set { SetAttributeValue("limit", value); }
        }

        public TimeSpan ResetInterval
        {
            get { return GetTimeSpan("resetInterval", TimeSpan.FromMinutes(5)); }
            set { SetAttributeValue("resetInterval", value); }
        }
    }

    public class ApplicationPoolProcessModel : ConfigurationElement
    {
        internal ApplicationPoolProcessModel(Configuration config, XmlElement xml) : base(config, xml) { }

        public TimeSpan IdleTimeout
        {
            get { return GetTimeSpan("idleTimeout", TimeSpan.FromMinutes(20)); }
            set { SetAttributeValue("idleTimeout", value); }
        }

        public long MaxProcesses
        {
            get { return GetLong("maxProcesses", 1); }
            set { SetAttributeValue("maxProcesses", value); }
        }

        public bool PingingEnabled
        {
            get { return GetBool("pingingEnabled", true); }
            set { SetAttributeValue("pingingEnabled", value); }
        }

        public TimeSpan ShutdownTimeLimit
        {
            get { return GetTimeSpan("shutdownTimeLimit", TimeSpan.FromSeconds(90)); }
            set { SetAttributeValue("shutdownTimeLimit", value); }
        }

        public TimeSpan StartupTimeLimit
        {
            get { return GetTimeSpan("startupTimeLimit", TimeSpan.FromSeconds(90)); }
            set { SetAttributeValue("startupTimeLimit", value); }
        }
    }

    public class ApplicationPoolRecycling : ConfigurationElement
    {
        internal ApplicationPoolRecycling(Configuration config, XmlElement xml) : base(config, xml) { }

        public ApplicationPoolPeriodicRestart PeriodicRestart
        {
            get { return new ApplicationPoolPeriodicRestart(Config, Child(Xml, "periodicRestart")); }
        }
    }

    public class ApplicationPoolPeriodicRestart : ConfigurationElement
    {
        internal ApplicationPoolPeriodicRestart(Configuration config, XmlElement xml) : base(config, xml) { }

        /// <summary>Virtual memory limit in KB, 0 for none.</summary>
        public long Memory
        {
            get { return GetLong("memory", 0); }
            set { SetAttributeValue("memory", value); }
        }

        public long PrivateMemory
        {
            get { return GetLong("privateMemory", 0); }
            set { SetAttributeValue("privateMemory", value); }
        }

        public long Requests
        {
            get { return GetLong("requests", 0); }
            set { SetAttributeValue("requests", value); }
        }

        public TimeSpan Time
        {
            get { return GetTimeSpan("time", new TimeSpan(1, 5, 0, 0)); }
            set { SetAttributeValue("time", value); }
        }

        public ScheduleCollection Schedule
        {
            get { return new ScheduleCollection(Config, Child(Xml, "schedule")); }
        }
    }

    /// <summary>Recycle times as &lt;add value="hh:mm:ss"/&gt; items.</summary>
    public class ScheduleCollection : ConfigurationElementCollection
    {
        internal ScheduleCollection(Configuration config, XmlElement xml) : base(config, xml, "add") { }

        internal override ConfigurationElement Wrap(XmlElement xml)
        {
            return new Schedule(Config, xml);
        }

        public new Schedule this[int index]
        {
            get { return (Schedule)base[index]; }
        }

        public Schedule Add(TimeSpan time)
        {
            Schedule schedule = (Schedule)CreateElement();
            schedule.Time = time;
            Add(schedule);
            return schedule;
        }
    }

    public class Schedule : ConfigurationElement
    {
        internal Schedule(Configuration config, XmlElement xml) : base(config, xml) { }

        public TimeSpan Time
        {
            get { return GetTimeSpan("value", TimeSpan.Zero); }
            set { SetAttributeValue("value", value); }
        }
    }

    public class ApplicationPoolFailure : ConfigurationElement
    {
        internal ApplicationPoolFailure(Configuration config, XmlElement xml) : base(config, xml) { }

        public TimeSpan RapidFailProtectionInterval
        {
            get { return GetTimeSpan("rapidFailProtectionInterval", TimeSpan.FromMinutes(5)); }
            set { SetAttributeValue("rapidFailProtectionInterval", value); }
        }

        public long RapidFailProtectionMaxCrashes
        {
            get { return GetLong("rapidFailProtectionMaxCrashes", 5); }
            set { SetAttributeValue("rapidFailProtectionMaxCrashes", value); }
        }
    }
}
