/*
 * Static wrapper over the Windows Firewall COM interface. The static constructor creates the
 * HNetCfg.FwMgr manager once and binds to its standard profile, and every member reads or changes
 * that one profile. Enabled switches the SharedAccess service and the profile flag together. The
 * port and application methods add or remove globally opened TCP ports and authorized program
 * images. Those four methods catch any exception, write its message to the error log and the
 * console, and return false; otherwise they return true.
 */
using System;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.System
{
    public static class Firewall
    {
        private static NetFwTypeLib.INetFwMgr NetFwMgr;
        private static NetFwTypeLib.INetFwProfile NetFwProfile;

        /// <summary>
        /// If the COM object cannot be created here, the type fails to initialize and every later
        /// use of Firewall throws TypeInitializationException.
        /// </summary>
        static Firewall()
        {
            Type netFwMgrType = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            NetFwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(netFwMgrType);
            NetFwProfile = NetFwMgr.LocalPolicy.GetProfileByType(NetFwTypeLib.NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_STANDARD);
        }

        public static bool Enabled
        {
            get { 
                return NetFwProfile.FirewallEnabled;
            }
            set {
                // The service call's result is not checked; the profile flag is written either
                // way.
                bool FirewallRunning = value ? SystemService.StartService("SharedAccess") : SystemService.StopService("SharedAccess");
                NetFwProfile.FirewallEnabled = value;
            }
        }

        /// <summary>
        /// 添加防火墙端口
        /// </summary>
        public static bool AddPort(string portName, int portNumber)
        {
            NetFwTypeLib.INetFwOpenPort openPort;
            string port;
            try
            {
                // An existing entry with the same port number is removed whatever its protocol, so
                // a port open as UDP is replaced by the TCP entry added below. The loop stops at
                // the first match, so at most one entry is removed.
                foreach (NetFwTypeLib.INetFwOpenPort p in NetFwProfile.GloballyOpenPorts)
                {
                    port = p.Port.ToString();
                    // Port numbers are compared as their decimal strings.
                    if (port.Equals(portNumber.ToString()))
                    {
                        NetFwProfile.GloballyOpenPorts.Remove(p.Port, p.Protocol);
                        break;
                    }
                }
                Type tyep = Type.GetTypeFromProgID("HNetCfg.FwOpenPort");
                openPort = (NetFwTypeLib.INetFwOpenPort)Activator.CreateInstance(tyep);
                openPort.Name = portName;
                openPort.Port = portNumber;
                openPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                openPort.Enabled = true;
                NetFwProfile.GloballyOpenPorts.Add(openPort);
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error,ex.Message);
                Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 移除防火墙端口
        /// </summary>
        public static bool RemovePort(int portNumber) { 
            try
            {
                // Only the TCP entry for this port is removed.
                NetFwProfile.GloballyOpenPorts.Remove(portNumber, NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 添加指定文件为防火墙可用的程式
        /// </summary>
        public static bool AddAplication(string discriptionName, string fileName)
        {
            try
            {
                Type tyep = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication");
                NetFwTypeLib.INetFwAuthorizedApplication p = (NetFwTypeLib.INetFwAuthorizedApplication)Activator.CreateInstance(tyep);
                p.Name = discriptionName;
                p.ProcessImageFileName = fileName;
                p.Enabled = true;
                NetFwProfile.AuthorizedApplications.Add(p);
                return true;
            }
            catch (Exception ex) {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 从防火墙中移除相应的程式
        /// </summary>
        public static bool RemoveApplication(string fileName)
        {
            try
            {
                // Entries are removed by image file name, the same value AddAplication stores as
                // ProcessImageFileName.
                NetFwProfile.AuthorizedApplications.Remove(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                Console.WriteLine(ex.Message);
            }
            return false;
        }
    }
}
