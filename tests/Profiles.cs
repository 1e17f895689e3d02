/*
 * Builds test profiles and describes them as text. Key, Click, Delay and Midi each make one bind
 * of a single kind, and Button attaches binds and one application name to an existing button of a
 * profile. Describe turns profiles into lines, printing every public property of each bind by
 * reflection, so two descriptions are equal only if the fields match in the same order.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Lay_out;
using MyConstanted.Constanted;

namespace Footswitch.Tests
{
    static class Profiles
    {
        public static LayoutBind Key(VirtualKeys Key, bool Shift)
        {
            LayoutBind Bind = new LayoutBind();
            Bind.BindTo = BIND_TO.BIND_TO_KEYB;
            Bind.KeyPrs_Codeval = Key;
            Bind.KeyPrs_Shiftval = Shift;
            return Bind;
        }

        public static LayoutBind Click(string LParam)
        {
            LayoutBind Bind = new LayoutBind();
            Bind.BindTo = BIND_TO.BIND_TO_MOUSE_BTN;
            Bind.MouseBtn_WindowLParam = LParam;
            return Bind;
        }

        public static LayoutBind Delay(ushort Ms)
        {
            LayoutBind Bind = new LayoutBind();
            Bind.BindTo = BIND_TO.BIND_TO_DELAY;
            Bind.Delay_val = Ms;
            return Bind;
        }

        public static LayoutBind Midi(MIDI_CommandNames Message, byte Data1, byte Data2, byte Value2)
        {
            LayoutBind Bind = new LayoutBind();
            Bind.BindTo = BIND_TO.BIND_TO_MIDI;
            Bind.MidiMes_message = Message;
            Bind.MidiMes_note = Data1;
            Bind.MidiMes_velocity = Data2;
            // Midi fills each field family from the same three numbers, so one call serves note,
            // controller and program messages alike.
            Bind.MidiMes_Param = Data1;
            Bind.MidiMes_Value = Data2;
            Bind.MidiMes_Value2 = Value2;
            Bind.MidiMes_Programm = Data1;
            Bind.MidiMes_ProgChValue2 = Value2;
            return Bind;
        }

        public static void Button(LayoutArrayButton Profile, int Number, bool FirstMain, string App, params LayoutBind[] Binds)
        {
            // The button must already exist in ButtonArr; Number picks it by index, and nothing is
            // added to the array.
            LayoutButton Btn = Profile.ButtonArr[Number];
            Btn.FirstMain = FirstMain;
            AppStr Application = new AppStr();
            Application.ApplicBind = App;
            Btn.ApplicArray.Add(Application);
            // Binds are appended in the order given.
            foreach (LayoutBind Bind in Binds) Btn.BindArray.Add(Bind);
        }

        /// <summary>
        /// Every field of the profiles, read through their properties.
        /// </summary>
        public static string Describe(IEnumerable<LayoutArrayButton> List)
        {
            StringBuilder Text = new StringBuilder();
            foreach (LayoutArrayButton Profile in List)
            {
                // One line per profile, then one block per button with its binds and its
                // applications.
                Text.AppendLine(Profile.NameProfile + "|" + Profile.EnableProfile + "|" + Profile.CloneApp + "|" + Profile.NumberChange + "|" + Profile.MidiPort);
                foreach (LayoutButton Btn in Profile.ButtonArr)
                {
                    Text.AppendLine(" button " + Btn.FirstMain);
                    foreach (LayoutBind Bind in Btn.BindArray) Text.AppendLine("  " + Properties(Bind));
                    foreach (AppStr App in Btn.ApplicArray) Text.AppendLine("  app " + App.ApplicBind);
                }
            }
            return Text.ToString();
        }

        private static string Properties(object Item)
        {
            StringBuilder Text = new StringBuilder();
            foreach (PropertyInfo Property in Item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Byte array properties are left out; every other public instance property is
                // printed as Name=value;.
                if (Property.PropertyType == typeof(byte[])) continue;
                Text.Append(Property.Name + "=" + Property.GetValue(Item, null) + ";");
            }
            return Text.ToString();
        }
    }
}
