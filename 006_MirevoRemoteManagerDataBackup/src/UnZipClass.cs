using System;
using ICSharpCode.SharpZipLib.Zip;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 解压 ZipApp 压缩的文件（可带密码）
    /// </summary>
    class UnZipClass
    {
        /// <summary>
        /// 解压到目标目录，已有的同名文件被覆盖
        /// </summary>
        /// <param name="ZipedFile">压缩文件</param>
        /// <param name="TargetDir">目标目录</param>
        /// <param name="Password">密码，为空时不用密码</param>
        public static void UnZip(string ZipedFile, string TargetDir, string Password)
        {
            FastZip fz = new FastZip();
            if (!String.IsNullOrEmpty(Password)) fz.Password = Password;
            fz.CreateEmptyDirectories = true;
            fz.ExtractZip(ZipedFile, TargetDir, null);
        }
    }
}
