using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MyConstanted.Constanted;

namespace Footswitch
{
    /// <summary>
    /// Finds the window of a program by its executable name and sends it keystrokes.
    /// </summary>
    static class FindClass
    {
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private const uint KEYEVENTF_KEYUP = 0x2;

        /// <summary>
        /// Executable name of the program in front, such as "notepad.exe".
        /// </summary>
        public static string GetForegroundApp()
        {
            return GetExeByHandle(GetForegroundWindow());
        }

        /// <summary>
        /// A visible top-level window of a running program with that executable name, or
        /// IntPtr.Zero.
        /// </summary>
        public static IntPtr GetHandleByExe(string ExeFile)
        {
            IntPtr Found = IntPtr.Zero;
            EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                if (!IsWindowVisible(hWnd) || String.Compare(GetExeByHandle(hWnd), ExeFile, true) != 0) return true;
                Found = hWnd;
                return false;
            }, IntPtr.Zero);
            return Found;
        }

        private static string GetExeByHandle(IntPtr hWnd)
        {
            uint ProcessId;
            GetWindowThreadProcessId(hWnd, out ProcessId);
            try
            {
                return Path.GetFileName(Process.GetProcessById((int)ProcessId).MainModule.FileName);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Brings the program's window to the front and presses the key with the chosen modifiers
        /// held around it. Delay is the time in milliseconds the key stays down.
        /// </summary>
        public static void SendKeyInput(string ExeFile, VirtualKeys Key, bool Shift, bool Ctrl, bool Alt, int Delay)
        {
            IntPtr hWnd = GetHandleByExe(ExeFile);
            if (hWnd == IntPtr.Zero) return;
            SetForegroundWindow(hWnd);

            if (Shift) keybd_event((byte)Keys.ShiftKey, 0, 0, UIntPtr.Zero);
            if (Ctrl) keybd_event((byte)Keys.ControlKey, 0, 0, UIntPtr.Zero);
            if (Alt) keybd_event((byte)Keys.Menu, 0, 0, UIntPtr.Zero);

            keybd_event((byte)Key, 0, 0, UIntPtr.Zero);
            Thread.Sleep(Delay);
            keybd_event((byte)Key, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);

            if (Alt) keybd_event((byte)Keys.Menu, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            if (Ctrl) keybd_event((byte)Keys.ControlKey, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            if (Shift) keybd_event((byte)Keys.ShiftKey, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
