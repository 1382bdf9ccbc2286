/*
 * Logs off, shuts down, reboots or powers off Windows through the Win32 ExitWindowsEx call.
 * DoExitWindows first enables the shutdown privilege on the current process token and then passes
 * the caller's flag. Each failing step in SetShutdownPrivilege throws an exception named after the
 * call that failed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace telroVex.Core
{
    public class SysUtil
    {
        /// <summary>
        /// Flags for DoExitWindows, combined with |: Shutdown | Force is 5, and Reboot |
        /// ForceIfHung is 18.
        /// </summary>
        public static int Force = 4;
        public static int ForceIfHung = 16;
        public static int Logoff = 0;
        public static int Poweroff = 8;
        public static int Reboot = 2;
        public static int Shutdown = 1;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(int flag, int reserved);



        /// <summary>
        /// Pack = 4 lets the 64-bit Luid sit at offset 4, right after PrivilegeCount in
        /// TOKEN_PRIVILEGES, matching the Win32 layout in which a LUID is two 32-bit halves.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct LUID_AND_ATTRIBUTES
        {
            public Int64 Luid;
            public int Attributes;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct TOKEN_PRIVILEGES
        {
            public int PrivilegeCount;
            /// <summary>
            /// A single entry rather than an array, so PrivilegeCount must stay 1.
            /// </summary>
            public LUID_AND_ATTRIBUTES Privileges;
        }
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(
            IntPtr ProcessHandle,
            int DesiredAccess,
            ref IntPtr TokenHandle
            );
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(
            string lpSystemName,
            string lpName,
            ref Int64 lpLuid
            );
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(
            IntPtr TokenHandle,
            bool DisableAllPrivileges,
            ref TOKEN_PRIVILEGES NewState,
            int BufferLength,
            IntPtr PreviousState,
            IntPtr ReturnLength
            );

        private static void SetShutdownPrivilege()
        {
            try
            {
                IntPtr hProcess = Process.GetCurrentProcess().Handle;
                IntPtr hToken = IntPtr.Zero;
                bool fSucc;
                // The token opened here is the handle AdjustTokenPrivileges later changes; a
                // failure throws before any privilege is looked up.
                fSucc = OpenProcessToken(hProcess, 32 | 8, ref hToken);
                if (!fSucc) throw (new Exception("OpenProcessToken"));
                Int64 Luid = new Int64();
                fSucc = LookupPrivilegeValue(null, "SeShutdownPrivilege", ref Luid);
                if (!fSucc) throw (new Exception("LookupPrivilegeValue"));
                TOKEN_PRIVILEGES tp = new TOKEN_PRIVILEGES();
                tp.PrivilegeCount = 1;
                tp.Privileges = new LUID_AND_ATTRIBUTES();
                tp.Privileges.Luid = Luid;
                tp.Privileges.Attributes = 0x00000002;
                fSucc = AdjustTokenPrivileges(hToken, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
                if (!fSucc) throw (new Exception("AdjustTokenPrivileges"));
            }
            catch
            {
                throw;
            }
        }

        public static bool DoExitWindows(int flag)
        {
            try
            {
                SetShutdownPrivilege();
                // Returns ExitWindowsEx's result; because of SetLastError,
                // Marshal.GetLastWin32Error gives the reason after a false result.
                return (ExitWindowsEx(flag, 0));
            }
            catch
            {
                throw;
            }
        }
    }
}
