using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.UIShared
{
    internal static class NativeMethods
    {
        /// <summary>
        /// CharSet.Auto binds to SendMessageW on Unicode Windows. The return value depends on the
        /// message sent.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(HandleRef hWnd, uint msg, IntPtr wParam, IntPtr lParam);
    }
}
