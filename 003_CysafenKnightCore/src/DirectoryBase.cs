namespace Cysafen.Knight.Core
{
    using global::System;
    using global::System.DirectoryServices;

    /// <summary>
    /// 系统目录类通用封装
    /// </summary>
    public class DirectoryBase
    {
        #region 属性定义

        /// <summary>
        /// 系统服务集合
        /// </summary>
        protected static DirectoryEntry entry = null;

        #endregion

        /// <summary>
        /// 构建类
        /// </summary>
        /// <param name="entryPath">系统路径</param>
        public DirectoryBase(string entryPath)
        {
            // When binding or RefreshCache fails, the shared entry is left null, and later calls
            // on it throw NullReferenceException.
            try
            {
                //系统服务集合
                entry = new DirectoryEntry(entryPath);
                // RefreshCache forces the bind now, so an invalid path shows up here instead of at
                // first use.
                entry.RefreshCache();
            }
            catch
            {
                // entry is static, so every new instance replaces the entry for all instances, and
                // a failed construction clears it for all of them too.
                entry = null;
            }
        }

        #region 系统对象方法定义
        /// <summary>
        /// 初始化指定的目录对象
        /// </summary>
        /// <param name="entryPath">新对象的路径</param>
        protected static DirectoryEntry Entry(string entryPath)
        {
            // The caller owns the returned entry and should release it with Dispose(objEntry).
            return new DirectoryEntry(entryPath);
        }

        /// <summary>
        /// 检索系统Schema中的属性值
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        protected static object PropertyValue(string propertyName)
        {
            // Value is null when the property is unset. With several values it returns an object
            // array.
            return entry.Properties[propertyName].Value;
        }

        /// <summary>
        /// 检索系统Schema中的属性值
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        /// <param name="propertyName">属性名称</param>
        protected static object PropertyValue(DirectoryEntry objEntry, string propertyName)
        {
            return objEntry.Properties[propertyName].Value;
        }

        /// <summary>
        /// 检索系统Schema中的属性值
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="i">属性位置</param>
        protected static object PropertyValue(string propertyName, int i)
        {
            // An index at or past the property's Count throws.
            return entry.Properties[propertyName][i];
        }

        /// <summary>
        /// 检索系统Schema中的属性值
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="i">属性位置</param>
        protected static object PropertyValue(DirectoryEntry objEntry, string propertyName, int i)
        {
            return objEntry.Properties[propertyName][i];
        }

        /// <summary>
        /// 设置Schema中属性的值
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="value">值</param>
        protected static void PropertyValue(string propertyName, object value)
        {
            // Writing index 0 requires the property to already hold at least one value. Every
            // write is committed immediately.
            entry.Properties[propertyName][0] = value;
            entry.CommitChanges();
        }

        /// <summary>
        /// 设置Schema中属性的值
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="i">属性位置</param>
        protected static void PropertyValue(string propertyName, object value, int i)
        {
            // The value is committed immediately, so a series of writes makes one round trip per
            // call.
            entry.Properties[propertyName][i] = value;
            entry.CommitChanges();
        }

        /// <summary>
        /// 设置Schema中属性的值
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="value">属性值</param>
        protected static void PropertyValue(DirectoryEntry objEntry, string propertyName, object value)
        {
            objEntry.Properties[propertyName][0] = value;
            objEntry.CommitChanges();
        }

        /// <summary>
        /// 设置Schema中属性的值
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="value">属性值</param>
        /// <param name="i">属性位置</param>
        protected static void PropertyValue(DirectoryEntry objEntry, string propertyName, object value, int i)
        {
            objEntry.Properties[propertyName][i] = value;
            objEntry.CommitChanges();
        }

        /// <summary>
        /// 检索属性数量
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        protected static int PropertyCount(string propertyName)
        {
            // An unset property returns a count of 0.
            return entry.Properties[propertyName].Count;
        }

        /// <summary>
        /// 检索属性数量
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        /// <param name="propertyName">属性名称</param>
        protected static int PropertyCount(DirectoryEntry objEntry, string propertyName)
        {
            return objEntry.Properties[propertyName].Count;
        }

        /// <summary>
        /// 调用目录对象上的方法
        /// </summary>
        /// <param name="method">方法名称</param>
        /// <param name="args">方法的参数数组（可选） </param>
        protected static object EntryInvoke(string method, params object[] args)
        {
            return entry.Invoke(method, args);
        }

        /// <summary>
        /// 调用目录对象上的方法
        /// </summary>
        /// <param name="method">方法名称</param>
        /// <param name="args">方法的参数数组（可选） </param>
        protected static object EntryInvoke(DirectoryEntry objEntry, string method, params object[] args)
        {
            return objEntry.Invoke(method, args);
        }

        /// <summary>
        /// 关闭此对象并释放与其关联的所有资源
        /// </summary>
        protected static void Dispose()
        {
            // This closes the shared static entry, which affects every instance. Calling it while
            // entry is null throws.
            entry.Close();
            entry.Dispose();
        }

        /// <summary>
        /// 关闭此对象并释放与其关联的所有资源
        /// </summary>
        /// <param name="objEntry">系统对象</param>
        protected static void Dispose(DirectoryEntry objEntry)
        {
            objEntry.Close();
            objEntry.Dispose();
        }
        #endregion
    }
}
