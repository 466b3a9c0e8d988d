/*
 * Writes a file or a whole folder tree into a zip archive with SharpZipLib, optionally protected
 * by a password. Zip checks the source, then either recurses through the folder with ZipDir or
 * adds the single file with ZipOneFile, and both write entries into the same output stream.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 压缩文件或文件夹（可加密码）
    /// </summary>
    class ZipApp
    {
        /// <summary>
        /// 压缩：文件夹连同其本身的名称一起压入，文件只压入文件本身
        /// </summary>
        /// <param name="FileToZip">要压缩的文件或文件夹</param>
        /// <param name="ZipedFile">压缩后的文件</param>
        /// <param name="Password">密码，为空时不加密</param>
        public static void Zip(string FileToZip, string ZipedFile, string Password)
        {
            // Trailing separators are stripped so that GetFileName returns the folder name:
            // "D:\data\" becomes "D:\data", which gives "data", where the untrimmed path would
            // give an empty name.
            FileToZip = FileToZip.TrimEnd('\\', '/');
            if (!Directory.Exists(FileToZip) && !File.Exists(FileToZip))
                throw new FileNotFoundException("要压缩的文件或目录不存在！", FileToZip);
            using (ZipOutputStream s = new ZipOutputStream(File.Create(ZipedFile)))
            {
                // SetLevel takes a compression level from 0 to 9; 6 balances speed and size.
                s.SetLevel(6);
                if (!String.IsNullOrEmpty(Password)) s.Password = Password;
                if (Directory.Exists(FileToZip))
                    ZipDir(s, FileToZip, Path.GetFileName(FileToZip) + "/");
                else
                    ZipOneFile(s, FileToZip, Path.GetFileName(FileToZip));
                // Finish writes the archive's central directory before the stream is closed.
                s.Finish();
            }
        }

        private static void ZipDir(ZipOutputStream s, string dir, string entryPath)
        {
            // A name ending in "/" makes this a directory entry, so empty folders are kept in the
            // archive.
            s.PutNextEntry(new ZipEntry(entryPath));
            foreach (string file in Directory.GetFiles(dir))
                ZipOneFile(s, file, entryPath + Path.GetFileName(file));
            foreach (string sub in Directory.GetDirectories(dir))
                ZipDir(s, sub, entryPath + Path.GetFileName(sub) + "/");
        }

        private static void ZipOneFile(ZipOutputStream s, string file, string entryName)
        {
            ZipEntry entry = new ZipEntry(entryName);
            // The entry keeps the file's modification time instead of the time it was zipped.
            entry.DateTime = File.GetLastWriteTime(file);
            s.PutNextEntry(entry);
            using (FileStream fs = File.OpenRead(file))
            {
                fs.CopyTo(s);
            }
        }
    }
}
