/*
 * Drives the built program end to end on an X display. A shared fixture saves one profile to the
 * registry, opens xev as the window in front, starts the program under mono and collects
 * everything xev and the program print. Tests press pedal buttons through a stub script and check
 * xev's key and button events and the MIDI lines the program writes. Other tests start a second
 * copy through ProgramRun while the first keeps running. Because all tests share one fixture, the
 * running program's state carries over between them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lay_out;
using MyConstanted.Constanted;
using Xunit;

namespace Footswitch.Tests
{
    /// <summary>
    /// The program runs as a user starts it, with one saved profile for xev; the pedal stand-in
    /// presses its buttons on the X display.
    /// </summary>
    public class PedalFixture : IDisposable
    {
        public readonly string Repo;
        private readonly Process Xev;
        private readonly Process Program;
        private readonly StringBuilder XevText = new StringBuilder();
        private readonly StringBuilder ErrText = new StringBuilder();

        public PedalFixture()
        {
            // The repository root is four directories above the build output; Pedal finds the
            // stubs folder under it.
            Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            ProgramRun.Clean();
            // The program is started once only to save the profile into the registry that Clean
            // has just emptied. The job returns "", so an exception text would fail this check.
            Assert.Equal("", ProgramRun.Run(Form => { PedalProfile().Save(); return ""; }));

            // The geometry 300x200+880+60 covers x 880 to 1180 and y 60 to 260.
            Xev = Start("xev", "-geometry 300x200+880+60", XevText);
            // xev prints Expose once its window is shown, so the pointer move below lands on a
            // real window.
            Wait(() => Xev_Output.Contains("Expose"));
            // The point (1000, 150) lies inside xev's window, which keeps xev as the program in
            // front.
            Run("xdotool", "mousemove 1000 150");

            // Standard output and standard error both go into ErrText, which Midi_Output reads.
            Program = Start("mono", "Footswitch.exe", ErrText);
            // The keys are the program's once it has registered them: until then they reach xev.
            for (int i = 0; i < 30 && !Xev_Output.Contains("keysym 0x41, A"); i++)
            {
                // The pedal is pressed up to 30 times, waiting up to one second after each press,
                // until xev shows the A key.
                Pedal(0);
                Wait(() => Xev_Output.Contains("keysym 0x41, A"), 1000);
            }
            // 92 3C 64 is a MIDI note-on whose note is 60 (3C) and velocity 100 (64), from button
            // 0's last bind.
            Wait(() => Midi_Output.Contains("92 3C 64"));
        }

        /// <summary>
        /// Button 0 sends to the program in front; the others to their first application.
        /// </summary>
        private static ProfileArr PedalProfile()
        {
            ProfileArr Arr = new ProfileArr();
            LayoutArrayButton Profile = new LayoutArrayButton();
            Profile.NameProfile = "Pedal";
            // The tests expect the low digit 2 in every status byte they check: 92, B2 and C2.
            Profile.NumberChange = 2;
            Profile.MidiPort = "Stand-in MIDI Out";
            Profiles.Button(Profile, 0, false, "xev", Profiles.Key(VirtualKeys.VK_A, true), Profiles.Click("0x00140010"),
                Profiles.Delay(100), Profiles.Midi(MIDI_CommandNames.MIDI_KEYON, 60, 100, MyConst.Off));
            // Starts at 126. The tests expect 7E, 7F and then 00 as the value steps past 127.
            Profiles.Button(Profile, 1, true, "xev", Profiles.Midi(MIDI_CommandNames.MIDI_CtrlChan, 7, 126, MyConst.Increment));
            Profiles.Button(Profile, 2, true, "xev", Profiles.Midi(MIDI_CommandNames.MIDI_CtrlChan, 7, 126, MyConst.Decrement));
            // The controller 64 bind (hex 40) alternates between 0 and 127, and the program change
            // counts up from 5.
            Profiles.Button(Profile, 3, true, "xev", Profiles.Midi(MIDI_CommandNames.MIDI_CtrlChan, 64, 0, 127),
                Profiles.Midi(MIDI_CommandNames.MIDI_ProgChan, 5, 0, MyConst.Increment));
            Arr.Add(Profile);
            Arr.Active_Profil = 0;
            return Arr;
        }

        public string Xev_Output
        {
            // This locks the same builder the output handler appends under, so a read never
            // overlaps an append.
            get { lock (XevText) return XevText.ToString(); }
        }

        public string Midi_Output
        {
            get { lock (ErrText) return ErrText.ToString(); }
        }

        /// <summary>
        /// Presses pedal button N and returns the MIDI lines that follow it.
        /// </summary>
        public string Press(int N, int Lines)
        {
            int Before = Midi_Output.Length;
            Pedal(N);
            // With Lines = 1, one new line "X\n" splits into two parts, which is more than 1, so
            // the wait ends once a full line has arrived.
            Wait(() => Midi_Output.Substring(Before).Split('\n').Length > Lines);
            return Midi_Output.Substring(Before);
        }

        private void Pedal(int N)
        {
            Run(Path.Combine(Repo, "stubs", "pedal"), N.ToString());
        }

        public static void Wait(Func<bool> Done, int Ms = 10000)
        {
            // Polls every 50 ms, Ms / 50 times: 200 polls with the default. On timeout it returns
            // quietly, and the caller's asserts report the failure.
            for (int i = 0; i < Ms / 50 && !Done(); i++) Thread.Sleep(50);
        }

        private static void Run(string File, string Args)
        {
            // Waiting for the stub to exit means the press has been sent before any Wait starts
            // polling.
            Process.Start(new ProcessStartInfo(File, Args) { UseShellExecute = false }).WaitForExit();
        }

        private static Process Start(string File, string Args, StringBuilder Output)
        {
            ProcessStartInfo Info = new ProcessStartInfo(File, Args);
            Info.UseShellExecute = false;
            Info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Info.RedirectStandardOutput = true;
            Info.RedirectStandardError = true;
            Process P = new Process();
            P.StartInfo = Info;
            // Both streams share this handler, and events arrive on other threads, hence the lock.
            // A null Data marks the end of a stream and is skipped.
            DataReceivedEventHandler Add = (s, e) => { if (e.Data != null) lock (Output) Output.AppendLine(e.Data); };
            P.OutputDataReceived += Add;
            P.ErrorDataReceived += Add;
            P.Start();
            P.BeginOutputReadLine();
            P.BeginErrorReadLine();
            return P;
        }

        public void Dispose()
        {
            // The program is killed before xev; Clean then removes the saved profile.
            Program.Kill();
            Xev.Kill();
            ProgramRun.Clean();
        }
    }

    public class PedalTests : IClassFixture<PedalFixture>
    {
        private readonly PedalFixture Desk;

        public PedalTests(PedalFixture Fixture)
        {
            Desk = Fixture;
        }

        [Fact]
        public void PedalRunsTheButtonsBindsInTheProgramInFront()
        {
            // The click bind runs after the key bind, so its coordinates can show up after the
            // fixture has already seen the A.
            PedalFixture.Wait(() => Desk.Xev_Output.Contains("(16,20)"));
            Assert.Contains("keysym 0x41, A", Desk.Xev_Output);
            Assert.Contains("ButtonPress event", Desk.Xev_Output);
            Assert.Contains("(16,20)", Desk.Xev_Output);
            Assert.Contains("Stand-in MIDI Out: 92 3C 64", Desk.Midi_Output);
        }

        [Fact]
        public void IncrementAndDecrementWrapAround()
        {
            // Each press yields one controller 7 line on channel 2: 7E is 126 and 7F is 127.
            Assert.Contains("B2 07 7E", Desk.Press(1, 1));
            Assert.Contains("B2 07 7F", Desk.Press(1, 1));
            // The step past 127 gives 00.
            Assert.Contains("B2 07 00", Desk.Press(1, 1));
            // The decrement button goes down from here: 7F, then 7E.
            Assert.Contains("B2 07 7F", Desk.Press(2, 1));
            Assert.Contains("B2 07 7E", Desk.Press(2, 1));
        }

        [Fact]
        public void ToggleAlternatesAndProgramCounts()
        {
            // Each press of button 3 gives two lines: the controller toggle and the program
            // change.
            string First = Desk.Press(3, 2);
            Assert.Contains("B2 40 00", First);
            Assert.Contains("C2 05 00", First);
            string Second = Desk.Press(3, 2);
            // The second press toggles to 127 (7F) and counts the program up from 5 to 6.
            Assert.Contains("B2 40 7F", Second);
            Assert.Contains("C2 06 00", Second);
            Assert.Contains("B2 40 00", Desk.Press(3, 2));
        }

        [Fact]
        public void TestBindAndF5SendFromTheWindow()
        {
            // Counts only the names added from here on, since the fixture and the other tests have
            // already sent A keys.
            int Before = Count(Desk.Xev_Output, "keysym 0x41, A");
            // A second copy of the program runs in its own domain; its test-bind menu item and its
            // F5 key each send the bind to xev.
            string Result = ProgramRun.Run(Form =>
            {
                ProgramRun.Call(Form, "MenuBindTestBind_Click", null, EventArgs.Empty);
                ProgramRun.Call(Form, "Footswitch_KeyUp", Form, new KeyEventArgs(Keys.F5));
                return "";
            });

            // xev names the key at its press and at its release: two sends, four names.
            Assert.Equal("", Result);
            // Waits for four new names, then checks that there are not more than four.
            PedalFixture.Wait(() => Count(Desk.Xev_Output, "keysym 0x41, A") >= Before + 4);
            Assert.Equal(Before + 4, Count(Desk.Xev_Output, "keysym 0x41, A"));
        }

        [Fact]
        public void AutoSwitchTakesTheProfileThatListsTheProgramInFront()
        {
            // The count taken before the run isolates this test's B key.
            int Before = Count(Desk.Xev_Output, "keysym 0x42, B");
            string Active = ProgramRun.Run(Form =>
            {
                ProfileArr Saved = new ProfileArr();
                // Only the second profile lists xev, the program in front.
                foreach (string App in new[] { "gedit", "xev" })
                {
                    LayoutArrayButton Profile = new LayoutArrayButton();
                    Profiles.Button(Profile, 0, false, App, Profiles.Key(VirtualKeys.VK_B, true));
                    Saved.Add(Profile);
                }
                Saved.Active_Profil = 0;
                Saved.AutoSwitch = true;
                Saved.Save();
                ProgramRun.Call(Form, "LoadProfile");
                // Feeds the first foot key's press message straight into the handler, as a pedal
                // press would.
                ProgramRun.Call(Form, "ProbEventMsg", MyConst.FootKeyPressStr[0]);
                return ((ProfileArr)ProgramRun.Field(Form, "MyProfileArr")).Active_Profil.ToString();
            });

            // Active profile 1 is the one that lists xev.
            Assert.Equal("1", Active);
            PedalFixture.Wait(() => Count(Desk.Xev_Output, "keysym 0x42, B") > Before);
            // One press and one release give two B names.
            Assert.Equal(Before + 2, Count(Desk.Xev_Output, "keysym 0x42, B"));
        }

        [Fact]
        public void ASecondStartSaysThePedalKeysAreTaken()
        {
            // The fixture's copy already holds the pedal keys, so this copy comes up with boxes,
            // which ProgramRun closes before the empty job runs.
            Assert.Equal("", ProgramRun.Run(Form => ""));
            // Boxes has one line per closed box; four are expected.
            Assert.Equal(4, ProgramRun.Boxes.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void ResetSendsAllNotesOff()
        {
            // The reset's MIDI line is written by native code to standard error, so NativeStderr
            // captures it instead of the fixture's output.
            string Midi = ProgramRun.Run(Form => ProgramRun.NativeStderr(() => ProgramRun.Call(Form, "ResetMidiBtn_Click", null, EventArgs.Empty)));
            // B0 7B 00 is controller 123 on channel 0, which MIDI defines as All Notes Off.
            Assert.Contains("Stand-in MIDI Out: B0 7B 00", Midi);
        }

        private static int Count(string Text, string Part)
        {
            // Splitting on Part gives one more piece than there are occurrences: "xAyA" split on
            // "A" gives three pieces, so the count is 2.
            return Text.Split(new[] { Part }, StringSplitOptions.None).Length - 1;
        }
    }
}
