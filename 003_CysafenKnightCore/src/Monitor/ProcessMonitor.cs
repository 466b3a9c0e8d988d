/*
 * Lists running processes from the Windows "Process" performance-counter category. A lazily
 * created singleton holds a dictionary with one processor-time counter per process ID.
 * GetProcesses walks the category's instance names, reads each instance's process ID, and builds a
 * ProcessInfo from that ID and the instance name. It creates a processor-time counter only for IDs
 * not seen before, then drops dictionary entries whose ID did not appear in this pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Entity;

namespace Cysafen.Knight.Core.Monitor
{
    public class ProcessMonitor
    {
        private const string CATEGORYNAME = "Process";
        private const string COUNTERNAME = "% Processor Time";
        private const string PIDCOUNTER = "ID Process";

        private static ProcessMonitor _instance;
        private Dictionary<long, PerformanceCounter> _processList;
        private PerformanceCounterCategory _pcc;

        private static object syncRoot = new object();
        public static ProcessMonitor Instance
        {
            get
            {
                lock (syncRoot)
                {
                    // Creation happens under the lock on every read, so two first callers cannot
                    // build two instances.
                    _instance = _instance ?? new ProcessMonitor();
                }
                return _instance;
            }
        }

        private int _processorCount = Environment.ProcessorCount;
               
        private ProcessMonitor()
        {
            _pcc = new PerformanceCounterCategory(CATEGORYNAME);
            _processList = new Dictionary<long, PerformanceCounter>();
        }


        public List<ProcessInfo> GetProcesses()
        {
            List<ProcessInfo> list = new List<ProcessInfo>();
            List<long> newPidList = new List<long>();

            string[] instantNames = _pcc.GetInstanceNames( );

            foreach (string name in instantNames)
            {
                // _Total is the category's aggregate instance, not a process.
                if (name.Equals("_Total")) continue;
                PerformanceCounter pidCounter = new PerformanceCounter(CATEGORYNAME,PIDCOUNTER,name);
                // The raw value of the ID Process counter is the process ID itself; the counter is
                // closed right after this single read.
                long pid = pidCounter.RawValue;
                pidCounter.Close();
                newPidList.Add(pid);

                ProcessInfo info = new ProcessInfo();
                info.PID = (int)pid;
                info.ProcessName = name;
                PerformanceCounter counter;

                // Keying on PID lets a counter survive between calls for as long as its process
                // keeps appearing.
                if (_processList.ContainsKey(pid)) counter = _processList[pid];
                else
                {
                    counter = new PerformanceCounter(CATEGORYNAME, COUNTERNAME, name);
                    _processList.Add(pid, counter);
                }
                list.Add(info);
            }

            List<long> removeList = new List<long>();
            foreach (KeyValuePair<long, PerformanceCounter> entry in _processList)
            {
                // IDs to drop are collected first because a Dictionary cannot be modified while it
                // is being enumerated.
                if (!newPidList.Contains(entry.Key)) removeList.Add(entry.Key);
            }
            foreach (long pid in removeList)
            {
                _processList.Remove(pid);
            }
            return list;
        }


    }
}
