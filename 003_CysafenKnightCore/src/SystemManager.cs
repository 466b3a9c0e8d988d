/*
 * Collects machine facts into a SystemInformation entity and offers unit conversion and a forced
 * reboot. GetSystemInformation combines Environment, DNS, the SystemInfo CPU and memory readers
 * and DriveInfo. It converts every byte count to megabytes through UnitConvert.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Cysafen.Knight.Entity;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// 系统信息与系统操作
    /// </summary>
    public static class SystemManager
    {
        /// <summary>
        /// 是否为64位操作系统
        /// </summary>
        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        /// <summary>
        /// 字节数换算为指定单位
        /// </summary>
        public static double UnitConvert(long value, DataUnit unit)
        {
            // Floating-point division keeps fractions: with a unit worth 1024, 1536 bytes becomes
            // 1.5.
            return (double)value / (long)unit;
        }

        /// <summary>
        /// 获取系统基本信息（CPU、内存来自 kernel32）
        /// </summary>
        public static SystemInformation GetSystemInformation()
        {
            SystemInformation info = new SystemInformation();
            info.MachineName = Environment.MachineName;
            info.OsVersion = Environment.OSVersion.VersionString;
            // Seconds since system start, taken from the millisecond tick counter.
            info.RunTime = Environment.TickCount / 1000;
            // Keeps the first IPv4 address of this host; IpAddress stays unset if there is none.
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    info.IpAddress = ip.ToString();
                    break;
                }
            }

            SystemInfo.CpuInfo cpu = SystemInfo.GetCpuInfo();
            info.CpuCount = cpu.NumberOfProcessors;
            info.CpuType = string.Format("{0} Level {1}", cpu.ProcessorType, cpu.ProcessorLevel);

            SystemInfo.MemoryInfo mem = SystemInfo.GetMemoryInfo();
            info.MemoryTotal = (float)UnitConvert((long)mem.dwTotalPhys, DataUnit.MegaByte);
            info.MemoryAvail = (float)UnitConvert((long)mem.dwAvailPhys, DataUnit.MegaByte);
            // Derived from the already converted floats rather than from raw bytes.
            info.MemoryUsed = info.MemoryTotal - info.MemoryAvail;
            info.VirtualMemoryTotal = (float)UnitConvert((long)mem.dwTotalPageFile, DataUnit.MegaByte);
            info.VirtualMemoryAvail = (float)UnitConvert((long)mem.dwAvailPageFile, DataUnit.MegaByte);

            string diskType = string.Empty;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Only fixed drives that are ready count, so removable, network and empty drives
                // are skipped. Sizes are summed across drives, and the type text reads like
                // "C:\(NTFS) D:\(NTFS)".
                if (drive.DriveType != DriveType.Fixed || !drive.IsReady) continue;
                diskType += string.Format("{0}({1}) ", drive.Name, drive.DriveFormat);
                info.HardDiskTotal += (float)UnitConvert(drive.TotalSize, DataUnit.MegaByte);
                info.HardDiskRemain += (float)UnitConvert(drive.TotalFreeSpace, DataUnit.MegaByte);
            }
            info.HardDiskType = diskType.Trim();
            return info;
        }

        /// <summary>
        /// 重启服务器
        /// </summary>
        public static void Restart()
        {
            // Reboot combined with force, so running applications are closed without waiting for
            // them.
            SystemOpt.DoExitWin(SystemOpt.EWX_REBOOT | SystemOpt.EWX_FORCE);
        }
    }
}
