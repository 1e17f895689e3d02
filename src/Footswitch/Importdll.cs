/*
 * Win32 RECT layout for interop, four ints in native field order, built from a point and a size.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace Footswitch
{
    static class Importdll
    {
        /// <summary>
        /// user32 RECT
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(Point location, Size size)
            {
                Left = location.X;
                Top = location.Y;
                // Right and Bottom are edges, not lengths: location (10,20) with size (100,50)
                // gives Right 110 and Bottom 70.
                Right = location.X + size.Width;
                Bottom = location.Y + size.Height;
            }
        }
    }
}
