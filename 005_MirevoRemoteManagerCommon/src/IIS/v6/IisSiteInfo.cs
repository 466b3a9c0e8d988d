/*
 * Holds one IIS 6 web site's settings as a plain set of read/write properties, each backed by its
 * own field, with no validation or behaviour of its own. The class is marked [Serializable], so
 * binary serialization copies the private fields, and XmlSerializer, whose namespace is imported,
 * would write the public read/write properties. Many numeric settings start at -1 and the two uint
 * limits at uint.MaxValue rather than zero. A freshly built instance therefore differs from one
 * where a caller has set those values to 0.
 */
using System;
using System.Xml.Serialization;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
    /// <summary>
    /// IIS站点配置信息
    /// </summary>
    [Serializable]
    public class IisSiteInfo
    {
        /// <summary>
        /// Left false by default, as are ContentIndexed, ServerAutoStart and the other bool fields
        /// without an initializer.
        /// </summary>
        private bool _AnonymousPasswordSync;
        public bool AnonymousPasswordSync
        {
            get { return _AnonymousPasswordSync; }
            set { _AnonymousPasswordSync = value; }
        }

        private string _AnonymousUserName;
        public string AnonymousUserName
        {
            get { return _AnonymousUserName; }
            set { _AnonymousUserName = value; }
        }
        
        private string _AnonymousUserPass;
        public string AnonymousUserPass
        {
            get { return _AnonymousUserPass; }
            set { _AnonymousUserPass = value; }
        }

        /// <summary>
        /// Starts at 513 instead of 0, and any change to this default alters every site object
        /// built without setting AccessFlags.
        /// </summary>
        private int _AccessFlags = 513;
        public int AccessFlags
        {
            get { return _AccessFlags; }
            set { _AccessFlags = value; }
        }

        private string _AppFriendlyName;
        public string AppFriendlyName
        {
            get { return _AppFriendlyName; }
            set { _AppFriendlyName = value; }
        }

        /// <summary>
        /// AppIsolated has only a getter, so it stays -1 for every instance; XmlSerializer skips
        /// get-only properties, while binary serialization still copies this field.
        /// </summary>
        private int _AppIsolated =-1;
        public int AppIsolated
        {
            get { return _AppIsolated; }
        }

        private string _AppPoolId;
        public string AppPoolId
        {
            get { return _AppPoolId; }
            set { _AppPoolId = value; }
        }

        /// <summary>
        /// The three ASP switches for session state, buffering and parent paths start true, so a
        /// caller must set them false explicitly.
        /// </summary>
        private bool _AspAllowSessionState=true;
        public bool AspAllowSessionState
        {
            get { return _AspAllowSessionState; }
            set { _AspAllowSessionState = value; }
        }
        
        private bool _AspBufferingOn=true;
        public bool AspBufferingOn
        {
            get { return _AspBufferingOn; }
            set { _AspBufferingOn = value; }
        }

        private bool _AspEnableParentPaths=true;
        public bool AspEnableParentPaths
        {
            get { return _AspEnableParentPaths; }
            set { _AspEnableParentPaths = value; }
        }

        /// <summary>
        /// Like the other -1 defaults below (session timeout, auth flags, connection timeout, CPU
        /// limit, directory size, logon method, log type, site ID), this value stays -1 until a
        /// caller assigns one.
        /// </summary>
        private int _AspScriptTimeout=-1;
        public int AspScriptTimeout
        {
            get { return _AspScriptTimeout; }
            set { _AspScriptTimeout = value; }
        }

        private int _AspSessionTimeout=-1;
        public int AspSessionTimeout
        {
            get { return _AspSessionTimeout; }
            set { _AspSessionTimeout = value; }
        }

        private int _AuthFlags = -1;
        public int AuthFlags
        {
            get { return _AuthFlags; }
            set { _AuthFlags = value; }
        }

        private int _ConnectionTimeout=-1;
        public int ConnectionTimeout
        {
            get { return _ConnectionTimeout; }
            set { _ConnectionTimeout = value; }
        }

        private bool _ContentIndexed;
        public bool ContentIndexed
        {
            get { return _ContentIndexed; }
            set { _ContentIndexed = value; }
        }

        private int _CpuLimit=-1;
        public int CpuLimit
        {
            get { return _CpuLimit; }
            set { _CpuLimit = value; }
        }

        private string _DefaultDoc;
        public string DefaultDoc
        {
            get { return _DefaultDoc; }
            set { _DefaultDoc = value; }
        }

        private string _DefaultDocFooter;
        public string DefaultDocFooter
        {
            get { return _DefaultDocFooter; }
            set { _DefaultDocFooter = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// DirBrowseFlags and DirectorySize are long rather than int, so they can hold values
        /// beyond the int range.
        /// </summary>
        private long _DirBrowseFlags;
        public long DirBrowseFlags
        {
            get { return _DirBrowseFlags; }
            set { _DirBrowseFlags = value; }
        }

        private long _DirectorySize=-1;
        public long DirectorySize
        {
            get { return _DirectorySize; }
            set { _DirectorySize = value; }
        }

        private string _DomainName;
        public string DomainName
        {
            get { return _DomainName; }
            set { _DomainName = value; }
        }

        private bool _DontLog=false;
        public bool DontLog
        {
            get { return _DontLog; }
            set { _DontLog = value; }
        }

        /// <summary>
        /// The .NET version defaults to the string 1.1.4322, and a caller that never sets it keeps
        /// that value.
        /// </summary>
        private string _DotNetVersion="1.1.4322";
        public string DotNetVersion
        {
            get { return _DotNetVersion; }
            set { _DotNetVersion = value; }
        }

        private bool _EnableDocFooter=false;
        public bool EnableDocFooter
        {
            get { return _EnableDocFooter; }
            set { _EnableDocFooter = value; }
        }

        /// <summary>
        /// ErrorMessage and Temp are free-form strings carried with the settings; nothing in this
        /// class reads or fills them.
        /// </summary>
        private string _ErrorMessage;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// FrontPageWeb and Initialized default to true, unlike the other bool flags here, which
        /// default to false.
        /// </summary>
        private bool _FrontPageWeb=true;
        public bool FrontPageWeb
        {
            get { return _FrontPageWeb; }
            set { _FrontPageWeb = value; }
        }

        private string _HttpCustomHeaders;
        public string HttpCustomHeaders
        {
            get { return _HttpCustomHeaders; }
            set { _HttpCustomHeaders = value; }
        }

        private string _IISDirectoryEntry;
        public string IISDirectoryEntry
        {
            get { return _IISDirectoryEntry; }
            set { _IISDirectoryEntry = value; }
        }

        private bool _Initialized=true;
        public bool Initialized
        {
            get { return _Initialized; }
            set { _Initialized = value; }
        }

        private string _IP;
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        private string _LogFileDirectory;
        public string LogFileDirectory
        {
            get { return _LogFileDirectory; }
            set { _LogFileDirectory = value; }
        }

        private int _LogonMethod=-1;
        public int LogonMethod
        {
            get { return _LogonMethod; }
            set { _LogonMethod = value; }
        }

        private int _LogType=-1;
        public int LogType
        {
            get { return _LogType; }
            set { _LogType = value; }
        }

        /// <summary>
        /// Both uint limits start at uint.MaxValue, 4294967295, the largest value the type holds.
        /// </summary>
        private uint _MaxBandwidth=uint.MaxValue;
        public uint MaxBandwidth
        {
            get { return _MaxBandwidth; }
            set { _MaxBandwidth = value; }
        }

        private uint _MaxConnections=uint.MaxValue;
        public uint MaxConnections
        {
            get { return _MaxConnections; }
            set { _MaxConnections = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Price has no access modifier, which in C# makes the field private like the others; it is
        /// a decimal starting at -1.
        /// </summary>
        decimal _Price=-1;
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        private string _RootPath;
        public string RootPath
        {
            get { return _RootPath; }
            set { _RootPath = value; }
        }

        /// <summary>
        /// ScriptMapsCollections and ScriptMapsString are separate fields, and setting one leaves
        /// the other unchanged.
        /// </summary>
        private ScriptMapsCollection _ScriptMapsCollections;
        public ScriptMapsCollection ScriptMapsCollections
        {
            get { return _ScriptMapsCollections; }
            set { _ScriptMapsCollections = value; }
        }

        private string _ScriptMapsString;
        public string ScriptMapsString
        {
            get { return _ScriptMapsString; }
            set { _ScriptMapsString = value; }
        }

        private bool _ServerAutoStart;
        public bool ServerAutoStart
        {
            get { return _ServerAutoStart; }
            set { _ServerAutoStart = value; }
        }

        /// <summary>
        /// ServerBindings starts null, as do all reference-typed fields here, and this class never
        /// creates one.
        /// </summary>
        private ServerBindings _ServerBindings;
        public ServerBindings ServerBindings
        {
            get { return _ServerBindings; }
            set { _ServerBindings = value; }
        }

        private string _ServerComment;
        public string ServerComment
        {
            get { return _ServerComment; }
            set { _ServerComment = value; }
        }

        /// <summary>
        /// ServerSize is a byte, so it holds 0 to 255.
        /// </summary>
        private byte _ServerSize;
        public byte ServerSize
        {
            get { return _ServerSize; }
            set { _ServerSize = value; }
        }

        private int _ServerType;
        public int ServerType
        {
            get { return _ServerType; }
            set { _ServerType = value; }
        }

        private string _Temp;
        public string Temp
        {
            get { return _Temp; }
            set { _Temp = value; }
        }

        /// <summary>
        /// WebSiteID begins at -1 and keeps that value until a caller assigns an identifier.
        /// </summary>
        private int _WebSiteID = -1;
        public int WebSiteID
        {
            get { return _WebSiteID; }
            set { _WebSiteID = value; }
        }

        /// <summary>
        /// ServerState has no initializer and starts at 0, unlike most other int settings here,
        /// which start at -1.
        /// </summary>
        private int _ServerState;
        public int ServerState
        {
            get { return _ServerState; }
            set { _ServerState = value; }
        }
        
    }
}
