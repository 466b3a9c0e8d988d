using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// INI文件读写类，文件格式为 [节] 与 键=值，每行以回车换行结束
    /// </summary>
    public class INIFile
    {
        // 各下载线程同时写同一个 download.ini
        private static readonly object _lock = new object();
        public string path;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="INIPath">文件路径</param>
        public INIFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 写INI文件，节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            lock (_lock)
            {
                List<string> lines = ReadLines();
                string line = Key + "=" + Value;
                int start = FindSection(lines, Section);
                if (start < 0)
                {
                    lines.Add("[" + Section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                    {
                        if (IsKey(lines[end], Key))
                        {
                            lines[end] = line;
                            break;
                        }
                        end++;
                    }
                    if (end == lines.Count || lines[end].TrimStart().StartsWith("["))
                    {
                        while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
                        lines.Insert(end, line);
                    }
                }
                File.WriteAllText(path, string.Join("\r\n", lines.ToArray()) + "\r\n", Encoding.Default);
            }
        }

        /// <summary>
        /// 读出INI文件，没有该键时返回空字符串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            lock (_lock)
            {
                List<string> lines = ReadLines();
                int start = FindSection(lines, Section);
                if (start < 0) return string.Empty;
                for (int i = start + 1; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
                {
                    if (IsKey(lines[i], Key))
                        return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                }
                return string.Empty;
            }
        }

        private List<string> ReadLines()
        {
            List<string> lines = new List<string>();
            if (File.Exists(path))
                lines.AddRange(File.ReadAllLines(path, Encoding.Default));
            return lines;
        }

        private static int FindSection(List<string> lines, string Section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (string.Equals(lines[i].Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static bool IsKey(string line, string Key)
        {
            int index = line.IndexOf('=');
            return index > 0 && string.Equals(line.Substring(0, index).Trim(), Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
