/*
 * Static wrappers around ServiceController that check, start, stop, restart and read the state of
 * a Windows service by name. Each method opens its own controller and closes it in a finally
 * block. Each one turns any exception into false or -1 instead of throwing. Each wait for a state
 * change is capped at 30 seconds. CanStartService builds on GetServiceState, StartService and
 * StopService.
 */
using System;
using System.ServiceProcess;

namespace Mirevo.RemoteManager.Common.Utility
{
    public class ServiceHelper
    {
        
        /// <summary>
        /// 判断系统是否存在指定服务
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <returns></returns>
        public static bool ExistService(string serviceName)
        {
            bool flag = false;
            ServiceController sc = new ServiceController(serviceName);

            try
            {
                // Reading the name queries the service, and any exception here is reported as the
                // service being absent.
                flag = !string.IsNullOrEmpty(sc.ServiceName);
            }
            catch
            {
                flag = false;
            }
            finally
            {
                sc.Close();
            }
            return flag;
        }

        /// <summary>
        /// 判断服务是否可以启动
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool CanStartService(string serviceName)
        {
            // State 1 means running, and the service is then left untouched. Otherwise it is
            // started and then stopped again, so the result says whether a start succeeded.
            bool isRunning = GetServiceState(serviceName) == 1;
            bool result = false;
            if (isRunning)
            {
                result = true;
            }
            else
            {
                result = StartService(serviceName);
                StopService(serviceName);
            }
            return result;
        }

        /// <summary>
        /// 启动指定服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool StartService(string serviceName)
        {
            var result = false;

            var sc = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                // A running service counts as success with no action; a paused one is resumed with
                // Continue, and anything else gets Start.
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    result = true;
                }
                else
                {
                    if (sc.Status == ServiceControllerStatus.Paused)
                        sc.Continue();
                    else
                        sc.Start();

                    // WaitForStatus throws when 30 seconds pass without reaching Running, and the
                    // catch turns that into false.
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));

                    if (sc.Status == ServiceControllerStatus.Running)
                        result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                sc.Close();
            }

            return result;
        }
        /// <summary>
        /// 停止指定服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool StopService(string serviceName)
        {
            bool result = false;

            var sc = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                // A service that cannot accept a stop, including one that is already stopped,
                // gives false without any action.
                if (sc.CanStop)
                {
                    sc.Stop();

                    sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));

                    if (sc.Status == ServiceControllerStatus.Stopped)
                        result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                sc.Close();
            }

            return result;
        }
        /// <summary>
        /// 重启指定服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool RestartService(string serviceName)
        {
            bool result = false;

            var sc = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                // Only stoppable services are restarted; otherwise the method returns false with
                // nothing done. The stop and the start each wait up to 30 seconds, so a restart
                // can take about a minute.
                if (sc.CanStop)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                    if (sc.Status == ServiceControllerStatus.Running)
                        result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                sc.Close();
            }

            return result;
        }

        /// <summary>
        /// 获取指定服务的状态
        /// </summary>
        /// <param name="serviceName"></param>
        public static int GetServiceState(string serviceName)
        {
            int state = -1;

            var sc = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                // Maps the status to 0 for stopped, 1 for running and 2 for paused; pending states
                // and any error all give -1.
                switch (sc.Status)
                {
                    case System.ServiceProcess.ServiceControllerStatus.Paused: //服务已暂停
                        state = 2;
                        break;
                    case System.ServiceProcess.ServiceControllerStatus.Stopped: //服务已停止
                        state = 0;
                        break;
                    case System.ServiceProcess.ServiceControllerStatus.Running: //服务正在运行
                        state = 1;
                        break;
                    default:
                        state = -1;
                        break;
                }
            }
            catch
            {
                state = -1;
            }
            finally
            {
                sc.Close();
            }

            return state;
        }
    }
}
