/*
 * Interop types for the winmm MIDI output calls: the capability record that midiOutGetDevCaps
 * fills, and the MMRESULT codes those calls return.
 */
using System;
using System.Runtime.InteropServices;

namespace Footswitch
{
    static class Midi_SructConst
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MIDIOUTCAPS
        {
            public UInt16 wMid;
            public UInt16 wPid;
            public UInt32 vDriverVersion;
            /// <summary>
            /// ByValTStr with SizeConst 32 makes the name an inline 32-character buffer, so the
            /// managed layout matches the native record byte for byte; longer names are cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String szPname;
            public UInt16 wTechnology;
            public UInt16 wVoices;
            public UInt16 wNotes;
            public UInt16 wChannelMask;
            public UInt32 dwSupport;
        }

        /// <summary>
        /// MMRESULT codes of the midiOut functions
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// Zero is success; casting a returned int to this enum names any other result.
            /// </summary>
            MMSYSERR_NOERROR = 0,
            MMSYSERR_ERROR = 1,
            MMSYSERR_BADDEVICEID = 2,
            MMSYSERR_NOTENABLED = 3,
            MMSYSERR_ALLOCATED = 4,
            MMSYSERR_INVALHANDLE = 5,
            MMSYSERR_NODRIVER = 6,
            MMSYSERR_NOMEM = 7,
            MMSYSERR_NOTSUPPORTED = 8,
            /// <summary>
            /// No member has value 9, so casting a 9 gives an unnamed enum value.
            /// </summary>
            MMSYSERR_INVALFLAG = 10,
            MMSYSERR_INVALPARAM = 11,
            /// <summary>
            /// MIDI-specific errors start at 64, separate from the general system range above.
            /// </summary>
            MIDIERR_UNPREPARED = 64,
            MIDIERR_STILLPLAYING = 65,
            MIDIERR_NOMAP = 66,
            MIDIERR_NOTREADY = 67,
            MIDIERR_NODEVICE = 68,
            MIDIERR_INVALIDSETUP = 69,
            MIDIERR_BADOPENMODE = 70,
            MIDIERR_DONT_CONTINUE = 71
        }
    }
}
