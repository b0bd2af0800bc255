/*
 * Runs two checks, each polling once a second on its own background thread. The rest check shows a
 * reminder once the configured interval has passed since LastRestTime. The shutdown check fires
 * once a day at the configured HH:mm and logs off, restarts or powers off Windows, first showing a
 * confirmation unless forced. LastRestTime is static and shared, and setting it to
 * DateTime.MaxValue stops further rest alerts until it is given a real time again. Before calling
 * ExitWindowsEx, the process token gets SeShutdownPrivilege enabled.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MiniAlert.Helper;
using MiniAlert.Helper.Windows;

namespace MiniAlert
{
    /// <summary>
    /// 休息提醒和每天自动关机
    /// </summary>
    public class AlertRest : AlertBase
    {
        /// <summary>
        /// 上次休息结束的时间，DateTime.MaxValue 表示正在休息
        /// </summary>
        public static DateTime LastRestTime = DateTime.Now;

        /// <summary>
        /// The names are shown as they are in the Rest page's list.
        /// </summary>
        public enum ShutdownType
        {
            自动关机 = 0,
            自动重启 = 1,
            注销 = 2
        }

        /// <summary>
        /// ExitWindowsEx flags; EWX_FORCE is OR'd onto one of the other three.
        /// </summary>
        private const int EWX_LOGOFF = 0x00;
        private const int EWX_REBOOT = 0x02;
        private const int EWX_FORCE = 0x04;
        private const int EWX_POWEROFF = 0x08;
        /// <summary>
        /// Token access rights asked for by OpenProcessToken so the privilege can be adjusted.
        /// </summary>
        private const int TOKEN_QUERY = 0x08;
        private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
        private const int SE_PRIVILEGE_ENABLED = 0x02;
        private const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        /// <summary>
        /// Laid out as a single-entry TOKEN_PRIVILEGES: count, LUID, then attributes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokPriv1Luid
        {
            public int Count;
            public LUID Luid;
            public int Attr;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string systemName, string name, ref LUID luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAll, ref TokPriv1Luid newState, int length, IntPtr previousState, IntPtr returnLength);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(int flags, int reason);

        /// <summary>
        /// 上次自动关机的时间（精确到分钟），每天只执行一次
        /// </summary>
        private DateTime lastShutdownTime = DateTime.MinValue;

        /// <summary>
        /// Starts the rest and shutdown checks, each on its own background thread, because
        /// AlertBase blocks its caller until the dialog closes.
        /// </summary>
        public void Start()
        {
            StartCheck(CheckRest);
            StartCheck(CheckShutdown);
        }

        /// <summary>
        /// Each loop runs its check and then sleeps one second. A check that blocks on a dialog
        /// holds only its own loop.
        /// </summary>
        private static void StartCheck(Action check)
        {
            StartBackgroundThread(() =>
            {
                while (true)
                {
                    check();
                    Thread.Sleep(1000);
                }
            });
        }

        /// <summary>
        /// 是否该休息了
        /// </summary>
        public bool IsRestDue(DateTime now)
        {
            // Example: LastRestTime 09:00 with a 45-minute interval is due from 09:45. The
            // MaxValue test comes first, so AddMinutes is never called on DateTime.MaxValue, where
            // it would overflow.
            return Settings.Instance.RestEnabled && LastRestTime != DateTime.MaxValue
                && now >= LastRestTime.AddMinutes(Convert.ToDouble(Settings.Instance.RestIntervals));
        }

        /// <summary>
        /// True once a day, when the clock reaches AutoShutdownTime; that minute is then recorded.
        /// </summary>
        public bool IsShutdownDue(DateTime now)
        {
            // Truncates to the minute: 22:30:41 becomes 22:30:00. Every one-second check within
            // 22:30 therefore matches lastShutdownTime after the first one, and only that first
            // check returns true.
            DateTime minute = now.Date.AddHours(now.Hour).AddMinutes(now.Minute);
            // AutoShutdownTime is compared as an "HH:mm" string against the clock.
            if (!Settings.Instance.AutoShutdownEnabled || lastShutdownTime == minute
                || now.ToString("HH:mm") != Settings.Instance.AutoShutdownTime)
            {
                return false;
            }
            lastShutdownTime = minute;
            return true;
        }

        private void CheckRest()
        {
            if (IsRestDue(DateTime.Now))
            {
                // Set before ShowAlert blocks, so IsRestDue stays false while the alert is open
                // and afterwards.
                LastRestTime = DateTime.MaxValue;
                // With the message disabled, the alert shows an empty text.
                string message = Settings.Instance.RestMessageEnabled ? Settings.Instance.RestMessage : string.Empty;
                ShowAlert(AlertType.Rest, message, Settings.Instance.RestSoundEnabled);
            }
        }

        private void CheckShutdown()
        {
            if (IsShutdownDue(DateTime.Now))
            {
                ShutdownType type = Settings.Instance.AutoShutdownType;
                bool force = Settings.Instance.AutoShutdownForce;
                // A forced shutdown skips the question; otherwise it goes ahead only when the
                // confirmation returns OK.
                if (force || ShowConfirm(type) == DialogResult.OK)
                {
                    Shutdown(type, force);
                }
            }
        }

        /// <summary>
        /// ExitWindowsEx 的参数
        /// </summary>
        public static int GetExitWindowsFlags(ShutdownType type, bool force)
        {
            // Example: 自动重启 with force gives 0x02 | 0x04 = 0x06, and 自动关机 without force gives
            // 0x08.
            int flags = type == ShutdownType.注销 ? EWX_LOGOFF
                : type == ShutdownType.自动重启 ? EWX_REBOOT : EWX_POWEROFF;
            return force ? flags | EWX_FORCE : flags;
        }

        private void Shutdown(ShutdownType type, bool force)
        {
            // The program's own shutdown must not be held by the shutdown alert.
            TempSettings.Instance.CancelShutDownAlert = true;

            IntPtr token = IntPtr.Zero;
            TokPriv1Luid tp = new TokPriv1Luid { Count = 1, Attr = SE_PRIVILEGE_ENABLED };
            // Opens this process's token, looks up the LUID of the shutdown privilege into tp, and
            // enables it. Windows requires this privilege before ExitWindowsEx can restart or
            // power off.
            OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref token);
            LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            AdjustTokenPrivileges(token, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            ExitWindowsEx(GetExitWindowsFlags(type, force), 0);
        }
    }
}
