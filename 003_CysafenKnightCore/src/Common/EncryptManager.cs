/*
 * Hashes a string with SHA1 over its UTF-8 bytes, treating null as empty.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Cysafen.Knight.Core.Common
{
    /// <summary>
    /// 加密管理
    /// </summary>
    public static class EncryptManager
    {
        /// <summary>
        /// 将用户名或密码转换为保存在 Knight.config 中的令牌（SHA1，十六进制大写）
        /// </summary>
        public static string EncryptTokenForPassword(string token)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(token ?? string.Empty));
                // BitConverter gives dash-separated byte pairs; removing the dashes leaves 40 hex
                // digits for the 20-byte hash.
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
