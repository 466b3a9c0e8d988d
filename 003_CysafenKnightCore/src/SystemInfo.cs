using System;
using System.Runtime.InteropServices;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// Thin wrappers over kernel32 calls that fill a caller-supplied struct. Both native functions
    /// return void, so no failure is ever reported to the caller.
    /// </summary>
    sealed class SystemInfo
    {
        /// <summary>
        /// SYSTEM_INFO structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct CpuInfo
        {
            /// <summary>
            /// Field order and widths must match the native layout exactly, because Sequential
            /// layout maps the fields by position and not by name.
            /// </summary>
            public int   OemId;
            public int   PageSize;
            public IntPtr  MinimumApplicationAddress;
            public IntPtr  MaximumApplicationAddress;
            public UIntPtr ActiveProcessorMask;
            public int   NumberOfProcessors;
            public int   ProcessorType;
            public int   AllocationGranularity;
            public short ProcessorLevel;
            public short ProcessorRevision;
        }

        /// <summary>
        /// MEMORY_INFO structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct MemoryInfo
        {
            public uint dwLength; //MEMORY_INFO structure's size
            public uint dwMemoryLoad; //memory used
            public UIntPtr dwTotalPhys; //size of Physical Memory
            public UIntPtr dwAvailPhys; //size of available physical memory
            public UIntPtr dwTotalPageFile; //size of paging file
            public UIntPtr dwAvailPageFile; //size of available page file
            public UIntPtr dwTotalVirtual; //size of virtual memory
            public UIntPtr dwAvailVirtual; //size of available virtual memory
        }

        [DllImport("kernel32")]
        static extern void GetSystemInfo(ref CpuInfo cpuInfo);

        [DllImport("kernel32")]
        static extern void GlobalMemoryStatus(ref MemoryInfo memInfo);

        /// <summary>
        /// 获得属于原系统信息结构CPU_INFO的信息
        /// </summary>
        public static CpuInfo GetCpuInfo()
        {
            CpuInfo ci = new CpuInfo();
            // The struct is passed by ref so that the native call writes straight into it; a new
            // CpuInfo starts with every field zero.
            GetSystemInfo(ref ci);
            return ci;
        }

        /// <summary>
        /// 获得属于原系统信息结构MEMORY_INFO的信息
        /// </summary>
        public static MemoryInfo GetMemoryInfo()
        {
            MemoryInfo mi = new MemoryInfo();
            GlobalMemoryStatus(ref mi);
            return mi;
        }
    }
}
