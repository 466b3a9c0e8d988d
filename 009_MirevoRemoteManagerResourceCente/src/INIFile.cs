/*
 * Wraps the Common IniFiles reader and writer so that every read and write through this type runs
 * under one lock.
 */
using Mirevo.RemoteManager.Common;

namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// 下载记录 download.ini 的读写，由 Common 的 IniFiles 完成；各下载线程同时写同一个文件，读写逐个进行
    /// </summary>
    public class INIFile : IniFiles
    {
        /// <summary>
        /// Static, so calls from all instances take turns, even ones for different files.
        /// </summary>
        private static readonly object _lock = new object();

        public INIFile(string INIPath)
            : base(INIPath)
        {
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            lock (_lock)
            {
                WriteValue(Section, Key, Value);
            }
        }

        public string IniReadValue(string Section, string Key)
        {
            lock (_lock)
            {
                return ReadValue(Section, Key);
            }
        }
    }
}
