/*
 * Holds one application pool's recycling, process, failure and CPU settings as plain properties
 * with in-code defaults, and carries them between the controllers. GetAppPoolInfoByID fills an
 * instance from the server, and AppPoolsConfigure writes one back. The IIS6 reader keeps these
 * defaults for any server property that comes back null.
 */
namespace Cysafen.Knight.ApppoolManager
{
    /// <summary>
    /// 应用程序池模型
    /// </summary>
    public class AppPoolModel
    {

        /// <summary>
        /// Minutes. The IIS7 writer turns it into TimeSpan.FromMinutes, and the reader truncates
        /// TotalMinutes back to an int. Zero or less is not written, so it leaves the server value
        /// unchanged.
        /// </summary>
        private int recycleRegularTime = 1740;
        /// <summary>
        /// 定时回收(分钟)
        /// </summary>
        public int PeriodicRestartTime
        {
            get { return recycleRegularTime; }
            set { recycleRegularTime = value; }
        }

        private int recycleRequestLimit = 1000;
        /// <summary>
        /// 请求数回收(次)
        /// </summary>
        public int PeriodicRestartRequests
        {
            get { return recycleRequestLimit; }
            set { recycleRequestLimit = value; }
        }

        /// <summary>
        /// A single "00:00:00" entry is the sentinel both writers treat as no schedule, so a
        /// midnight-only schedule is written as empty. The IIS6 reader keeps this default when the
        /// server has no schedule.
        /// </summary>
        private string[] recycleSpecificTime = { "00:00:00" };
        /// <summary>
        /// 指定时间回收(24小时)
        /// </summary>
        public string[] PeriodicRestartSchedule
        {
            get { return recycleSpecificTime; }
            set { recycleSpecificTime = value; }
        }

        /// <summary>
        /// Written only when above zero. The IIS7 writer casts to long, so 500.9 becomes 500, while
        /// the IIS6 writer stores the double as is.
        /// </summary>
        private double recycleVirtualMemory = 500;
        /// <summary>
        /// 虚拟内存限制(KB)
        /// </summary>
        public double PeriodicRestartMemory
        {
            get { return recycleVirtualMemory; }
            set { recycleVirtualMemory = value; }
        }

        private double recyclePrivateMemory = 0;
        /// <summary>
        /// 私有内存限制(KB)
        /// </summary>
        public double PeriodicRestartPrivateMemory
        {
            get { return recyclePrivateMemory; }
            set { recyclePrivateMemory = value; }
        }

        private int idleTimeOut = 20;
        /// <summary>
        /// 空闲超时(分钟)
        /// </summary>
        public int IdleTimeOut
        {
            get { return idleTimeOut; }
            set { idleTimeOut = value; }
        }

        private int RequestQueueLength = 1000;
        /// <summary>
        /// 请求队列限制(个)
        /// </summary>
        public int AppPoolQueueLength
        {
            get { return RequestQueueLength; }
            set { RequestQueueLength = value; }
        }

        /// <summary>
        /// Scaled by 1000 on write and integer-divided by 1000 on read, so 25 goes out as 25000 and
        /// a stored 25500 reads back as 25. Written even when 0.
        /// </summary>
        private int cpuLimit = 0;
        /// <summary>
        /// CPU限制(百分比)
        /// </summary>
        public int CPULimit
        {
            get { return cpuLimit; }
            set { cpuLimit = value; }
        }

        private int CPULimitInterval = 5;
        /// <summary>
        /// 刷新CPU更新时间(分)
        /// </summary>
        public int CPUResetInterval
        {
            get { return CPULimitInterval; }
            set { CPULimitInterval = value; }
        }

        private int MaxWorkerProcess = 1;
        /// <summary>
        /// 最大工作进程数
        /// </summary>
        public int MaxProcesses
        {
            get { return MaxWorkerProcess; }
            set { MaxWorkerProcess = value; }
        }

        /// <summary>
        /// Stored as 1 or 0. The setter only ever writes those two values and the field starts at
        /// 1, so the getter's test for exactly 1 covers every state.
        /// </summary>
        private int EnabledPing = 1;
        /// <summary>
        /// 启用ping验证
        /// </summary>
        public bool PingingEnabled
        {
            get { return EnabledPing == 1 ? true : false; }
            set { EnabledPing = value ? 1 : 0; }
        }

        private int StartUpTimeLimit = 90;
        /// <summary>
        /// 启动应用程序池限制(秒)
        /// </summary>
        public int StartupTimeLimit
        {
            get { return StartUpTimeLimit; }
            set { StartUpTimeLimit = value; }
        }

        private int ShutdownLimit = 90;
        /// <summary>
        /// 关闭应用程序池限制(秒)
        /// </summary>
        public int ShutdownTimeLimit
        {
            get { return ShutdownLimit; }
            set { ShutdownLimit = value; }
        }

        private int MaxFailures = 5;
        /// <summary>
        /// 最大失败数
        /// </summary>
        public int RapidFailProtectionMaxCrashes
        {
            get { return MaxFailures; }
            set { MaxFailures = value; }
        }

        private int FailureInterval = 5;
        /// <summary>
        /// 快速失败报告(分钟)
        /// </summary>
        public int RapidFailProtectionInterval
        {
            get { return FailureInterval; }
            set { FailureInterval = value; }
        }
    }
}
