/*
 * Parses a semicolon-separated connection string into server, user name and password, using
 * caller-supplied lists of key prefixes, and also holds two service-state codes and a timestamp
 * helper for backup file names. All three values are extracted once in the constructor, and
 * ToString returns the input unchanged.
 */
using System;

namespace Cysafen.Knight.Core.Database
{
    /// <summary>
    /// 连接字符串：按给定的键前缀（逗号分隔，如 "user id=,uid="）取出服务器、用户名和密码
    /// </summary>
    public class ConnectionString
    {
        private readonly string connectionString;

        public ConnectionString(string connectionString, string userNameKeys, string passwordKeys, string serverKeys)
        {
            this.connectionString = connectionString;
            UserName = GetValue(userNameKeys);
            Password = GetValue(passwordKeys);
            Server = GetValue(serverKeys);
        }

        public string Server { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        /// <summary>
        /// Scans the parts in order and tries each comma-separated prefix against each part,
        /// ignoring case, so the first matching part wins. With keys "user id=,uid=", the part "
        /// UID=sa " yields "sa". Empty prefixes from stray commas are skipped, and no match gives
        /// an empty string.
        /// </summary>
        private string GetValue(string keys)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string item = part.Trim();
                foreach (string key in keys.Split(','))
                {
                    if (key.Length > 0 && item.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                        return item.Substring(key.Length).Trim();
                }
            }
            return string.Empty;
        }

        public override string ToString()
        {
            return connectionString;
        }
    }

    /// <summary>
    /// SystemService.GetServiceState 的服务状态值
    /// </summary>
    public static class MState
    {
        public const int SERVICE_STOPPED = 0;
        public const int SERVICE_RUNNING = 1;
    }

    internal static class Util
    {
        /// <summary>
        /// 备份文件名中的日期时间部分
        /// </summary>
        internal static string DateNow
        {
            get { return DateTime.Now.ToString("yyyyMMddHHmmss"); }
        }
    }
}
