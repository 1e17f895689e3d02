using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Footswitch
{
    /// <summary>
    /// Sends a left click to a window of a program.
    /// </summary>
    static class FindClassMouseMouse
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private const uint WM_LBUTTONDOWN = 0x0201;
        private const uint WM_LBUTTONUP = 0x0202;
        private const int MK_LBUTTON = 0x0001;

        /// <summary>
        /// Clicks the program's window, or its child of that class and caption when either is
        /// given (null means any), at the point lParam packs. Delay is the time in milliseconds
        /// between button down and up.
        /// </summary>
        public static void SendMessages(string ExeFile, string WindowClass, string WindowCaption, IntPtr lParam, int Delay)
        {
            IntPtr hWnd = FindClass.GetHandleByExe(ExeFile);
            if (hWnd == IntPtr.Zero) return;
            if (WindowClass != null || WindowCaption != null)
            {
                hWnd = FindWindowEx(hWnd, IntPtr.Zero, WindowClass, WindowCaption);
                if (hWnd == IntPtr.Zero) return;
            }

            PostMessage(hWnd, WM_LBUTTONDOWN, (IntPtr)MK_LBUTTON, lParam);
            Thread.Sleep(Delay);
            PostMessage(hWnd, WM_LBUTTONUP, IntPtr.Zero, lParam);
        }
    }
}
