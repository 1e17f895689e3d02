/*
 * Declares the winmm calls used to count MIDI devices, read an output device's capabilities, and
 * open, send short messages to, reset and close an output port; the int results map onto
 * Midi_SructConst.Result.
 */
using System;
using System.Runtime.InteropServices;

namespace Footswitch
{
    /// <summary>
    /// winmm.dll MIDI output functions
    /// </summary>
    static class Midi_API
    {
        [DllImport("winmm.dll")]
        public static extern UInt32 midiOutGetNumDevs();
        [DllImport("winmm.dll")]
        public static extern UInt32 midiInGetNumDevs();
        /// <summary>
        /// Ansi matches the device name layout in MIDIOUTCAPS; cbMidiOutCaps is expected to be
        /// Marshal.SizeOf of that struct.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        public static extern UInt32 midiOutGetDevCaps(int uDeviceID, out Midi_SructConst.MIDIOUTCAPS lpMidiOutCaps, UInt32 cbMidiOutCaps);
        [DllImport("winmm.dll")]
        public static extern int midiOutOpen(out IntPtr lphmo, int uDeviceID, IntPtr dwCallback, IntPtr dwInstance, int dwFlags);
        [DllImport("winmm.dll")]
        public static extern int midiOutShortMsg(IntPtr hmo, int dwMsg);
        [DllImport("winmm.dll")]
        public static extern int midiOutReset(IntPtr hmo);
        [DllImport("winmm.dll")]
        public static extern int midiOutClose(IntPtr hmo);
    }
}
