/*
 * Holds the registry key paths, the footswitch hotkeys, the byte codes above the MIDI range and
 * the text and value lists behind the editor's combo boxes. The static constructor fills every
 * list once, on first use of the class, so their order is fixed. MyBindTo_Txt is added in BIND_TO
 * value order, so each bind type's value is also its list index.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MyConstanted.Constanted;

namespace Lay_out
{
    /// <summary>
    /// Registry keys, pedal keys and the lists behind the combo boxes.
    /// </summary>
    static class MyConst
    {
        public const string BaseKeyMini = "SOFTWARE\\Footswitch";
        public const string BaseKey = BaseKeyMini + "\\Profiles";
        /// <summary>
        /// Ends in a space, so callers append only the profile's own suffix.
        /// </summary>
        public const string BaseKeySub = BaseKey + "\\Profile ";

        /// <summary>
        /// Keys the footswitch sends, in button order: Btn1 Down, Btn1 Up, Btn2 Down, Btn2 Up.
        /// </summary>
        public enum FootKeyPress
        {
            /// <summary>
            /// Each member joins the modifier flags and the key code in one Keys value, so a single
            /// number names the whole chord.
            /// </summary>
            Btn1_Down = (int)(Keys.Control | Keys.Shift | Keys.F9),
            Btn1_Up = (int)(Keys.Control | Keys.Shift | Keys.F10),
            Btn2_Down = (int)(Keys.Control | Keys.Shift | Keys.F11),
            Btn2_Up = (int)(Keys.Control | Keys.Shift | Keys.F12)
        }

        /// <summary>
        /// Atom names of the hotkeys, Convert.ToString of each FootKeyPress key, same order.
        /// </summary>
        public static readonly string[] FootKeyPressStr = new string[]
        {
            Convert.ToString((Keys)FootKeyPress.Btn1_Down),
            Convert.ToString((Keys)FootKeyPress.Btn1_Up),
            Convert.ToString((Keys)FootKeyPress.Btn2_Down),
            Convert.ToString((Keys)FootKeyPress.Btn2_Up)
        };

        /// <summary>
        /// Column of the profile name in the profile grid.
        /// </summary>
        public const int CurrentCellTextBox = 1;

        // Above the MIDI range 0..127
        public const byte Off = 128;
        /// <summary>
        /// Increment and Decrement share the byte with MIDI values 0..127, so one field can hold
        /// either a value or a mode.
        /// </summary>
        public const byte Increment = 129;
        public const byte Decrement = 130;

        /// <summary>
        /// Each list holds BaseLst entries pairing display text with a value.
        /// </summary>
        public static ArrayList Device = new ArrayList();
        public static ArrayList MyBindTo_Txt = new ArrayList();
        public static ArrayList MyBindTo_KeyCode_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_Channel_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_CommandNames_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_KEYNames_Txt = new ArrayList();
        /// <summary>
        /// Both program lists carry values 0..127; _0 labels them from 0 and _1 from 1, matching
        /// the two Invers choices.
        /// </summary>
        public static ArrayList MyBindTo_MIDI_PatchNames_0_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_PatchNames_1_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_ControlNames_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_Value2_Txt = new ArrayList();
        public static ArrayList MyBindTo_MIDI_ProgChValue2_Txt = new ArrayList();
        /// <summary>
        /// Filled at run time with the MIDI ports of this PC.
        /// </summary>
        public static ArrayList MidiDevice = new ArrayList();

        static MyConst()
        {
            // Values are pedal counts, stored as bytes.
            Device.Add(new BaseLst("Footswitch, 1 pedal", (byte)1));
            Device.Add(new BaseLst("Footswitch, 2 pedals", (byte)2));

            MyBindTo_Txt.Add(new BaseLst("New", BIND_TO.BIND_TO_NEW));
            MyBindTo_Txt.Add(new BaseLst("Mouse", BIND_TO.BIND_TO_MOUSE_BTN));
            MyBindTo_Txt.Add(new BaseLst("Keyboard", BIND_TO.BIND_TO_KEYB));
            MyBindTo_Txt.Add(new BaseLst("Delay", BIND_TO.BIND_TO_DELAY));
            MyBindTo_Txt.Add(new BaseLst("MIDI", BIND_TO.BIND_TO_MIDI));

            // Names of the keys before the digits, in VirtualKeys order; the others are named by
            // their code: "0", "A", "F1".
            string[] KeyNames = { "Backspace", "Tab", "Enter", "Esc", "Space", "Page Up", "Page Down", "End", "Home",
                "Left", "Up", "Right", "Down", "Insert", "Delete" };
            // Enum.GetValues returns members sorted by value, so KeyNames must follow that order.
            foreach (VirtualKeys key in Enum.GetValues(typeof(VirtualKeys)))
            {
                int i = MyBindTo_KeyCode_Txt.Count;
                // Substring(3) drops the first three characters of the member name, so every
                // member past the table needs a name at least three characters long or Substring
                // throws.
                MyBindTo_KeyCode_Txt.Add(new BaseLst(i < KeyNames.Length ? KeyNames[i] : key.ToString().Substring(3), key));
            }

            MyBindTo_MIDI_CommandNames_Txt.Add(new BaseLst("None", MIDI_CommandNames.MIDI_Null));
            MyBindTo_MIDI_CommandNames_Txt.Add(new BaseLst("Note Off", MIDI_CommandNames.MIDI_KEYOFF));
            MyBindTo_MIDI_CommandNames_Txt.Add(new BaseLst("Note On", MIDI_CommandNames.MIDI_KEYON));
            MyBindTo_MIDI_CommandNames_Txt.Add(new BaseLst("Control Change", MIDI_CommandNames.MIDI_CtrlChan));
            MyBindTo_MIDI_CommandNames_Txt.Add(new BaseLst("Program Change", MIDI_CommandNames.MIDI_ProgChan));

            // Note names by pitch class; the octave comes from i / 12 - 1.
            string[] Notes = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
            // Unnamed controller slots stay null, which concatenates as nothing; the Trim below
            // then drops the trailing space.
            string[] Controls = new string[128];
            Controls[0] = "Bank Select"; Controls[1] = "Modulation"; Controls[2] = "Breath";
            Controls[4] = "Foot"; Controls[5] = "Portamento Time"; Controls[6] = "Data Entry";
            Controls[7] = "Volume"; Controls[8] = "Balance"; Controls[10] = "Pan";
            Controls[11] = "Expression"; Controls[64] = "Sustain"; Controls[65] = "Portamento";
            Controls[66] = "Sostenuto"; Controls[67] = "Soft Pedal"; Controls[91] = "Reverb";
            Controls[93] = "Chorus"; Controls[120] = "All Sound Off";
            Controls[121] = "Reset All Controllers"; Controls[123] = "All Notes Off";

            MyBindTo_MIDI_Value2_Txt.Add(new BaseLst("Off", Off));
            MyBindTo_MIDI_Value2_Txt.Add(new BaseLst("Increment", Increment));
            MyBindTo_MIDI_Value2_Txt.Add(new BaseLst("Decrement", Decrement));
            // Copied before the loop, so the Program Change list gets only Off, Increment and
            // Decrement, while the Control Change list also gets 0..127.
            MyBindTo_MIDI_ProgChValue2_Txt.AddRange(MyBindTo_MIDI_Value2_Txt);

            for (int i = 0; i < 128; i++)
            {
                // Channels show as 1..16 for values 0..15.
                if (i < 16) MyBindTo_MIDI_Channel_Txt.Add(new BaseLst((i + 1).ToString(), (byte)i));
                // Note 60 gives C4 (60 % 12 = 0, 60 / 12 - 1 = 4); note 0 gives C-1.
                MyBindTo_MIDI_KEYNames_Txt.Add(new BaseLst(Notes[i % 12] + (i / 12 - 1).ToString(), (byte)i));
                MyBindTo_MIDI_PatchNames_0_Txt.Add(new BaseLst(i.ToString(), (byte)i));
                MyBindTo_MIDI_PatchNames_1_Txt.Add(new BaseLst((i + 1).ToString(), (byte)i));
                // 7 gives "7 Volume"; 3 has no name and gives "3" after Trim.
                MyBindTo_MIDI_ControlNames_Txt.Add(new BaseLst((i.ToString() + " " + Controls[i]).Trim(), (byte)i));
                // After the three modes come values 0..127, so one byte selects either a mode or a
                // toggle value.
                MyBindTo_MIDI_Value2_Txt.Add(new BaseLst(i.ToString(), (byte)i));
            }
        }
    }
}
