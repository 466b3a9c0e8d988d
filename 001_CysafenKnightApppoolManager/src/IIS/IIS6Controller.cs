/*
 * Reads and writes application pool settings through the ADSI metabase with
 * System.DirectoryServices, rooted at the AppPools container. Each operation binds that container
 * through GetDirectoryEntry and, for a single pool, scans its children for an exact name match.
 * AppPoolsConfigure copies an AppPoolModel onto the entry's properties, skipping most non-positive
 * values, then commits. GetAppPoolInfoByID copies present properties back and leaves model
 * defaults where a property is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices;

namespace Cysafen.Knight.ApppoolManager.IIS
{
    /// <summary>
    /// IIS6控制器
    /// </summary>
    public class IIS6Controller : I_IISController
    {
        /// <summary>
        /// ADSI path of the pools container; each pool is a direct child whose Name is the pool ID.
        /// </summary>
        internal string DirectoryEntry
        {
            get { return "IIS://LOCALHOST/W3SVC/AppPools"; }
        }

        /// <summary>
        /// 获取所有应用程序池
        /// </summary>
        /// <returns></returns>
        public override List<string> GetApplicationPools()
        {
            List<string> list = new List<string>();
            DirectoryEntry table = GetDirectoryEntry();
            // Collects child names in the order the container enumerates them, then closes the
            // root binding, since only strings are kept.
            foreach (DirectoryEntry child in table.Children)
            {
                list.Add(child.Name);

            }
            table.Close();
            return list;
        }

        /// <summary>
        /// 获取DirectoryEntry
        /// </summary>
        private DirectoryEntry GetDirectoryEntry()
        {
            DirectoryEntry d;
            try
            {
                d = new DirectoryEntry(DirectoryEntry);
                // RefreshCache forces the bind to happen here, so a missing path or access failure
                // is caught below instead of surfacing on first property use. Every such failure
                // becomes null.
                d.RefreshCache();
            }
            catch
            {
                d = null;
            }

            return d;
        }

        /// <summary>
        /// 获取应用程序池,失败时返回null
        /// </summary>
        private DirectoryEntry GetAppPoolByID(string AppPoolID)
        {
            DirectoryEntry d = GetDirectoryEntry();
            if (d != null)
            {
                foreach (DirectoryEntry child in d.Children)
                {
                    // Case-sensitive ordinal comparison; the first matching child is returned.
                    // Null comes back when the root could not be bound or no child matches.
                    if (child.Name.Equals(AppPoolID))
                        return child;
                }
            }
            return null;
        }

        public override bool AppPoolsConfigure(string AppPoolID, AppPoolModel model)
        {
            try
            {
                // An unknown pool name yields null here, so the first property assignment throws,
                // and the catch below rethrows it as a plain Exception carrying only the message.
                DirectoryEntry de = GetAppPoolByID(AppPoolID);

                #region 赋值操作
                // Queue length, CPU limit, request count, ping flag and schedule are always
                // written. The other values are written only when positive, so 0 leaves the stored
                // value alone.
                de.Properties["AppPoolQueueLength"].Value = model.AppPoolQueueLength;
                // Scaled by 1000, so a model value of 30 is stored as 30000; GetAppPoolInfoByID
                // divides it back.
                de.Properties["CPULimit"].Value = model.CPULimit * 1000;
                if (model.CPUResetInterval > 0)
                    de.Properties["CPUResetInterval"].Value = model.CPUResetInterval;
                if (model.IdleTimeOut > 0)
                    de.Properties["IdleTimeOut"].Value = model.IdleTimeOut;
                if (model.MaxProcesses > 0)
                    de.Properties["MaxProcesses"].Value = model.MaxProcesses;
                if (model.PeriodicRestartMemory > 0)
                    de.Properties["PeriodicRestartMemory"].Value = model.PeriodicRestartMemory;
                if (model.PeriodicRestartPrivateMemory > 0)
                    de.Properties["PeriodicRestartPrivateMemory"].Value = model.PeriodicRestartPrivateMemory;
                de.Properties["PeriodicRestartRequests"].Value = model.PeriodicRestartRequests;
                // Exactly one "00:00:00" entry is the model's default and means no schedule, so
                // the property is cleared with null. Any other array, including one with midnight
                // plus other times, is stored as is.
                if (!(model.PeriodicRestartSchedule.Length == 1 && model.PeriodicRestartSchedule[0].Equals("00:00:00")))
                    de.Properties["PeriodicRestartSchedule"].Value = model.PeriodicRestartSchedule;
                else
                    de.Properties["PeriodicRestartSchedule"].Value = null;
                if (model.PeriodicRestartTime > 0)
                    de.Properties["PeriodicRestartTime"].Value = model.PeriodicRestartTime;
                de.Properties["PingingEnabled"].Value = model.PingingEnabled;
                if (model.RapidFailProtectionInterval > 0)
                    de.Properties["RapidFailProtectionInterval"].Value = model.RapidFailProtectionInterval;
                if (model.RapidFailProtectionMaxCrashes > 0)
                    de.Properties["RapidFailProtectionMaxCrashes"].Value = model.RapidFailProtectionMaxCrashes;
                if (model.ShutdownTimeLimit > 0)
                    de.Properties["ShutdownTimeLimit"].Value = model.ShutdownTimeLimit;
                if (model.StartupTimeLimit > 0)
                    de.Properties["StartupTimeLimit"].Value = model.StartupTimeLimit;

                #endregion

                // Nothing set above reaches the metabase until this call; an exception earlier
                // skips it.
                de.CommitChanges();
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            // Failures never return false; they surface as the exception thrown above.
            return true;
        }

        public override AppPoolModel GetAppPoolInfoByID(string AppPoolID)
        {
            AppPoolModel model = null;
            DirectoryEntry de = GetAppPoolByID(AppPoolID);
            // An unknown pool returns a null model rather than throwing.
            if (de != null)
            {
                model = new AppPoolModel();

                #region 取值操作

                // Each present value is read through ToString and int.Parse. A null property keeps
                // the AppPoolModel default, e.g. 1000 for the queue length.
                if (de.Properties["AppPoolQueueLength"].Value != null)
                    model.AppPoolQueueLength = int.Parse(de.Properties["AppPoolQueueLength"].Value.ToString());
                if (de.Properties["CPULimit"].Value != null)
                    model.CPULimit = int.Parse(de.Properties["CPULimit"].Value.ToString()) / 1000;
                if (de.Properties["CPUResetInterval"].Value != null)
                    model.CPUResetInterval = int.Parse(de.Properties["CPUResetInterval"].Value.ToString());
                if (de.Properties["IdleTimeOut"].Value != null)
                    model.IdleTimeOut = int.Parse(de.Properties["IdleTimeOut"].Value.ToString());
                if (de.Properties["MaxProcesses"].Value != null)
                    model.MaxProcesses = int.Parse(de.Properties["MaxProcesses"].Value.ToString());
                if (de.Properties["PeriodicRestartMemory"].Value != null)
                    model.PeriodicRestartMemory = int.Parse(de.Properties["PeriodicRestartMemory"].Value.ToString());
                if (de.Properties["PeriodicRestartPrivateMemory"].Value != null)
                    model.PeriodicRestartPrivateMemory = int.Parse(de.Properties["PeriodicRestartPrivateMemory"].Value.ToString());
                if (de.Properties["PeriodicRestartRequests"].Value != null)
                    model.PeriodicRestartRequests = int.Parse(de.Properties["PeriodicRestartRequests"].Value.ToString());
                // The schedule is multi-valued, so each entry is read by index rather than through
                // Value. When it is absent, the model keeps its single "00:00:00" entry, which the
                // writer maps back to a cleared schedule.
                if (de.Properties["PeriodicRestartSchedule"].Value != null)
                {
                    List<string> PeriodicRestartTime = new List<string>();
                    for (int i = 0; i < de.Properties["PeriodicRestartSchedule"].Count; i++)
                    {
                        PeriodicRestartTime.Add(de.Properties["PeriodicRestartSchedule"][i].ToString());
                    }
                    model.PeriodicRestartSchedule = PeriodicRestartTime.ToArray();
                }
                if (de.Properties["PeriodicRestartTime"].Value != null)
                    model.PeriodicRestartTime = int.Parse(de.Properties["PeriodicRestartTime"].Value.ToString());
                if (de.Properties["PingingEnabled"].Value != null)
                    model.PingingEnabled = (bool)de.Properties["PingingEnabled"].Value;
                if (de.Properties["RapidFailProtectionInterval"].Value != null)
                    model.RapidFailProtectionInterval = int.Parse(de.Properties["RapidFailProtectionInterval"].Value.ToString());
                if (de.Properties["RapidFailProtectionMaxCrashes"].Value != null)
                    model.RapidFailProtectionMaxCrashes = int.Parse(de.Properties["RapidFailProtectionMaxCrashes"].Value.ToString());
                if (de.Properties["ShutdownTimeLimit"].Value != null)
                    model.ShutdownTimeLimit = int.Parse(de.Properties["ShutdownTimeLimit"].Value.ToString());
                if (de.Properties["StartupTimeLimit"].Value != null)
                    model.StartupTimeLimit = int.Parse(de.Properties["StartupTimeLimit"].Value.ToString());

                #endregion
            }

            return model;
        }

    }
}
