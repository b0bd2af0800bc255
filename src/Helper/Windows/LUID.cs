/*
 * Two 32-bit halves, laid out sequentially and byte-packed for native interop.
 */
using System.Runtime.InteropServices;

namespace MiniAlert.Helper.Windows
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LUID
    {
        public int LowPart;
        public int HighPart;
    }
}
