using System;

namespace Mirevo.RemoteManager.Common.Utility
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public class StringUtils
    {




        /// <summary>
        /// 判断字符串结尾，如果不带某字符，就加上该字符。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="c"></param>
        public static string StringEndWith(string str, string c)
        {
            //str是否以c结尾。
            return str.EndsWith(c) ? str : str + c;
        }



    }
}
