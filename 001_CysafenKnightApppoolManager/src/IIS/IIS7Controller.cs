/*
 * Lists, reads and writes application pools through Microsoft.Web.Administration's ServerManager,
 * creating a new ServerManager for each call. The writer looks a pool up by name, converts the
 * model's minute and second counts to TimeSpans, stages every change and commits once. The reader
 * converts back, truncating to whole units, and wraps any failure in an Exception with a prefixed
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Web.Administration;

namespace Cysafen.Knight.ApppoolManager.IIS
{
    /// <summary>
    /// IIS7控制器
    /// </summary>
    public class IIS7Controller : I_IISController
    {
        /// <summary>
        /// 获取所有应用程序池
        /// </summary>
        /// <returns></returns>
        public override List<string> GetApplicationPools()
        {
            List<string> list = new List<string>();
            // A fresh ServerManager reads the current configuration; names come back in collection
            // order.
            var serverManager = new ServerManager();
            ApplicationPoolCollection apc = serverManager.ApplicationPools;
            foreach (ApplicationPool ap in apc)
            {
                list.Add(ap.Name);
            }
            return list;
        }

        public override bool AppPoolsConfigure(string AppPoolID, AppPoolModel model)
        {
            var serverManager = new ServerManager();
            ApplicationPoolCollection apc = serverManager.ApplicationPools;
            // This lookup sits outside the try, so an exception thrown by it reaches the caller
            // unwrapped.
            ApplicationPool ap = apc[AppPoolID];

            try
            {
                ap.QueueLength = model.AppPoolQueueLength;
                // The 1000L literal makes the product a long: 40 becomes 40000.
                ap.Cpu.Limit = model.CPULimit * 1000L;

                if (model.CPUResetInterval > 0)
                    ap.Cpu.ResetInterval = TimeSpan.FromMinutes(model.CPUResetInterval);
                if (model.IdleTimeOut > 0)
                    ap.ProcessModel.IdleTimeout = TimeSpan.FromMinutes(model.IdleTimeOut);
                if (model.MaxProcesses > 0)
                    ap.ProcessModel.MaxProcesses = model.MaxProcesses;
                // Casting truncates the double: 500.9 becomes 500.
                if (model.PeriodicRestartMemory > 0)
                    ap.Recycling.PeriodicRestart.Memory = (long)model.PeriodicRestartMemory;
                if (model.PeriodicRestartPrivateMemory > 0)
                    ap.Recycling.PeriodicRestart.PrivateMemory = (long)model.PeriodicRestartPrivateMemory;

                ap.Recycling.PeriodicRestart.Requests = model.PeriodicRestartRequests;
                // Clearing first makes the model's schedule replace the stored one instead of
                // adding to it. For the single "00:00:00" sentinel, the schedule ends up empty.
                ap.Recycling.PeriodicRestart.Schedule.Clear();
                if (!(model.PeriodicRestartSchedule.Length == 1 && model.PeriodicRestartSchedule[0].Equals("00:00:00")))
                {
                    foreach (string temp in model.PeriodicRestartSchedule)
                        ap.Recycling.PeriodicRestart.Schedule.Add(TimeSpan.Parse(temp));
                }

                if (model.PeriodicRestartTime > 0)
                    ap.Recycling.PeriodicRestart.Time = TimeSpan.FromMinutes(model.PeriodicRestartTime);
                ap.ProcessModel.PingingEnabled = model.PingingEnabled;
                if (model.RapidFailProtectionInterval > 0)
                    ap.Failure.RapidFailProtectionInterval = TimeSpan.FromMinutes(model.RapidFailProtectionInterval);
                if (model.RapidFailProtectionMaxCrashes > 0)
                    ap.Failure.RapidFailProtectionMaxCrashes = model.RapidFailProtectionMaxCrashes;
                if (model.ShutdownTimeLimit > 0)
                    ap.ProcessModel.ShutdownTimeLimit = TimeSpan.FromSeconds(model.ShutdownTimeLimit);
                if (model.StartupTimeLimit > 0)
                    ap.ProcessModel.StartupTimeLimit = TimeSpan.FromSeconds(model.StartupTimeLimit);

                // Only this call persists the changes. Any exception above skips it, and the
                // ServerManager with its staged edits is discarded.
                serverManager.CommitChanges();
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

            return true;
        }

        /// <summary>
        /// 获取应用程序池配置信息
        /// </summary>
        public override AppPoolModel GetAppPoolInfoByID(string AppPoolID)
        {
            AppPoolModel model = null;
            try
            {
                model = new AppPoolModel();
                var serverManager = new ServerManager();
                ApplicationPoolCollection apc = serverManager.ApplicationPools;
                ApplicationPool ap = apc[AppPoolID];

                // Queue length, request count, max processes and crash count come back as longs
                // and are cast to int.
                model.AppPoolQueueLength = (int)ap.QueueLength;

                #region 回收

                ApplicationPoolRecycling apr = ap.Recycling;
                // Truncating TotalMinutes drops partial minutes: a 29 h interval gives 1740, and
                // 90.5 minutes would give 90.
                model.PeriodicRestartTime = (int)apr.PeriodicRestart.Time.TotalMinutes;
                model.PeriodicRestartRequests = (int)apr.PeriodicRestart.Requests;
                model.PeriodicRestartMemory = apr.PeriodicRestart.Memory;
                model.PeriodicRestartPrivateMemory = apr.PeriodicRestart.PrivateMemory;
                List<string> tempList = new List<string>();
                ScheduleCollection sc = apr.PeriodicRestart.Schedule;
                for (int i = 0; i < sc.Count; i++)
                {
                    // TimeSpan.ToString gives the "hh:mm:ss" form the writer parses back. An empty
                    // schedule yields an empty array, which the writer also treats as no schedule.
                    tempList.Add(sc[i].Time.ToString());
                }
                model.PeriodicRestartSchedule = tempList.ToArray();

                #endregion

                #region 进程模型

                ApplicationPoolProcessModel appm = ap.ProcessModel;
                model.IdleTimeOut = (int)appm.IdleTimeout.TotalMinutes;
                model.MaxProcesses = (int)appm.MaxProcesses;
                // Startup and shutdown limits round-trip in whole seconds, matching the writer's
                // FromSeconds.
                model.ShutdownTimeLimit = (int)appm.ShutdownTimeLimit.TotalSeconds;
                model.StartupTimeLimit = (int)appm.StartupTimeLimit.TotalSeconds;
                model.PingingEnabled = appm.PingingEnabled;

                #endregion

                #region 故障

                ApplicationPoolFailure apf = ap.Failure;
                model.RapidFailProtectionInterval = (int)apf.RapidFailProtectionInterval.TotalMinutes;
                model.RapidFailProtectionMaxCrashes = (int)apf.RapidFailProtectionMaxCrashes;

                #endregion

                #region CPU

                ApplicationPoolCpu apc2 = ap.Cpu;
                // Long division reverses the write-side scaling: 25500 reads back as 25.
                model.CPULimit = (int)(apc2.Limit / 1000);
                model.CPUResetInterval = (int)apc2.ResetInterval.TotalMinutes;

                #endregion

            }
            catch (Exception exc)
            {
                throw new Exception("无法读取应用程序池配置信息，错误原因：" + exc.Message);
            }
            return model;
        }

    }

}
