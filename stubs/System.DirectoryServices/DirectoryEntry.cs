// Stand-in for ADSI (System.DirectoryServices): DirectoryEntry over the XML store (see Store.cs). A bind reads the
// entry's properties into a cache (under IIS:// also those it inherits from the nodes above it, as in the metabase);
// CommitChanges writes the changed ones (a new entry is added then) and reads the entry back. Invoke does what its
// method's name says on the store: Create, Put, SetPassword, group Add/Remove/IsMember/Members, user Groups, site
// Start/Stop (ServerState), AppCreate2. A bind to a path without an entry fails with COMException, as ADSI does.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        const int ServerStarted = 2, ServerStopped = 4;
        string path;
        string name;
        string schemaClassName;
        PropertyCollection properties;
        bool isNew;

        public DirectoryEntry(string path)
        {
            this.path = path;
        }

        /// <summary>An object that Invoke("Members") or Invoke("Groups") handed out.</summary>
        public DirectoryEntry(object adsObject) : this(adsObject is DirectoryEntry ? ((DirectoryEntry)adsObject).Path : (string)adsObject)
        {
        }

        internal DirectoryEntry(string path, string schemaClassName, bool isNew)
        {
            this.path = path;
            this.schemaClassName = schemaClassName;
            this.name = Store.Name(path);
            this.isNew = isNew;
            if (isNew) properties = new PropertyCollection();
        }

        internal DirectoryEntry(string path, XmlDocument doc) : this(path)
        {
            Load(doc);
        }

        public string Path
        {
            get { return path; }
        }

        public string Name
        {
            get { Bind(); return name; }
        }

        public string SchemaClassName
        {
            get { Bind(); return schemaClassName; }
        }

        public DirectoryEntry Parent
        {
            get { return new DirectoryEntry(path.Substring(0, path.TrimEnd('/').LastIndexOf('/'))); }
        }

        internal string ChildPath(string name)
        {
            return path.TrimEnd('/') + "/" + name;
        }

        public PropertyCollection Properties
        {
            get { Bind(); return properties; }
        }

        public DirectoryEntries Children
        {
            get { Bind(); return new DirectoryEntries(this); }
        }

        void Bind()
        {
            if (properties == null) RefreshCache();
        }

        public void RefreshCache()
        {
            if (!isNew) Load(Store.Load());
        }

        void Load(XmlDocument doc)
        {
            XmlElement entry = Store.Get(doc, path);
            name = Store.Name(entry.GetAttribute("path"));
            schemaClassName = entry.GetAttribute("class");
            PropertyCollection cache = new PropertyCollection();
            for (XmlElement e = entry; e != null; e = Inherits() ? ParentEntry(doc, e) : null)
                foreach (XmlElement p in e.SelectNodes("property"))
                {
                    string property = p.GetAttribute("name");
                    if (!cache.Contains(property)) cache.Load(property, Store.Values(e, property));
                }
            // The web service starts a site that was never started or stopped when ServerAutoStart is on.
            if (schemaClassName.Equals("IIsWebServer", StringComparison.OrdinalIgnoreCase) && !cache.Contains("ServerState"))
                cache.Load("ServerState", new List<object> { Convert.ToString(cache["ServerAutoStart"].Value).Equals("true", StringComparison.OrdinalIgnoreCase) ? ServerStarted : ServerStopped });
            properties = cache;
        }

        bool Inherits()
        {
            return path.StartsWith("IIS://", StringComparison.OrdinalIgnoreCase);
        }

        static XmlElement ParentEntry(XmlDocument doc, XmlElement entry)
        {
            string parent = Store.ParentKey(Store.Key(entry.GetAttribute("path")));
            return parent == null ? null : Store.Find(doc, parent);
        }

        public void CommitChanges()
        {
            if (properties == null) return;
            XmlDocument doc = Store.Load();
            XmlElement entry;
            if (isNew)
            {
                Store.Get(doc, Parent.Path);
                if (Store.Find(doc, path) != null)
                    throw new COMException("Cannot create a file when that file already exists. (" + path + ")", unchecked((int)0x800700B7));
                entry = doc.CreateElement("entry");
                entry.SetAttribute("path", path);
                entry.SetAttribute("class", schemaClassName);
                doc.DocumentElement.AppendChild(entry);
            }
            else
                entry = Store.Get(doc, path);
            foreach (PropertyValueCollection values in properties.Changed())
                Store.Write(entry, values.PropertyName, values.Items);
            Store.Save(doc);
            isNew = false;
            // Read back as a bind does: inherited values then show through too.
            Load(doc);
        }

        /// <summary>
        /// Only the method names in this switch, matched without case, do anything, each working on
        /// the XML store through the property cache. ADSI calls the named method on the entry's COM
        /// object instead, and here any other name throws COMException with DISP_E_UNKNOWNNAME.
        /// </summary>
        public object Invoke(string methodName, params object[] args)
        {
            switch (methodName.ToLowerInvariant())
            {
                case "create":
                    // The arguments come as (class, name), as for IADsContainer.Create. The result
                    // is a DirectoryEntry rather than a native ADSI object, which the object
                    // constructor also accepts, and it enters the store only at its own
                    // CommitChanges.
                    return new DirectoryEntries(this).Add((string)args[1], (string)args[0]);
                case "put":
                    Properties[(string)args[0]].Value = args[1];
                    return null;
                case "setpassword":
                    // The password only goes into the cached Password property and reaches the
                    // store with the next CommitChanges, whereas ADSI's SetPassword on an existing
                    // WinNT account takes effect at once.
                    Properties["Password"].Value = args[0];
                    return null;
                case "ismember":
                    return IsMember((string)args[0]);
                case "add":
                    if (IsMember((string)args[0]))
                        throw new COMException("The specified account name is already a member of the group.", unchecked((int)0x80070562));
                    Store.Get(Store.Load(), (string)args[0]);
                    Properties["Members"].Add(args[0]);
                    CommitChanges();
                    return null;
                case "remove":
                    if (!IsMember((string)args[0]))
                        throw new COMException("The specified account name is not a member of the group.", unchecked((int)0x80070561));
                    foreach (object member in Properties["Members"].Items.ToArray())
                        if (Store.Key((string)member) == Store.Key((string)args[0])) Properties["Members"].Remove(member);
                    CommitChanges();
                    return null;
                case "members":
                    // Members come back as a List of DirectoryEntry built from the stored paths,
                    // not as an ADSI members object holding native objects. Each one binds lazily,
                    // so a path with no entry fails only when it is first read.
                    return Properties["Members"].Items.ConvertAll(member => new DirectoryEntry((string)member));
                case "groups":
                    {
                        List<DirectoryEntry> groups = new List<DirectoryEntry>();
                        // Groups are sought only among the entries under the same parent as this
                        // one, by their stored Members lists, rather than asked of the account
                        // provider. The result is a List of DirectoryEntry.
                        foreach (DirectoryEntry group in Parent.Children)
                            if (group.SchemaClassName.Equals("Group", StringComparison.OrdinalIgnoreCase) && group.IsMember(path))
                                groups.Add(group);
                        return groups;
                    }
                case "start":
                case "stop":
                    Properties["ServerState"].Value = methodName.Equals("Start", StringComparison.OrdinalIgnoreCase) ? ServerStarted : ServerStopped;
                    CommitChanges();
                    return null;
                case "appcreate2":
                    // An application rooted here, run in the pool given (2: pooled process).
                    Properties["AppIsolated"].Value = args[0];
                    Properties["AppRoot"].Value = "/LM" + Store.Key(path).Substring(Store.Key(path).IndexOf('/', "iis://".Length)).ToUpperInvariant();
                    CommitChanges();
                    return null;
            }
            throw new COMException("Unknown name. (" + methodName + ")", unchecked((int)0x80020006));
        }

        bool IsMember(string account)
        {
            foreach (object member in Properties["Members"])
                if (Store.Key((string)member) == Store.Key(account)) return true;
            return false;
        }

        public void InvokeSet(string propertyName, params object[] args)
        {
            Properties[propertyName].Value = args.Length == 1 ? args[0] : args;
        }

        /// <summary>Renames the entry (and what is below it) in the store at once; memberships follow.</summary>
        public void Rename(string newName)
        {
            Bind();
            string newPath = path.Substring(0, path.TrimEnd('/').LastIndexOf('/') + 1) + newName;
            XmlDocument doc = Store.Load();
            if (Store.Find(doc, newPath) != null)
                throw new COMException("Cannot create a file when that file already exists. (" + newPath + ")", unchecked((int)0x800700B7));
            string oldKey = Store.Key(path), stored = Store.Get(doc, path).GetAttribute("path").TrimEnd('/');
            foreach (XmlElement e in Store.Tree(doc, path))
                e.SetAttribute("path", newPath + e.GetAttribute("path").TrimEnd('/').Substring(stored.Length));
            foreach (XmlElement v in doc.SelectNodes("/adsi/entry/property[@name='Members']/string"))
                if (Store.Key(v.InnerText) == oldKey) v.InnerText = newPath;
            Store.Save(doc);
            path = newPath;
            name = newName;
        }

        internal static void Remove(DirectoryEntry entry)
        {
            XmlDocument doc = Store.Load();
            string key = Store.Key(entry.Path);
            foreach (XmlElement e in Store.Tree(doc, Store.Get(doc, entry.Path).GetAttribute("path")))
                doc.DocumentElement.RemoveChild(e);
            foreach (XmlElement v in doc.SelectNodes("/adsi/entry/property[@name='Members']/string"))
                if (Store.Key(v.InnerText) == key) v.ParentNode.RemoveChild(v);
            Store.Save(doc);
        }

        /// <summary>
        /// Close and Dispose do nothing here because no COM object or handle is held and every read
        /// or write opens the store file anew. In .NET they release the native ADSI object.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class DirectoryEntries : IEnumerable
    {
        readonly DirectoryEntry parent;

        internal DirectoryEntries(DirectoryEntry parent)
        {
            this.parent = parent;
        }

        public IEnumerator GetEnumerator()
        {
            XmlDocument doc = Store.Load();
            List<DirectoryEntry> list = new List<DirectoryEntry>();
            foreach (XmlElement e in Store.Children(doc, parent.Path))
                list.Add(new DirectoryEntry(parent.ChildPath(Store.Name(e.GetAttribute("path"))), doc));
            return list.GetEnumerator();
        }

        /// <summary>A new child, added to the store by its CommitChanges.</summary>
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(parent.ChildPath(name), schemaClassName, true);
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            DirectoryEntry child = new DirectoryEntry(parent.ChildPath(name), Store.Load());
            if (schemaClassName != null && !child.SchemaClassName.Equals(schemaClassName, StringComparison.OrdinalIgnoreCase))
                throw new COMException("The group name could not be found. (" + name + ")", unchecked((int)0x800708AC));
            return child;
        }

        /// <summary>Deletes the child (and what is below it) from the store at once.</summary>
        public void Remove(DirectoryEntry entry)
        {
            DirectoryEntry.Remove(entry);
        }
    }

    public class PropertyCollection
    {
        readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                PropertyValueCollection v;
                if (!values.TryGetValue(propertyName, out v))
                    values[propertyName] = v = new PropertyValueCollection(propertyName, new List<object>());
                return v;
            }
        }

        public bool Contains(string propertyName)
        {
            return values.ContainsKey(propertyName);
        }

        internal void Load(string propertyName, List<object> items)
        {
            values[propertyName] = new PropertyValueCollection(propertyName, items);
        }

        internal List<PropertyValueCollection> Changed()
        {
            return new List<PropertyValueCollection>(values.Values).FindAll(v => v.IsChanged);
        }
    }

    public class PropertyValueCollection : IEnumerable
    {
        internal readonly List<object> Items;
        internal bool IsChanged;

        internal PropertyValueCollection(string propertyName, List<object> items)
        {
            PropertyName = propertyName;
            Items = items;
        }

        public string PropertyName { get; private set; }

        /// <summary>Null without values, the value itself with one, an object[] with more.</summary>
        public object Value
        {
            get { return Items.Count == 0 ? null : Items.Count == 1 ? Items[0] : Items.ToArray(); }
            set
            {
                Items.Clear();
                if (value is Array && !(value is byte[]))
                    foreach (object v in (Array)value) Items.Add(v);
                else if (value != null)
                    Items.Add(value);
                IsChanged = true;
            }
        }

        public object this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; IsChanged = true; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public int Add(object value)
        {
            Items.Add(value);
            IsChanged = true;
            return Items.Count - 1;
        }

        public void Remove(object value)
        {
            Items.Remove(value);
            IsChanged = true;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
