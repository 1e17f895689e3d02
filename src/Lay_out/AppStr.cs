/*
 * Keeps an application name in a fixed-size Unicode struct so it can be turned into bytes and back
 * through LayoutBind's marshalling helpers. Clone goes through those bytes, so the copy is a
 * separate instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Lay_out
{
    /// <summary>
    /// One application of a pedal button: the executable name its binds go to.
    /// </summary>
    class AppStr : ICloneable
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct AppStrStruc
        {
            /// <summary>
            /// 260 characters inline, so every AppStr serializes to the same byte count and a
            /// longer name is cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string ApplicBind;
        }

        private AppStrStruc App;

        public AppStr()
        {
            App.ApplicBind = "";
        }

        public AppStr(byte[] ApplicByte)
        {
            // The array must hold at least GetSizeOf_AppStrStruc bytes; FromBytes copies exactly
            // that many and ignores the rest.
            App = LayoutBind.FromBytes<AppStrStruc>(ApplicByte);
        }

        public static int GetSizeOf_AppStrStruc
        {
            get { return Marshal.SizeOf(typeof(AppStrStruc)); }
        }

        public string ApplicBind
        {
            get { return App.ApplicBind; }
            set { App.ApplicBind = value; }
        }

        public byte[] ApplicByte
        {
            get { return LayoutBind.ToBytes(App); }
        }

        public object Clone()
        {
            return new AppStr(ApplicByte);
        }
    }
}
