/*
 * Small static string and path helpers: suffix enforcement, random strings drawn from a
 * cryptographic generator, the executing assembly's folder, collision-free file names and
 * replacement of several characters at once.
 */
using System;
using System.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace Cysafen.Knight.Core.Common
{
    public class StringUtility
    {


        /// <summary>
        /// Appends c only when Path does not already end with it, e.g. "C:\php" with "\" gives
        /// "C:\php\", while "C:\php\" comes back unchanged.
        /// </summary>
        internal static string StringEndWith(string Path, string c)
        {
            return Path.EndsWith(c) ? Path : Path + c;
        }
        
        /// <summary>
        /// 随机产生字符串
        /// </summary>
        /// <param name="pwdlen">长度</param>
        public static string RandomStr(int pwdlen)
        {
            string pwd = "";
            string Chars = "abcdefghijklmnopqrstuvwxyz0123456789~!@#$%^&*_-+=";
            int rep;
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < pwdlen; i++)
                {
                    random.GetBytes(buffer);
                    // Four random bytes become a uint, and its remainder by the 49-character set
                    // length picks the index, e.g. 100 % 49 = 2 selects 'c'; a pwdlen of zero or
                    // less skips the loop and yields an empty string.
                    rep = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)Chars.Length);
                    pwd += Chars[rep];
                }
            }
            return pwd;

        }

        /// <summary>
        /// 获取应用程序相对路径
        /// </summary>
        public static string GetAppRoot()
        {
            string codebase = Assembly.GetExecutingAssembly().CodeBase;
            codebase = codebase.Substring(8, codebase.Length - 8);
            string[] app_path = codebase.Split('/');

            string tmp_path = "";
            for (int i = 0; i < app_path.Length - 1; i++)
            {
                tmp_path += app_path[i] + "\\";
            }
            return tmp_path;
        }

        public static string GetUniqueFileName(string fileName)
        {
            string uniqueFileName = fileName;
            int x = 1;
            string dirName = Path.GetDirectoryName(fileName);
            while (File.Exists(uniqueFileName))
            {
                // Each pass rebuilds from the original name with the next number, so if
                // "C:\d\a.txt" and "C:\d\a1.txt" exist the result is "C:\d\a2.txt".
                uniqueFileName = Path.Combine(dirName, Path.GetFileNameWithoutExtension(fileName))
                    + x.ToString(CultureInfo.InvariantCulture) + Path.GetExtension(fileName);
                x++;
            }
            return uniqueFileName;
        }

        /// <summary>
        /// Replaces chars in a string
        /// </summary>
        /// <param name="value">String to replace</param>
        /// <param name="chars">Chars to be replaced</param>
        /// <param name="replaceWith">Char to replace with chars</param>
        public static string Replace(string value, char[] chars, char replaceWith)
        {
            // When none of the chars occur, the string is returned untouched without any Replace
            // calls.
            if (value.IndexOfAny(chars) != -1)
            {
                foreach (char c in chars)
                {
                    value = value.Replace(c, replaceWith);
                }
            }

            return value;
        }

       


    }
}
