/*
 * Reads and writes single properties of directory entries addressed by path, through
 * System.DirectoryServices, closing each entry it opens.
 */
using System.DirectoryServices;
namespace Mirevo.RemoteManager.Common
{
    public class ActiveDirectoryBase
    {
        #region IIS维护基础方法
        /// <summary>
        /// Returns null instead of throwing when the entry cannot be created or its cache cannot be
        /// loaded, so callers must check for null before use.
        /// </summary>
        protected DirectoryEntry GetDirectoryEntry(string entryPath)
        {
            DirectoryEntry entry;
            try
            {
                entry = new DirectoryEntry(entryPath);
                entry.RefreshCache();
            }
            catch
            {
                entry = null;
            }
            return entry;
        }
        protected object GetEntryPropertyValue(DirectoryEntry entry, string propertyName)
        {
            return entry.Properties[propertyName].Value;
        }
        public static object GetEntryPropertyValue(string entryPath, string propertyName)
        {
            DirectoryEntry entry = new DirectoryEntry(entryPath);
            entry.RefreshCache();
            // A null property value is replaced by the integer 5, so this overload never returns
            // null.
            object obj = entry.Properties[propertyName].Value ?? 5;
            entry.Close();
            return obj;
        }
        public static void SetDirectoryEntryValue(string entryPath,string propertyName,object value)
        {
            DirectoryEntry entry= new DirectoryEntry(entryPath);
            // Only the first value of the property is replaced; CommitChanges then writes the
            // change back to the directory.
            entry.Properties[propertyName][0] = value;
            entry.CommitChanges();
            entry.Close();
        }
        #endregion
    }
}
