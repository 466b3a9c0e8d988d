// Stand-in for ADSI (System.DirectoryServices): the store behind the IIS 6 metabase (IIS://) and the local
// accounts (WinNT://), which Linux does not have. One XML file, named by the environment variable ADSI_STORE
// (default adsi.xml beside the program), holds <entry path="..." class="..."> elements with
// <property name="..."> elements of typed values (<int>, <bool>, <string>). It is read on each bind and written
// by CommitChanges. Paths compare without case; the local machine's name, "localhost" and "." are one host.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.DirectoryServices
{
    static class Store
    {
        public const string Variable = "ADSI_STORE";

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable(Variable) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"); }
        }

        public static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(FilePath)) doc.Load(FilePath);
            else doc.LoadXml("<adsi/>");
            return doc;
        }

        public static void Save(XmlDocument doc)
        {
            using (XmlWriter writer = XmlWriter.Create(FilePath, new XmlWriterSettings { Indent = true }))
                doc.Save(writer);
        }

        /// <summary>The path as compared: lower case, no trailing slash, the local host as "localhost".</summary>
        public static string Key(string path)
        {
            string p = path.TrimEnd('/');
            int s = p.IndexOf("://", StringComparison.Ordinal);
            if (s < 0) return p.ToLowerInvariant();
            int h = p.IndexOf('/', s + 3);
            string host = h < 0 ? p.Substring(s + 3) : p.Substring(s + 3, h - s - 3);
            if (host == "." || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)) host = "localhost";
            return (p.Substring(0, s + 3) + host + (h < 0 ? "" : p.Substring(h))).ToLowerInvariant();
        }

        /// <summary>The key of the parent, or null at a host.</summary>
        public static string ParentKey(string key)
        {
            int s = key.IndexOf("://", StringComparison.Ordinal);
            int i = key.LastIndexOf('/');
            return i <= s + 2 ? null : key.Substring(0, i);
        }

        public static XmlElement Find(XmlDocument doc, string path)
        {
            string key = Key(path);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("entry"))
                if (Key(e.GetAttribute("path")) == key) return e;
            return null;
        }

        public static XmlElement Get(XmlDocument doc, string path)
        {
            XmlElement e = Find(doc, path);
            if (e == null)
                throw new COMException("The system cannot find the path specified. (" + path + ")", unchecked((int)0x80070003));
            return e;
        }

        public static List<XmlElement> Children(XmlDocument doc, string path)
        {
            string key = Key(path);
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("entry"))
                if (ParentKey(Key(e.GetAttribute("path"))) == key) list.Add(e);
            return list;
        }

        /// <summary>The entry and everything below it.</summary>
        public static List<XmlElement> Tree(XmlDocument doc, string path)
        {
            string key = Key(path);
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("entry"))
            {
                string k = Key(e.GetAttribute("path"));
                if (k == key || k.StartsWith(key + "/", StringComparison.Ordinal)) list.Add(e);
            }
            return list;
        }

        public static string Name(string path)
        {
            string p = path.TrimEnd('/');
            return p.Substring(p.LastIndexOf('/') + 1);
        }

        public static List<object> Values(XmlElement entry, string property)
        {
            foreach (XmlElement p in entry.SelectNodes("property"))
                if (p.GetAttribute("name").Equals(property, StringComparison.OrdinalIgnoreCase))
                {
                    List<object> values = new List<object>();
                    foreach (XmlElement v in p.ChildNodes.OfType<XmlElement>())
                        values.Add(v.Name == "int" ? int.Parse(v.InnerText, CultureInfo.InvariantCulture)
                            : v.Name == "bool" ? (object)bool.Parse(v.InnerText) : v.InnerText);
                    return values;
                }
            return null;
        }

        public static void Write(XmlElement entry, string property, IEnumerable<object> values)
        {
            foreach (XmlElement p in entry.SelectNodes("property"))
                if (p.GetAttribute("name").Equals(property, StringComparison.OrdinalIgnoreCase))
                    entry.RemoveChild(p);
            XmlElement prop = entry.OwnerDocument.CreateElement("property");
            prop.SetAttribute("name", property);
            foreach (object value in values)
            {
                // The metabase and the account store keep numbers as DWORDs, as ADSI then returns them.
                TypeCode type = Convert.GetTypeCode(value);
                bool number = type >= TypeCode.SByte && type <= TypeCode.Decimal;
                XmlElement v = entry.OwnerDocument.CreateElement(type == TypeCode.Boolean ? "bool" : number ? "int" : "string");
                v.InnerText = number ? unchecked((int)Convert.ToInt64(value)).ToString(CultureInfo.InvariantCulture)
                    : type == TypeCode.Boolean ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
                prop.AppendChild(v);
            }
            if (prop.HasChildNodes) entry.AppendChild(prop);
        }
    }
}
