/*
 * Plain data holders that describe one machine's state, its services, hosted web sites, processes
 * and installed software, so these records can be passed between parts of the program. Each class
 * is only private fields behind get/set properties, with no validation and no derived values, so
 * callers supply every figure themselves. Related quantities, such as used and available memory,
 * are not kept consistent by these classes. SystemInformation derives from MarshalByRefObject and
 * marks all of its fields NonSerialized, so it is meant to be reached by reference; the other four
 * classes are Serializable and travel as copies. None of them shares state with another or needs
 * calls in any order.
 */
using System;

namespace Cysafen.Knight.Entity
{
    /// <summary>
    /// 当前系统的基本信息
    /// </summary>
    [Serializable]
    public class SystemInformation:MarshalByRefObject
    {
        /// <summary>
        /// Every field in this class is NonSerialized, so a copy made by a formatter holds null
        /// strings and zeros rather than these initializers. Across a remoting boundary, the
        /// MarshalByRefObject base instead gives the caller a proxy, and each property read or
        /// write goes back to this one instance.
        /// </summary>
        [NonSerialized]
        private string machineName = string.Empty;
        [NonSerialized]
        private string ipAddress = "127.0.0.1";
        [NonSerialized]
        private string OsVer = string.Empty;
        /// <summary>
        /// Whole seconds held in an int, which tops out at 2147483647, roughly 68 years of uptime,
        /// before it would overflow.
        /// </summary>
        [NonSerialized]
        private int runTime = 0;
        [NonSerialized]
        private string cpuType = string.Empty;
        [NonSerialized]
        private int cpuCount = 0;
        [NonSerialized]
        private string HDDType = string.Empty;
        /// <summary>
        /// HardDiskTotal and HardDiskRemain are stored independently; nothing here derives one from
        /// the other or checks that Remain stays at or below Total.
        /// </summary>
        [NonSerialized]
        private float HDDTotal = 0;
        [NonSerialized]
        private float HDDRemain = 0;
        /// <summary>
        /// The three physical memory figures are independent: with MemoryTotal set to 2048 and
        /// MemoryUsed set to 1500, MemoryAvail stays 0 until the caller also sets it to 548.
        /// </summary>
        [NonSerialized]
        private float memoryTotal = 0;
        [NonSerialized]
        private float memoryUsed = 0;
        [NonSerialized]
        private float memoryAvail = 0;
        /// <summary>
        /// Virtual memory keeps only a total and an available figure, with no used value, so anyone
        /// who needs the used amount subtracts VirtualMemoryAvail from VirtualMemoryTotal.
        /// </summary>
        [NonSerialized]
        private float virtualMemoryTotal = 0;
        [NonSerialized]
        private float virtualMemoryAvail = 0;

        /// <summary>
        /// 获取或设置当前机器的机器名,例如：DevPC
        /// </summary>
        public string MachineName
        {
            // Like every setter in these classes, this stores the value as given, including null,
            // which replaces the empty-string default and is then returned by the getter.
            set { this.machineName = value; }
            get { return this.machineName;}
        }
        /// <summary>
        /// 获取或设置当前机器的内网IP地址.例如：192.168.1.100
        /// </summary>
        public string IpAddress
        {
            set { this.ipAddress = value; }
            get { return this.ipAddress; }
        }
        /// <summary>
        /// 获取或设置当前机器的操作系统信息.例如：Microsoft Windows XP Professional Boot Device:\Device\HarddiskVolume1 
        /// </summary>
        public string OsVersion
        {
            // The property name OsVersion maps to the field OsVer, so a search for the field name
            // alone will not find this property.
            set { this.OsVer = value; }
            get { return this.OsVer; }
        }
        /// <summary>
        /// 获取或设置当前机器的运行时间(单位为：秒)
        /// </summary>
        public int RunTime
        {
            set { this.runTime = value; }
            get { return this.runTime; }
        }
        /// <summary>
        /// 获取或设置当前机器的CPU信息.
        /// </summary>
        public string CpuType
        {
            set { this.cpuType = value; }
            get { return this.cpuType; }
        }
        /// <summary>
        /// 获取或设置当前机器的CPU数量.
        /// </summary>
        public int CpuCount
        {
            set { this.cpuCount = value; }
            get { return this.cpuCount; }
        }
        /// <summary>
        /// 获取或设置当前机器的硬盘信息.
        /// </summary>
        public string HardDiskType
        {
            set { this.HDDType = value; }
            get { return this.HDDType; }
        }
        /// <summary>
        /// 获取或设置当前机器的硬盘总量(单位为：兆)
        /// </summary>
        public float HardDiskTotal
        {
            set { this.HDDTotal = value; }
            get { return this.HDDTotal; }
        }
        /// <summary>
        /// 获取或设置当前机器的硬盘剩余量(单位为：兆)
        /// </summary>
        public float HardDiskRemain
        {
            set { this.HDDRemain = value; }
            get { return this.HDDRemain; }
        }
        /// <summary>
        /// 获取或设置当前机器的物理内存总量(单位为：兆)
        /// </summary>
        public float MemoryTotal
        {
            set { this.memoryTotal = value; }
            get { return this.memoryTotal; }
        }
        /// <summary>
        /// 获取或设置当前机器的物理内存已使用量(单位为：兆)
        /// </summary>
        public float MemoryUsed
        {
            set { this.memoryUsed = value; }
            get { return this.memoryUsed; }
        }
        /// <summary>
        /// 获取或设置当前机器的物理内存剩余量(单位为：兆)
        /// </summary>
        public float MemoryAvail
        {
            set { this.memoryAvail = value; }
            get { return this.memoryAvail; }
        }
        /// <summary>
        /// 获取或设置当前机器的虚拟内存总量(单位为：兆)
        /// </summary>
        public float VirtualMemoryTotal
        {
            set { this.virtualMemoryTotal = value; }
            get { return this.virtualMemoryTotal; }
        }
        /// <summary>
        /// 获取或设置当前机器的虚拟内存剩余量(单位为：兆)
        /// </summary>
        public float VirtualMemoryAvail
        {
            set { this.virtualMemoryAvail = value; }
            get { return this.virtualMemoryAvail; }
        }
    }

