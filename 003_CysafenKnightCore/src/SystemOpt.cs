/*
 * Logs off, shuts down or restarts Windows: DoExitWin enables the shutdown privilege on the
 * current process token and then calls ExitWindowsEx with the caller's flags. The flags can be
 * combined, e.g. EWX_REBOOT | EWX_FORCE = 0x6.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysafen.Knight.Core
{
    sealed class SystemOpt
    {
        [DllImport("user32.dll", EntryPoint = "ExitWindowsEx")]
        static extern bool ExitWindowsEx(int uFlags, int dwReason);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        /// <summary>
        /// Matches the native TOKEN_PRIVILEGES layout holding exactly one LUID and attribute pair:
        /// count, 64-bit LUID, attributes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool
            AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;

        ///
        /// 执行注销
        ///
        public const int EWX_LOGOFF = 0;

        ///
        /// 执行关机
        ///
        public const int EWX_SHUTDOWN = 0x00000001;

        ///
        /// 执行重启         
        ///
        public const int EWX_REBOOT = 0x00000002;

        ///
        /// 强制结束
        ///
        public const int EWX_FORCE = 0x00000004;

        ///
        /// 关机并关闭电源
        ///
        public const int EWX_POWEROFF = 0x00000008;

        ///
        /// 强制终止应用程序
        ///
        public const int EWX_FORCEIFHUNG = 0x00000010;

        /// <summary>
        /// 按指定方式退出Windows（注销、关机、重启等）
        /// </summary>
        public static void DoExitWin(int flg)
        {
            bool ok;
            TokPriv1Luid tp;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            // The token needs adjust rights to enable the privilege, plus query rights: 0x20 |
            // 0x08 = 0x28.
            ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;

            // The privilege has to be enabled before ExitWindowsEx, because shutdown and restart
            // requests fail for a process that does not hold it enabled.
            ok = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            ok = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            // The second argument is the reason code, here zero. The result of each call goes into
            // ok, which is not read, and the method returns nothing.
            ok = ExitWindowsEx(flg, 0);
        }
    }
}
