/*
 * Declares the user32 calls that register and release system-wide hotkeys, plus the two hotkey ids
 * and the modifier flags they take.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MiniAlert.Helper
{
    public class HotKey
    {
        /// <summary>
        /// These values are the Win32 MOD_ flags and can be combined; for example, Ctrl | Alt = 3.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public const int OpenID = 1542041994;

        public const int ExitID = -2031850184;
    }
}
