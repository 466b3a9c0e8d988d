/*
 * Wraps reading, writing and version lookup for one file path. GetInstance hands out one shared
 * object per path string from a static cache, and each read or write locks that object, so calls
 * through the same instance run one at a time. Paths differing only in case or form get separate
 * instances, because the dictionary compares the strings exactly.
 */
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;

namespace Cysafen.Knight.Core.Files
{
    public class FileOpt
    {
        /// <summary>
        /// Cache of instances keyed by the exact path passed to GetInstance; entries are never
        /// removed.
        /// </summary>
        private static Dictionary<string, FileOpt> fileInstances = new Dictionary<string, FileOpt>();

        private string FileName = string.Empty;
        public FileOpt(string file)
        {
            this.FileName = file;
        }

        public static FileOpt GetInstance(string file)
        {
            // The whole check-and-add runs under the dictionary lock so two threads asking for a
            // new path cannot both add it, which would make Add throw.
            lock (fileInstances)
            {
                if (fileInstances.ContainsKey(file))
                {
                    return fileInstances[file];
                }
                else
                {
                    FileOpt f = new FileOpt(file);
                    fileInstances.Add(file, f);
                    return f;
                }
            }
        }
        /// <summary>
        /// 读取文本文件所有内容。
        /// </summary>
        public string ReadAll()
        {
            var ret = string.Empty;
            // Locking the instance keeps a read from overlapping a write made through the same
            // FileOpt.
            lock (this)
            {
                StreamReader sr = new StreamReader(FileName);
                ret = sr.ReadToEnd();
                sr.Close();
            }
            return ret;
        }


        /// <summary>
        /// 输出字符到指定的文件里,覆盖写入文件。
        /// </summary>
        /// <param name="fileText">输出的字符</param> 
        public void WriteFile(string fileText)
        {
            lock (this)
            {
                StreamWriter sw = new StreamWriter(this.FileName, false);
                sw.Write(fileText);
                sw.Close();
            }
        }

        /// <summary>
        /// Writes to target, not to this instance's own file, yet still locks this instance, so it
        /// only serializes against other calls on the same object.
        /// </summary>
        public void WriteFile(string fileText, string target)
        {
            lock (this)
            {
                StreamWriter sw = new StreamWriter(target, false);
                sw.Write(fileText);
                sw.Close();
            }
        }

        /// <summary>
        /// 输出字符到指定的文件里。
        /// </summary>
        /// <param name="fileText">输出的字符</param>
        /// <param name="isAppend">是否追加</param> 
        public void WriteFile(string fileText, bool isAppend)
        {
            lock (this)
            {
                // isAppend false truncates the file first; true adds to its end.
                StreamWriter sw = new StreamWriter(this.FileName, isAppend);
                sw.Write(fileText);
                sw.Close();
            }
        }

        /// <summary>
        /// 获取文本文件版本信息。
        /// </summary>
        public string GetVersion()
        {
            string version = string.Empty;
            var fi = FileVersionInfo.GetVersionInfo(this.FileName);
            if (string.IsNullOrEmpty(fi.ProductVersion))
            {
                if (!string.IsNullOrEmpty(fi.FileVersion))
                {
                    version = string.Format("{0}.{1}.{2}", fi.FileMajorPart, fi.FileMinorPart, fi.FileBuildPart);
                }
            }
            else
            {
                version = string.Format("{0}.{1}.{2}", fi.ProductMajorPart, fi.ProductMinorPart, fi.ProductBuildPart);
            }

            return version;
        }
    }
}
