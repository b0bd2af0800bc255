/*
 * Declares the user32 calls that attach and remove the reason text Windows shows when a window is
 * holding up shutdown.
 */
using System;
using System.Runtime.InteropServices;

namespace MiniAlert.Helper
{
    public class ShutdownHelper
    {
        [DllImport("user32.dll")]
        public static extern bool ShutdownBlockReasonCreate(IntPtr hwnd
            , [MarshalAs(UnmanagedType.LPWStr)] string pwszReason);

        [DllImport("user32.dll")]
        public static extern bool ShutdownBlockReasonDestroy(IntPtr hwnd);
    }
}