    /// <summary>
    /// 运行中的服务信息
    /// </summary>
    [Serializable]
    public class ServiceInfo
    {
        /// <summary>
        /// These fields have no initializers, so a new ServiceInfo has null strings and State false
        /// until the caller fills them in.
        /// </summary>
        private string _serviceName;
        private string _displayName;
        /// <summary>
        /// Start type is free text rather than an enum, so any string is accepted; the examples in
        /// its summary are Chinese words, and a comparison only matches the exact text the producer
        /// wrote.
        /// </summary>
        private string _startType;
        private bool _state;

        /// <summary>
        /// 获取或设置当前服务名称.例如:W3SVC
        /// </summary>
        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }
        /// <summary>
        /// 获取或设置当前服务的显示名称.例如：Internet Information Services
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value;}
        }
        /// <summary>
        /// 获取或设置当前服务启动类型.例如：自动，手动，禁用
        /// </summary>
        public string StartType
        {
            get { return _startType; }
            set { _startType = value;}
        }
        /// <summary>
        /// 获取或设置当前服务的运行状态.例如：启动/停止
        /// </summary>
        public bool State
        {
            // A single bool can express only two states, so any service state other than the two
            // in the summary has to be folded into true or false by whoever sets it.
            get { return _state; }
            set { _state = value; }
        }
    }

    /// <summary>
    /// WEB站点信息
    /// </summary>
    [Serializable]
    public class WebSiteInfo
    {
        /// <summary>
        /// Every field survives serialization. Defaults such as port 80 apply only to objects
        /// built with new, because deserialization runs no initializers.
        /// </summary>
        private string name = string.Empty;
        private int port = 80;
        private string siteDir = string.Empty;
        private string siteLogDir = string.Empty;
        /// <summary>
        /// Although its summary calls this a list of domains, it is one string, and how several
        /// names are separated is left to the code that fills and reads it.
        /// </summary>
        private string domain = string.Empty;
        /// <summary>
        /// A newly constructed site reports as started until SiteStatus is set to false.
        /// </summary>
        private bool siteStatus = true;
        /// <summary>
        /// The default document is one string holding two file names separated by a space, not a
        /// collection, so consumers split it themselves.
        /// </summary>
        private string defDoc = "index.html index.htm";
        private long bandLimit = 0;
        /// <summary>
        /// The connection limit is a long that starts at 0, the same starting value as BandLimit;
        /// its summary does not say what 0 means here.
        /// </summary>
        private long connLimit = 0;
        /// <summary>
        /// This starts false, so a new site is not marked as using its own application pool unless
        /// the caller sets it.
        /// </summary>
        private bool isSingleAppPool = false;
        /// <summary>
        /// Empty until set; the framework version is kept as text, with 2.0 and 4.0 as the examples
        /// in its summary.
        /// </summary>
        private string netVer = string.Empty;
        
        /// <summary>
        /// 获取或设置站点描述(名称)
        /// </summary>
        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }
        /// <summary>
        /// 获取或设置站点的端口号
        /// </summary>
        public int Port
        {
            set { this.port = value; }
            get { return this.port; }
        }
        /// <summary>
        /// 获取或设置站点的物理目录如：D:\web\web
        /// </summary>
        public string SiteDir
        {
            set { this.siteDir = value; }
            get { return this.siteDir; }
        }
        /// <summary>
        /// 获取或设置站点的日志目录如：D:\web\web
        /// </summary>
        public string SiteLogDir
        {
            set { this.siteLogDir = value; }
            get { return this.siteLogDir; }
        }
        /// <summary>
        /// 获取或设置站点的域名列表
        /// </summary>
        public string Domain
        {
            set { this.domain = value; }
            get { return this.domain; }
        }
        /// <summary>
        /// 获取或设置站点是否启动
        /// </summary>
        public bool SiteStatus
        {
            set { this.siteStatus = value; }
            get { return this.siteStatus; }
        }
        /// <summary>
        /// 获取或设置站点的默认文档
        /// </summary>
        public string DefDoc
        {
            set { this.defDoc = value; }
            get { return this.defDoc; }
        }
        /// <summary>
        /// 获取或设置站点的带宽限制.(以K为单位，0为不限制)
        /// </summary>
        public long BandLimit
        {
            set { this.bandLimit = value; }
            get { return this.bandLimit; }
        }
        /// <summary>
        /// 获取或设置站点的最大连接数限制
        /// </summary>
        public long ConnLimit
        {
            set { this.connLimit = value; }
            get { return this.connLimit; }
        }
        /// <summary>
        /// 获取或设置站点是否使用独立应用程序池
        /// </summary>
        public bool IsSingleAppPool
        {
            set { this.isSingleAppPool = value; }
            get { return this.isSingleAppPool; }
        }
        /// <summary>
        /// 获取或设置站点的所使用的.NET 版本.例如：2.0/4.0
        /// </summary>
        public string NetVer
        {
            set { this.netVer = value; }
            get { return this.netVer; }
        }
    }

    /// <summary>
    /// 进程信息
    /// </summary>
    [Serializable]
    public class ProcessInfo
    {
        /// <summary>
        /// This class is passed by value, so a serialized copy keeps all of its values.
        /// </summary>
        private int pID = 0;
        private string processName = string.Empty;
        private string description = string.Empty;
        private int memoryUsed = 0;
        /// <summary>
        /// DateTime.Now is evaluated when the object is constructed, in local time, so an unset
        /// StartTime reads as the moment this ProcessInfo was created, not when the process
        /// started.
        /// </summary>
        private DateTime startTime = DateTime.Now;

        /// <summary>
        /// 获取或设置进程ID
        /// </summary>
        public int PID
        {
            set { this.pID = value; }
            get { return this.pID; }
        }
        /// <summary>
        /// 获取或设置进程名.
        /// </summary>
        public string ProcessName
        {
            set { this.processName = value; }
            get { return this.processName; }
        }
        /// <summary>
        /// 获取或设置进程描述.
        /// </summary>
        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }
        /// <summary>
        /// 获取或设置进程的内存占用.
        /// </summary>
        public int MemoryUsed
        {
            set { this.memoryUsed = value; }
            get { return this.memoryUsed; }
        }
        /// <summary>
        /// 获取或设置进程的启动时间
        /// </summary>
        public DateTime StartTime
        {
            set { this.startTime = value; }
            get { return this.startTime;}
        }
    }

    /// <summary>
    /// 软件信息
    /// </summary>
    [Serializable]
    public class SoftwareInfo
    {
        /// <summary>
        /// There are no initializers here, so strings start null and _installDate starts at
        /// DateTime.MinValue until the caller assigns real values.
        /// </summary>
        private string _key;
        private string _displayName;
        private string _publisher;
        private string _version;
        private string _comments;
        private DateTime _installDate;
        private string _location;

        /// <summary>
        /// 获取或设置软件的键
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// 获取或设置软件显示名称
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        /// <summary>
        /// 获取或设置软件发行商
        /// </summary>
        public string Publisher
        {
            get { return _publisher; }
            set { _publisher = value; }
        }
        /// <summary>
        /// 获取或设置软件版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// 获取或者设置该软件的注释
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
        /// <summary>
        /// 获取或者设置软件安装日期
        /// </summary>
        public DateTime InstallDate
        {
            // InstallDate is a full DateTime value, so any time-of-day part the producer sets is
            // kept alongside the date.
            get { return _installDate; }
            set { _installDate = value; }
        }
        /// <summary>
        /// 获取或设置安装目录
        /// </summary>
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
