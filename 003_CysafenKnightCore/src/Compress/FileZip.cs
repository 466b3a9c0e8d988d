/*
 * Wraps the SevenZipSharp library to unpack archives and to pack a file or folder into a 7z
 * archive. It forwards the library's progress as the project's own ProgressEventArgs, carrying a
 * whole-number percentage and a name. The constructor points both the compressor and the extractor
 * at the native 7z library, so it must run before any work. UnZip and Compress store a name in the
 * shared FileName field, and the progress handlers read that field while the operation runs, so
 * one instance should not run both at once.
 */
using System;
using System.IO;
using SevenZip;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.Compress
{
    public class FileZip
    {
        /// <summary>
        /// 解压事件
        /// </summary>
        public event EventHandler<ProgressEventArgs> Extracting;
        /// <summary>
        /// 压缩事件
        /// </summary>
        public event EventHandler<ProgressEventArgs> Compressing;

        /// <summary>
        /// Name sent with every progress event; UnZip stores only the archive's file name, while
        /// Compress stores the full target path.
        /// </summary>
        private string FileName = string.Empty;

        /// <summary>
        /// SetLibraryPath is called on the classes, not on an instance, so the DLL choice applies
        /// to the whole process; 7z64.dll is used on a 64-bit OS and 7z.dll otherwise, both from
        /// the application root.
        /// </summary>
        public FileZip()
        {
            if (SystemManager.Is64BitOperatingSystem)
            {
                SevenZipCompressor.SetLibraryPath(Path.Combine(StringUtility.GetAppRoot(), "7z64.dll"));
                SevenZipExtractor.SetLibraryPath(Path.Combine(StringUtility.GetAppRoot(), "7z64.dll"));
            }
            else
            {
                SevenZipCompressor.SetLibraryPath(Path.Combine(StringUtility.GetAppRoot(), "7z.dll"));
                SevenZipExtractor.SetLibraryPath(Path.Combine(StringUtility.GetAppRoot(), "7z.dll"));
            }
        }
        #region 文件解压
        /// <summary>
        /// 解压指定文件
        /// </summary>
        /// <param name="zipFile">解压文件地址</param>
        /// <param name="destDirectory">解压到地址</param>
        /// <returns>如果成功返回 true,否则返回 false</returns>
        public bool UnZip(string zipFile, string destDirectory)
        {
            try
            {
                // Keeps the text after the last backslash, so "C:\data\pack.7z" gives "pack.7z";
                // with no backslash LastIndexOf returns -1 and the whole string is kept.
                FileName = zipFile.Substring(zipFile.LastIndexOf(@"\")+1);//获取文件名称
                using (SevenZipExtractor extractor = new SevenZipExtractor(zipFile))
                {
                    // The forwarding handler is attached only when someone has already subscribed;
                    // anyone who subscribes later gets no progress for this extraction.
                    if (Extracting != null)
                    {
                        extractor.Extracting += new EventHandler<SevenZip.ProgressEventArgs>(extractor_Extracting);
                    }
                    // A null or empty destination falls back to the process's current directory,
                    // and a missing destination folder is created before extracting.
                    if (String.IsNullOrEmpty(destDirectory))
                    {
                        destDirectory = Environment.CurrentDirectory;
                    }
                    if (!Directory.Exists(destDirectory))
                    {
                        Directory.CreateDirectory(destDirectory);
                    }
                    extractor.ExtractArchive(destDirectory);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing archive or a folder that cannot be created, is
                // written to the error log and reported as false rather than thrown.
                Logs log = new Logs();
                log.WriteLog(LogFile.Error,"On unzip error:"+ex.Message);
                return false;
            }
        }

        void extractor_Extracting(object sender, SevenZip.ProgressEventArgs e)
        {
            // PercentDone is truncated to an int, so 42.9 becomes 42.
            Extracting(sender, new ProgressEventArgs((int)e.PercentDone, FileName));
        }
        #endregion

        #region 文件或目录压缩
        /// <summary>
        /// Unlike UnZip, this method has no try/catch, so library and file errors reach the caller.
        /// </summary>
        public void Compress(string Source, string Target)
        {
            FileName = Target;
            SevenZipCompressor compressor = new SevenZipCompressor();
            compressor.CompressionLevel = SevenZip.CompressionLevel.Ultra;
            compressor.ArchiveFormat = SevenZip.OutArchiveFormat.SevenZip;
            compressor.PreserveDirectoryRoot = true;
            if (Compressing != null)
            {
                compressor.Compressing += new EventHandler<SevenZip.ProgressEventArgs>(compressor_Compressing);
            }
            // A path naming an existing file is packed as a single file; any other path is handed
            // to CompressDirectory as a folder.
            if (File.Exists(Source))
                compressor.CompressFiles(Target, Source);
            else
                compressor.CompressDirectory(Source, Target);
        }

        void compressor_Compressing(object sender, SevenZip.ProgressEventArgs e)
        {
            Compressing(sender, new ProgressEventArgs((int)e.PercentDone, FileName));
        }
        #endregion
    }
}
