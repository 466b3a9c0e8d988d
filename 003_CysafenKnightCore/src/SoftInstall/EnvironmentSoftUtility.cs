/*
 * Looks up product entries in an XML list that is loaded once from the application root when the
 * object is built. Each query finds a Product element by its Name attribute and returns one
 * attribute, or an empty string.
 */
using System.IO;
using System.Xml;
using Cysafen.Knight.Core.Common;

namespace Cysafen.Knight.Core.SoftInstall
{
    /// <summary>
    /// 环境软件列表：应用程序根目录下的 EnvironmentSoft.xml，每个产品一个 Product 节点
    /// （Name、Version、Url、Type、Properties 属性）
    /// </summary>
    public class EnvironmentSoftUtility
    {
        public static readonly string FileName = "EnvironmentSoft.xml";

        private readonly XmlDocument document = new XmlDocument();

        public EnvironmentSoftUtility()
        {
            document.Load(Path.Combine(StringUtility.GetAppRoot(), FileName));
        }

        private XmlNode Node(string name)
        {
            // Apostrophes are removed so the name cannot end the quoted XPath literal; a name such
            // as a'b is searched as ab.
            return document.SelectSingleNode(string.Format("//Product[@Name='{0}']", name.Replace("'", "")));
        }

        private string Value(string name, string attribute)
        {
            XmlNode node = Node(name);
            // An empty result means the product or the attribute is absent, or the attribute is
            // empty; NodeExist tells these cases apart for the product.
            return node == null || node.Attributes[attribute] == null ? string.Empty : node.Attributes[attribute].Value;
        }

        public bool NodeExist(string name) { return Node(name) != null; }

        public string ProductVersion(string name) { return Value(name, "Version"); }

        public string ProductUrl(string name) { return Value(name, "Url"); }

        public string ProductProperties(string name) { return Value(name, "Properties"); }

        public string ProductType(string name) { return Value(name, "Type"); }
    }
}
