// Stand-in for IIS's Microsoft.Web.Administration: configuration elements, attributes and collections over the XML of a Configuration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// An XML element of a configuration file. Attribute names match case-insensitively; a missing
    /// attribute reads as an empty string (the typed properties of the subclasses give IIS's
    /// defaults); a missing child element is created when asked for.
    /// </summary>
    public class ConfigurationElement
    {
        internal readonly Configuration Config;
        internal readonly XmlElement Xml;

        internal ConfigurationElement(Configuration config, XmlElement xml)
        {
            Config = config;
            Xml = xml;
        }

        public object this[string attributeName]
        {
            get { return GetAttributeValue(attributeName); }
            set { SetAttributeValue(attributeName, value); }
        }

        public ConfigurationAttributeCollection Attributes
        {
            get { return new ConfigurationAttributeCollection(this); }
        }

        public ConfigurationChildElementCollection ChildElements
        {
            get { return new ConfigurationChildElementCollection(this); }
        }

        /// <summary>
        /// A missing attribute gives an empty string and a present one its raw text in this stub,
        /// unlike Microsoft.Web.Administration, which returns the schema's typed value or default
        /// and throws for a name the schema does not define.
        /// </summary>
        public object GetAttributeValue(string attributeName)
        {
            XmlAttribute attribute = FindAttribute(attributeName);
            return attribute == null ? string.Empty : attribute.Value;
        }

        /// <summary>
        /// Any name is accepted here and the value is stored as text from Format, whereas
        /// Microsoft.Web.Administration checks the name and value against the schema and throws for
        /// an unknown attribute.
        /// </summary>
        public void SetAttributeValue(string attributeName, object value)
        {
            XmlAttribute attribute = FindAttribute(attributeName);
            if (attribute == null)
            {
                // New attributes are written in IIS's camel case, e.g. MaxBandwidth as maxBandwidth.
                attribute = Xml.OwnerDocument.CreateAttribute(char.ToLowerInvariant(attributeName[0]) + attributeName.Substring(1));
                Xml.Attributes.Append(attribute);
            }
            attribute.Value = Format(value);
            Config.Changed = true;
        }

        /// <summary>
        /// A missing child of any name is created here, where Microsoft.Web.Administration throws
        /// for an element the schema does not define.
        /// </summary>
        public ConfigurationElement GetChildElement(string elementName)
        {
            return new ConfigurationElement(Config, Child(Xml, elementName));
        }

        /// <summary>This element's own items, e.g. the handlers of system.webServer/handlers.</summary>
        public ConfigurationElementCollection GetCollection()
        {
            return new ConfigurationElementCollection(Config, Xml, null);
        }

        public ConfigurationElementCollection GetCollection(string collectionName)
        {
            return new ConfigurationElementCollection(Config, Child(Xml, collectionName), null);
        }

        internal XmlAttribute FindAttribute(string name)
        {
            foreach (XmlAttribute attribute in Xml.Attributes)
            {
                if (string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                    return attribute;
            }
            return null;
        }

        internal static XmlElement Find(XmlElement parent, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && string.Equals(node.Name, name, StringComparison.OrdinalIgnoreCase))
                    return (XmlElement)node;
            }
            return null;
        }

        internal static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement child = Find(parent, name);
            if (child == null)
                child = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return child;
        }

        internal static string Format(object value)
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is TimeSpan)
                return ((TimeSpan)value).ToString();
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal string GetString(string name, string defaultValue)
        {
            XmlAttribute attribute = FindAttribute(name);
            return attribute == null ? defaultValue : attribute.Value;
        }

        internal long GetLong(string name, long defaultValue)
        {
            XmlAttribute attribute = FindAttribute(name);
            return attribute == null ? defaultValue : long.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        internal bool GetBool(string name, bool defaultValue)
        {
            XmlAttribute attribute = FindAttribute(name);
            return attribute == null ? defaultValue : bool.Parse(attribute.Value);
        }

        internal TimeSpan GetTimeSpan(string name, TimeSpan defaultValue)
        {
            XmlAttribute attribute = FindAttribute(name);
            return attribute == null ? defaultValue : TimeSpan.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }
    }

    public class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(Configuration config, XmlElement xml) : base(config, xml) { }
    }

    public class ConfigurationAttribute
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttribute(ConfigurationElement owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; private set; }

        public object Value
        {
            get { return owner.GetAttributeValue(Name); }
            set { owner.SetAttributeValue(Name, value); }
        }
    }

    public class ConfigurationAttributeCollection
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttributeCollection(ConfigurationElement owner)
        {
            this.owner = owner;
        }

        public ConfigurationAttribute this[string attributeName]
        {
            get { return new ConfigurationAttribute(owner, attributeName); }
        }
    }

    /// <summary>
    /// Existing child elements by element name; within a collection also an item by its "name"
    /// attribute. Null when there is none.
    /// </summary>
    public class ConfigurationChildElementCollection
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationChildElementCollection(ConfigurationElement owner)
        {
            this.owner = owner;
        }

        public ConfigurationElement this[string elementName]
        {
            get
            {
                XmlElement child = ConfigurationElement.Find(owner.Xml, elementName);
                if (child != null)
                    return new ConfigurationElement(owner.Config, child);
                ConfigurationElementCollection collection = owner as ConfigurationElementCollection;
                if (collection != null)
                {
                    foreach (ConfigurationElement item in collection)
                    {
                        if (string.Equals((string)item.GetAttributeValue("name"), elementName, StringComparison.OrdinalIgnoreCase))
                            return item;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The items of a collection element: its child elements named like IIS's add-element of that
    /// collection ("add" unless the table below names another).
    /// </summary>
    public class ConfigurationElementCollection : ConfigurationElement, IEnumerable
    {
        private static readonly Dictionary<string, string> itemNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sites", "site" }, { "site", "application" }, { "application", "virtualDirectory" },
            { "bindings", "binding" }, { "isapiFilters", "filter" },
        };

        private readonly string itemName;

        internal ConfigurationElementCollection(Configuration config, XmlElement xml, string itemName) : base(config, xml)
        {
            if (itemName == null && !itemNames.TryGetValue(xml.Name, out itemName))
                itemName = "add";
            this.itemName = itemName;
        }

        internal List<XmlElement> Items()
        {
            List<XmlElement> items = new List<XmlElement>();
            foreach (XmlNode node in Xml.ChildNodes)
            {
                if (node is XmlElement && string.Equals(node.Name, itemName, StringComparison.OrdinalIgnoreCase))
                    items.Add((XmlElement)node);
            }
            return items;
        }

        internal virtual ConfigurationElement Wrap(XmlElement xml)
        {
            return new ConfigurationElement(Config, xml);
        }

        public int Count
        {
            get { return Items().Count; }
        }

        public ConfigurationElement this[int index]
        {
            get { return Wrap(Items()[index]); }
        }

        public ConfigurationElement CreateElement()
        {
            return CreateElement(itemName);
        }

        /// <summary>A new element, not yet in the collection until Add or AddAt.</summary>
        public ConfigurationElement CreateElement(string elementTagName)
        {
            return Wrap(Xml.OwnerDocument.CreateElement(elementTagName));
        }

        /// <summary>
        /// There is no duplicate check here: Microsoft.Web.Administration throws when an item with
        /// the same key attributes is already in the collection, while this stub appends it.
        /// </summary>
        public ConfigurationElement Add(ConfigurationElement element)
        {
            List<XmlElement> items = Items();
            if (items.Count > 0)
                Xml.InsertAfter(element.Xml, items[items.Count - 1]);
            else
                Xml.PrependChild(element.Xml);
            Config.Changed = true;
            return element;
        }

        public ConfigurationElement AddAt(int index, ConfigurationElement element)
        {
            List<XmlElement> items = Items();
            if (index < items.Count)
            {
                Xml.InsertBefore(element.Xml, items[index]);
                Config.Changed = true;
                return element;
            }
            return Add(element);
        }

        public void Remove(ConfigurationElement element)
        {
            if (element.Xml.ParentNode != Xml)
                throw new ArgumentException("The element is not in this collection.");
            Xml.RemoveChild(element.Xml);
            Config.Changed = true;
        }

        public void Clear()
        {
            foreach (XmlElement item in Items())
                Xml.RemoveChild(item);
            Config.Changed = true;
        }

        public IEnumerator GetEnumerator()
        {
            List<ConfigurationElement> list = new List<ConfigurationElement>();
            foreach (XmlElement item in Items())
                list.Add(Wrap(item));
            return list.GetEnumerator();
        }
    }
}
