/*
 * Reads and writes author credentials and a MySQL connection string in Knight.config through the
 * base class's Node lookup, XmlDoc and UptNode, calling UptNode after every edit. The file is
 * looked up in an InnerService folder that sits beside the assembly's own folder.
 */
using System.IO;
using System.Xml;
using Cysafen.Knight.Core.Common;

namespace Cysafen.Knight.Core {
    public class Configuration : ConfigurationBase
    {

        public Configuration()
            : base(Path.Combine(StringUtility.GetAppRoot(), @"..\InnerService\Knight.config"))
        {
          
        }

        /// <summary>
        /// Each access constructs a new object, so no instance is shared between callers.
        /// </summary>
        public static Configuration Instance
        {
            get
            {
                return new Configuration();
            }
        }

        public string User()
        {
            // The value attribute is read directly, so if Node finds no Author entry this throws
            // NullReferenceException instead of returning null.
            return Node("add", "key", "Author").Attributes["value"].Value;
        }
        public string Pwd()
        {
            return Node("add", "key", "AuthorPwd").Attributes["value"].Value;
        }

        /// <summary>
        /// Both attributes are changed before the single UptNode call, and true is returned
        /// whenever nothing throws.
        /// </summary>
        public bool UserInfo(string Name, string Pwd)
        {
            Node("add", "key", "Author").Attributes["value"].Value = Name;
            Node("add", "key", "AuthorPwd").Attributes["value"].Value = Pwd;
            UptNode();
            return true;
        }


        /// <summary>
        /// Five placeholders: location, user, password, port and data source; both callers pass an
        /// empty string for the last, so Data Source stays empty.
        /// </summary>
        private static string MySqlConnStr = "Location={0};User ID={1};Password={2};Port={3};Data Source={4};Extended Properties=\"\"";

        /// <summary>
        /// 取得连接字符串
        /// </summary>
        /// <returns></returns>
        public string MySqlStr()
        {
            XmlNode xn = Node("add", "key", "MySql");
            if (xn != null)
                return xn.Attributes["value"].Value;
            else
                return null;
        }

        /// <summary>
        /// Matches on the name attribute instead of key, and returns an empty string, not null,
        /// when nothing matches.
        /// </summary>
        public string MySqlStr(string Nick)
       {
            XmlNode xn = Node("add", "name", Nick);
            if (xn != null)
                return xn.Attributes["value"].Value;
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得连接字符串
        /// </summary>
        /// <returns></returns>
        public bool MySqlStr(string Server, string Uid, string Pwd,int Port, string Nick )
        {
            XmlNode xn = Node("add", "key", "MySql");
            if (xn != null)
            {
                xn.Attributes["value"].Value = string.Format(MySqlConnStr, Server, Uid, Pwd, Port,"");
            }
            else
            {
                XmlElement xe = XmlDoc.CreateElement("add");
                xe.SetAttribute("key", "MySql");
                // Nick is written only when the entry is created; an existing entry keeps its name
                // and only its value changes.
                xe.SetAttribute("name", Nick);
                xe.SetAttribute("value", string.Format(MySqlConnStr, Server, Uid, Pwd, Port,""));
                Node("connectionString").AppendChild(xe);
            }
            UptNode();
            return true;
        }
        
    }
}
