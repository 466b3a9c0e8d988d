using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// INI 配置文件读写，规则同 Windows 的私有配置文件：节名与键名不区分大小写，
    /// 值两端的空白和引号被去掉；写入时以 键=值 改写原行，键不存在时加在该节末尾，节不存在时加在文件末尾。
    /// </summary>
    public class IniFiles
    {
        /// <summary>
        /// Path is fixed at construction; every read and write opens this file afresh, so nothing
        /// is cached between calls.
        /// </summary>
        private string _fileName;

        public IniFiles(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// 读取指定节下键的值，找不到时返回空字符串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0) return string.Empty;
            // The scan stops at the next line starting with '[', so a key is looked up only inside
            // its own section.
            for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                if (IsKey(lines[i], key))
                {
                    string value = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                    // Only a matching pair of quotes is removed: name = "abc" gives abc, while
                    // "abc' stays as is.
                    if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    return value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 写入值；value 为 null 时删除该键，key 为 null 时删除整个节
        /// </summary>
        public void WriteValue(string section, string key, object value)
        {
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                // Deleting from a missing section leaves the file untouched.
                if (key == null || value == null) return;
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !IsSection(lines[end])) end++;
                if (key == null)
                {
                    // The removed range includes the section header itself.
                    lines.RemoveRange(start, end - start);
                }
                else
                {
                    int found = -1, last = start;
                    for (int i = start + 1; i < end; i++)
                    {
                        // last is the last non-blank line in the section, so a new key goes before
                        // trailing blank lines; in an empty section it goes right after the
                        // header.
                        if (lines[i].Trim().Length > 0) last = i;
                        // Only the first matching line is rewritten or removed; later duplicates
                        // stay.
                        if (found < 0 && IsKey(lines[i], key)) found = i;
                    }
                    if (found >= 0)
                    {
                        if (value == null) lines.RemoveAt(found);
                        else lines[found] = key + "=" + value;
                    }
                    else if (value != null)
                    {
                        lines.Insert(last + 1, key + "=" + value);
                    }
                }
            }
            // 以 CRLF 换行写回，与 Windows 下的 ini 文件一致
            StringBuilder text = new StringBuilder();
            // Every line, including the last, ends with CRLF.
            foreach (string line in lines) text.Append(line).Append("\r\n");
            File.WriteAllText(_fileName, text.ToString());
        }

        private List<string> ReadLines()
        {
            return File.Exists(_fileName) ? new List<string>(File.ReadAllLines(_fileName)) : new List<string>();
        }

        private static bool IsSection(string line)
        {
            return line.TrimStart().StartsWith("[");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.IndexOf(']') > 0 && string.Equals(t.Substring(1, t.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool IsKey(string line, string key)
        {
            int eq = line.IndexOf('=');
            // eq > 0 means a line starting with '=' never matches any key.
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
