/*
 * Wraps one registry hive, chosen once in the constructor, and creates, deletes, reads and writes
 * keys and values beneath it. Every method catches any exception and turns it into null, false or
 * the caller's default, so failures show only through return values. SubKeySet hands the key it
 * opens to the caller; the other methods keep no reference to the keys they open.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Common
{
    public class RegeditOper
    {
        /// <summary>
        /// 当前注册表键的实例
        /// </summary>
        RegistryKey rootKey = null;
        /// <summary>
        /// Any RegeditType value not listed here falls back to HKEY_CURRENT_USER.
        /// </summary>
        public RegeditOper(RegeditType RootKey)
        {
            switch (RootKey)
            {
                case RegeditType.ClassesRoot:
                    rootKey = Registry.ClassesRoot;
                    break;
                case RegeditType.CurrentConfig:
                    rootKey = Registry.CurrentConfig;
                    break;
                case RegeditType.CurrentUser:
                    rootKey = Registry.CurrentUser;
                    break;
                case RegeditType.LocalMachine:
                    rootKey = Registry.LocalMachine;
                    break;
                case RegeditType.Users:
                    rootKey = Registry.Users;
                    break;
                default:
                    rootKey= Registry.CurrentUser;
                    break;
            }
        }

        /// <summary>
        /// 创建或打开顶级键下的子键
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <returns></returns>
        public RegistryKey SubKeySet(string KeyPath)
        {
            try
            {
                // CreateSubKey opens the key for writing if it exists, and otherwise creates every
                // missing level of the path. An invalid path or denied access gives null through
                // the catch.
                RegistryKey findPath = rootKey.CreateSubKey(KeyPath);
                return findPath;
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// 删除顶级键下的子键
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <returns></returns>
        public bool SubKeyDel(string KeyPath)
        {
            try
            {
                // DeleteSubKey throws when the key is missing or still has subkeys, so both cases
                // return false. SubKeyTreeDel removes a whole branch instead.
                rootKey.DeleteSubKey(KeyPath);
                return true;
            }
            catch {
                return false;
            }     
        }

        /// <summary>
        /// 向顶级键下的子键注册值
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <param name="KeyName">注册表名</param>
        /// <param name="KeyVal">注册表值</param>
        /// <returns></returns>
        public bool SubKeyValSet(string KeyPath, string KeyName, string KeyVal)
        {
            try
            {

                // OpenSubKey returns null for a missing path, and the next call then throws. A
                // missing key therefore yields false and is not created; SubKeySet can create it
                // first. The value is stored as a string.
                RegistryKey findPath = rootKey.OpenSubKey(KeyPath,true);
                findPath.SetValue(KeyName, KeyVal);
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// 删除顶级键下的子键注册值
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <param name="KeyName">注册表名</param>
        /// <returns></returns>
        public bool SubKeyValDel(string KeyPath, string KeyName)
        {
            try
            {
                RegistryKey findPath = rootKey.OpenSubKey(KeyPath, true);
                // DeleteValue throws when the value does not exist, so deleting an absent value
                // also returns false.
                findPath.DeleteValue(KeyName);
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// 删除顶级键下的子键注册表树
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <returns></returns>
        public bool SubKeyTreeDel(string KeyPath)
        {
            try
            {
                rootKey.DeleteSubKeyTree(KeyPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取顶级键下的子键的指定注册键的值
        /// </summary>
        /// <param name="KeyPath">如:"Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\"，不以斜杠开头</param>
        /// <param name="KeyName">注册表名</param>
        /// <returns></returns>
        public string GetKeyVal(string KeyPath, string KeyName, string def)
        {
            try
            {
                RegistryKey findPath = rootKey.OpenSubKey(KeyPath);
                // A missing key and a missing value both end in def. A missing key gives null from
                // OpenSubKey, so the call below throws into the catch; a missing value returns
                // GetValue's default argument.
                return findPath.GetValue(KeyName, def).ToString();
            }
            catch {
                return def;
            }
        }

        /// <summary>
        /// 获取是否存在该键
        /// </summary>
        /// <param name="KeyPath"></param>
        /// <returns></returns>
        public bool GetSubKey(string KeyPath)
        {
            try
            {
                // The key is opened read-only just to test whether it exists. A key the caller may
                // not read makes OpenSubKey throw, which also reports false.
                return rootKey.OpenSubKey(KeyPath) != null;
            }
            catch
            {
                return false;
            }
        }



    }
}
