/*
 * Reads one Windows performance counter and reports total CPU usage as a small JSON text.
 * MonitorBase holds a single PerformanceCounter that GetData points at a category, counter and
 * instance before each read. CpuMonitor passes the processor-time counter and exposes one lazily
 * created shared instance through Instance.
 */
using System;
using System.Diagnostics;

namespace Cysafen.Knight.Core.Monitor
{
    public class MonitorBase
    {
        /// <summary>
        /// 性能计数器
        /// </summary>
        protected PerformanceCounter category = null;
        public MonitorBase()
        {
            // One counter object is created per instance and reused by every GetData call, which
            // rewrites its three names each time.
            category=new PerformanceCounter();
        }

        /// <summary>
        /// 获取性能数据
        /// </summary>
        /// <param name="CategoryName"></param>
        /// <param name="CounterName"></param>
        /// <param name="InstanceName"></param>
        /// <returns></returns>
        protected double GetData(string CategoryName,string CounterName,string InstanceName)
        {
            category.CategoryName = CategoryName;
            category.CounterName = CounterName;
            category.InstanceName = InstanceName;

            // NextValue derives a rate from the counter's previous sample, so the first reading
            // after the counter is set up can be 0.
            return category.NextValue();
        }
    }

    /// <summary>
    /// CPU 使用监视
    /// </summary>
    public class CpuMonitor:MonitorBase
    {
        /// <summary>
        /// Together these name the processor-time counter for the combined _Total instance, which
        /// covers all processors.
        /// </summary>
        static readonly string CategoryName = "Processor";
        static readonly string CounterName = "% Processor Time";
        static readonly string InstanceName = "_Total";
        public CpuMonitor()
        {

        }

        private static object lockObj = new object();
        private static CpuMonitor instance = null;

        public static CpuMonitor Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test keeps two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new CpuMonitor();
                        }
                    }
                }
                return instance;
            }
        }

        public string DiskData()
        {
            // Usage is formatted with "F" in the current culture, e.g. 37.4562 gives
            // {"CPU_Usage":37.46,"Time":"..."}, with local time as yyyy-MM-dd HH:mm:ss.
            return "{\"CPU_Usage\":"+GetData(CategoryName, CounterName, InstanceName).ToString("F")+",\"Time\":\""+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"\"}";
        }

        
    }
}
