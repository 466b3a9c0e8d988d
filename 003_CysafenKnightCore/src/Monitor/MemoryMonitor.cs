/*
 * Reports used physical and virtual memory in megabytes as JSON strings stamped with local time.
 * It works through a lazily created singleton that keeps one ComputerInfo for all reads. Used
 * memory is total minus available, read fresh on each call.
 */
using System;
using Microsoft.VisualBasic.Devices;

namespace Cysafen.Knight.Core.Monitor
{
    /// <summary>
    /// 内存使用监视（已用 MB）
    /// </summary>
    public class MemoryMonitor
    {
        private static object lockObj = new object();
        private static MemoryMonitor instance = null;

        public static MemoryMonitor Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new MemoryMonitor();
                        }
                    }
                }
                return instance;
            }
        }

        private readonly ComputerInfo info = new ComputerInfo();

        public string GetPhysicMemoryData()
        {
            // Both properties are unsigned, so the difference is computed in unsigned arithmetic
            // and only then cast to long for UnitConvert.
            long used = (long)(info.TotalPhysicalMemory - info.AvailablePhysicalMemory);
            return "{\"PhysicMemory\":" + SystemManager.UnitConvert(used, DataUnit.MegaByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }

        public string GetVirtualMemoryData()
        {
            long used = (long)(info.TotalVirtualMemory - info.AvailableVirtualMemory);
            return "{\"VirtualMemory\":" + SystemManager.UnitConvert(used, DataUnit.MegaByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }
    }
}
