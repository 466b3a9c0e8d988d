/*
 * Reports total disk read and write throughput across all physical disks as small JSON strings
 * stamped with local time. A lazily created singleton exposes both methods. Each method reads a
 * PhysicalDisk counter for the _Total instance through the inherited GetData, truncates it to
 * whole bytes per second and converts it to kilobytes.
 */
using System;

namespace Cysafen.Knight.Core.Monitor
{
    /// <summary>
    /// 磁盘读写监视（KB/s）
    /// </summary>
    public class DiskMonitor : MonitorBase
    {
        static readonly string CategoryName = "PhysicalDisk";
        static readonly string InstanceName = "_Total";

        private static object lockObj = new object();
        private static DiskMonitor instance = null;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two racing threads from both constructing it.
        /// </summary>
        public static DiskMonitor Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new DiskMonitor();
                        }
                    }
                }
                return instance;
            }
        }

        public string GetDiskReadData()
        {
            return "{\"DiskRead\":" + SystemManager.UnitConvert((long)GetData(CategoryName, "Disk Read Bytes/sec", InstanceName), DataUnit.KiloByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }

        public string GetDiskWriteData()
        {
            return "{\"DiskWrite\":" + SystemManager.UnitConvert((long)GetData(CategoryName, "Disk Write Bytes/sec", InstanceName), DataUnit.KiloByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }
    }
}
