/*
 * Wraps one loaded XmlDocument and its file path. Subclasses get XPath shortcuts that return the
 * first matching element anywhere in the document, read its attributes or values, and save the
 * whole document back to that same path. The path constructor loads the file at once. The
 * parameterless one leaves the document and the path unset, so a subclass must assign both before
 * calling any helper; XmlUtility.GetInstance does this through Document and XmlPath.
 */
using System.Xml;

namespace Cysafen.Knight.Core {
    /// <summary>
    /// Each instance keeps its own document and the path it is saved to.
    /// </summary>
    public class ConfigurationBase {

        protected XmlDocument XmlDoc = null;

        protected string XmlPath = string.Empty;

        public ConfigurationBase() { }

        public ConfigurationBase(string xmlPath) {
            XmlDoc = new XmlDocument();
            XmlDoc.Load(xmlPath);
            XmlPath = xmlPath;
        }

        protected XmlNode Node(string nodeName) {
            return XmlDoc.SelectSingleNode(string.Format("//{0}", nodeName));
        }

        protected XmlNode Node(string nodeName, string Attribute) {
            return XmlDoc.SelectSingleNode(string
                .Format("//{0}[@{1}]", nodeName, Attribute));
        }

        protected XmlNode Node(string nodeName, string Attribute,string AttrValue) {
            return XmlDoc.SelectSingleNode(string
                .Format("//{0}[@{1}='{2}']", nodeName, Attribute, AttrValue));
        }

        /// <summary>
        /// Reads from the first nodeName element even when that element lacks the attribute. A
        /// missing node or a missing attribute ends in a NullReferenceException.
        /// </summary>
        protected string AttrValue(string nodeName, string Attribute) {
            return XmlDoc.SelectSingleNode(
                string.Format("//{0}", nodeName)).Attributes[Attribute].Value;
        }

        protected string NodeValue(string nodeName) {
            return XmlDoc.SelectSingleNode(string.Format("//{0}", nodeName)).Value;
        }

        protected string NodeValue(string nodeName, string Attribute) {
            return XmlDoc.SelectSingleNode(string.Format("//{0}[@{1}]", nodeName, Attribute)).Attributes[Attribute].Value;
        }

        protected XmlNodeList NodeList(string nodeName) {
            return XmlDoc.SelectNodes(string.Format("//{0}", nodeName));
        }

        protected XmlNodeList NodeList(string nodeName, string Attribute) {
            return XmlDoc.SelectNodes(string.Format("//{0}[@{1}]", nodeName, Attribute));
        }

        protected XmlDocument Document {
            set { XmlDoc = value; }
        }

        /// <summary>
        /// Appends at document level and then saves. The result is true whenever Save does not
        /// throw.
        /// </summary>
        protected bool UptNode(XmlNode node) {
            XmlDoc.AppendChild(node);
            XmlDoc.Save(XmlPath);
            return true;
        }

        protected bool UptNode() {
            XmlDoc.Save(XmlPath);
            return true;
        }
    }
}
