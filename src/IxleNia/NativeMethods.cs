/*
 * Declares user32 entry points for getting a device context and for opening, emptying, filling and
 * closing the clipboard, plus a check on handle width.
 */
using System;

namespace IxleNia
{
    internal static class NativeMethods
    {
        public const int Const_MaxHandleAttempts = 6;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern IntPtr GetDC(IntPtr hwnd);

        /// <summary>
        /// Handles are passed as IntPtr, which is 64 bits wide in a 64-bit process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool OpenClipboard(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool EmptyClipboard();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern IntPtr SetClipboardData(uint uFormat, IntPtr hHandle);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool CloseClipboard();

        public static bool isCompatible32BitClipboardHandle(IntPtr hwnd)
        {
            // Casting to ulong turns negative handles into huge values, so they fail too; 0x10000
            // passes, while 2147483647 itself fails because the test is strict.
            return (ulong)hwnd.ToInt64() < 2147483647u;
        }
    }

}
