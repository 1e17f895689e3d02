/*
 * Checks how profiles are kept: saved to and loaded from the registry, exported to and imported
 * from a file, reordered, inserted and deleted in ProfileArr, and shown in the main window's combo
 * box and tray menu. Most tests run the program through ProgramRun and reach its private fields
 * and handlers by reflection, then return a string that the test compares. Dispose cleans the
 * registry after every test, so the next Run seeds a fresh "Seed" profile. Test parallelization is
 * turned off because all tests share the registry and start the program in application domains.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lay_out;
using Utilitaires;
using MyConstanted.Constanted;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Footswitch.Tests
{
    public class ProfileTests : IDisposable
    {
        /// <summary>
        /// Sets fields away from their defaults wherever it can: a non-Latin name, a disabled
        /// profile, Ctrl and Alt modifiers, window caption and class filters, a disabled bind, an
        /// inverted program change, and a default and active profile of 1 with auto switch on. A
        /// round trip that dropped any of these would change the description.
        /// </summary>
        private static ProfileArr TwoProfiles()
        {
            ProfileArr Arr = new ProfileArr();
            LayoutArrayButton First = new LayoutArrayButton();
            First.NameProfile = "Песни";
            // This is the only field in the whole method whose value is a lowercase boolean false.
            First.EnableProfile = false;
            First.MidiPort = "MIDI Mapper";
            LayoutBind Key = Profiles.Key(VirtualKeys.VK_F5, true);
            Key.KeyPrs_Ctrlval = true;
            Key.KeyPrs_Altval = true;
            Key.Comment = "Запись";
            // Button 0 gets a key bind followed by a 1500 ms delay.
            Profiles.Button(First, 0, true, "notepad.exe", Key, Profiles.Delay(1500));
            LayoutBind Click = Profiles.Click("0x00140010");
            Click.CAPTION_chkBox = true;
            Click.MouseBtn_WindowCaption = "Untitled";
            Click.CLASS_chkBox = true;
            Click.MouseBtn_WindowClass = "Edit";
            Click.EnableBind = false;
            Profiles.Button(First, 3, false, "xev", Click);
            Arr.Add(First);

            LayoutArrayButton Second = new LayoutArrayButton();
            Second.NameProfile = "Stage";
            Second.CloneApp = true;
            Second.NumberChange = 9;
            Second.MidiPort = "Stand-in MIDI Out";
            // A program change down from 12, with its first inverse flag set just below.
            LayoutBind Program = Profiles.Midi(MIDI_CommandNames.MIDI_ProgChan, 12, 0, MyConst.Decrement);
            Program.MidiMes_Invers_1 = true;
            // Three MIDI binds of different kinds land on one button, keeping their order.
            Profiles.Button(Second, 1, false, "Reaper.exe",
                Profiles.Midi(MIDI_CommandNames.MIDI_KEYON, 60, 100, MyConst.Off),
                Profiles.Midi(MIDI_CommandNames.MIDI_CtrlChan, 7, 0, 127), Program);
            Profiles.Button(Second, 2, false, "obs", Profiles.Midi(MIDI_CommandNames.MIDI_KEYOFF, 61, 5, MyConst.Increment));
            Arr.Add(Second);

            // Default_Profil, Active_Profil and AutoSwitch are not part of Profiles.Describe, so
            // they are appended here.
            Arr.Default_Profil = 1;
            Arr.Active_Profil = 1;
            Arr.AutoSwitch = true;
            return Arr;
        }

        private static string Describe(ProfileArr Arr)
        {
            // The result is the profiles' text followed by, for example, "1 1 True" for
            // TwoProfiles.
            return Profiles.Describe(Arr.ProfArr) + Arr.Default_Profil + " " + Arr.Active_Profil + " " + Arr.AutoSwitch;
        }

        [Fact]
        public void SavedProfilesComeBackWithEveryField()
        {
            // Save and Load run inside the program's domain, and both descriptions are joined with
            // a separator that is split apart again below.
            string[] Result = ProgramRun.Run(Form =>
            {
                ProfileArr Saved = TwoProfiles();
                Saved.Save();
                ProfileArr Loaded = new ProfileArr();
                Loaded.Load();
                return Describe(Saved) + "\n=\n" + Describe(Loaded);
            }).Split(new[] { "\n=\n" }, StringSplitOptions.None);

            Assert.Equal(2, Result.Length);
            // This confirms the description includes bind properties such as Comment, so the
            // equality check below does compare them.
            Assert.Contains("Запись", Result[0]);
            Assert.Equal(Result[0], Result[1]);
        }

        [Fact]
        public void TheWindowLoadsEachProfileWithItsOwnMidiPortAndTheDefault()
        {
            string Ports = ProgramRun.Run(Form =>
            {
                ProfileArr Saved = new ProfileArr();
                foreach (string Port in new[] { "Stand-in MIDI Out", "MIDI Mapper" })
                {
                    LayoutArrayButton Profile = new LayoutArrayButton();
                    Profile.MidiPort = Port;
                    // Count == 0 is true only for the first profile added, so only the first is
                    // enabled.
                    Profile.EnableProfile = Saved.ProfArr.Count == 0;
                    Saved.Add(Profile);
                }
                Saved.Active_Profil = 0;
                Saved.Default_Profil = 1;
                Saved.Save();
                // LoadProfile re-reads the registry into the window, replacing the Seed profile
                // that Run wrote.
                ProgramRun.Call(Form, "LoadProfile");
                ProfileArr Loaded = (ProfileArr)ProgramRun.Field(Form, "MyProfileArr");
                ListBox Info = (ListBox)ProgramRun.Field(Form, "lstBox_MidiPortInfo");
                return string.Join("|", Loaded.ProfArr.Select(p => p.MidiPort)) + "|" + ((ComboBox)ProgramRun.Field(Form, "cboDefault")).SelectedIndex
                    + "|" + Info.Items[Info.Items.Count - 1];
            });

            // Expected: each profile keeps its own port, the default combo shows index 1, and the
            // device info list ends with a capability line.
            Assert.Equal("Stand-in MIDI Out|MIDI Mapper|1|Optional functionality supported by the device: Supports volume control", Ports);
        }

        [Fact]
        public void ExportedProfilesImportAsTheyWere()
        {
            string[] Result = ProgramRun.Run(Form =>
            {
                ProfileArr Saved = TwoProfiles();
                string File = Path.GetTempFileName();
                // The temporary file is deleted before comparing, so only what Import returned is
                // checked.
                Saved.Export(File);
                BindingList<LayoutArrayButton> Imported = Saved.Import(File);
                System.IO.File.Delete(File);
                return Profiles.Describe(Saved.ProfArr) + "\n=\n" + Profiles.Describe(Imported);
            }).Split(new[] { "\n=\n" }, StringSplitOptions.None);

            Assert.Equal(2, Result.Length);
            Assert.Equal(Result[0], Result[1]);
        }

        [Fact]
        public void UpOnTheLastProfileSwapsItInTheWindow()
        {
            string Shown = ProgramRun.Run(Form =>
            {
                // The window starts with the Seed profile; Add appends "New profile" after it.
                ProgramRun.Call(Form, "Profilbox_btnAdd_Click", Form, EventArgs.Empty);
                ComboBox Default = (ComboBox)ProgramRun.Field(Form, "cboDefault");
                Default.SelectedIndex = 0;
                // Up moves "New profile" from index 1 to index 0, above Seed.
                ProgramRun.Call(Form, "Profilbox_btnUp_Click", Form, EventArgs.Empty);
                ProfileArr Arr = (ProfileArr)ProgramRun.Field(Form, "MyProfileArr");
                ContextMenuStrip Tray = (ContextMenuStrip)ProgramRun.Field(Form, "MenuProfile_forTray");
                return string.Join("|", Arr.ProfArr.Select(p => p.NameProfile)) + "/" + string.Join("|", Default.Items.Cast<string>())
                    + "/" + string.Join("|", Tray.Items.Cast<ToolStripItem>().Select(t => t.Text)) + "/" + Arr.Default_Profil + Default.SelectedIndex;
            });

            // The order "New profile|Seed" holds in the array, the combo box and the tray menu.
            // The closing "11" is Default_Profil 1 followed by SelectedIndex 1: the default
            // followed Seed from index 0 to 1.
            Assert.Equal("New profile|Seed/New profile|Seed/New profile|Seed/11", Shown);
        }

        [Fact]
        public void DeletingTheOnlyProfileLeavesAnEmptyList()
        {
            string Left = ProgramRun.Run(Form =>
            {
                ProfileArr Arr = (ProfileArr)ProgramRun.Field(Form, "MyProfileArr");
                // The Seed profile is the only one, so deleting the active profile empties both
                // the array and the tray menu.
                Arr.Del(Arr.Active_Profil.Value);
                return Arr.ProfArr.Count + "/" + ((ContextMenuStrip)ProgramRun.Field(Form, "MenuProfile_forTray")).Items.Count;
            });

            Assert.Equal("0/0", Left);
        }

        [Fact]
        public void ListRulesKeepNamesAndDefaultInStep()
        {
            ProfileArr Arr = new ProfileArr();
            foreach (string Name in new[] { "A", "B", "C" })
            {
                LayoutArrayButton Profile = new LayoutArrayButton();
                Profile.NameProfile = Name;
                Arr.Add(Profile);
            }
            // Gives the profile names and the names list _DefProfile, which must stay in the same
            // order.
            Func<string> Names = () => string.Join("", Arr.ProfArr.Select(p => p.NameProfile)) + "/" + string.Join("", Arr._DefProfile.Cast<string>());

            Arr.Default_Profil = 2;
            // Up(2) moves C above B and returns 1, its new index, and the default follows C from 2
            // to 1.
            Assert.Equal(1, Arr.Up(2));
            Assert.Equal("ACB/ACB", Names());
            Assert.Equal(1, Arr.Default_Profil);

            // Down(0) moves A below C, giving CAB, and the default C moves to 0.
            Assert.Equal(1, Arr.Down(0));
            Assert.Equal("CAB/CAB", Names());
            Assert.Equal(0, Arr.Default_Profil);

            // Up on the first profile returns -1; Down on the last returns its own index, 2.
            // Neither changes the order.
            Assert.Equal(-1, Arr.Up(0));
            Assert.Equal(2, Arr.Down(2));
            Assert.Equal("CAB/CAB", Names());

            LayoutArrayButton D = new LayoutArrayButton();
            D.NameProfile = "D";
            // Inserting D at 0 pushes the default C from 0 to 1.
            Assert.Equal(0, Arr.Ins(0, D));
            Assert.Equal("DCAB/DCAB", Names());
            Assert.Equal(1, Arr.Default_Profil);
            // Index 4 equals the count here, and Ins refuses it with -1.
            Assert.Equal(-1, Arr.Ins(4, D));

            // Deleting C, the default, leaves no default: -1.
            Assert.Equal(0, Arr.Del(1));
            Assert.Equal("DAB/DAB", Names());
            Assert.Equal(-1, Arr.Default_Profil);
            // Index 3 is out of range for three profiles.
            Assert.Equal(-1, Arr.Del(3));

            Arr.Default_Profil = 2;
            // Deleting A shifts the default B from 2 to 1; this call returns -1 where Del(1)
            // returned 0.
            Assert.Equal(-1, Arr.Del(0));
            Assert.Equal("AB/AB", Names());
            Assert.Equal(1, Arr.Default_Profil);

            // Clear empties both the profiles and the names list.
            Arr.Clear();
            Assert.Equal("/", Names());
        }

        [Fact]
        public void AProfileIsAddedWithNoMidiPortListed()
        {
            string Port = ProgramRun.Run(Form =>
            {
                // With the device list emptied, a new profile gets an empty port name instead of a
                // listed one.
                MyConst.MidiDevice.Clear();
                ProgramRun.Call(Form, "Profilbox_btnAdd_Click", Form, EventArgs.Empty);
                ProfileArr Arr = (ProfileArr)ProgramRun.Field(Form, "MyProfileArr");
                return Arr.ProfArr.Count + "[" + Arr.ProfArr[1].MidiPort + "]";
            });

            // Two profiles: the Seed one and the new one, whose port is empty.
            Assert.Equal("2[]", Port);
        }

        [Fact]
        public void FirstMainStaysWithItsButtonWhenTheProfileChanges()
        {
            string FirstMain = ProgramRun.Run(Form =>
            {
                ProfileArr Arr = (ProfileArr)ProgramRun.Field(Form, "MyProfileArr");
                ProgramRun.Call(Form, "Profilbox_btnAdd_Click", Form, EventArgs.Empty);
                // Marks button 0 of the new profile as first main, then switches to the Seed
                // profile.
                Arr.ProfArr[1].ButtonArr[0].FirstMain = true;
                Arr.Active_Profil = 0;
                // Clicking a button radio while the Seed profile is active must leave the other
                // profile's first-main flags alone.
                ProgramRun.Call(Form, "rdobtn_Click", ProgramRun.Field(Form, "rdobtn_03_Btn2_Up"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Arr.Active_Profil = 1;
                return string.Join("", Arr.ProfArr[1].ButtonArr.Select(b => b.FirstMain ? 1 : 0));
            });

            // One flag per button: only button 0 of profile 1 stays marked.
            Assert.Equal("1000", FirstMain);
        }

        [Fact]
        public void TheDelayBoxPutsPastedTextInRange()
        {
            string Delays = ProgramRun.Run(Form =>
            {
                // The delay bind holds a key of the key list: Mono validates the hidden key combo
                // too at the close.
                LayoutBind Delay = Profiles.Delay(100);
                Delay.KeyPrs_Codeval = VirtualKeys.VK_A;
                ProfileArr Saved = new ProfileArr();
                LayoutArrayButton Profile = new LayoutArrayButton();
                Profiles.Button(Profile, 0, false, "xev", Delay);
                Saved.Add(Profile);
                Saved.Active_Profil = 0;
                Saved.Save();
                ProgramRun.Call(Form, "LoadProfile");
                TextBox Box = (TextBox)ProgramRun.Field(Form, "grpDelay_tbox");
                LayoutBind Bind = (LayoutBind)((BindingSource)ProgramRun.Field(Form, "layoutBindBindingSource")).Current;
                string Seen = "";
                foreach (string Pasted in new[] { "12a", "123456789012" })
                {
                    Box.Text = Pasted;
                    Seen += Box.Text + " " + Bind.Delay_val + "|";
                }
                return Seen;
            });

            // "12a" shows as 0 in the box while the bind keeps 100. "123456789012" is capped at
            // 20000 in both the box and the bind.
            Assert.Equal("0 100|20000 20000|", Delays);
        }

        [Fact]
        public void AStoredVersionOfSeveralDigitsIsToldApart()
        {
            ModifyRegistry Reg = new ModifyRegistry();
            Reg.SubKey = MyConst.BaseKey;
            // With a version already stored, Seed adds no profile. The program compares this
            // stored version with its own assembly version.
            Reg.Write("Assembly Version", "1.0.10.0");
            // The resource text is read inside the program's domain so it matches the box text
            // exactly.
            string Told = ProgramRun.Run(Form => global::Footswitch.Properties.Resources.VersionNotReestry);

            // The message must be one of the boxes closed before the job, each ending with "\n".
            Assert.Contains(Told + "\n", ProgramRun.Boxes);
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test, so this runs after every test.
            ProgramRun.Clean();
        }
    }
}
