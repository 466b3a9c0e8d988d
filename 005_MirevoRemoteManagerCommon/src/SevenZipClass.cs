using System;
using Cysafen.Knight.Core.Compress;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 7z 解压缩，由 Core 的 FileZip 完成，进度以 Extracting 事件报告。
    /// </summary>
    public class SevenZipClass
    {
        /// <summary>
        /// 解压进度事件
        /// </summary>
        public event EventHandler<ProgressEventArgs> Extracting;

        /// <summary>
        /// 解压文件到指定目录
        /// </summary>
        /// <returns>成功返回 true</returns>
        public bool Extract(string archive, string destDir)
        {
            FileZip zip = new FileZip();
            zip.Extracting += delegate(object sender, Cysafen.Knight.Core.Compress.ProgressEventArgs e)
            {
                if (Extracting != null)
                {
                    Extracting(this, new ProgressEventArgs(e.Percent, e.FileName));
                }
            };
            return zip.UnZip(archive, destDir);
        }
    }
}
