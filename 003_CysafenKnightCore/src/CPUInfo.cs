/*
 * Two plain structs of 32-bit unsigned fields whose names and order match the Windows SYSTEM_INFO
 * and MEMORYSTATUS records, one for processor and page details and one for memory load and totals.
 */
namespace Cysafen.Knight.Core
{
    /// <summary>
    ///  CPU信息结构
    /// </summary>
    struct CpuInfo
    {
        public uint dwOemId;
        public uint dwPageSize;
        public uint lpMinimumApplicationAddress;
        public uint lpMaximumApplicationAddress;
        public uint dwActiveProcessorMask;
        public uint dwNumberOfProcessors;
        public uint dwProcessorType;
        public uint dwAllocationGranularity;
        public uint dwProcessorLevel;
        public uint dwProcessorRevision;
    }

    /// <summary>
    /// Memory信息结构
    /// </summary>
    struct MemoryInfo
    {
        /// <summary>
        /// Eight four-byte fields make this struct 32 bytes.
        /// </summary>
        public uint dwLength;
        public uint dwMemoryLoad;
        public uint dwTotalPhys;
        public uint dwAvailPhys;
        public uint dwTotalPageFile;
        public uint dwAvailPageFile;
        public uint dwTotalVirtual;
        public uint dwAvailVirtual;
    }


}
