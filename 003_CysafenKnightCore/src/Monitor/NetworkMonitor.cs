/*
 * Reports current network throughput as small JSON strings. A lazily created singleton enumerates
 * every instance of the Network Interface performance counter category once, keeping one received
 * counter and one sent counter per interface in arrays that line up with the instance names. Each
 * report sums the per-second rate of all interfaces, converts it with SystemManager.UnitConvert to
 * kilobytes and stamps the local time.
 */
using System;

namespace Cysafen.Knight.Core.Monitor
{
    public class NetworkMonitor
    {
        private static readonly string CategoryName = "Network Interface";

        private static object lockObj = new object();

        private static Knight.Core.Monitor.NetworkMonitor instance = null;

        public static Knight.Core.Monitor.NetworkMonitor Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a second thread that waited on the lock from creating
                // another one.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new Knight.Core.Monitor.NetworkMonitor();
                        }
                    }
                }
                return instance;
            }
        }

        private global::System.Diagnostics.PerformanceCounter[] netCounter, sentCounter;
        private string[] _instance; 

        public NetworkMonitor()
        {
            var category = new global::System.Diagnostics.PerformanceCounterCategory(NetworkMonitor.CategoryName);
            // The interface list is taken once here, so adapters added later are not counted until
            // the process restarts.
            _instance = category.GetInstanceNames();

            netCounter = new global::System.Diagnostics.PerformanceCounter[_instance.Length];
            sentCounter = new global::System.Diagnostics.PerformanceCounter[_instance.Length];
            // One counter object per instance name for each figure (received, sent). Each is configured in GetData.
            for (int i = 0; i < _instance.Length; i++)
            {
                netCounter[i] = new global::System.Diagnostics.PerformanceCounter();
                sentCounter[i] = new global::System.Diagnostics.PerformanceCounter();
            }
        }

        public string NetRecvData()
        {
            // With no interfaces, a fixed text is returned instead of the JSON shape.
            if (netCounter.Length <= 0)
                return "{Receive(B)：0.0}";

            double value = 0.0;

            // Adds the rate of every interface, e.g. 1500 and 500 bytes/sec give 2000 before
            // conversion; the sum is truncated to long.
            for (int i = 0; i < netCounter.Length; i++)
                value += this.GetData(netCounter[i], NetworkMonitor.CategoryName, "Bytes Received/sec", _instance[i]);

            return "{\"Receive\":" + SystemManager.UnitConvert((long)value, DataUnit.KiloByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }

        public string NetSentData()
        {
            if (netCounter.Length <= 0)
                return "{Sent(B)：0.0}";

            double value = 0.0;
            
            for (int i = 0; i < netCounter.Length; i++)
                value += this.GetData(sentCounter[i], NetworkMonitor.CategoryName, "Bytes Sent/sec", _instance[i]);

            return "{\"Sent\":" + SystemManager.UnitConvert((long)value, DataUnit.KiloByte).ToString("F") + ",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
        }

        /// <summary>
        /// Points the reused counter at the given category, counter and instance before sampling.
        /// For rate counters NextValue compares against the previous sample, so the first call on
        /// each counter yields 0 and later calls give the rate since the last call.
        /// </summary>
        private double GetData(global::System.Diagnostics.PerformanceCounter category, string CategoryName, string CounterName, string InstanceName)
        {
            category.CategoryName = CategoryName;
            category.CounterName = CounterName;
            category.InstanceName = InstanceName;
            return category.NextValue();
        }
    }
}
