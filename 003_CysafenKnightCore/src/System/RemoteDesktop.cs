/*
 * Reads and changes Windows Remote Desktop settings through the local machine registry. Enabled
 * maps to the fDenyTSConnections value under the Terminal Server key, where 0 means connections
 * are allowed, and Port maps to PortNumber. Each get or set builds a fresh Register object for the
 * local machine hive and goes straight to the registry, so nothing is cached between calls.
 */
using System;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 远程桌面管理
    /// </summary>
    public static class RemoteDesktop
    {
        private static readonly string TSSvrKeyPath = @"SYSTEM\CurrentControlSet\Control\Terminal Server";
        private static readonly string TSSvrKey = "fDenyTSConnections";

        private static readonly string TSSvrPortKeyPath = @"SYSTEM\CurrentControlSet\Control\Terminal Server\Wds\rdpwd\Tds\tcp";
        private static readonly string TSSvrPortKey = "PortNumber";

        /// <summary>
        /// Second key that also holds PortNumber; SetPort writes both so they stay equal.
        /// </summary>
        private static readonly string TSSvrPortKeyPathEx = @"SYSTEM\CurrentControlSet\Control\Terminal Server\WinStations\RDP-Tcp";


        /// <summary>
        /// 是否开启了远程控制
        /// </summary>
        public static bool Enabled
        {
            set { SetEnabled(value); }
            get { return GetEnabled(); }
        }

        public static int Port
        {
            set { SetPort(value); }
            get { return GetPort(); }
        }

        public static string[] GetRemoteAccounts()
        {
            var accounts = new string[] { };
            return accounts;
        }

        public static bool AddRemoteAccount(string account, string password)
        {
            return true;
        }

        public static bool DelRemoteAccount(string account)
        {
            return true;
        }

        public static bool ResetRemotePassword(string account, string newPwd)
        {
            return true;
        }

        public static bool UpdateRemoteAccount(string oldAccountName, string newAccountName)
        {
            return true;
        }

        public static string[] GetLimitList()
        {
            var ips = new string[] { };
            return ips;
        }

        public static bool AddIpLimit(string ip)
        {
            return true;
        }

        private static bool GetEnabled()
        {
            Register r = new Register(RegisterType.LocalMachine);
            // True only when the stored value reads "0"; the "1" passed in is treated as disabled,
            // as is any other value.
            return "0".Equals(r.GetRegVal(TSSvrKeyPath, TSSvrKey, "1"));
        }

        private static void SetEnabled(bool enabled)
        {
            Register r = new Register(RegisterType.LocalMachine);
            // Stored as a DWORD: 0 to allow connections, 1 to deny them.
            r.SetRegVal(TSSvrKeyPath, TSSvrKey, enabled ? 0 : 1, Microsoft.Win32.RegistryValueKind.DWord);
        }


        private static int GetPort()
        {
            Register r = new Register(RegisterType.LocalMachine);
            // Reads only the first port key, with "3389" passed in; a value that is not a decimal
            // integer makes int.Parse throw.
            return int.Parse(r.GetRegVal(TSSvrPortKeyPath, TSSvrPortKey, "3389"));
        }
        private static void SetPort(int port)
        {
            Register r = new Register(RegisterType.LocalMachine);
            // Both keys get the same DWORD so they do not disagree about the port.
            r.SetRegVal(TSSvrPortKeyPath, TSSvrPortKey, port, Microsoft.Win32.RegistryValueKind.DWord);
            r.SetRegVal(TSSvrPortKeyPathEx, TSSvrPortKey, port, Microsoft.Win32.RegistryValueKind.DWord);
        }
    }
}
