/*
 * Finds the proxy WinHTTP would use for a URL by trying three sources in order: network
 * auto-detection through DHCP and DNS, the current user's Internet Explorer auto-config script,
 * then that user's fixed proxy setting. One session handle, opened first, serves every lookup and
 * is closed in the finally block. A missing winhttp.dll or entry point ends the lookup with an
 * empty string instead of an exception. The private structs mirror the native WinHTTP records
 * field for field.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Cysafen.Knight.Core.Net
{
    /// <summary>
    /// 系统调用（查询IEProxy）
    /// </summary>
    internal static class HttpSafeNativeMethods
    {
        #region Internal Methods

        /// <summary>
        /// Returns the proxy string from the first source that yields one, or an empty string when
        /// the session cannot open, the IE settings cannot be read or the library is absent.
        /// </summary>
        internal static string GetProxyList(string requestUrl, string userAgent)
        {
            IntPtr httpOpenHandle = IntPtr.Zero;

            try
            {
                httpOpenHandle = WinHttpOpen(userAgent, AccessType.AutoDetect, null, null, 0);
                if (httpOpenHandle == IntPtr.Zero)
                {
                    Marshal.GetLastWin32Error();
                    return string.Empty;
                }

                AutoProxyOptions autoProxyOptions = new AutoProxyOptions();

                // Auto-detect mode with no script URL makes WinHTTP search DHCP and DNS for a
                // proxy script, sending the user's credentials if the script server asks.
                autoProxyOptions.Flags = AccessType.AutoDetect;
                autoProxyOptions.AutoDetectFlags = AutoDetectType.Dhcp | AutoDetectType.DnsA;
                autoProxyOptions.AutoLogonIfChallenged = true;
                autoProxyOptions.AutoConfigUrl = null;

                ProxyInfo proxyInfo = new ProxyInfo();

                bool retVal = WinHttpGetProxyForUrl(httpOpenHandle, requestUrl, ref autoProxyOptions, ref proxyInfo);
                if (!retVal)
                {
                    Marshal.GetLastWin32Error();
                }

                // A successful call that names no proxy falls through to the IE settings just as a
                // failure does.
                if (retVal && !String.IsNullOrEmpty(proxyInfo.Proxy))
                {
                    return proxyInfo.Proxy;
                }

                CurrentUserProxyConfig proxyConfig = new CurrentUserProxyConfig();
                ProxyInfo clientProxyInfo = new ProxyInfo();

                // get IE proxy configuration

                if (WinHttpGetIEProxyConfigForCurrentUser(ref proxyConfig))
                {

                    if (!String.IsNullOrEmpty(proxyConfig.AutoConfigUrl))
                    {
                        // The same options struct is reused, switched to script-URL mode with
                        // detection flags cleared, so only the configured script is consulted.
                        autoProxyOptions.Flags = AccessType.AutoProxyConfigUrl;
                        autoProxyOptions.AutoConfigUrl = proxyConfig.AutoConfigUrl;
                        autoProxyOptions.AutoDetectFlags = AutoDetectType.None;

                        if (WinHttpGetProxyForUrl(httpOpenHandle, requestUrl, ref autoProxyOptions, ref clientProxyInfo))
                        {
                            return clientProxyInfo.Proxy;
                        }
                        else
                        {
                            Marshal.GetLastWin32Error();
                        }

                    }

                    // Reached when there is no script URL or the script lookup fails; the user's
                    // fixed proxy is returned, which can be null or empty when none is set.
                    return proxyConfig.Proxy;
                }
                else
                {
                    Marshal.GetLastWin32Error();
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
                // Windows 2000 does not include Winhttp.lib
            }
            finally
            {
                // Runs on every path, including the early returns, so the session handle opened
                // above is released.
                if (httpOpenHandle != IntPtr.Zero)
                {
                    if (!WinHttpCloseHandle(httpOpenHandle))
                    {
                        Marshal.GetLastWin32Error();
                    }

                    httpOpenHandle = IntPtr.Zero;
                }
            }

            return string.Empty;
        }

        #endregion // Internal Methods

        #region Internal Properties

        internal static bool LibraryExists
        {
            get
            {
                // Only checks that the file exists in the system directory; the library is not
                // loaded.
                return File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\winhttp.dll");
            }
        }

        #endregion // Internal Properties

        #region DllImports

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool WinHttpCloseHandle(IntPtr httpSession);

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool WinHttpGetIEProxyConfigForCurrentUser([In, Out] ref CurrentUserProxyConfig proxyConfig);

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool WinHttpGetProxyForUrl(IntPtr hSession, string url, [In] ref AutoProxyOptions autoProxyOptions, [In, Out] ref ProxyInfo proxyInfo);

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr WinHttpOpen(string userAgent, AccessType accessType, string proxyName, string proxyBypass, int dwFlags);

        #endregion

        #region Types

        /// <summary>
        /// The value 1 carries two native meanings here: WinHttpOpen's access type and the Flags
        /// field of the auto-proxy options.
        /// </summary>
        private enum AccessType
        {
            AutoDetect = 1,
            NoProxy = 1,
            AutoProxyConfigUrl = 2,
        }

        /// <summary>
        /// A flags enum, so Dhcp and DnsA combine as 1 | 2 = 3.
        /// </summary>
        [Flags]
        private enum AutoDetectType
        {
            None = 0,
            Dhcp = 1,
            DnsA = 2,
        }

        /// <summary>
        /// Field order and sizes must match the native auto-proxy options record; the two reserved
        /// fields keep AutoLogonIfChallenged at its native offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct AutoProxyOptions
        {
            internal AccessType Flags;
            internal AutoDetectType AutoDetectFlags;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string AutoConfigUrl;
            private IntPtr lpvReserved;
            private int dwReserved;
            internal bool AutoLogonIfChallenged;

        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CurrentUserProxyConfig
        {
            internal bool AutoDetect;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string AutoConfigUrl;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string Proxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string ProxyBypass;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct ProxyInfo
        {
            internal AccessType dwAccessType;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string Proxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            internal string ProxyBypass;
        }

        #endregion
    }
}
