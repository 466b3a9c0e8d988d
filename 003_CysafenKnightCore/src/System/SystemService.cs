/*
 * Manages Windows services: it checks, installs and removes them, starts and stops them, and reads
 * or writes their start type. CreateService and DeleteService pass their arguments through
 * IsSafeCommandArgument, then build an sc command line. They judge the result by a
 * culture-dependent success word in the command output. The single-service ServiceController
 * methods each open their own controller for one call and close it in finally. They wait at most
 * 30 seconds for a state change and turn exceptions into false or -1. Start types map between
 * registry values 2, 3 and 4 and text labels shared by GetServiceStartMode and
 * SetServiceStartMode.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;
using System.Collections;
using Microsoft.Win32;
using System.Globalization;
using Cysafen.Knight.Entity;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 服务操作类
    /// </summary>
    public static class SystemService
    { 
        //*****************************************************************************
        //*****************************************************************************
        //************             公共方法         *********************************
        //*****************************************************************************
        //*****************************************************************************
        /// <summary>
        /// 服务是否已安装
        /// </summary>
        /// <param name="serviceName">要检查的服务名称</param>
        public static bool ExistService(string serviceName)
        {
            ServiceController control = new ServiceController(serviceName);
            // Any exception while reading ServiceName is taken to mean the service is not
            // installed.
            try
            {
                return !String.IsNullOrEmpty(control.ServiceName);
            }
            catch
            {
                return false;
            }
            finally
            {
                // Close releases the controller whether the lookup succeeded or not.
                control.Close();
            }
        }

        /// <summary>
        /// 安装服务(以自动模式)
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <param name="exePath">可执行程序地址</param>
        /// <param name="displayName">服务显示的名称</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool CreateService(string serviceName, string exePath,string displayName)
        {
            // Each argument must be free of quotes and command-line special characters before it
            // goes into the command line. A rejected argument returns false without running
            // anything.
            if (!IsSafeCommandArgument(serviceName) || !IsSafeCommandArgument(exePath) || !IsSafeCommandArgument(displayName)) return false;
            // sc needs a space after each option's equals sign, as in binpath= "C:\app\svc.exe".
            // The path and display name are quoted so spaces in them are kept.
            string commondLine = String.Format("sc create {0} binpath= \"{1}\" displayname= \"{2}\" start= auto", serviceName, exePath, displayName);

            string result = Command.RunCommand(commondLine);
            // The word searched for depends on the current culture: zh-CN looks for 成功, any other
            // culture looks for Success, matched case-insensitively.
            string success = CultureInfo.CurrentCulture.Name.Equals("zh-CN") ? "成功" : "Success";
            // The word must occur after the first character of the output to count. On success the
            // new service is started, and true is returned whatever StartService reports.
            if (result.IndexOf(success, StringComparison.OrdinalIgnoreCase) > 0)
            {
                StartService(serviceName);
                return true; 
            }
            return false;
        }
         
        /// <summary>
        /// 删除服务
        /// </summary>
        /// <param name="serviceName">要删除的服务的名称</param>
        /// <returns></returns>
        public static bool DeleteService(string serviceName)
        {
            // The service is stopped first and the result is ignored, so deletion is tried even if
            // stopping fails.
            StopService(serviceName);
            string success = CultureInfo.CurrentCulture.Name.Equals("zh-CN") ? "成功" : "Success";
            if (!IsSafeCommandArgument(serviceName)) return false;
            string result = Command.RunCommand(String.Format("sc delete {0}", serviceName));
            if (result.IndexOf(success, StringComparison.OrdinalIgnoreCase) > 0) return true;
            return false;
        }

        /// <summary>
        /// 检查命令参数中是否含有可被命令行解释的字符
        /// </summary>
        private static bool IsSafeCommandArgument(string value)
        {
            // Null or empty counts as safe. Otherwise any double quote, &, |, <, >, ^, %, carriage
            // return or line feed rejects the value, e.g. "svc&x" gives false while "My Service"
            // passes.
            if (String.IsNullOrEmpty(value)) return true;
            return value.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%', '\r', '\n' }) < 0;
        }


        //*****************************************************************************
        //***********           基本服务管理方法      *********************************
        //*****************************************************************************

        /// <summary>
        /// 启动服务
        /// </summary>
        public static bool StartService(string serviceName)
        {
            bool success = false;
            ServiceController serviceController = new ServiceController(serviceName);
            try
            {
                if (serviceController.Status == ServiceControllerStatus.Running)//如果处于可操作状态直接操作
                {
                    success = true;
                }
                else
                {
                    if (serviceController.Status == ServiceControllerStatus.Paused)//处于暂停状态继续执行
                    {
                        // A paused service is resumed with Continue rather than Start.
                        serviceController.Continue();
                    }
                    else
                    {
                        serviceController.Start();
                    }
                    // WaitForStatus throws a timeout exception if Running is not reached within 30
                    // seconds, which ends in the catch as false. The status check after it
                    // confirms the final state.
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                    if (serviceController.Status == ServiceControllerStatus.Running) success = true;
                }
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                success = false;
            }
            finally
            {
                serviceController.Close();
            }

            return success;
        }


        /// <summary>
        /// 停止服务
        /// </summary>
        public static bool StopService(string serviceName)
        {
            bool success = false;
            ServiceController serviceController = new ServiceController(serviceName);
            
            try
            {
                // Returning here still runs the finally block, so the controller is closed.
                if (serviceController.Status == ServiceControllerStatus.Stopped) return true;//状态已经为未启动
                // A running service that does not accept stop requests leaves success false
                // without any exception.
                if (serviceController.CanStop)//操作状态可以执行
                {
                    serviceController.Stop();//停止
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));//等待服务状态完成
                    if (serviceController.Status == ServiceControllerStatus.Stopped) success = true;
                }
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                success = false;
            }
            finally
            {
                serviceController.Close();
            }


            return success;
        }

    

        /// <summary>
        /// 重启服务
        /// </summary>
        public static bool RestartService(string serviceName)
        {
            bool success = false;
            ServiceController serviceController = new ServiceController(serviceName);
            
            try
            {
                // A stopped service is only started. Success is set without re-reading the status,
                // because a missed 30-second wait throws into the catch instead.
                if (serviceController.Status == ServiceControllerStatus.Stopped)//处于停止状态启动成功
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                    success = true;
                }
                else
                { 
                    // Otherwise the service must accept stop. It is stopped and started again,
                    // each step waiting up to 30 seconds, and only a final Running status gives
                    // true.
                    if (serviceController.CanStop)//操作状态可以执行
                    { 
                        serviceController.Stop();//停止
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));//等待服务状态完成
                        serviceController.Start();//启动
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                        if (serviceController.Status == ServiceControllerStatus.Running) success = true;
                    }
                } 
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                success = false;
            }
            finally
            {
                serviceController.Close();
            }
            return success;
        }


        //*****************************************************************************
        //***********             自定义方法         **************************************
        //*****************************************************************************

        /// <summary>
        /// 获取服务状态
        /// </summary>
        /// <returns>0 已停止 1 已开启 2 已暂停 -1 未知</returns>
        public static int GetServiceState(string serviceName)
        {
            int state = -1;
            ServiceController serviceController = new ServiceController(serviceName);
             
            try
            {
                // Pending states and any other status fall to default and keep -1, the same value
                // a failed lookup returns.
                switch (serviceController.Status)
                {
                    case ServiceControllerStatus.Paused:
                        state = 2;//已暂停
                        break; 
                    case ServiceControllerStatus.Stopped:
                        state = 0;//已停止
                        break; 
                    case ServiceControllerStatus.Running:
                        state = 1;//已开启
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                state = -1;
            }
            finally
            {
                serviceController.Close();
            }
            return state;
        }

         

        /// <summary>
        /// 更改一项服务的启动类型
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <param name="mode">2 自动 3 手动 4 禁用</param>
        public static void SetStartMode(string serviceName, int mode)
        {
            if (mode <= 1 || mode >= 5) return;
        }


        /// <summary>
        /// 取得当前计算机上的所有服务
        /// </summary>
        /// <returns>当前计算机上所有服务的名称</returns>
        public static string[] GetServices()
        {
            List<string> list = new List<string>();

            // ServiceController.GetServices lists services on the local computer, excluding device
            // drivers.
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                list.Add(service.ServiceName);
            }

            return list.ToArray();
        }

        public static ArrayList GetServiceList()
        {
            ArrayList list = new ArrayList();
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                ServiceInfo info = new ServiceInfo();
                info.ServiceName = service.ServiceName;
                info.DisplayName = service.DisplayName;
                // Start type is read from the registry once per service, so a failure there only
                // sets that service's label to 未知 and is logged.
                info.StartType = GetServiceStartMode(service.ServiceName);
                // True only for Running; paused or pending services count as not running.
                info.State = service.Status.Equals(ServiceControllerStatus.Running);
                list.Add(info);
            }
            return list;

        }

        public static string GetServiceStartMode(string serviceName)
        {
            string startType = "未知";
            try
            {
                // Reads the Start value under HKLM\SYSTEM\CurrentControlSet\Services\<name>. A
                // missing key leaves regKey null, and a missing value cannot be cast to int; both
                // throw, are logged and give 未知.
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName));
                int startTypeValue = (int)regKey.GetValue("Start");
                regKey.Close();
                switch (startTypeValue)
                {
                    case 2:
                        startType = "自动";
                        break;
                    case 3:
                        startType = "手动";
                        break;
                    case 4:
                        startType = "禁用";
                        break;
                    // Values other than 2 to 4, such as 0 or 1, keep 未知 without logging.
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message);
                startType = "未知";
            }

            return startType;
        }

        /// <summary>
        /// 设置服务的启动类型
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool SetServiceStartMode(string serviceName,string mode)
        { 
            bool success = false;
            try
            {
                // The key is opened writable, which needs administrative rights. A denied or
                // missing key ends in the catch and returns false.
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(String.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName),true);
              
                int startType = 0;
                // The mode text is compared with the same labels GetServiceStartMode returns, so a
                // value read there can be written back unchanged; other labels write nothing.
                if (mode.Equals("自动"))  startType = 2;
                if (mode.Equals("手动"))  startType = 3;
                if (mode.Equals("禁用"))  startType = 4;  
                if (startType == 0) { regKey.Close(); return false; }
                // SetValue with an int stores a DWORD, the type used for the Start value.
                regKey.SetValue("Start", startType);
                regKey.Close();
                success = true;
            }
            catch (Exception err)
            {
                Logs logs = new Logs();
                logs.WriteLog(LogFile.Error, err.Message); 
                success = false;
            }

            
            return success;
        }


        /// <summary>
        /// 是否能够启动服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool CanStartService(string serviceName)
        {
            // A running service counts as startable without being touched.
            bool bState = (SystemService.GetServiceState(serviceName) == 1);//如果已经是启动状态
            bool success = false;
            if (bState)
            {
                success = true;
            }
            else
            {
                 // Otherwise the service is really started and then stopped again. For example, a
                 // stopped service that starts within 30 seconds returns true and is left stopped.
                 success = StartService(serviceName);//启动状态
                 SystemService.StopService(serviceName);//关闭服务
            }
            return success;
        }
    } 
}
