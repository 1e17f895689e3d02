/*
 * Holds one pedal bind as a single sequential struct and exposes each field as a property, so the
 * whole bind can become a fixed-length byte array and be rebuilt from one. ToBytes and FromBytes
 * do that marshalling and are also used by AppStr; Clone copies a bind through them. Only
 * MidiMes_message raises PropertyChanged and only the two Invers properties raise
 * EventInversChecked, so other field changes are seen only by reading again.
 * GetMouseBtn_WindowLParam turns the stored lParam text into a click point.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MyConstanted.Constanted;

namespace Lay_out
{
    /// <summary>
    /// One bind of a pedal button. Every stored field lives in BIND_STRUCT, whose bytes are what
    /// the registry and the export file keep.
    /// </summary>
    class LayoutBind : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Field order and sizes define the byte format, so reordering, resizing or adding a field
        /// changes GetSizeOf_BIND_STRUCT and byte arrays made before no longer map onto it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct BIND_STRUCT
        {
            public BIND_TO BindTo;
            /// <summary>
            /// U1 stores each bool in one byte instead of the default four-byte Win32 BOOL.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)] public bool EnableBind;
            /// <summary>
            /// ByValTStr strings are inline fixed buffers of UTF-16 characters; text beyond the
            /// buffer is cut when converted to bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string Comment;
            [MarshalAs(UnmanagedType.U1)] public bool MouseBtn_Click;
            [MarshalAs(UnmanagedType.U1)] public bool MouseBtn_WM_com;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string MouseBtn_WindowCaption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string MouseBtn_WindowClass;
            [MarshalAs(UnmanagedType.U1)] public bool CAPTION_chkBox;
            [MarshalAs(UnmanagedType.U1)] public bool CLASS_chkBox;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string MouseBtn_WindowLParam;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string MouseBtn_WindowWParam;
            public VirtualKeys KeyPrs_Codeval;
            [MarshalAs(UnmanagedType.U1)] public bool KeyPrs_Shiftval;
            [MarshalAs(UnmanagedType.U1)] public bool KeyPrs_Ctrlval;
            [MarshalAs(UnmanagedType.U1)] public bool KeyPrs_Altval;
            /// <summary>
            /// ushort caps a delay at 65535.
            /// </summary>
            public ushort Delay_val;
            public MIDI_CommandNames MidiMes_message;
            public byte MidiMes_note;
            public byte MidiMes_velocity;
            public byte MidiMes_Param;
            public byte MidiMes_Value;
            public byte MidiMes_Value2;
            public byte MidiMes_Programm;
            public byte MidiMes_ProgChValue2;
            /// <summary>
            /// One stored bool backs both Invers properties.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)] public bool MidiMes_Invers_0;
        }

        /// <summary>
        /// All of the bind's state is in this struct, so BindByte captures the complete bind.
        /// </summary>
        private BIND_STRUCT Bind;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventInvers EventInversChecked;
        public delegate void EventInvers(string nameInvers, bool Invers);

        /// <summary>
        /// Fields not set here start at zero or false: no modifiers, zero delay, MIDI_Null message.
        /// Value2 fields start at MyConst.Off, since 0 would be read as a toggle value.
        /// </summary>
        public LayoutBind()
        {
            Bind.BindTo = BIND_TO.BIND_TO_NEW;
            Bind.EnableBind = true;
            Bind.Comment = "";
            Bind.MouseBtn_Click = true;
            Bind.MouseBtn_WindowCaption = "";
            Bind.MouseBtn_WindowClass = "";
            // Text "0" parses to a zero lParam in GetMouseBtn_WindowLParam.
            Bind.MouseBtn_WindowLParam = "0";
            Bind.MouseBtn_WindowWParam = "0";
            Bind.MidiMes_Value2 = MyConst.Off;
            Bind.MidiMes_ProgChValue2 = MyConst.Off;
            // Program numbers are shown from 0 by default.
            Bind.MidiMes_Invers_0 = true;
        }

        /// <summary>
        /// The array needs at least GetSizeOf_BIND_STRUCT bytes; extra bytes are ignored, and a
        /// shorter array makes Marshal.Copy throw.
        /// </summary>
        public LayoutBind(byte[] BindByte)
        {
            Bind = FromBytes<BIND_STRUCT>(BindByte);
        }

        /// <summary>
        /// Every BindByte array has exactly this length.
        /// </summary>
        public static int GetSizeOf_BIND_STRUCT
        {
            get { return Marshal.SizeOf(typeof(BIND_STRUCT)); }
        }

        public byte[] BindByte
        {
            get { return ToBytes(Bind); }
        }

        public object Clone()
        {
            // The round trip through bytes gives a new instance with no event subscribers.
            return new LayoutBind(BindByte);
        }

        #region property
        public BIND_TO BindTo
        {
            get { return Bind.BindTo; }
            set { Bind.BindTo = value; }
        }
        /// <summary>
        /// Text of the bind type, as the bind-type combo shows it.
        /// </summary>
        public string BindTo_Txt
        {
            get
            {
                // Linear search; the list is filled by MyConst's static constructor, which runs
                // before its first read here.
                foreach (BaseLst item in MyConst.MyBindTo_Txt)
                {
                    if ((BIND_TO)item.Id == Bind.BindTo) return item.Txt;
                }
                // A BindTo value with no list entry, such as one read from mismatched bytes, shows
                // as empty text.
                return "";
            }
        }
        public bool EnableBind
        {
            get { return Bind.EnableBind; }
            set { Bind.EnableBind = value; }
        }
        public string Comment
        {
            get { return Bind.Comment; }
            set { Bind.Comment = value; }
        }
        public bool MouseBtn_Click
        {
            get { return Bind.MouseBtn_Click; }
            set { Bind.MouseBtn_Click = value; }
        }
        public bool MouseBtn_WM_com
        {
            get { return Bind.MouseBtn_WM_com; }
            set { Bind.MouseBtn_WM_com = value; }
        }
        public string MouseBtn_WindowCaption
        {
            get { return Bind.MouseBtn_WindowCaption; }
            set { Bind.MouseBtn_WindowCaption = value; }
        }
        public string MouseBtn_WindowClass
        {
            get { return Bind.MouseBtn_WindowClass; }
            set { Bind.MouseBtn_WindowClass = value; }
        }
        public bool CAPTION_chkBox
        {
            get { return Bind.CAPTION_chkBox; }
            set { Bind.CAPTION_chkBox = value; }
        }
        public bool CLASS_chkBox
        {
            get { return Bind.CLASS_chkBox; }
            set { Bind.CLASS_chkBox = value; }
        }
        public string MouseBtn_WindowLParam
        {
            get { return Bind.MouseBtn_WindowLParam; }
            set { Bind.MouseBtn_WindowLParam = value; }
        }
        public string MouseBtn_WindowWParam
        {
            get { return Bind.MouseBtn_WindowWParam; }
            set { Bind.MouseBtn_WindowWParam = value; }
        }
        public VirtualKeys KeyPrs_Codeval
        {
            get { return Bind.KeyPrs_Codeval; }
            set { Bind.KeyPrs_Codeval = value; }
        }
        public bool KeyPrs_Shiftval
        {
            get { return Bind.KeyPrs_Shiftval; }
            set { Bind.KeyPrs_Shiftval = value; }
        }
        public bool KeyPrs_Ctrlval
        {
            get { return Bind.KeyPrs_Ctrlval; }
            set { Bind.KeyPrs_Ctrlval = value; }
        }
        public bool KeyPrs_Altval
        {
            get { return Bind.KeyPrs_Altval; }
            set { Bind.KeyPrs_Altval = value; }
        }
        public ushort Delay_val
        {
            get { return Bind.Delay_val; }
            set { Bind.Delay_val = value; }
        }
        public MIDI_CommandNames MidiMes_message
        {
            get { return Bind.MidiMes_message; }
            set
            {
                Bind.MidiMes_message = value;
                // The only PropertyChanged this class raises; every other setter changes its value
                // silently.
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("MidiMes_message"));
            }
        }
        public byte MidiMes_note
        {
            get { return Bind.MidiMes_note; }
            set { Bind.MidiMes_note = value; }
        }
        public byte MidiMes_velocity
        {
            get { return Bind.MidiMes_velocity; }
            set { Bind.MidiMes_velocity = value; }
        }
        public byte MidiMes_Param
        {
            get { return Bind.MidiMes_Param; }
            set { Bind.MidiMes_Param = value; }
        }
        public byte MidiMes_Value
        {
            get { return Bind.MidiMes_Value; }
            set { Bind.MidiMes_Value = value; }
        }
        /// <summary>
        /// MyConst.Off, Increment, Decrement, or a value 0..127 to toggle with MidiMes_Value.
        /// </summary>
        public byte MidiMes_Value2
        {
            get { return Bind.MidiMes_Value2; }
            set { Bind.MidiMes_Value2 = value; }
        }
        public byte MidiMes_Programm
        {
            get { return Bind.MidiMes_Programm; }
            set { Bind.MidiMes_Programm = value; }
        }
        public byte MidiMes_ProgChValue2
        {
            get { return Bind.MidiMes_ProgChValue2; }
            set { Bind.MidiMes_ProgChValue2 = value; }
        }
        /// <summary>
        /// Program numbers shown from 0 (Invers_0) or from 1 (Invers_1); always opposite.
        /// </summary>
        public bool MidiMes_Invers_0
        {
            get { return Bind.MidiMes_Invers_0; }
            set
            {
                Bind.MidiMes_Invers_0 = value;
                // Handlers get the name of the property that was set and its new value.
                if (EventInversChecked != null) EventInversChecked("MidiMes_Invers_0", value);
            }
        }
        public bool MidiMes_Invers_1
        {
            get { return !Bind.MidiMes_Invers_0; }
            set
            {
                // Stored inverted, so the two properties share one field and are never both true.
                Bind.MidiMes_Invers_0 = !value;
                if (EventInversChecked != null) EventInversChecked("MidiMes_Invers_1", value);
            }
        }
        #endregion

        /// <summary>
        /// The click point that the lParam text holds, hex with 0x or decimal: x in the low word,
        /// y in the high word. Text that is no number gives 0.
        /// </summary>
        public int GetMouseBtn_WindowLParam()
        {
            // Null becomes empty text, which fails to parse and falls through to 0.
            string Txt = (Bind.MouseBtn_WindowLParam ?? "").Trim();
            try
            {
                // "0x00140010" gives 1310736: x is 16 in the low word and y is 20 in the high
                // word.
                if (Txt.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(Txt.Substring(2), 16);
                // Decimal text such as "1310736" gives the same point; out-of-range or non-numeric
                // text throws and is caught below.
                return Convert.ToInt32(Txt);
            }
            catch (Exception)
            {
                // Any parse failure yields 0 instead of an exception.
                return 0;
            }
        }

        #region struct <-> byte
        internal static byte[] ToBytes(object Struct)
        {
            // Marshal.SizeOf of the boxed struct gives its unmanaged size, which sets the array
            // length.
            int Size = Marshal.SizeOf(Struct);
            byte[] Bytes = new byte[Size];
            IntPtr Ptr = Marshal.AllocHGlobal(Size);
            try
            {
                // Zeroed first: the marshaller leaves the rest of a fixed string as it finds it.
                Marshal.Copy(Bytes, 0, Ptr, Size);
                // fDeleteOld is false because the block holds no earlier structure whose strings
                // would need freeing.
                Marshal.StructureToPtr(Struct, Ptr, false);
                Marshal.Copy(Ptr, Bytes, 0, Size);
            }
            finally
            {
                // Freed in finally so a marshalling exception does not leak the unmanaged block.
                Marshal.FreeHGlobal(Ptr);
            }
            return Bytes;
        }

        /// <summary>
        /// T must be a sequential struct; only the first SizeOf(T) bytes of the array are read.
        /// </summary>
        internal static T FromBytes<T>(byte[] Bytes)
        {
            int Size = Marshal.SizeOf(typeof(T));
            IntPtr Ptr = Marshal.AllocHGlobal(Size);
            try
            {
                Marshal.Copy(Bytes, 0, Ptr, Size);
                // PtrToStructure builds new managed strings from the inline buffers, so the result
                // keeps no reference to the block freed below.
                return (T)Marshal.PtrToStructure(Ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(Ptr);
            }
        }
        #endregion
    }
}
