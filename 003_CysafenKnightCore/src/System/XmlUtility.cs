/*
 * Gives callers a file-backed XML document in which an attribute can be read or rewritten by
 * element name. Each write is saved straight back to the source file. GetInstance loads the file
 * and sets the path; an instance built with the public constructor has neither.
 */
using System;
using System.IO;
using System.Xml;

namespace Cysafen.Knight.Core.System {

    /// <summary>
    /// GetInstance gives an instance with the loaded document and the path UptNode saves to.
    /// </summary>
    public class XmlUtility : ConfigurationBase {

        public XmlUtility() { }

        public static XmlUtility GetInstance(string xmlPath) {

            if (!File.Exists(xmlPath))
                throw new ArgumentException(
                    "the object file does not exist!", "xmlPath");

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlPath);
            XmlUtility utility = new XmlUtility();
            utility.Document = xmlDoc;
            utility.XmlPath = xmlPath;

            return utility;
        }

        public string xPathAttributeValue(string xPath, string Attribute) {
            return NodeValue(xPath, Attribute);
        }

        /// <summary>
        /// Changes the attribute on the first element that carries it, then saves the whole
        /// document. Any exception, such as no matching element or a failed save, is written to the
        /// error log and becomes false. The in-memory change remains even when the save fails.
        /// </summary>
        public bool xPathAttribute(string xPath,string Attribute,string AttributeValue) {
            try {
                XmlNode node = this.Node(xPath, Attribute);
                node.Attributes[Attribute].Value = AttributeValue;
                UptNode();
                return true;
            }
            catch (Exception ex) {
                Cysafen.Knight.Core.System.Logs log = new Logs();
                log.WriteLog(LogFile.Error,ex.Message);
                return false;
            }
        }
    }
}
