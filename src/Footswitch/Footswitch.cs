/*
 * Runs the footswitch editor and dispatcher as one form that lives in the tray. It loads a list of
 * profiles into MyProfileArr, lets the user edit each profile's pedal buttons, their binds
 * (keyboard, mouse, delay, MIDI) and their application lists, and fires those binds when a pedal
 * hotkey arrives. Editing goes through a chain of BindingSources: layoutArrayButtonbindingSource
 * picks the profile, buttonsBindingSource and layoutButtonBindingSource pick the pedal button, and
 * layoutBindBindingSource and appStrBindingSource show that button's binds and applications.
 * Hotkeys registered in the constructor reach WndProc, which hands the button name to
 * ProbEventMsg; it picks a profile either by the foreground executable or from the active profile,
 * and SendBind runs each enabled bind. ProfileArr events keep cboDefault, the profile grid and the
 * tray profile menu in step with the model, Apply saves the model and Cancel reloads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lay_out;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Footswitch.Properties;


namespace Footswitch
{
    /// <summary>
    /// Main Form
    /// </summary>
    public class Footswitch : Form
    {
        /// <summary>
        /// Animates a rectangle between two screen positions; ShowHideAnimated uses it to draw the
        /// window flying to or from the tray area. The animation id argument is passed as the
        /// literal 3 in both directions.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DrawAnimatedRects(IntPtr hwnd, int idAni, [In] ref Importdll.RECT lprcFrom, [In] ref Importdll.RECT lprcTo);
        /// <summary>
        /// Finds a top-level window by class name; ShowHideAnimated uses it with FindWindowEx below
        /// to reach the tray notification area.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Finds a child window by class name under the given parent; a zero result makes
        /// ShowHideAnimated fall back to a computed corner rectangle.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        /// <summary>
        /// Fills the tray rectangle with the screen bounds of the notification area window found by
        /// FindWindowEx.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out Importdll.RECT lpRect);


        /// <summary>
        /// Upper bound for the delay text box; InitializeComponent gives trkTypeDelay the same
        /// Maximum of 20000, so the text box and the track bar share one range.
        /// </summary>
        private const short Delay_tboxmax = 20000;
        /// <summary>
        /// Lower bound for the delay text box; empty or non-numeric text is replaced with this
        /// value.
        /// </summary>
        private const short Delay_tboxmin = 0;

        /// <summary>
        /// Index of the pedal button that ClickProfile shows when a profile is opened. Nothing in
        /// the class assigns it again, so opening a profile always shows button 0.
        /// </summary>
        private byte FirstRdoBtn = 0;
        /// <summary>
        /// One-shot flag: the first "Add" from ProfileArr rebinds layoutArrayButtonbindingSource to
        /// ProfArr and clears it, so later adds leave the binding alone.
        /// </summary>
        private bool DataSrc = true;
        /// <summary>
        /// Index of the pedal button last clicked, parsed from the radio button's Tag in
        /// rdobtn_Click. It stays null until the first click, and App_chkBox_CheckedChanged does
        /// nothing while it is null.
        /// </summary>
        private byte? NumberRdoBtn = null;
        /// <summary>
        /// Name prefix of the tray profile items. AddMenuProfile_forTray names item i "Profile_" +
        /// i, and MenuProfile_forTray_MouseClick strips the prefix to get the index back, so
        /// "Profile_3" gives 3.
        /// </summary>
        private string ProfStr = "Profile_";
        /// <summary>
        /// Clipboard for the application grid. Copy_App stores the current item without calling
        /// Clone, and Paste_App adds a Clone of what is stored; paste is enabled only while it is
        /// non-null.
        /// </summary>
        private AppStr AppStrCopy = null;
        /// <summary>
        /// Clipboard for the bind grid, filled by Copy_Bind and read by Paste_Bind, which adds a
        /// Clone; tabControl_gridBindTo_MouseClick enables Paste only while it is non-null.
        /// </summary>
        private LayoutBind LayoutBindCopy = null;
        /// <summary>
        /// Clipboard for the profile grid; FileImport_Click also puts each imported profile here in
        /// turn so that Paste_Profile can add it, and clears it afterwards.
        /// </summary>
        private LayoutArrayButton LayoutArrayButtonCopy = null;
        /// <summary>
        /// The profile model every grid and combo edits. Its events are wired in the constructor
        /// before Load so that the events raised while profiles are loaded reach the handlers
        /// below.
        /// </summary>
        private ProfileArr MyProfileArr = new ProfileArr();


        #region Create, event and run

        /// <summary>
        /// Constructor
        /// </summary>
        public Footswitch()
        {
            // Sets the thread culture before InitializeComponent, because
            // ComponentResourceManager.ApplyResources in InitializeComponent reads
            // CurrentUICulture to choose the localized texts and layout.
            CultureInfo c = new CultureInfo(MyLangauge.LoadLang());
            Thread.CurrentThread.CurrentCulture = c;
            Thread.CurrentThread.CurrentUICulture = c;
            InitializeComponent();

            // Subscribing here, ahead of Footswitch_Load, means the ModifyEvent calls raised while
            // LoadProfile fills the list already update cboDefault, the grid cells and the tray
            // menu.
            MyProfileArr.ModifyEvent += new ProfileArr.ArrEventProfile(MyProfileArr_ModifyEvent);
            MyProfileArr.DefProfEvent += new ProfileArr.EventProf(MyProfileArr_DefProfEvent);
            MyProfileArr.ActiveProfEvent += new ProfileArr.EventProf(MyProfileArr_ActiveProfEvent);
            MyProfileArr.AutoSwitchEvent += new ProfileArr.EventAutoSwitch(MyProfileArr_AutoSwitchEvent);
            

            // The handler saves the language and marks the chosen language in both menus.
            MyLangauge.EventLangauge += new MyLangauge.EventLang(MyLangauge_EventLangauge);
            // Assigns Lang its own value after subscribing. If the setter raises EventLangauge,
            // MyLangauge_EventLangauge runs once at start and the menus show the current language.
            MyLangauge.Lang = MyLangauge.Lang;

            // Registers one global hotkey per FootKeyPress value, named by its string form.
            // WndProc later resolves that name from the message and ProbEventMsg maps it to a
            // pedal button index.
            foreach (Keys item in Enum.GetValues(typeof(MyConst.FootKeyPress)))
            {
                Hootkey.RegisterHotKey(this, item, Convert.ToString(item));
            }
        }


        /// <summary>
        /// The order matters: Init_CboKey fills cbo_MidiPort before Init loads profiles, so
        /// ClickProfile's call to SelectMidiPort can find the stored port name.
        /// DisplayVisibleClickRadiobutton hides the button groups while no profile is bound.
        /// </summary>
        private void Footswitch_Load(object sender, EventArgs e)
        {
            Init_CboKey();
            DisplayVisibleClickRadiobutton();
            Init();
        }


        private void Init()
        {

            // Binds profileArrBindingSource to the model, so Profilbox_chkAutoApp's Checked
            // binding reads and writes MyProfileArr.AutoSwitch.
            profileArrBindingSource.DataSource = MyProfileArr;
            // The form starts hidden. The designer also sets it Minimized, and it is shown only
            // through ShowHideAnimated from the tray icon or the tray menu.
            this.Hide();

            LoadProfile();
            
            
            // Parks the vertical main menu 34 pixels off the left edge. panelDevice_MouseMove
            // slides it to x 0 while the pointer is over panelForMainMenu and back to -34
            // otherwise.
            MenuMain.Location = new Point(-34,-6);                       

            ToolTipMy.SetToolTip(App_chkBox,Resources.FirstMainToolTip);
            ToolTipMy.SetToolTip(CloneLabel,Resources.CloneToolTip);
            ToolTipMy.SetToolTip(CloneBtn, Resources.CloneToolTip);
            ToolTipMy.SetToolTip(grpBoxApp,Resources.AddExeFileApp);
            ToolTipMy.SetToolTip(btnApply,Resources.Apply);
            ToolTipMy.SetToolTip(btnCancel,Resources.Cancel);
        }


        /// <summary>
        /// Loads profiles, binds the profile grid to ProfArr and opens the active profile. Any
        /// exception is caught and shown as a warning, including Active_Profil.Value on a null
        /// active profile, which throws InvalidOperationException. btnCancel_Click calls it again
        /// to reload the profiles.
        /// </summary>
        private void LoadProfile()
        {
            try
            {
                MyProfileArr.Load();
                layoutArrayButtonbindingSource.DataSource = MyProfileArr.ProfArr;
                ClickProfile(MyProfileArr.Active_Profil.Value);                
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.LoadProfile,Resources.Warning);
            }
        }


        /// <summary>
        /// Moves the form between window and tray with an animated rectangle. The tray rectangle is
        /// the notification area when one is found; otherwise it is a strip at the bottom right of
        /// the virtual screen. For example, with the screen's right edge at 1920, its bottom at
        /// 1080, a form 400 wide, a caption height of 23 and a frame border height of 4, the strip
        /// is Left 1520, Top 1049, Right 1920, Bottom 1080.
        /// </summary>
        private void ShowHideAnimated(Form form, bool show)
        {
            Importdll.RECT currentRect = new Importdll.RECT(form.Location, form.Size);
            Importdll.RECT tray;

            IntPtr trayNotifyWnd = FindWindowEx(FindWindow("Shell_TrayWnd", null), IntPtr.Zero, "TrayNotifyWnd", null);
            if (trayNotifyWnd != IntPtr.Zero)
            {
                GetWindowRect(trayNotifyWnd, out tray);
            }
            else
            {
                tray.Left = SystemInformation.VirtualScreen.Right - form.Width;
                tray.Top = SystemInformation.VirtualScreen.Bottom - SystemInformation.CaptionHeight - (SystemInformation.FrameBorderSize.Height * 2);
                tray.Right = SystemInformation.VirtualScreen.Right;
                tray.Bottom = SystemInformation.VirtualScreen.Bottom;
            }


            // On show, the animation runs from the tray to the window first, then the tray icon is
            // hidden and the form appears. On hide, the form disappears first, the icon returns,
            // then the animation runs toward the tray.
            if (show)
            {

                DrawAnimatedRects(form.Handle, 3, ref tray, ref currentRect);

                this.notifyIcon.Visible = false;
                form.Show();
            }
            else
            {
                form.Hide();

                this.notifyIcon.Visible = true;
                DrawAnimatedRects(form.Handle, 3, ref currentRect, ref tray);
            }
        }



        /// <summary>
        /// Routes three cases before the default handling. The first test reads WParam alone,
        /// whatever the message number, and sends the form to the tray without calling
        /// base.WndProc. The 0x0312 message carries an atom id in WParam, whose name is the hotkey
        /// name registered in the constructor. The 0x0010 message unregisters the hotkeys and then
        /// falls through to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            if ((Int64)m.WParam == 61472)
            {
                ShowHideAnimated(this, false);
            }
            else if (m.Msg == 0x0312)
            {
                ProbEventMsg(Hootkey.GetGlobalGetAtomName((UInt16)m.WParam).ToString());
            }
            else
            {
                if (m.Msg == 0x0010)
                {
                    Hootkey.UnregisterHotKey(this);
                }

                base.WndProc(ref m);
            }
        }

        
        /// <summary>
        /// Fills each lookup combo from its MyConst list, showing Txt and storing Id. Each combo
        /// gets its own Clone() result rather than the shared MyConst list, so combos built from
        /// the same list (cboVel, cboValue, cboProgramm) are bound to separate objects.
        /// cbo_MidiPort is filled last by GetMidiNumDevs.
        /// </summary>
        private void Init_CboKey()
        {
            cboDevice.DataSource = MyConst.Device.Clone();
            cboDevice.DisplayMember = "Txt";
            cboDevice.ValueMember = "Id";
            // Bind
            cboBintTo.DataSource = MyConst.MyBindTo_Txt.Clone();
            cboBintTo.DisplayMember = "Txt";
            cboBintTo.ValueMember = "Id";
            // Key
            grpKey_CboKey.DataSource = MyConst.MyBindTo_KeyCode_Txt.Clone();
            grpKey_CboKey.DisplayMember = "Txt";
            grpKey_CboKey.ValueMember = "Id";
            // MIDI
            cbo_MidiChannel.DataSource = MyConst.MyBindTo_MIDI_Channel_Txt.Clone();
            cbo_MidiChannel.DisplayMember = "Txt";
            cbo_MidiChannel.ValueMember = "Id";
            cboMidiTypeMes.DataSource = MyConst.MyBindTo_MIDI_CommandNames_Txt.Clone();
            cboMidiTypeMes.DisplayMember = "Txt";
            cboMidiTypeMes.ValueMember = "Id";
            cboNote.DataSource = MyConst.MyBindTo_MIDI_KEYNames_Txt.Clone();
            cboNote.DisplayMember = "Txt";
            cboNote.ValueMember = "Id";
            cboVel.DataSource = MyConst.MyBindTo_MIDI_PatchNames_0_Txt.Clone();
            cboVel.DisplayMember = "Txt";
            cboVel.ValueMember = "Id";
            cboParam.DataSource = MyConst.MyBindTo_MIDI_ControlNames_Txt.Clone();
            cboParam.DisplayMember = "Txt";
            cboParam.ValueMember = "Id";
            cboValue.DataSource = MyConst.MyBindTo_MIDI_PatchNames_0_Txt.Clone();
            cboValue.DisplayMember = "Txt";
            cboValue.ValueMember = "Id";
            cboProgramm.DataSource = MyConst.MyBindTo_MIDI_PatchNames_0_Txt.Clone();
            cboProgramm.DisplayMember = "Txt";
            cboProgramm.ValueMember = "Id";
            // CboValue2
            cboValue2.DataSource = MyConst.MyBindTo_MIDI_Value2_Txt.Clone();
            cboValue2.DisplayMember = "Txt";
            cboValue2.ValueMember = "Id";
            cboProgChValue2.DataSource = MyConst.MyBindTo_MIDI_ProgChValue2_Txt.Clone();
            cboProgChValue2.DisplayMember = "Txt";
            cboProgChValue2.ValueMember = "Id";
            // CBO Midi Port
            GetMidiNumDevs();
        }

        /// <summary>
        /// Binds cbo_MidiPort to MyConst.MidiDevice itself, without a clone. GetMidiNumDevs calls
        /// it only when at least one port was found, so an empty port list leaves the combo with no
        /// items.
        /// </summary>
        private void DataSource_cbo_MidiPort()
        {
            cbo_MidiPort.DataSource = MyConst.MidiDevice;
            cbo_MidiPort.DisplayMember = "Txt";
            cbo_MidiPort.ValueMember = "Id";
        }


        /// <summary>
        /// Chooses the patch list for cboProgramm from the pair of radio buttons
        /// MidiMes_Invers_0/1. An unchecked button counts as its partner being checked, so
        /// ("MidiMes_Invers_0", false) loads the _1 list and ("MidiMes_Invers_1", false) loads the
        /// _0 list. ResetBindings(false) then makes cboProgramm's SelectedValue binding read
        /// MidiMes_Programm again against the new list.
        /// </summary>
        private void Footswitch_EventInversChecked(string nameInvers, bool Invers)
        {
            if (nameInvers == "MidiMes_Invers_0" && Invers == false) nameInvers = "MidiMes_Invers_1";
            else if (nameInvers == "MidiMes_Invers_1" && Invers == false) nameInvers = "MidiMes_Invers_0";

            switch (nameInvers)
            {
                case ("MidiMes_Invers_0"): cboProgramm.DataSource = MyConst.MyBindTo_MIDI_PatchNames_0_Txt.Clone(); break;
                case ("MidiMes_Invers_1"): cboProgramm.DataSource = MyConst.MyBindTo_MIDI_PatchNames_1_Txt.Clone(); break;
            }

            cboProgramm.DisplayMember = "Txt";
            cboProgramm.ValueMember = "Id";

            layoutBindBindingSource.ResetBindings(false);
        }


        /// <summary>
        /// Изменения в коллекции комбо бокса
        /// </summary>
        private void Footswitch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of MidiMes_message is acted on: Show_CboMidi then shows the note,
            // controller or program group that matches the new message type.
            switch (e.PropertyName)
            {
                case ("MidiMes_message"): Show_CboMidi(); break;
            }
        }


        /// <summary>
        /// Raised for a profile whose stored port name must be matched against the ports found on
        /// this machine. An exact Txt match is written back unchanged. Otherwise the first listed
        /// port is used, and if cbo_MidiPort has no items, Items[0] throws
        /// ArgumentOutOfRangeException, which ends in the warning below.
        /// </summary>
        private void Footswitch_EventEventMidiPortSetOnLoad(object MyLayoutArrayButton, string MidiPort)
        {
            for (int i = 0; i < cbo_MidiPort.Items.Count; i++)
            {
                if (((BaseLst)cbo_MidiPort.Items[i]).Txt == MidiPort)
                {
                    ((LayoutArrayButton)MyLayoutArrayButton).MidiPort = ((BaseLst)cbo_MidiPort.Items[i]).Txt;
                    return;
                }
            }
            try
            {
                ((LayoutArrayButton)MyLayoutArrayButton).MidiPort = ((BaseLst)cbo_MidiPort.Items[0]).Txt;
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.NotLoadMidiPort,Resources.Warning);
            }
        }


        /// <summary>
        /// Keeps the MIDI tab in step when the shown profile's port or channel changes from code;
        /// another profile's change must not move the combos, which write to the shown one.
        /// NumberChange is used directly as a combo index, so channel n must be item n.
        /// </summary>
        private void MyLayoutArrayButton_PropertyChanged(object sender, string str)
        {
            LayoutArrayButton Cur = (LayoutArrayButton)sender;
            if (Cur != layoutArrayButtonbindingSource.Current) return;

            switch (str)
            {
                case ("MidiPort"):
                    {
                        SelectMidiPort(Cur.MidiPort);
                        break;
                    }
                case ("NumberChange"):
                    {
                        cbo_MidiChannel.SelectedIndex = Cur.NumberChange;
                        break;
                    }                
            }
        }


        /// <summary>
        /// Selects the port item whose Txt equals the name and returns its index, or -1 when none
        /// matches; the match is exact and case-sensitive. InfoMidiPort runs either way, so the
        /// info list always reflects the combo's selection afterwards. GetMidiNumDevs adds items in
        /// PortCur order from -1, so callers subtract one from the index to get back to PortCur.
        /// </summary>
        private int SelectMidiPort(string MidiPort)
        {
            int num = -1;
            for (int i = 0; i < cbo_MidiPort.Items.Count; i++)
            {
                if (((BaseLst)cbo_MidiPort.Items[i]).Txt == MidiPort)
                {
                    cbo_MidiPort.SelectedIndex = i;
                    num = i;
                    break;
                }
            }
            InfoMidiPort();
            return num;
        } 


        private void MouseClickProfilbox_gridLayout(int Row)
        {
        }


        /// <summary>
        /// Mirrors each ProfileArr list operation (Add, Del, Ins, Up, Down) into cboDefault and
        /// picks an active profile, then rebuilds the tray menu. For "Add" it also wires the new
        /// profile's events, starts its port at the first listed device, greys its name cell when
        /// disabled, and searches back from i for the nearest enabled profile. For example, with
        /// enabled flags [true, false, false], adding at i = 2 tests 2, then 1, then 0, and makes
        /// profile 0 active; with no enabled profile the active one becomes null.
        /// </summary>
        private void MyProfileArr_ModifyEvent(ArrayList ArrLst, string str, int i)
        {
            bool Zerro = true;
            switch (str)
            {
                case ("Add"):
                    {
                        // The two events wired here keep the MIDI tab in step with this profile
                        // and let it resolve its port name against the ports on this machine.
                        if (MyProfileArr.ProfArr[i] != null)
                        {
                            MyProfileArr.ProfArr[i].MyPropertyChanged += new LayoutArrayButton.EventMidiPortSet(MyLayoutArrayButton_PropertyChanged);
                            MyProfileArr.ProfArr[i].EventEventMidiPortSetOnLoad += Footswitch_EventEventMidiPortSetOnLoad;
                            if (MyConst.MidiDevice.Count > 0) MyProfileArr.ProfArr[i].MidiPort = ((BaseLst)MyConst.MidiDevice[0]).Txt;
                        }

                        if (DataSrc)
                        {
                            layoutArrayButtonbindingSource.DataSource = MyProfileArr.ProfArr;
                            DataSrc = false;
                        }

                        cboDefault.Items.Add(ArrLst[i]);

                        if (MyProfileArr.ProfArr[i].EnableProfile) MyProfileArr.Active_Profil = i;

                        ((DataGridViewTextBoxCellDisable)Profilbox_gridLayout.Rows[i].Cells[MyConst.CurrentCellTextBox]).Enabled = MyProfileArr.ProfArr[i].EnableProfile;

                        #region Тест
                        for (int z = i; z >= 0; z--)
                        {
                            if (MyProfileArr.ProfArr[z].EnableProfile)
                            {
                                MyProfileArr.Active_Profil = z;
                                Zerro = false;
                                break;
                            }
                        }
                        if (Zerro) MyProfileArr.Active_Profil = null;
                        #endregion

                        break;
                    }

                case ("Del"):
                    {
                        // cboDefault holds one name per profile at the same index, so the removed
                        // profile's entry is removed at i.
                        cboDefault.Items.RemoveAt(i);
                        // An empty list cannot have an active profile. The break skips the search
                        // below, and the tray menu is rebuilt empty.
                        if (MyProfileArr.ProfArr.Count <= 0)
                        {
                            MyProfileArr.Active_Profil = null; 
                            break;
                        }

                        #region Test
                        // Searches back from i - 1, then forward from i, where the profile that
                        // followed the deleted one now sits. For example, deleting index 0 from
                        // enabled flags [true, false, true] leaves [false, true]: the backward
                        // loop does not run, the forward one skips 0 and picks 1.
                        for (int z = i - 1; z >= 0; z--)
                        {
                            if (MyProfileArr.ProfArr[z].EnableProfile)
                            {
                                MyProfileArr.Active_Profil = z;
                                Zerro = false;
                                break;
                            }
                        }

                        if (Zerro)
                        {
                            for (int z = i; z < MyProfileArr.ProfArr.Count; z++)
                            {
                                if (MyProfileArr.ProfArr[z].EnableProfile)
                                {
                                    MyProfileArr.Active_Profil = z;
                                    Zerro = false;
                                    break;
                                }
                            }
                        }
                        if (Zerro) MyProfileArr.Active_Profil = null;
                        #endregion
                        break;
                    }

                case ("Ins"):
                    {
                        // An inserted profile becomes active only when it is enabled; otherwise
                        // the active profile stays as it was.
                        cboDefault.Items.Insert(i, ArrLst[i]);
                        if (MyProfileArr.ProfArr[i].EnableProfile)
                        {
                            MyProfileArr.Active_Profil = i;
                        }
                        
                        break;
                    }

                case ("Up"):
                    {
                        // ArrLst already holds the swapped pair at i - 1 and i, so both combo
                        // entries are rewritten. The active profile becomes the nearest enabled
                        // one at or above i - 1, or else the first enabled one from i on.
                        cboDefault.Items[i] = ArrLst[i];
                        cboDefault.Items[i - 1] = ArrLst[i - 1];

                        #region Test
                        for (int z = i - 1; z >= 0; z--)
                        {
                            if (MyProfileArr.ProfArr[z].EnableProfile)
                            {
                                MyProfileArr.Active_Profil = z;
                                Zerro = false;
                                break;
                            }
                        }
                        if (Zerro)
                        {
                            for (int z = i; z < MyProfileArr.ProfArr.Count; z++)
                            {
                                if (MyProfileArr.ProfArr[z].EnableProfile)
                                {
                                    MyProfileArr.Active_Profil = z;
                                    Zerro = false;
                                    break;
                                }
                            }
                        }
                        if (Zerro) MyProfileArr.Active_Profil = null;
                        #endregion
                        break;
                    }

                case ("Down"):
                    {
                        // Same as "Up" for the pair i and i + 1: the search runs back from i + 1
                        // to 0, then forward from i + 2. For example, with enabled flags [false,
                        // false, true, true] and i = 0, the backward loop finds none and the
                        // forward loop picks 2.
                        cboDefault.Items[i] = ArrLst[i];
                        cboDefault.Items[i + 1] = ArrLst[i + 1];

                        #region Test
                        for (int z = i + 1; z >= 0; z--)
                        {
                            if (MyProfileArr.ProfArr[z].EnableProfile)
                            {
                                MyProfileArr.Active_Profil = z;
                                Zerro = false;
                                break;
                            }
                        }
                        if (Zerro)
                        {

                            for (int z = i + 2; z < MyProfileArr.ProfArr.Count; z++)
                            {
                                if (MyProfileArr.ProfArr[z].EnableProfile)
                                {
                                    MyProfileArr.Active_Profil = z;
                                    Zerro = false;
                                    break;
                                }
                            }
                        }
                        if (Zerro) MyProfileArr.Active_Profil = null;
                        #endregion
                        break;
                    }
            }
            // Rebuilding the tray menu after every operation keeps its items at the same indexes
            // as ProfArr, which MenuProfile_forTray_MouseClick and MyProfileArr_ActiveProfEvent
            // rely on.
            AddMenuProfile_forTray();
        }


        /// <summary>
        /// Rebuilds the tray profile menu from ProfArr: item i is named "Profile_" + i, shows its
        /// image only when i is the active profile, and is hidden when the profile is disabled. For
        /// example, with three profiles, profile 1 active and profile 2 disabled, item 1 shows the
        /// image and item 2 is hidden.
        /// </summary>
        private void AddMenuProfile_forTray()
        {
            MenuProfile_forTray.Items.Clear();
            int Num = 0;
            for (int i = 0; i < MyProfileArr.ProfArr.Count; i++)
            {
                MenuProfile_forTray.Items.Add(MyProfileArr.ProfArr[i].NameProfile);
                MenuProfile_forTray.Items[Num].Image = Resources.Ok;
                MenuProfile_forTray.Items[Num].DisplayStyle = i == MyProfileArr.Active_Profil ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                MenuProfile_forTray.Items[Num].MouseUp += MenuProfile_forTray_MouseClick;
                MenuProfile_forTray.Items[Num].Name = ProfStr + Num;
                MenuProfile_forTray.Items[Num].Visible = MyProfileArr.ProfArr[i].EnableProfile;
                Num++;
            }
        }


        /// <summary>
        /// Shows the default profile in cboDefault.
        /// </summary>
        private void MyProfileArr_DefProfEvent(int? i)
        {
            // With i null, the lifted comparison i < Count is false, so a null default profile
            // leaves the combo untouched; an index past the combo's items is ignored the same way.
            if (i < cboDefault.Items.Count) cboDefault.SelectedIndex = i.Value;
        }

        /// <summary>
        /// Reads MyProfileArr.Active_Profil rather than its argument. It clears every tray image,
        /// opens the active profile in the editor, selects its grid row and marks its tray item.
        /// With no active profile the grid selection is cleared and the editor groups stay hidden
        /// through ClickProfile.
        /// </summary>
        private void MyProfileArr_ActiveProfEvent(int? Row)
        {
            ClearImageTextPofileTray();
            ClickProfile(MyProfileArr.Active_Profil);
            if (MyProfileArr.Active_Profil == null)
            {
                Profilbox_gridLayout.ClearSelection();
                return;
            }

            Profilbox_gridLayout.Rows[MyProfileArr.Active_Profil.Value].Selected = true;

            // Skips the tray mark when the menu is still shorter than the list, as during an "Add"
            // before AddMenuProfile_forTray has run.
            if (!(MenuProfile_forTray.Items.Count - 1 < MyProfileArr.Active_Profil))
            {
                DataGridViewSelectedRowCollection Select = Profilbox_gridLayout.SelectedRows;
                MenuProfile_forTray.Items[MyProfileArr.Active_Profil.Value].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }


        /// <summary>
        /// Mirrors the auto-switch state into the tray item and the profile check box. App_chkBox
        /// is disabled in auto mode because FirstMain is read only by NoAutoSwitch, which
        /// ProbEventMsg does not call while auto switch is on.
        /// </summary>
        private void MyProfileArr_AutoSwitchEvent(bool aswitch)
        {
            if (aswitch)
            {
                MenuTray_AutoProfile.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                MenuTray_AutoProfile.Checked = true;
                Profilbox_chkAutoApp.Checked = true;
                App_chkBox.Enabled = false;
            }
            if (!aswitch)
            {
                MenuTray_AutoProfile.DisplayStyle = ToolStripItemDisplayStyle.Text;
                MenuTray_AutoProfile.Checked = false;
                Profilbox_chkAutoApp.Checked = false;
                App_chkBox.Enabled = true;
            }
        }

        /// <summary>
        /// Изменения в языковых настройках
        /// </summary>
        private void MyLangauge_EventLangauge(string Lang)
        {
            // Saves the choice first. The current language item is then drawn bold italic on a
            // pale yellow background and the other on the ButtonHighlight colour. Only "ru-RU" and
            // "en-US" change the menus; any other value leaves them as they were.
            MyLangauge.SaveLang();
            Font Bf = new Font("Tahoma", 8.25F, FontStyle.Bold | FontStyle.Italic);
            Font f = new Font("Tahoma", 8.25F);
            switch (Lang)
            {
                case ("ru-RU"):
                    {
                        ToolStripLang.Image = Resources.rus;
                        MenuTray_Lang.Image = Resources.rus;
                        LangRus.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        LangEng.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        russianItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                        englishItem.BackColor = System.Drawing.Color.FromName("ButtonHighlight");
                        russianItem.Font = Bf;
                        englishItem.Font = f; break;
                    }

                case ("en-US"):
                    {
                        ToolStripLang.Image = Resources.eng;
                        MenuTray_Lang.Image = Resources.eng;
                        LangRus.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        LangEng.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        russianItem.BackColor = System.Drawing.Color.FromName("ButtonHighlight");
                        englishItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                        russianItem.Font = f;
                        englishItem.Font = Bf; break;
                    }
            }
        }


        /// <summary>
        /// Keeps the two mouse modes exclusive on the current bind: rdoClick enables the lParam
        /// group and sets MouseBtn_Click, rdoWM_Comm enables the wParam group and sets
        /// MouseBtn_WM_com. Each handler writes both flags, so the bind ends with exactly one set
        /// whichever radio event arrives last.
        /// </summary>
        private void MouseRdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton Rdo = (RadioButton)sender;
            switch (Rdo.Name)
            {
                case ("rdoClick"):
                    {
                        grpMouse_grplParam.Enabled = true;
                        grpWpar.Enabled = false;
                        ((LayoutBind)layoutBindBindingSource.Current).MouseBtn_Click = Rdo.Checked;
                        ((LayoutBind)layoutBindBindingSource.Current).MouseBtn_WM_com = !Rdo.Checked;
                        break;
                    }
                case ("rdoWM_Comm"):
                    {
                        grpMouse_grplParam.Enabled = false;
                        grpWpar.Enabled = true;
                        ((LayoutBind)layoutBindBindingSource.Current).MouseBtn_WM_com = Rdo.Checked;
                        ((LayoutBind)layoutBindBindingSource.Current).MouseBtn_Click = !Rdo.Checked;
                        break;
                    }
            }
        }


        /// <summary>
        /// Writes the track bar value to the current bind, then ResetCurrentItem makes
        /// grpDelay_tbox read Delay_val again, which runs grpDelay_tbox_TextChanged on the new
        /// text.
        /// </summary>
        private void trkTypeDelay_Scroll(object sender, EventArgs e)
        {
            TrackBar TBar = (TrackBar)sender;
            if (layoutBindBindingSource.Current == null) return;
            ((LayoutBind)layoutBindBindingSource.Current).Delay_val = (ushort)TBar.Value;
            layoutBindBindingSource.ResetCurrentItem();
        }

        /// <summary>
        /// Keeps the delay text within 0..20000. Empty text becomes "0". Larger numbers are cut to
        /// 20000. Example: typing 25000 gives 20000, which is then stored. Pasted text that is no
        /// number becomes "0", and digits too many for one are cut to 20000 too. The model is
        /// written only for values above 0.
        /// </summary>
        private void grpDelay_tbox_TextChanged(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;

            if (text.Text == "")
            {
                // Assigning Text raises TextChanged again, so each correction in this handler runs
                // it once more on the corrected text. For example, 25000 is replaced by "20000",
                // the nested call stores 20000, and the outer call then finishes on "20000" as
                // well.
                text.Text = Convert.ToString(Delay_tboxmin);
                return;
            }
            int Delay;
            if (!Int32.TryParse(text.Text, out Delay))
            {
                // TryParse fails either on digits too many for an int or on text that is not a
                // number at all. TryParse's default style accepts a sign, so "-5" parses and is
                // clamped to 0 below.
                text.Text = Convert.ToString(Array.TrueForAll(text.Text.ToCharArray(), Char.IsDigit) ? Delay_tboxmax : Delay_tboxmin);
                return;
            }

            if ((Convert.ToInt32(text.Text)) > Delay_tboxmax)
                text.Text = Convert.ToString(Delay_tboxmax);
            if (!((Convert.ToInt32(text.Text)) > Delay_tboxmin))
                text.Text = Convert.ToString(Delay_tboxmin);



            // By this point the text is within 0..20000, so Convert.ToInt16 cannot overflow. A
            // value of 0 leaves the stored Delay_val unchanged.
            if (Convert.ToInt16(text.Text) > Delay_tboxmin && Convert.ToInt32(text.Text) <= Delay_tboxmax)
            {
               ((LayoutBind)layoutBindBindingSource.Current).Delay_val =Convert.ToUInt16(text.Text);
                layoutBindBindingSource.ResetCurrentItem();
            }
            
        } 

        /// <summary>
        /// Lets only numeric characters and backspace (char 8) through while typing. Pasted text
        /// bypasses KeyPress, which is why TextChanged still checks for non-numbers.
        /// </summary>
        private void grpDelay_tbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)8)
                e.Handled = false;
             else
                e.Handled = true;

           
        }


        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when Show_Cbo sets
        /// SelectedIndex from code, so writing BindTo here does not loop back. Show_Cbo then swaps
        /// in the editor group for the new type.
        /// </summary>
        private void cboBintTo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (layoutBindBindingSource.Current != null)
            {
                ((LayoutBind)layoutBindBindingSource.Current).BindTo =(BIND_TO) ((BaseLst)cboBintTo.SelectedItem).Id;
                layoutBindBindingSource.ResetBindings(false);
            }
           Show_Cbo(); 
        }

        /// <summary>
        /// Writes the chosen message type into the current bind. ResetBindings(false) refreshes the
        /// bound MIDI combos, and the bind's PropertyChanged for MidiMes_message leads to
        /// Show_CboMidi through Footswitch_PropertyChanged.
        /// </summary>
        private void cboMidiTypeMes_SelectionChange(object sender, EventArgs e)
        {
            if (layoutBindBindingSource.Current != null)
            {
                ((LayoutBind)layoutBindBindingSource.Current).MidiMes_message = (MIDI_CommandNames)((BaseLst)cboMidiTypeMes.SelectedItem).Id;
                layoutBindBindingSource.ResetBindings(false);
            }
        }

        #endregion

        #region MIDI

        /// <summary>
        /// Shows the capabilities of the selected port. The device number is SelectedIndex - 1, the
        /// inverse of the PortCur + 1 Id used when listing ports, so with no selection it is -2.
        /// The driver word is split into bytes: 0x0105 gives 1 from the high byte and 5 from the
        /// low byte.
        /// </summary>
        private void InfoMidiPort()
        {
            lstBox_MidiPortInfo.Items.Clear();
            int MidiDevice = cbo_MidiPort.SelectedIndex - 1;

            string ManufacturerName;
            string ProductName;

            if (Midi.Info_midiOutGetDevCaps.Get_midiOutGetDevCaps(MidiDevice) == Midi.MMSYSERR_NOERROR)
            {
                Midi.Get_manufacturer_and_product(Midi.Info_midiOutGetDevCaps.wMid, Midi.Info_midiOutGetDevCaps.wPid, out ManufacturerName, out ProductName);

                lstBox_MidiPortInfo.Items.Add("Manufacturer: " + ManufacturerName);
                lstBox_MidiPortInfo.Items.Add("Product: " + ProductName);

                UInt32 vDriverVersion = Midi.Info_midiOutGetDevCaps.vDriverVersion;
                UInt32 majorVersion = (vDriverVersion & 0xFF00) >> 8;
                UInt32 minorVersion = (vDriverVersion & 0x00FF);

                lstBox_MidiPortInfo.Items.Add("Major version: " + majorVersion);
                lstBox_MidiPortInfo.Items.Add("Minor version: " + minorVersion);

                lstBox_MidiPortInfo.Items.Add("MIDI output device: " + Midi.Get_MIDI_output_device(Midi.Info_midiOutGetDevCaps.wTechnology));
                lstBox_MidiPortInfo.Items.Add("Number of voices supported by an internal synthesizer device: " + Midi.Info_midiOutGetDevCaps.wVoices);
                lstBox_MidiPortInfo.Items.Add("Maximum number of simultaneous notes that can be played by an internal synthesizer device: " + Midi.Info_midiOutGetDevCaps.wNotes);
                lstBox_MidiPortInfo.Items.Add("Channels that an internal synthesizer device responds: " + Midi.Info_midiOutGetDevCaps.ChannelMask);
                lstBox_MidiPortInfo.Items.Add("Optional functionality supported by the device: " + Midi.Get_Support_device(Midi.Info_midiOutGetDevCaps.dwSupport));
            }
        }
        
        /// <summary>
        /// Получить все доступные MIDI порты на данном ПК
        /// </summary>
        private void GetMidiNumDevs()
        {
            MyConst.MidiDevice.Clear();

            UInt32 NumDevs = Midi.Get_midiOutGetNumDevs();
            // The loop starts at PortCur -1, so one entry below 0 is queried as well, and each
            // item's Id is PortCur + 1. For example, with two devices PortCur runs -1, 0, 1 and
            // successful items get Ids 0, 1, 2. Comparing the int with the UInt32 count promotes
            // both to long, so the -1 start does not wrap.
            for (int PortCur = -1; PortCur < NumDevs; PortCur++)
            {
                if (Midi.Info_midiOutGetDevCaps.Get_midiOutGetDevCaps(PortCur) == Midi.MMSYSERR_NOERROR)
                {
                    MyConst.MidiDevice.Add(new BaseLst(Midi.Info_midiOutGetDevCaps.szPname, PortCur + 1));
                }
            }

            if (MyConst.MidiDevice.Count > 0) DataSource_cbo_MidiPort();
        }

        #endregion

        #region GRID Binds&Profile

        private void tabControl_btnAdd_Click(object sender, EventArgs e)
        {
            Add_Bind();
        }


        /// <summary>
        /// One context menu serves three grids; SourceControl tells which grid opened it. When
        /// rdobtn_Click opens it on a radio button, none of the names match, so these entries do
        /// nothing there.
        /// </summary>
        private void MenuBindAdd_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Add_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Add_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Add_Profile();
        }

        /// <summary>
        /// EndEdit commits any pending cell edit before the list changes. A Clone of a fresh bind
        /// is appended and selected, ResetBindings(true) refreshes the bound controls, and Show_Cbo
        /// shows the editor for its type.
        /// </summary>
        private void Add_Bind()
        {
            if (layoutBindBindingSource.Current != null) layoutBindBindingSource.EndEdit();
            LayoutBind Cur = new LayoutBind();
            layoutBindBindingSource.List.Add((LayoutBind)Cur.Clone());
            layoutBindBindingSource.Position = layoutBindBindingSource.Count - 1;
            layoutBindBindingSource.ResetBindings(true);
            Show_Cbo(); 
        }

    
        private void MenuBindDel_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Del_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Del_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Del_Profile();
        }


        /// <summary>
        /// Asks with the bind's type text and comment before removing it. When the last bind is
        /// gone, DisplayVisible hides every bind editor group.
        /// </summary>
        private void Del_Bind()
        {
            if (layoutBindBindingSource.Current != null)
            {
                if (DialogResult.Yes == MessageBox.Show("\"" + ((LayoutBind)layoutBindBindingSource.Current).BindTo_Txt + " - " + ((LayoutBind)layoutBindBindingSource.Current).Comment + "\" ?", "Delete Bind", MessageBoxButtons.YesNo))
                {
                    layoutBindBindingSource.RemoveCurrent();
                    layoutBindBindingSource.ResetCurrentItem();
                }
                if (layoutBindBindingSource.Current == null) DisplayVisible();
            }
        }

        private void MenuBindCopy_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Copy_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Copy_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Copy_Profile();
        }


        private void Copy_Bind()
        {
            if (layoutBindBindingSource.Current != null)
            {
                LayoutBindCopy = (LayoutBind)layoutBindBindingSource.Current;
            }
        }


        private void MenuBindPaste_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Paste_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Paste_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Paste_Profile();
        }


        /// <summary>
        /// Expects LayoutBindCopy to be set; the grid's context menu enables Paste only in that
        /// case. The pasted Clone is appended and selected.
        /// </summary>
        private void Paste_Bind()
        {
            if (DialogResult.Yes == MessageBox.Show("\"" + LayoutBindCopy.BindTo_Txt + " - " + LayoutBindCopy.Comment + "\" ?", Resources.PasteBind, MessageBoxButtons.YesNo))
            {
                layoutBindBindingSource.List.Add((LayoutBind)LayoutBindCopy.Clone());
                layoutBindBindingSource.Position = layoutBindBindingSource.Count - 1;
                layoutBindBindingSource.ResetCurrentItem();
            }
        }


        private void MenuBindUp_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Up_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Up_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Up_Profile();
        }

        /// <summary>
        /// Moves the current bind up by removing it and inserting a copy one place earlier. For
        /// example, from position 2 of 4 the copy lands at index 1, and position and row selection
        /// follow it.
        /// </summary>
        private void Up_Bind()
        {
            if (layoutBindBindingSource.Current == null) return;
            if (layoutBindBindingSource.Position == 0) return;
            LayoutBind Cur = null;
            Cur = (LayoutBind)((LayoutBind)layoutBindBindingSource.Current).Clone();
            int Position = layoutBindBindingSource.Position;
            layoutBindBindingSource.RemoveCurrent();
            layoutBindBindingSource.Insert(Position - 1, Cur.Clone());
            layoutBindBindingSource.Position = Position - 1;
            layoutBindBindingSource.ResetCurrentItem();
            tabControl_gridBindTo.Rows[Position - 1].Selected = true;
        }


        private void MenuBindDown_Click(object sender, EventArgs e)
        {
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == tabControl_gridBindTo.Name) Down_Bind();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == gridAppAuto.Name) Down_App();
            if (((ContextMenuStrip)MenuBind).SourceControl.Name == Profilbox_gridLayout.Name) Down_Profile();
        }

        /// <summary>
        /// After RemoveCurrent the list is one shorter, so inserting at Position + 1 puts the bind
        /// one place lower. For example, with 4 items and position 1, removal leaves 3 and the copy
        /// goes to index 2.
        /// </summary>
        private void Down_Bind()
        {
            if (layoutBindBindingSource.Current == null) return;
            if (layoutBindBindingSource.Position == layoutBindBindingSource.Count - 1) return;
            LayoutBind Cur = null;
            Cur = (LayoutBind)((LayoutBind)layoutBindBindingSource.Current).Clone();
            int Position = layoutBindBindingSource.Position;
            layoutBindBindingSource.RemoveCurrent();
            layoutBindBindingSource.Insert(Position + 1, Cur.Clone());
            layoutBindBindingSource.Position = Position + 1;
            layoutBindBindingSource.ResetCurrentItem();
            tabControl_gridBindTo.Rows[Position + 1].Selected = true;
        }


        private void tabControl_btnUp_Click(object sender, EventArgs e)
        {
            Up_Bind();
        }

        private void tabControl_btnDown_Click(object sender, EventArgs e)
        {
            Down_Bind();
        }
        
        
        /// <summary>
        /// Отобразить/Скрыть Combo box
        /// </summary>
        private void Show_Cbo()
        {
            if (layoutBindBindingSource.Current == null) return;            
            if (cboBintTo.SelectedItem == null) return;

            BIND_TO Bind_To = ((LayoutBind)layoutBindBindingSource.Current).BindTo;
            // Sets the type combo from the enum value used as an index, so item order must follow
            // BIND_TO. This assignment from code does not raise SelectionChangeCommitted.
            cboBintTo.SelectedIndex = (int)Bind_To;

            grpBindTo.Visible = true;
            tabControl_grpBindType.Visible = true;
            grpComment.Visible = true;

            if (Bind_To == BIND_TO.BIND_TO_NEW)
            {
                grpBindTo.Visible = false;
                grpComment.Visible = false;
                tabControl_grpMouse.Visible = false;
                tabControl_grpKey.Visible = false;
                tabControl_grpDelay.Visible = false;
                tabControl_grpMIDImain.Visible = false;
            }

            // Exactly one type group stays visible, the one that matches the bind type; a new bind
            // matches none of them, so all four are hidden.
            tabControl_grpMouse.Visible = Bind_To == BIND_TO.BIND_TO_MOUSE_BTN ? true : false;
            tabControl_grpKey.Visible = Bind_To == BIND_TO.BIND_TO_KEYB ? true : false;
            tabControl_grpDelay.Visible = Bind_To == BIND_TO.BIND_TO_DELAY ? true : false;
            tabControl_grpMIDImain.Visible = Bind_To == BIND_TO.BIND_TO_MIDI ? true : false;

            if (Bind_To == BIND_TO.BIND_TO_MIDI) Show_CboMidi();
        }

        /// <summary>
        /// Syncs the MIDI editor with the current bind. The message-type combo is selected by the
        /// enum name's position, so its items must follow MIDI_CommandNames order. The handlers are
        /// removed before they are added again, so a bind shown many times is still subscribed only
        /// once; removing one that is not attached does nothing. Reassigning MidiMes_Invers_0 to
        /// itself can make EventInversChecked load the matching patch list into cboProgramm.
        /// </summary>
        private void Show_CboMidi()
        {
            if (layoutBindBindingSource.Current == null) return;           
            if (cboMidiTypeMes.SelectedItem == null) return;

            MIDI_CommandNames Midi_Message = ((LayoutBind)layoutBindBindingSource.Current).MidiMes_message;
            layoutBindBindingSource.ResetBindings(false);

           
            string[] Str = Enum.GetNames(typeof(MIDI_CommandNames));
            for (int i = 0; i < Str.Length; i++)
            {
                if (Str[i] == Midi_Message.ToString()) cboMidiTypeMes.SelectedIndex = i;
            }

            ((LayoutBind)layoutBindBindingSource.Current).EventInversChecked -= new LayoutBind.EventInvers(Footswitch_EventInversChecked);
            ((LayoutBind)layoutBindBindingSource.Current).PropertyChanged -= new PropertyChangedEventHandler(Footswitch_PropertyChanged);
            ((LayoutBind)layoutBindBindingSource.Current).EventInversChecked += new LayoutBind.EventInvers(Footswitch_EventInversChecked);
            ((LayoutBind)layoutBindBindingSource.Current).PropertyChanged += new PropertyChangedEventHandler(Footswitch_PropertyChanged);
            ((LayoutBind)layoutBindBindingSource.Current).MidiMes_Invers_0 = ((LayoutBind)layoutBindBindingSource.Current).MidiMes_Invers_0;

            grpMIDIkey.Visible = Midi_Message == MIDI_CommandNames.MIDI_KEYOFF || Midi_Message == MIDI_CommandNames.MIDI_KEYON ? true : false;
            grpControlCh.Visible = Midi_Message == MIDI_CommandNames.MIDI_CtrlChan ? true : false;
            grpProgramCh.Visible = Midi_Message == MIDI_CommandNames.MIDI_ProgChan ? true : false;
        }


        /// <summary>
        /// Any click on a row makes it current and refreshes the editors. A right click then builds
        /// the shared menu: Copy and Delete only over a row, Paste only with a copied bind, and Up
        /// or Down by row position. For example, with 3 rows, row 0 allows Down only, row 2 Up
        /// only, and row 1 both.
        /// </summary>
        private void tabControl_gridBindTo_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = tabControl_gridBindTo.HitTest(e.X, e.Y);
            int Click = hit.RowIndex;
            int ClickCol = hit.ColumnIndex;

            #region MouseClick
            if (Click >= 0)
            {
                layoutBindBindingSource.Position = Click;
                Show_Cbo();
            }
            #endregion


            #region MouseClickRight
            if (e.Button == MouseButtons.Right)
            {
                if (Click >= 0)
                {
                    MenuBindCopy.Enabled = true;
                    MenuBindDel.Enabled = true;
                }
                else
                {
                    MenuBindCopy.Enabled = false;
                    MenuBindDel.Enabled = false;
                }

                MenuBindPaste.Enabled = false;
                if (LayoutBindCopy != null)
                {
                    MenuBindPaste.Enabled = true;
                }

                MenuBindVisible();

                MenuBindAdd.Visible = true;
                MenuBindDel.Visible = true;
                MenuBindSeparator.Visible = true;
                MenuBindCopy.Visible = true;
                MenuBindPaste.Visible = true;
                toolStripSeparator1.Visible = true;
                MenuBindUp.Visible = true;
                MenuBindDown.Visible = true;
                toolStripSeparator4.Visible = true;
                MenuBindTestBind.Visible = true;
                MenuBindTestallBind.Visible = true;

                MenuBindUp.Enabled = false;
                MenuBindDown.Enabled = false;

                if (Click == 0)
                {
                    MenuBindUp.Enabled = false;
                    MenuBindDown.Enabled = true;
                }
                if (Click == layoutBindBindingSource.Count - 1 && Click != -1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = false;
                }
                if (Click > 0 & Click < layoutBindBindingSource.Count - 1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = true;
                }

                MenuBind.Show(tabControl_gridBindTo, e.Location);

            }
            #endregion
        }


        /// <summary>
        /// Enables the two test entries only when there is a current bind whose type is not
        /// BIND_TO_NEW; with no current bind both are disabled.
        /// </summary>
        private void MenuBindVisible()
        {
            if (layoutBindBindingSource.Current != null)
            {
                if ((BIND_TO)((LayoutBind)layoutBindBindingSource.Current).BindTo != BIND_TO.BIND_TO_NEW)
                {
                    if (layoutBindBindingSource.Count > 0)
                    {
                        MenuBindTestBind.Enabled = true;
                        MenuBindTestallBind.Enabled = true;
                    }
                    else
                    {
                        MenuBindTestBind.Enabled = false;
                        MenuBindTestallBind.Enabled = false;
                    }
                }
                if ((BIND_TO)((LayoutBind)layoutBindBindingSource.Current).BindTo == BIND_TO.BIND_TO_NEW)
                {
                    MenuBindTestBind.Enabled = false;
                    MenuBindTestallBind.Enabled = false;
                }
            }
            else
            {
                MenuBindTestBind.Enabled = false;
                MenuBindTestallBind.Enabled = false;
            }

        }


        /// <summary>
        /// With no current bind it hides every bind editor group. Otherwise it jumps to the first
        /// bind and lets Show_Cbo choose the groups.
        /// </summary>
        private void DisplayVisible()
        {
            if (layoutBindBindingSource.Current == null)
            {
                tabControl_grpBindType.Visible = false;
                grpBindTo.Visible = false;
                grpComment.Visible = false;
                tabControl_grpKey.Visible = false;
                tabControl_grpMouse.Visible = false;
                tabControl_grpDelay.Visible = false;
                tabControl_grpMIDImain.Visible = false;
            }
            else
            {
                if (layoutBindBindingSource.Current != null)
                {
                    layoutBindBindingSource.Position = 0;
                }
                Show_Cbo();
            }
        }

        /// <summary>
        /// The bind, application and MIDI port groups are shown only while a pedal button record is
        /// bound; DisplayVisible then handles the bind editors inside.
        /// </summary>
        private void DisplayVisibleClickRadiobutton()
        {
            if (buttonsBindingSource.Current == null)
            {
                grpBind.Visible = false;
                grpBoxApp.Visible = false;
                grp_MidiPortSet.Visible = false;
            }
            else
            {
                grpBind.Visible = true;
                grpBoxApp.Visible = true;
                grp_MidiPortSet.Visible = true;
                DisplayVisible();

            }
        }

        private void btnAddAppAuto_Click(object sender, EventArgs e)
        {
            Add_App();
        }


        /// <summary>
        /// Appends a Clone of an empty application entry and selects it, so the new row is ready
        /// for typing a program name.
        /// </summary>
        private void Add_App()
        {
            AppStr Cur = new AppStr();
            appStrBindingSource.List.Add((AppStr)Cur.Clone());
            appStrBindingSource.Position = appStrBindingSource.Count - 1;
        }


        private void btnDelAppAuto_Click(object sender, EventArgs e)
        {
            Del_App();
        }


        private void Del_App()
        {
            if (appStrBindingSource.Current != null)
            {
                if (DialogResult.Yes == MessageBox.Show("\"" + ((AppStr)appStrBindingSource.Current).ApplicBind + "\" ?", Resources.DeleteApplication, MessageBoxButtons.YesNo))
                {
                    appStrBindingSource.RemoveCurrent();
                }
            }
        }


        private void btnUpAppAuto_Click(object sender, EventArgs e)
        {
            Up_App();
        }


        /// <summary>
        /// Same move as Up_Bind on the application list: remove the current entry, insert a copy
        /// one place up, and select that row.
        /// </summary>
        private void Up_App()
        {
            if (appStrBindingSource.Current == null) return;
            if (appStrBindingSource.Position == 0) return;
            AppStr Cur = null;
            Cur = (AppStr)((AppStr)appStrBindingSource.Current).Clone();
            int Position = appStrBindingSource.Position;
            appStrBindingSource.RemoveCurrent();
            appStrBindingSource.Insert(Position - 1, Cur.Clone());
            appStrBindingSource.Position = Position - 1;
            gridAppAuto.Rows[Position - 1].Selected = true;
        }

        private void btnDownAppAuto_Click(object sender, EventArgs e)
        {
            Down_App();
        }

        /// <summary>
        /// The list is one shorter after RemoveCurrent, so inserting at Position + 1 places the
        /// entry one row lower, as in Down_Bind.
        /// </summary>
        private void Down_App()
        {
            if (appStrBindingSource.Current == null) return;
            if (appStrBindingSource.Position == appStrBindingSource.Count - 1) return;
            AppStr Cur = null;
            Cur = (AppStr)((AppStr)appStrBindingSource.Current).Clone();
            int Position = appStrBindingSource.Position;
            appStrBindingSource.RemoveCurrent();
            appStrBindingSource.Insert(Position + 1, Cur.Clone());
            appStrBindingSource.Position = Position + 1;
            gridAppAuto.Rows[Position + 1].Selected = true;
        }

        /// <summary>
        /// Right click only. The menu gets the same Copy, Paste and Up/Down rules as the bind grid,
        /// and the test entries are hidden because they act on binds.
        /// </summary>
        private void gridAppAuto_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int Click = gridAppAuto.HitTest(e.X, e.Y).RowIndex;
                if (Click >= 0)
                {
                    appStrBindingSource.Position = Click;
                    MenuBindCopy.Enabled = true;
                    MenuBindDel.Enabled = true;
                }
                else
                {
                    MenuBindCopy.Enabled = false;
                    MenuBindDel.Enabled = false;
                }

                MenuBindPaste.Enabled = false;
                if (AppStrCopy != null)
                {
                    MenuBindPaste.Enabled = true;
                }

                MenuBindUp.Enabled = false;
                MenuBindDown.Enabled = false;

                // The first row of a longer list can move down only.
                if (Click == 0 && appStrBindingSource.Count > 1 && Click != -1)
                {
                    MenuBindUp.Enabled = false;
                    MenuBindDown.Enabled = true;
                }
                if (Click == appStrBindingSource.Count - 1 && Click != -1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = false;
                }
                if (Click > 0 && Click < appStrBindingSource.Count - 1 && Click != -1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = true;
                }

                MenuBindAdd.Visible = true;
                MenuBindDel.Visible = true;
                MenuBindSeparator.Visible = true;
                MenuBindCopy.Visible = true;
                MenuBindPaste.Visible = true;
                toolStripSeparator1.Visible = true;
                MenuBindUp.Visible = true;
                MenuBindDown.Visible = true;

                MenuBindTestBind.Visible = false;
                MenuBindTestallBind.Visible = false;
                toolStripSeparator4.Visible = false;


                MenuBind.Show(gridAppAuto, e.Location);
            }
        }



        private void Copy_App()
        {
            if (appStrBindingSource.Current != null)
            {
                AppStrCopy = (AppStr)appStrBindingSource.Current;
            }
        }


        private void Paste_App()
        {
            if (DialogResult.Yes == MessageBox.Show("\"" + AppStrCopy.ApplicBind + "\" ?", Resources.PasteApplication, MessageBoxButtons.YesNo))
            {
                appStrBindingSource.List.Add((AppStr)AppStrCopy.Clone());
                appStrBindingSource.Position = appStrBindingSource.Count - 1;
            }
        }

       
        /// <summary>
        /// Opens a profile in the editor. A null or negative index hides the button groups.
        /// Otherwise the profile row is selected, the port and channel combos follow the profile's
        /// stored values, and the button sources are bound to its Btn and ButtonArr. The button
        /// source must be bound before DisplayClickRadiobutton, which reads its Current.
        /// grp_MidiPortSet is shown again by DisplayVisibleClickRadiobutton.
        /// </summary>
        private void ClickProfile(int? ActiveProfile)
        {
            if (ActiveProfile == null || ActiveProfile < 0)
            {
                grpBind.Visible = false;
                grpBoxApp.Visible = false;
                grp_MidiPortSet.Visible = false;
                return;
            }

            grpBind.Visible = true;
            grpBoxApp.Visible = true;

            layoutArrayButtonbindingSource.Position = ActiveProfile.Value;
            SelectMidiPort(((LayoutArrayButton)layoutArrayButtonbindingSource.Current).MidiPort);

            cbo_MidiChannel.SelectedIndex = ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).NumberChange;

            buttonsBindingSource.DataSource = ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).Btn;
            layoutButtonBindingSource.DataSource = ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).ButtonArr;
            DisplayClickRadiobutton(FirstRdoBtn);
            DisplayVisibleClickRadiobutton();
        }


        /// <summary>
        /// Wired to MouseDown of the four pedal radio buttons. Characters 6 and 7 of the Tag give
        /// the button index, so "rbutt_02" gives 2. The click checks the radio button itself, and
        /// on a parse failure the message shows the Tag and the previous index. A right click opens
        /// the shared menu with only "test all", while a left click restores every entry for later
        /// use on the grids.
        /// </summary>
        private void rdobtn_Click(object sender, MouseEventArgs e)
        {
            if (MyProfileArr.Active_Profil == null) return;

            if (sender == null) return;
            RadioButton rb = (RadioButton)sender;
            rb.Checked = true;

            if (layoutArrayButtonbindingSource.Current == null) return;

            try
            {
                NumberRdoBtn = Convert.ToByte(rb.Tag.ToString().Substring(6, 2));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "   : " + rb.Tag.ToString() + " -> \"" + NumberRdoBtn.ToString() + "\"", Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (NumberRdoBtn == null)
            {
                MessageBox.Show(rb.Tag.ToString().Substring(6, 2) + Resources.RdoBtnClick, Resources.Error);
                return;
            }

            DisplayClickRadiobutton(NumberRdoBtn.Value);
            DisplayVisibleClickRadiobutton();

            if (e.Button == MouseButtons.Right)
            {
                MenuBindAdd.Visible = false;
                MenuBindDel.Visible = false;
                MenuBindSeparator.Visible = false;
                MenuBindCopy.Visible = false;
                MenuBindPaste.Visible = false;
                toolStripSeparator1.Visible = false;
                MenuBindUp.Visible = false;
                MenuBindDown.Visible = false;
                toolStripSeparator4.Visible = false;
                MenuBindTestBind.Visible = false;
                MenuBindTestallBind.Visible = true;

                MenuBindVisible();
                MenuBind.Show(rb, e.Location);



               
            }
            if (e.Button == MouseButtons.Left)
            {
                MenuBindAdd.Visible = true;
                MenuBindDel.Visible = true;
                MenuBindSeparator.Visible = true;
                MenuBindCopy.Visible = true;
                MenuBindPaste.Visible = true;
                toolStripSeparator1.Visible = true;
                MenuBindUp.Visible = true;
                MenuBindDown.Visible = true;
                toolStripSeparator4.Visible = true;
                MenuBindTestBind.Visible = true;
                MenuBindTestallBind.Visible = true;
            }

        }


        /// <summary>
        /// Stores the button index on the Buttons record, moves layoutButtonBindingSource to that
        /// index and rebinds the bind and application grids to that button's lists. For example,
        /// RBtn 2 shows ButtonArr[2]'s BindArray and ApplicArray.
        /// </summary>
        private void DisplayClickRadiobutton(byte RBtn)
        {
            ((Buttons)buttonsBindingSource.Current).NumberBtn = RBtn;
            layoutButtonBindingSource.Position = (int)((Buttons)buttonsBindingSource.Current).NumberBtn.Value;
            layoutBindBindingSource.DataSource = ((LayoutButton)layoutButtonBindingSource.Current).BindArray;
            appStrBindingSource.DataSource = ((LayoutButton)layoutButtonBindingSource.Current).ApplicArray;
        }

        private void layoutArrayButtonbindingSource_PositionChanged(object sender, EventArgs e)
        {
        }

       


        /// <summary>
        /// Pushes a renamed profile into cboDefault and the tray menu. Both hold one entry per
        /// profile at the same index as the binding source, but while a profile is being added
        /// the tray menu is still one short until it is rebuilt, while one is moved up the
        /// list is for a moment one longer than both, and once the last one is deleted the list
        /// is empty with no current profile.
        /// </summary>
        private void layoutArrayButtonbindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            BindingSource Bsc = (BindingSource)sender;
            LayoutArrayButton Cur = (LayoutArrayButton)Bsc.Current;
            if (Cur == null || cboDefault.Items.Count <= Bsc.Position) return;

            if ((string)cboDefault.Items[Bsc.Position] != Cur.NameProfile)
            {
                cboDefault.Items[Bsc.Position] = Cur.NameProfile;
            }

            if (MenuProfile_forTray.Items.Count > Bsc.Position)
            {
                if (MenuProfile_forTray.Items[Bsc.Position].Text != Cur.NameProfile)
                {
                    MenuProfile_forTray.Items[Bsc.Position].Text = Cur.NameProfile;
                }
            }
        }


        /// <summary>
        /// Wired to MouseUp of the profile grid. A left click in column 0 flips the enable flag by
        /// hand, because the column is read-only, and greys the name cell and hides the tray item
        /// to match. Then the active profile is chosen again. If the clicked profile is disabled
        /// and the current active one is enabled, the active profile stays; otherwise the search
        /// runs back from the clicked row, then forward. For example, with flags [true, true,
        /// false] and 0 active, clicking row 1 makes 1 active.
        /// </summary>
        private void Profilbox_gridLayout_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = Profilbox_gridLayout.HitTest(e.X, e.Y);
            int Click = hit.RowIndex;
            int ClickCol = hit.ColumnIndex;

            if (Click < 0 || ClickCol < 0) return;
            #region MouseClickLeft
            if (Click >= 0 && ClickCol == 0 && e.Button == MouseButtons.Left)
            {
                Profilbox_gridLayout.Rows[Click].Cells[ClickCol].Value = !((bool)Profilbox_gridLayout.Rows[Click].Cells[ClickCol].Value);

                ((DataGridViewTextBoxCellDisable)Profilbox_gridLayout.Rows[Click].Cells[MyConst.CurrentCellTextBox]).Enabled = (bool)Profilbox_gridLayout.Rows[Click].Cells[ClickCol].Value;
                MenuProfile_forTray.Items[Click].Visible = (bool)Profilbox_gridLayout.Rows[Click].Cells[ClickCol].Value;
            }
            bool Zerro = true;

            // This is the one case that keeps the current active profile: the clicked row is
            // disabled and the active row is still enabled.
            if (MyProfileArr.ProfArr[Click].EnableProfile == false && MyProfileArr.Active_Profil != null)
            {
                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].EnableProfile == true) Zerro = false;
            }

            if (Zerro)
            {
                for (int i = Click; i >= 0; i--)
                {
                    if (MyProfileArr.ProfArr[i].EnableProfile)
                    {
                        MyProfileArr.Active_Profil = i;
                        Zerro = false;
                        break;
                    }
                }
            }

            if (Zerro)
            {
                for (int i = Click + 1; i < MyProfileArr.ProfArr.Count; i++)
                {
                    if (MyProfileArr.ProfArr[i].EnableProfile)
                    {
                        MyProfileArr.Active_Profil = i;
                        Zerro = false;
                        break;
                    }
                }
            }

            if (Zerro) MyProfileArr.Active_Profil = null;
            #endregion

            #region MouseClickRight

            // The right-click menu follows the same Copy, Paste and Up/Down rules as the bind
            // grid, without the test entries.
            if (e.Button == MouseButtons.Right)
            {
                if (Click >= 0)
                {
                    MenuBindCopy.Enabled = true;
                    MenuBindDel.Enabled = true;
                }
                else
                {
                    MenuBindCopy.Enabled = false;
                    MenuBindDel.Enabled = false;
                }

                MenuBindPaste.Enabled = false;
                if (LayoutArrayButtonCopy != null)
                {
                    MenuBindPaste.Enabled = true;
                }

                MenuBindUp.Enabled = false;
                MenuBindDown.Enabled = false;

                if (Click == 0)
                {
                    MenuBindUp.Enabled = false;
                    MenuBindDown.Enabled = true;
                }
                if (Click == layoutArrayButtonbindingSource.Count - 1 && Click != -1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = false;
                }
                if (Click > 0 & Click < layoutArrayButtonbindingSource.Count - 1)
                {
                    MenuBindUp.Enabled = true;
                    MenuBindDown.Enabled = true;
                }

                MenuBindAdd.Visible = true;
                MenuBindDel.Visible = true;
                MenuBindSeparator.Visible = true;
                MenuBindCopy.Visible = true;
                MenuBindPaste.Visible = true;
                toolStripSeparator1.Visible = true;
                MenuBindUp.Visible = true;
                MenuBindDown.Visible = true;

                MenuBindTestBind.Visible = false;
                MenuBindTestallBind.Visible = false;
                toolStripSeparator4.Visible = false;

                MenuBind.Show(Profilbox_gridLayout, e.Location);
            }
            #endregion
        }

        private void Profilbox_btnAdd_Click(object sender, EventArgs e)
        {
            Add_Profile();
        }


        /// <summary>
        /// Adds a blank profile to the model. The UI reacts through ModifyEvent with "Add", which
        /// wires events, adds the name to cboDefault and rebuilds the tray menu.
        /// </summary>
        private void Add_Profile()
        {
            LayoutArrayButton LayoutCur = new LayoutArrayButton();
            MyProfileArr.Add(LayoutCur);
        }


        private void Profilbox_btnUp_Click(object sender, EventArgs e)
        {
            Up_Profile();
        }

        /// <summary>
        /// Moves the active profile rather than a selected grid row; a click on an enabled row has
        /// already made it active through Profilbox_gridLayout_MouseClick.
        /// </summary>
        private void Up_Profile()
        {
            if (MyProfileArr.Active_Profil == null) return;
            MyProfileArr.Up(MyProfileArr.Active_Profil.Value);
        }


        private void Profilbox_btnDown_Click(object sender, EventArgs e)
        {
            Down_Profile();
        }


        private void Down_Profile()
        {
            if (MyProfileArr.Active_Profil == null) return;
            MyProfileArr.Down(MyProfileArr.Active_Profil.Value);
        }



        /// <summary>
        /// The dialog names the profile shown in the grid, while Del receives Active_Profil;
        /// MyProfileArr_ActiveProfEvent keeps the two on the same row through ClickProfile.
        /// </summary>
        private void Del_Profile()
        {
            if (layoutArrayButtonbindingSource.Current != null)
            {
                if (DialogResult.Yes == MessageBox.Show("\"" + ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).NameProfile + "\" ?", Resources.DeleteProfile, MessageBoxButtons.YesNo))
                {
                    if (MyProfileArr.Active_Profil == null) return;
                    MyProfileArr.Del(MyProfileArr.Active_Profil.Value);
                }
            }
        }


        private void Copy_Profile()
        {
            if (layoutArrayButtonbindingSource.Current != null)
            {
                LayoutArrayButtonCopy = (LayoutArrayButton)layoutArrayButtonbindingSource.Current;
            }
        }


        /// <summary>
        /// Adds a Clone of the copied profile through the model, so the new profile gets the same
        /// "Add" handling as a blank one. FileImport_Click reuses this and asks once per imported
        /// profile.
        /// </summary>
        private void Paste_Profile()
        {
            if (DialogResult.Yes == MessageBox.Show("\"" + LayoutArrayButtonCopy.NameProfile + "\" ?", Resources.PasteProfile, MessageBoxButtons.YesNo))
            {
                MyProfileArr.Add((LayoutArrayButton)LayoutArrayButtonCopy.Clone());
            }
        }
       
        #endregion

        /// <summary>
        /// A left click on the tray icon brings the editor back; right clicks are left to the
        /// icon's context menu.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowHideAnimated(this, true);
            }
        }

        /// <summary>
        /// Wired to MouseUp of the tray items and dispatched by item name; right-button releases
        /// are ignored. The auto-profile item sets AutoSwitch to the opposite of its current check.
        /// The About item's dialog comes from MenuTray_About_Click. Close on Exit goes through
        /// WndProc, where the hotkeys are unregistered.
        /// </summary>
        private void MenuTray_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            ToolStripMenuItem Opt = (ToolStripMenuItem)sender;

            #region MenuTray
            switch (Opt.Name)
            {
                case ("MenuTray_About"):
                    {
                        break;
                    }
                case ("MenuTray_Lang"):
                    {
                        // Выведет список языков
                        break;
                    }
                case ("MenuTray_AutoProfile"):
                    {
                        MyProfileArr.AutoSwitch = (!(MenuTray_AutoProfile.Checked));
                        break;
                    }
                case ("MenuTray_Profile"):
                    {
                        // Выведет список профилей
                        break;
                    }
                case ("MenuTray_Edit"):
                    {
                        ShowHideAnimated(this, true);
                        break;
                    }
                case ("MenuTray_Exit"):
                    {
                        Close();
                        break;
                    }
            }
            #endregion
        }

        private void Profilbox_chkAutoApp_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox CB = (CheckBox)sender;
            // The check box is also bound to AutoSwitch, and this handler writes the same value
            // directly, so the model follows each user click at once.
            MyProfileArr.AutoSwitch = CB.Checked;
        }

        /// <summary>
        /// Stores "first main" for the pedal button whose binds are shown. It does nothing
        /// until a button has been clicked at least once, because NumberRdoBtn is null until then.
        /// </summary>
        private void App_chkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox CB = (CheckBox)sender;

            if (NumberRdoBtn == null) return;
            if (MyProfileArr.Active_Profil == null) return;

            ((LayoutButton)layoutButtonBindingSource.Current).FirstMain = CB.Checked;
        }

      
        private void cboDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox Combo_DefProfile = (ComboBox)sender;
            // SelectedIndex is -1 when the combo has no selection, and that value is written to
            // Default_Profil as well.
            MyProfileArr.Default_Profil = Combo_DefProfile.SelectedIndex;
        }

        /// <summary>
        /// Resets every tray profile item to text only, so that MyProfileArr_ActiveProfEvent can
        /// then mark just the active one.
        /// </summary>
        private void ClearImageTextPofileTray()
        {
            for (int i = 0; i < MenuProfile_forTray.Items.Count; i++)
            {
                MenuProfile_forTray.Items[i].DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }

        /// <summary>
        /// Turns the item name back into a profile index, so "Profile_3" gives 3. In auto-switch
        /// mode it asks first; Yes turns auto switch off and activates the profile, No changes
        /// nothing. Outside auto mode the profile is activated at once.
        /// </summary>
        private void MenuProfile_forTray_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;


            ToolStripMenuItem Opt = (ToolStripMenuItem)sender;

            byte i = Convert.ToByte(Opt.Name.ToString().Substring(ProfStr.Length));

            if (i < 0) return;
            if (MyProfileArr.AutoSwitch == true)
            {
                if (DialogResult.Yes == MessageBox.Show(Resources.OffAutoSwitch, Resources.AutoSwitch, MessageBoxButtons.YesNo))
                {
                    MyProfileArr.AutoSwitch = false;
                    MyProfileArr.Active_Profil = i;
                }
            }
            else
            {
                MyProfileArr.Active_Profil = i;
            }
        }



        /// <summary>
        /// After confirmation it saves every profile and sends the window to the tray.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(Resources.ApplyNewLayout, "Footswitch Management Software", MessageBoxButtons.YesNo))
            {
                MyProfileArr.Save();
                ShowHideAnimated(this, false);
            }
        }

        /// <summary>
        /// When checked, it merges the application lists of the four buttons of the active profile
        /// into one set and gives every button that set. Names are gathered in order of first
        /// appearance, empty names are dropped, duplicates are skipped by an exact, case-sensitive
        /// IndexOf, and each list is cleared after it is read. For example, button 0 with {a.exe,
        /// b.exe}, button 1 with {b.exe} and button 2 with {""} leave all four buttons with a.exe,
        /// b.exe. Unchecking does nothing.
        /// </summary>
        private void App_Clone_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox Cur = (CheckBox)sender;

            if (Cur.Checked)
            {
                ArrayList AllBatton = new ArrayList();

                for (int JButton = 0; JButton < 4; JButton++)
                {
                    for (int i = 0; i < MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray.Count; i++)
                    {
                        if (AllBatton.Count <= 0)
                        {
                            if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray[i].ApplicBind != "")
                                AllBatton.Add(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray[i].ApplicBind.Clone());
                        }
                        else
                        {
                            if (AllBatton.IndexOf(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray[i].ApplicBind) == -1)
                            {
                                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray[i].ApplicBind != "")
                                    AllBatton.Add(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray[i].ApplicBind.Clone());
                            }
                        }
                    }
                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray.Clear();
                }

                for (int JButton = 0; JButton < 4; JButton++)
                {
                    for (int i = 0; i < AllBatton.Count; i++)
                    {
                        AppStr App = new AppStr();
                        App.ApplicBind = (string)AllBatton[i];
                        MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[JButton].ApplicArray.Add(App);
                    }
                }

            }
        }

        
        /// <summary>
        /// Выводит номер профиля, в зависимости от того, какой процесс активен и от того, какой апликейшен файл находится в списке привязок
        /// </summary>
        private int GetNumberProfileByExe(string ForegroundExe)
        {
            // Walks profiles in list order and skips disabled ones; the first profile with a
            // matching application on any button wins. For example, if profiles 1 and 3 both list
            // the executable, 1 is returned, and -1 means no enabled profile lists it.
            int i = 0;
            while (i < MyProfileArr.ProfArr.Count)
            {
                if (MyProfileArr.ProfArr[i].EnableProfile == false)
                {
                    i++; 
                    continue;
                }

                int Num = GetNumberProfile(i, ForegroundExe);
                if (Num != -1) return Num;
                
                i++;
            }
            return -1;
        }


        /// <summary>
        /// Tests whether any button of profile i lists the executable; the comparison uppercases
        /// both names, so "Notepad.EXE" matches "notepad.exe". It returns i itself on a match and
        /// -1 otherwise.
        /// </summary>
        private int GetNumberProfile(int i, string ForegroundExe)
        {
            for (int j = 0; j < MyProfileArr.ProfArr[i].ButtonArr.Count; j++)
            {
                for (int z = 0; z < MyProfileArr.ProfArr[i].ButtonArr[j].ApplicArray.Count; z++)
                {
                    if (MyProfileArr.ProfArr[i].ButtonArr[j].ApplicArray[z].ApplicBind.ToUpper() == ForegroundExe.ToUpper()) return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Обработка Эвента нажатия кнопки педальки
        /// </summary>
        private void ProbEventMsg(string FootswitchButtonName)
        {
            // The button index is the name's position in FootKeyPressStr, or -1 for a name not
            // found there. In auto mode the profile that lists the foreground executable becomes
            // active and its button fires; with no such profile the press is dropped. Otherwise
            // NoAutoSwitch decides.
            int NumberBtn = -1;

            for (int i = 0; i < MyConst.FootKeyPressStr.Length; i++)
            {
                if (MyConst.FootKeyPressStr[i] == FootswitchButtonName)
                {
                    NumberBtn = i;
                    break;
                }
            }


            if (MyProfileArr.AutoSwitch)//Автовкл Автовыкл
            {
                string ExeFile = FindClass.GetForegroundApp();

                int NumberProfile = GetNumberProfileByExe(ExeFile);
                if (NumberProfile == -1) return;
                MyProfileArr.Active_Profil = NumberProfile;
                EventPushFootswich(NumberProfile, ExeFile, NumberBtn);
            }
            else
            {
                NoAutoSwitch(NumberBtn);          
            
            }
        }


        /// <summary>
        /// Fires a button of the active profile. With FirstMain set, the target is the first listed
        /// application, and it fires only if a window handle for it is found, whatever is in front.
        /// Without FirstMain, it fires only when the foreground executable is listed in the active
        /// profile. BindTest uses the same path, so F5 and "test all" follow these rules too.
        /// </summary>
        private void NoAutoSwitch(int NumberBtn)
        {

            if (MyProfileArr.Active_Profil == null) return;

            if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[NumberBtn].FirstMain)
            {
                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[NumberBtn].ApplicArray.Count <= 0)
                {
                    return;
                }

                string ExeFile = MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ButtonArr[NumberBtn].ApplicArray[0].ApplicBind;
                IntPtr hWnd = FindClass.GetHandleByExe(ExeFile);
                if (hWnd == IntPtr.Zero) return;
                EventPushFootswich(MyProfileArr.Active_Profil.Value, ExeFile, NumberBtn);
            }
            else
            {
                string ExeFile = FindClass.GetForegroundApp();
                #region !

                int NumberProfile = GetNumberProfile(MyProfileArr.Active_Profil.Value, ExeFile);
                if (NumberProfile == -1) return;
                EventPushFootswich(NumberProfile, ExeFile, NumberBtn);
                #endregion
            }
        }


        /// <summary>
        /// Sends every bind of the chosen button to the executable, in list order.
        /// </summary>
        private void EventPushFootswich(int NumberActiveProfile, string ExeFile, int NumberBtn)
        {
            LayoutArrayButton La = MyProfileArr.ProfArr[NumberActiveProfile];
            LayoutButton Lb = null;
            Lb = La.ButtonArr[NumberBtn];

            foreach (LayoutBind BindItem in Lb.BindArray)
            {
                SendBind(BindItem, ExeFile);
            }
        }

        
        /// <summary>
        /// Skips disabled binds, then acts by type. Mouse binds pass the window caption or class
        /// only when their check boxes are set, and null otherwise. The click mode sends the lParam
        /// value, and the message mode sends the stored key code with its modifier flags, as the
        /// keyboard type does. A delay bind is handed to FindClassDelay.Delays with its value.
        /// </summary>
        private void SendBind(LayoutBind LayoutBnd, string ExeFile)
        {
            if (LayoutBnd.EnableBind == false) return;

            switch ((BIND_TO)LayoutBnd.BindTo)
            {
                case BIND_TO.BIND_TO_NEW:
                    {
                        // NewBind
                        break;
                    }
                case BIND_TO.BIND_TO_MOUSE_BTN:
                    {
                        string WindowCaption = null;
                        string WindowClass = null;
                        if (LayoutBnd.CAPTION_chkBox) WindowCaption = LayoutBnd.MouseBtn_WindowCaption;
                        if (LayoutBnd.CLASS_chkBox) WindowClass = LayoutBnd.MouseBtn_WindowClass;
                        if (LayoutBnd.MouseBtn_Click)
                        {

                            #region Отправка MouseClick 
                            FindClassMouseMouse.SendMessages
                           (ExeFile, WindowClass, WindowCaption, new IntPtr((long)LayoutBnd.GetMouseBtn_WindowLParam()), 0);

                            #endregion
                        }
                        if (LayoutBnd.MouseBtn_WM_com)
                        {
                            #region Отправка клавиатуры 

                            FindClass.SendKeyInput(ExeFile, LayoutBnd.KeyPrs_Codeval, LayoutBnd.KeyPrs_Shiftval, LayoutBnd.KeyPrs_Ctrlval, LayoutBnd.KeyPrs_Altval, 0);

                            #endregion
                        }
                        break;
                    }
                case BIND_TO.BIND_TO_KEYB:
                    {
                        #region Отправка клавиатуры 

                        FindClass.SendKeyInput(ExeFile, LayoutBnd.KeyPrs_Codeval, LayoutBnd.KeyPrs_Shiftval, LayoutBnd.KeyPrs_Ctrlval, LayoutBnd.KeyPrs_Altval, 0);

                        #endregion
                        break;
                    }
                case BIND_TO.BIND_TO_DELAY:
                    {
                        #region Работа с задержкой
                        FindClassDelay.Delays(LayoutBnd.Delay_val);
                        #endregion
                        break;
                    }
                  case BIND_TO.BIND_TO_MIDI:
                    {
                        #region Отослать MIDI
                        // The MIDI port and the channel come from the profile shown in the editor,
                        // not from the bind's own profile. Selecting the port also moves
                        // cbo_MidiPort, and an unknown port name sends nothing.
                        int num = SelectMidiPort(((LayoutArrayButton)layoutArrayButtonbindingSource.Current).MidiPort);
                        if (num == -1) return;

                        // Both data bytes start at 0x80 and keep that value for MIDI_Null.
                        byte OpCode = 0x80;
                        byte Velocity = 0x80;
                        switch ((MIDI_CommandNames)LayoutBnd.MidiMes_message)
                        {
                            case (MIDI_CommandNames.MIDI_Null):
                                {
                                    break;
                                }
                            case (MIDI_CommandNames.MIDI_KEYON):
                                {
                                    OpCode = (LayoutBnd.MidiMes_note);
                                    Velocity = (LayoutBnd.MidiMes_velocity);
                                    break;
                                }
                            case (MIDI_CommandNames.MIDI_KEYOFF):
                                {
                                    OpCode = (LayoutBnd.MidiMes_note);
                                    Velocity = (LayoutBnd.MidiMes_velocity);
                                    break;
                                }
                            // The controller number is the first data byte, and the second depends
                            // on Value2. With Off it is MidiMes_Value. With Increment or Decrement
                            // a counter stored on the active profile is seeded from MidiMes_Value
                            // on the first press and then steps by one, wrapping 127 to 0 and 0 to
                            // 127. For example, a seed of 126 with Increment sends 126, 127, 0, 1.
                            case (MIDI_CommandNames.MIDI_CtrlChan):
                                {
                                    OpCode = (LayoutBnd.MidiMes_Param);
                                    if (LayoutBnd.MidiMes_Value2 == MyConst.Off) Velocity = (LayoutBnd.MidiMes_Value);
                                    // Increment
                                    if (LayoutBnd.MidiMes_Value2 == MyConst.Increment || LayoutBnd.MidiMes_Value2 == MyConst.Decrement)
                                    {
                                        if (MyProfileArr.Active_Profil == null) return;
                                        if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl == null)
                                        {
                                            MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl = LayoutBnd.MidiMes_Value;
                                            Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl;
                                        }
                                        else
                                        {
                                            if (LayoutBnd.MidiMes_Value2 == MyConst.Increment)
                                            {
                                                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl == 127)
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl = (byte)0;
                                                    Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl;
                                                }
                                                else
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl = (byte)(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl + 1);
                                                    Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl;
                                                }
                                            }
                                            if (LayoutBnd.MidiMes_Value2 == MyConst.Decrement)
                                            {
                                                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl == 0)
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl = (byte)127;
                                                    Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl;
                                                }
                                                else
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl = (byte)(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl - 1);
                                                    Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueCntl;
                                                }
                                            }
                                        }
                                    }
                                    // Value2
                                    if (LayoutBnd.MidiMes_Value2 >= 0 && LayoutBnd.MidiMes_Value2 <= 127)
                                    {
                                        if (MyProfileArr.Active_Profil == null) return;
                                        if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf == null)
                                        {
                                            MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf = LayoutBnd.MidiMes_Value;
                                        }
                                        else
                                        {
                                            if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf == LayoutBnd.MidiMes_Value)
                                            {
                                                MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf = LayoutBnd.MidiMes_Value2;
                                            }
                                            else
                                            {
                                                MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf = LayoutBnd.MidiMes_Value;
                                            }
                                        }
                                        Velocity = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].ValueBuf;
                                    }
                                    break;
                                }
                            // The program number is the first data byte: MidiMes_Programm with
                            // Off, or the active profile's IncrementValueProg counter, seeded and
                            // wrapped from 127 to 0 and back like the controller counter. The
                            // second data byte is always 0.
                            case (MIDI_CommandNames.MIDI_ProgChan):
                                {
                                    if (LayoutBnd.MidiMes_ProgChValue2 == MyConst.Off) OpCode = (LayoutBnd.MidiMes_Programm);
                                    // Increment
                                    if (LayoutBnd.MidiMes_ProgChValue2 == MyConst.Increment || LayoutBnd.MidiMes_ProgChValue2 == MyConst.Decrement)
                                    {
                                        if (MyProfileArr.Active_Profil == null) return;
                                        if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg == null)
                                        {
                                            MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg = LayoutBnd.MidiMes_Programm;
                                            OpCode = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg;
                                        }
                                        else
                                        {
                                            if (LayoutBnd.MidiMes_ProgChValue2 == MyConst.Increment)
                                            {
                                                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg == 127)
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg = (byte)0;
                                                    OpCode = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg;
                                                }
                                                else
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg = (byte)(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg + 1);
                                                    OpCode = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg;
                                                }
                                            }
                                            if (LayoutBnd.MidiMes_ProgChValue2 == MyConst.Decrement)
                                            {
                                                if (MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg == 0)
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg = (byte)127;
                                                    OpCode = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg;
                                                }
                                                else
                                                {
                                                    MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg = (byte)(MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg - 1);
                                                    OpCode = (byte)MyProfileArr.ProfArr[MyProfileArr.Active_Profil.Value].IncrementValueProg;
                                                }
                                            }
                                        }
                                    }
                                    Velocity = 0;
                                    break;
                                }
                        }

                        // The message type's numeric enum value becomes the command byte. num - 1
                        // turns the combo index back into PortCur, and the returned code is shown
                        // by its Midi_SructConst.Result name under a blank line.
                        int? Value = Midi.SendMidiMsg(num - 1, Convert.ToByte(Enum.Parse(typeof(MIDI_CommandNames), LayoutBnd.MidiMes_message.ToString())), ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).NumberChange, OpCode, Velocity);

                        lstBox_MidiPortInfo.Items.Add("");
                        lstBox_MidiPortInfo.Items.Add("Rezultat: " + Enum.GetName(typeof(Midi_SructConst.Result), Value));
                        #endregion
                        break;
                    }
            }
        }

        #region Export/Import



        private void FileExport_Click(object sender, EventArgs e)
        {

            // Proposes "Profils" as the file name; the model writes the file only when the dialog
            // returns OK.
            ExportFile.FileName = "Profils";
            if (ExportFile.ShowDialog() == DialogResult.OK)
            {
                MyProfileArr.Export(ExportFile.FileName);
            }

        }

        /// <summary>
        /// A null import result stops here. Otherwise each imported profile goes through
        /// Paste_Profile with its own confirmation, and the clipboard is cleared afterwards so the
        /// grid's Paste stays disabled.
        /// </summary>
        private void FileImport_Click(object sender, EventArgs e)
        {
            if (ImportFile.ShowDialog() == DialogResult.OK)
            {
                BindingList<LayoutArrayButton> p = new BindingList<LayoutArrayButton>();
                p = MyProfileArr.Import(ImportFile.FileName);
                if (p == null) return;
                    foreach (LayoutArrayButton item in p)
                    {
                        LayoutArrayButtonCopy = item;
                        Paste_Profile(); 
                    }
                    LayoutArrayButtonCopy = null;
                    }
        }
        #endregion

        /// <summary>
        /// Sends the current bind once to each application listed on the current button, without
        /// the foreground or FirstMain checks; SendBind still skips it when the bind is disabled.
        /// </summary>
        private void MenuBindTestBind_Click(object sender, EventArgs e)
        {
            if (layoutBindBindingSource.Current == null) return;
            BindingList<AppStr> BL = new BindingList<AppStr>();
            BL = ((LayoutButton)layoutButtonBindingSource.Current).ApplicArray;

            foreach(AppStr item in BL)
            {
                SendBind((LayoutBind)layoutBindBindingSource.Current,item.ApplicBind);

            }

        }

        private void MenuBindTestallBind_Click(object sender, EventArgs e)
        {
            BindTest();
        }


        /// <summary>
        /// Fires the whole shown button through NoAutoSwitch against the active profile, even while
        /// auto switch is on.
        /// </summary>
        private void BindTest()        
        {
            if ((Buttons)buttonsBindingSource.Current == null) return;
            NoAutoSwitch((int)((Buttons)buttonsBindingSource.Current).NumberBtn);
        }
        /// <summary>
        /// Slides the vertical main menu into view while the pointer is over panelForMainMenu and
        /// parks it at x -34 otherwise, keeping its Y.
        /// </summary>
        private void panelDevice_MouseMove(object sender, MouseEventArgs e)
        {
            if (panelForMainMenu.Bounds.Contains(e.Location))
            {
                MenuMain.Location = new Point(0, MenuMain.Location.Y);
            }
            else
            {
                MenuMain.Location = new Point(-34, MenuMain.Location.Y);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only after confirmation, LoadProfile reloads the profiles from storage and opens the
            // active one again.
            if (DialogResult.Yes != MessageBox.Show(Resources.QuitSave, Resources.FootswitchManagementSoftware, MessageBoxButtons.YesNo)) return;
            LoadProfile();
        }

        private void Footswitch_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees F5 before the focused
            // control does.
            if (e.KeyCode == Keys.F5) BindTest();
        }

        /// <summary>
        /// Checks and then unchecks App_Clone so that App_Clone_CheckedChanged merges the
        /// application lists once. The Sleep blocks the UI thread for 100 ms between the two steps.
        /// </summary>
        private void CloneBtn_Click(object sender, EventArgs e)
        {
            App_Clone.Checked = true;
            Thread.Sleep(100);
            App_Clone.Checked = false;
        }

        /// <summary>
        /// Delete in the bind grid goes through the same confirmation as the menu.
        /// </summary>
        private void tabControl_gridBindTo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (layoutBindBindingSource.Current == null) return;
                Del_Bind();
            }
        }

        /// <summary>
        /// Delete in the profile grid goes through Del_Profile's confirmation, which removes the
        /// active profile.
        /// </summary>
        private void Profilbox_gridLayout_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (layoutArrayButtonbindingSource.Current == null) return;
                Del_Profile();
            }

        }

        /// <summary>
        /// Delete in the application grid asks with the application name before removing it.
        /// </summary>
        private void gridAppAuto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (appStrBindingSource.Current == null) return;
                Del_App();
            }
        }

        /// <summary>
        /// The main-menu language items map to the two culture names; the menu update and saving
        /// happen in MyLangauge_EventLangauge.
        /// </summary>
        private void Langauge_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Opt = (ToolStripMenuItem)sender;
            switch (Opt.Name)
            {
                case ("russianItem"): MyLangauge.Lang = "ru-RU"; break;
                case ("englishItem"): MyLangauge.Lang = "en-US"; break;
            }
        }

        /// <summary>
        /// The tray language items map to the same two culture names as the main menu.
        /// </summary>
        private void LangTray_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Opt = (ToolStripMenuItem)sender;
            switch (Opt.Name)
            {
                case ("LangRus"): MyLangauge.Lang = "ru-RU"; break;
                case ("LangEng"): MyLangauge.Lang = "en-US"; break;
            }
        }

        /// <summary>
        /// Greys the caption or class text box to match its check box; SendBind uses those fields
        /// only while the box is checked.
        /// </summary>
        private void Mouse_chkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox CB = (CheckBox)sender;

            switch (CB.Name)
            {
                case ("Capt_chkBox"): grpLpar_tboxCaption.Enabled = CB.Checked; break;
                case ("Class_chkBox"): grpLpar_tboxClass.Enabled = CB.Checked; break;
            }
        }

        /// <summary>
        /// Stores the selected port's display name, not its index, in the shown profile; port names
        /// are matched back by Txt in SelectMidiPort and in the load-time handler.
        /// </summary>
        private void cbo_MidiPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (layoutArrayButtonbindingSource.Current == null) return;
            ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).MidiPort = ((BaseLst)cbo_MidiPort.SelectedItem).Txt;
        }

        /// <summary>
        /// Stores the selected channel item's Id in the shown profile's NumberChange.
        /// </summary>
        private void Midi_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (layoutArrayButtonbindingSource.Current == null) return;
            ((LayoutArrayButton)layoutArrayButtonbindingSource.Current).NumberChange = (byte)((BaseLst)cbo_MidiChannel.SelectedItem).Id;
        }

        /// <summary>
        /// Sends one message made of the fixed bytes below to the shown profile's port, with 0 as
        /// the channel argument, then replaces the info list with the result name. num - 1 turns
        /// the combo index back into PortCur, and an unknown port name sends nothing.
        /// </summary>
        private void ResetMidiBtn_Click(object sender, EventArgs e)
        {
            int num = SelectMidiPort(((LayoutArrayButton)layoutArrayButtonbindingSource.Current).MidiPort);
            if (num == -1) return;

            // 176 == 0xB0
            // 123 == 0x7B
            int? Value = Midi.SendMidiMsg(num - 1, 0xB0, 0, 0x7B, 0);
            lstBox_MidiPortInfo.Items.Clear();
            lstBox_MidiPortInfo.Items.Add("Rezultat: " + Enum.GetName(typeof(Midi_SructConst.Result), Value));
        }

        /// <summary>
        /// Starts "Manual FMS.pdf" by file name, so it is looked up relative to the working
        /// directory and opened by the shell's file association. Any failure shows the help-file
        /// warning; disposing the Process object releases its handle without closing the opened
        /// document.
        /// </summary>
        private void russianHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                
                ProcessStartInfo startInfo = new ProcessStartInfo("Manual FMS.pdf");
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                process.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.HelpFile, Resources.Warning);
            }
        }

        private void AboutHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally from the main menu with the dialog's own start position.
            AboutBox AboutWindow = new AboutBox();
            AboutWindow.ShowDialog();
        }

        private void MenuTray_About_Click(object sender, EventArgs e)
        {
            // The tray variant centres the dialog on the screen, since the main form may be
            // hidden.
            AboutBox AboutWindow = new AboutBox() 
            {
                StartPosition = FormStartPosition.CenterScreen,
            };

            AboutWindow.ShowDialog();
        }

        private void cboDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the chosen device item's Id, cast to byte, in DeviceVersion.DivVersion.
            DeviceVersion.DivVersion = (byte)((BaseLst)cboDevice.SelectedItem).Id;
        }


        #region Designer

        /// <summary>
        /// Holds the non-control components (binding sources, context menus, tool tip, notify icon)
        /// that Dispose releases together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized text and layout from resources for the current UI
        /// culture, binds editors to the binding sources and wires events. Values later code relies
        /// on are set here: the pedal radio Tags "rbutt_00".."rbutt_03" parsed by rdobtn_Click,
        /// trkTypeDelay.Maximum of 20000, the read-only enable column, MouseUp for the profile
        /// grid, KeyPreview, and the Minimized start state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Footswitch));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.tabControl = new TabControl();
            this.tabPage_Bind = new TabPage();
            this.grpBind = new GroupBox();
            this.tabControl_grpMIDImain = new GroupBox();
            this.grpProgramCh = new GroupBox();
            this.rdoProgramCh_1 = new RadioButton();
            this.rdoProgramCh_0 = new RadioButton();
            this.grpProgramChProgr = new GroupBox();
            this.cboProgChValue2 = new ComboBox();
            this.cboProgramm = new ComboBox();
            this.grpControlCh = new GroupBox();
            this.grpControlChValue2 = new GroupBox();
            this.cboValue2 = new ComboBox();
            this.grpControlChValue = new GroupBox();
            this.cboValue = new ComboBox();
            this.grpControlChParam = new GroupBox();
            this.cboParam = new ComboBox();
            this.grpMidiTypeMes = new GroupBox();
            this.cboMidiTypeMes = new ComboBox();
            this.grpMIDIkey = new GroupBox();
            this.grpMIDIkeyVel = new GroupBox();
            this.cboVel = new ComboBox();
            this.grpMIDIkeyNote = new GroupBox();
            this.cboNote = new ComboBox();
            this.tabControl_grpKey = new GroupBox();
            this.grpKey_Alt = new CheckBox();
            this.grpKey_Ctrl = new CheckBox();
            this.grpKey_Shift = new CheckBox();
            this.grpKey_CboKey = new ComboBox();
            this.grpBindTo = new GroupBox();
            this.txtBox_BindTo = new TextBox();
            this.tabControl_gridBindTo = new DataGridView();
            this.OnOffBind = new DataGridViewCheckBoxColumn();
            this.tabControl_grpMouse = new GroupBox();
            this.Class_chkBox = new CheckBox();
            this.Capt_chkBox = new CheckBox();
            this.rdoWM_Comm = new RadioButton();
            this.grpWpar = new GroupBox();
            this.grpWpar_tboxwParam = new TextBox();
            this.rdoClick = new RadioButton();
            this.grpMouse_grpClass = new GroupBox();
            this.grpLpar_tboxClass = new TextBox();
            this.grpMouse_grpCaption = new GroupBox();
            this.grpLpar_tboxCaption = new TextBox();
            this.grpMouse_grplParam = new GroupBox();
            this.grpLpar_tboxlParam = new TextBox();
            this.tabControl_btnAdd = new Button();
            this.grpComment = new GroupBox();
            this.txtBox_Com = new TextBox();
            this.tabControl_btnUp = new Button();
            this.tabControl_grpDelay = new GroupBox();
            this.grpDelay_tbox = new TextBox();
            this.trkTypeDelay = new TrackBar();
            this.tabControl_btnDown = new Button();
            this.tabControl_grpBindType = new GroupBox();
            this.cboBintTo = new ComboBox();
            this.tabPage_App = new TabPage();
            this.grpBoxApp = new GroupBox();
            this.CloneLabel = new Label();
            this.CloneBtn = new Button();
            this.App_Clone = new CheckBox();
            this.App_chkBox = new CheckBox();
            this.btnDownAppAuto = new Button();
            this.btnDelAppAuto = new Button();
            this.btnUpAppAuto = new Button();
            this.gridAppAuto = new DataGridView();
            this.btnAddAppAuto = new Button();
            this.tabPage_Midi = new TabPage();
            this.grp_MidiPortSet = new GroupBox();
            this.ResetMidiBtn = new Button();
            this.grp_midiPort = new GroupBox();
            this.cbo_MidiPort = new ComboBox();
            this.lstBox_MidiPortInfo = new ListBox();
            this.grp_midiChan = new GroupBox();
            this.cbo_MidiChannel = new ComboBox();
            this.MenuBind = new ContextMenuStrip(this.components);
            this.MenuBindAdd = new ToolStripMenuItem();
            this.MenuBindDel = new ToolStripMenuItem();
            this.MenuBindSeparator = new ToolStripSeparator();
            this.MenuBindCopy = new ToolStripMenuItem();
            this.MenuBindPaste = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuBindUp = new ToolStripMenuItem();
            this.MenuBindDown = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.MenuBindTestBind = new ToolStripMenuItem();
            this.MenuBindTestallBind = new ToolStripMenuItem();
            this.Profilbox = new GroupBox();
            this.Profilbox_btnDown = new Button();
            this.Profilbox_btnUp = new Button();
            this.Profilbox_btnAdd = new Button();
            this.Profilbox_grpDevice = new GroupBox();
            this.cboDevice = new ComboBox();
            this.Profilbox_chkAutoApp = new CheckBox();
            this.Profilbox_grpDefault = new GroupBox();
            this.cboDefault = new ComboBox();
            this.notifyIcon = new NotifyIcon(this.components);
            this.MenuTray = new ContextMenuStrip(this.components);
            this.MenuTray_About = new ToolStripMenuItem();
            this.MenuTray_Lang = new ToolStripMenuItem();
            this.MenuLang_forTray = new ContextMenuStrip(this.components);
            this.LangRus = new ToolStripMenuItem();
            this.LangEng = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.MenuTray_AutoProfile = new ToolStripMenuItem();
            this.MenuTray_Profile = new ToolStripMenuItem();
            this.MenuProfile_forTray = new ContextMenuStrip(this.components);
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.MenuTray_Edit = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.MenuTray_Exit = new ToolStripMenuItem();
            this.ExportFile = new SaveFileDialog();
            this.ImportFile = new OpenFileDialog();
            this.rdobtn_02_Btn2_Down = new RadioButton();
            this.rdobtn_00_Btn1_Down = new RadioButton();
            this.rdobtn_03_Btn2_Up = new RadioButton();
            this.rdobtn_01_Btn1_Up = new RadioButton();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.panelDevice = new Panel();
            this.MenuMain = new ToolStrip();
            this.ToolStripFile = new ToolStripDropDownButton();
            this.FileExport = new ToolStripMenuItem();
            this.FileImport = new ToolStripMenuItem();
            this.ToolStripLang = new ToolStripDropDownButton();
            this.russianItem = new ToolStripMenuItem();
            this.englishItem = new ToolStripMenuItem();
            this.ToolStripHelp = new ToolStripDropDownButton();
            this.russianHelpToolStripMenuItem = new ToolStripMenuItem();
            this.AboutHelpToolStripMenuItem = new ToolStripMenuItem();
            this.panelForMainMenu = new Panel();
            this.defaultProfileStrBindingSource = new BindingSource(this.components);
            this.ToolTipMy = new ToolTip(this.components);
            this.Profilbox_gridLayout = new ExtDataGridView();
            this.EnableProfile = new DataGridViewCheckBoxColumnDisable();
            this.nameProfileDataGridViewTextBoxColumn = new DataGridViewTextBoxColumnDisable();
            this.layoutArrayButtonbindingSource = new BindingSource(this.components);
            this.profileArrBindingSource = new BindingSource(this.components);
            this.layoutBindBindingSource = new BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.layoutButtonBindingSource = new BindingSource(this.components);
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.appStrBindingSource = new BindingSource(this.components);
            this.buttonsBindingSource = new BindingSource(this.components);
            this.layoutButton_firstBindingSource = new BindingSource(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage_Bind.SuspendLayout();
            this.grpBind.SuspendLayout();
            this.tabControl_grpMIDImain.SuspendLayout();
            this.grpProgramCh.SuspendLayout();
            this.grpProgramChProgr.SuspendLayout();
            this.grpControlCh.SuspendLayout();
            this.grpControlChValue2.SuspendLayout();
            this.grpControlChValue.SuspendLayout();
            this.grpControlChParam.SuspendLayout();
            this.grpMidiTypeMes.SuspendLayout();
            this.grpMIDIkey.SuspendLayout();
            this.grpMIDIkeyVel.SuspendLayout();
            this.grpMIDIkeyNote.SuspendLayout();
            this.tabControl_grpKey.SuspendLayout();
            this.grpBindTo.SuspendLayout();
            ((ISupportInitialize)(this.tabControl_gridBindTo)).BeginInit();
            this.tabControl_grpMouse.SuspendLayout();
            this.grpWpar.SuspendLayout();
            this.grpMouse_grpClass.SuspendLayout();
            this.grpMouse_grpCaption.SuspendLayout();
            this.grpMouse_grplParam.SuspendLayout();
            this.grpComment.SuspendLayout();
            this.tabControl_grpDelay.SuspendLayout();
            ((ISupportInitialize)(this.trkTypeDelay)).BeginInit();
            this.tabControl_grpBindType.SuspendLayout();
            this.tabPage_App.SuspendLayout();
            this.grpBoxApp.SuspendLayout();
            ((ISupportInitialize)(this.gridAppAuto)).BeginInit();
            this.tabPage_Midi.SuspendLayout();
            this.grp_MidiPortSet.SuspendLayout();
            this.grp_midiPort.SuspendLayout();
            this.grp_midiChan.SuspendLayout();
            this.MenuBind.SuspendLayout();
            this.Profilbox.SuspendLayout();
            this.Profilbox_grpDevice.SuspendLayout();
            this.Profilbox_grpDefault.SuspendLayout();
            this.MenuTray.SuspendLayout();
            this.MenuLang_forTray.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.MenuMain.SuspendLayout();
            ((ISupportInitialize)(this.defaultProfileStrBindingSource)).BeginInit();
            ((ISupportInitialize)(this.Profilbox_gridLayout)).BeginInit();
            ((ISupportInitialize)(this.layoutArrayButtonbindingSource)).BeginInit();
            ((ISupportInitialize)(this.profileArrBindingSource)).BeginInit();
            ((ISupportInitialize)(this.layoutBindBindingSource)).BeginInit();
            ((ISupportInitialize)(this.layoutButtonBindingSource)).BeginInit();
            ((ISupportInitialize)(this.appStrBindingSource)).BeginInit();
            ((ISupportInitialize)(this.buttonsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.layoutButton_firstBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Bind);
            this.tabControl.Controls.Add(this.tabPage_App);
            this.tabControl.Controls.Add(this.tabPage_Midi);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage_Bind
            // 
            this.tabPage_Bind.BackColor = Color.WhiteSmoke;
            this.tabPage_Bind.Controls.Add(this.grpBind);
            resources.ApplyResources(this.tabPage_Bind, "tabPage_Bind");
            this.tabPage_Bind.Name = "tabPage_Bind";
            this.tabPage_Bind.UseVisualStyleBackColor = true;
            // 
            // grpBind
            // 
            this.grpBind.Controls.Add(this.tabControl_grpMIDImain);
            this.grpBind.Controls.Add(this.tabControl_grpKey);
            this.grpBind.Controls.Add(this.grpBindTo);
            this.grpBind.Controls.Add(this.tabControl_gridBindTo);
            this.grpBind.Controls.Add(this.tabControl_grpMouse);
            this.grpBind.Controls.Add(this.tabControl_btnAdd);
            this.grpBind.Controls.Add(this.grpComment);
            this.grpBind.Controls.Add(this.tabControl_btnUp);
            this.grpBind.Controls.Add(this.tabControl_grpDelay);
            this.grpBind.Controls.Add(this.tabControl_btnDown);
            this.grpBind.Controls.Add(this.tabControl_grpBindType);
            resources.ApplyResources(this.grpBind, "grpBind");
            this.grpBind.Name = "grpBind";
            this.grpBind.TabStop = false;
            // 
            // tabControl_grpMIDImain
            // 
            this.tabControl_grpMIDImain.Controls.Add(this.grpProgramCh);
            this.tabControl_grpMIDImain.Controls.Add(this.grpControlCh);
            this.tabControl_grpMIDImain.Controls.Add(this.grpMidiTypeMes);
            this.tabControl_grpMIDImain.Controls.Add(this.grpMIDIkey);
            resources.ApplyResources(this.tabControl_grpMIDImain, "tabControl_grpMIDImain");
            this.tabControl_grpMIDImain.Name = "tabControl_grpMIDImain";
            this.tabControl_grpMIDImain.TabStop = false;
            // 
            // grpProgramCh
            // 
            this.grpProgramCh.Controls.Add(this.rdoProgramCh_1);
            this.grpProgramCh.Controls.Add(this.rdoProgramCh_0);
            this.grpProgramCh.Controls.Add(this.grpProgramChProgr);
            resources.ApplyResources(this.grpProgramCh, "grpProgramCh");
            this.grpProgramCh.Name = "grpProgramCh";
            this.grpProgramCh.TabStop = false;
            // 
            // rdoProgramCh_1
            // 
            resources.ApplyResources(this.rdoProgramCh_1, "rdoProgramCh_1");
            this.rdoProgramCh_1.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "MidiMes_Invers_1", true));
            this.rdoProgramCh_1.Name = "rdoProgramCh_1";
            this.rdoProgramCh_1.UseVisualStyleBackColor = true;
            // 
            // rdoProgramCh_0
            // 
            resources.ApplyResources(this.rdoProgramCh_0, "rdoProgramCh_0");
            this.rdoProgramCh_0.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "MidiMes_Invers_0", true));
            this.rdoProgramCh_0.Name = "rdoProgramCh_0";
            this.rdoProgramCh_0.UseVisualStyleBackColor = true;
            // 
            // grpProgramChProgr
            // 
            this.grpProgramChProgr.Controls.Add(this.cboProgChValue2);
            this.grpProgramChProgr.Controls.Add(this.cboProgramm);
            resources.ApplyResources(this.grpProgramChProgr, "grpProgramChProgr");
            this.grpProgramChProgr.Name = "grpProgramChProgr";
            this.grpProgramChProgr.TabStop = false;
            // 
            // cboProgChValue2
            // 
            this.cboProgChValue2.BackColor = SystemColors.Info;
            this.cboProgChValue2.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_ProgChValue2", true));
            this.cboProgChValue2.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboProgChValue2, "cboProgChValue2");
            this.cboProgChValue2.FormattingEnabled = true;
            this.cboProgChValue2.Name = "cboProgChValue2";
            // 
            // cboProgramm
            // 
            this.cboProgramm.BackColor = SystemColors.Info;
            this.cboProgramm.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_Programm", true));
            this.cboProgramm.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboProgramm, "cboProgramm");
            this.cboProgramm.FormattingEnabled = true;
            this.cboProgramm.Name = "cboProgramm";
            // 
            // grpControlCh
            // 
            this.grpControlCh.Controls.Add(this.grpControlChValue2);
            this.grpControlCh.Controls.Add(this.grpControlChValue);
            this.grpControlCh.Controls.Add(this.grpControlChParam);
            resources.ApplyResources(this.grpControlCh, "grpControlCh");
            this.grpControlCh.Name = "grpControlCh";
            this.grpControlCh.TabStop = false;
            // 
            // grpControlChValue2
            // 
            this.grpControlChValue2.Controls.Add(this.cboValue2);
            resources.ApplyResources(this.grpControlChValue2, "grpControlChValue2");
            this.grpControlChValue2.Name = "grpControlChValue2";
            this.grpControlChValue2.TabStop = false;
            // 
            // cboValue2
            // 
            this.cboValue2.BackColor = SystemColors.Info;
            this.cboValue2.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_Value2", true));
            this.cboValue2.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboValue2, "cboValue2");
            this.cboValue2.FormattingEnabled = true;
            this.cboValue2.Name = "cboValue2";
            // 
            // grpControlChValue
            // 
            this.grpControlChValue.Controls.Add(this.cboValue);
            resources.ApplyResources(this.grpControlChValue, "grpControlChValue");
            this.grpControlChValue.Name = "grpControlChValue";
            this.grpControlChValue.TabStop = false;
            // 
            // cboValue
            // 
            this.cboValue.BackColor = SystemColors.Info;
            this.cboValue.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_Value", true));
            this.cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboValue, "cboValue");
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Name = "cboValue";
            // 
            // grpControlChParam
            // 
            this.grpControlChParam.Controls.Add(this.cboParam);
            resources.ApplyResources(this.grpControlChParam, "grpControlChParam");
            this.grpControlChParam.Name = "grpControlChParam";
            this.grpControlChParam.TabStop = false;
            // 
            // cboParam
            // 
            this.cboParam.BackColor = SystemColors.Info;
            this.cboParam.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_Param", true));
            this.cboParam.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboParam.DropDownWidth = 210;
            resources.ApplyResources(this.cboParam, "cboParam");
            this.cboParam.FormattingEnabled = true;
            this.cboParam.Name = "cboParam";
            // 
            // grpMidiTypeMes
            // 
            this.grpMidiTypeMes.Controls.Add(this.cboMidiTypeMes);
            resources.ApplyResources(this.grpMidiTypeMes, "grpMidiTypeMes");
            this.grpMidiTypeMes.Name = "grpMidiTypeMes";
            this.grpMidiTypeMes.TabStop = false;
            // 
            // cboMidiTypeMes
            // 
            this.cboMidiTypeMes.BackColor = SystemColors.Info;
            this.cboMidiTypeMes.DisplayMember = "Txt";
            this.cboMidiTypeMes.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMidiTypeMes, "cboMidiTypeMes");
            this.cboMidiTypeMes.FormattingEnabled = true;
            this.cboMidiTypeMes.Name = "cboMidiTypeMes";
            this.cboMidiTypeMes.ValueMember = "Id";
            this.cboMidiTypeMes.SelectionChangeCommitted += new EventHandler(this.cboMidiTypeMes_SelectionChange);
            // 
            // grpMIDIkey
            // 
            this.grpMIDIkey.Controls.Add(this.grpMIDIkeyVel);
            this.grpMIDIkey.Controls.Add(this.grpMIDIkeyNote);
            resources.ApplyResources(this.grpMIDIkey, "grpMIDIkey");
            this.grpMIDIkey.Name = "grpMIDIkey";
            this.grpMIDIkey.TabStop = false;
            // 
            // grpMIDIkeyVel
            // 
            this.grpMIDIkeyVel.Controls.Add(this.cboVel);
            resources.ApplyResources(this.grpMIDIkeyVel, "grpMIDIkeyVel");
            this.grpMIDIkeyVel.Name = "grpMIDIkeyVel";
            this.grpMIDIkeyVel.TabStop = false;
            // 
            // cboVel
            // 
            this.cboVel.BackColor = SystemColors.Info;
            this.cboVel.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_velocity", true));
            this.cboVel.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboVel, "cboVel");
            this.cboVel.FormattingEnabled = true;
            this.cboVel.Name = "cboVel";
            // 
            // grpMIDIkeyNote
            // 
            this.grpMIDIkeyNote.Controls.Add(this.cboNote);
            resources.ApplyResources(this.grpMIDIkeyNote, "grpMIDIkeyNote");
            this.grpMIDIkeyNote.Name = "grpMIDIkeyNote";
            this.grpMIDIkeyNote.TabStop = false;
            // 
            // cboNote
            // 
            this.cboNote.BackColor = SystemColors.Info;
            this.cboNote.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "MidiMes_note", true));
            this.cboNote.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboNote, "cboNote");
            this.cboNote.FormattingEnabled = true;
            this.cboNote.Name = "cboNote";
            // 
            // tabControl_grpKey
            // 
            this.tabControl_grpKey.Controls.Add(this.grpKey_Alt);
            this.tabControl_grpKey.Controls.Add(this.grpKey_Ctrl);
            this.tabControl_grpKey.Controls.Add(this.grpKey_Shift);
            this.tabControl_grpKey.Controls.Add(this.grpKey_CboKey);
            resources.ApplyResources(this.tabControl_grpKey, "tabControl_grpKey");
            this.tabControl_grpKey.Name = "tabControl_grpKey";
            this.tabControl_grpKey.TabStop = false;
            // 
            // grpKey_Alt
            // 
            resources.ApplyResources(this.grpKey_Alt, "grpKey_Alt");
            this.grpKey_Alt.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "KeyPrs_Altval", true));
            this.grpKey_Alt.Name = "grpKey_Alt";
            this.grpKey_Alt.UseVisualStyleBackColor = true;
            // 
            // grpKey_Ctrl
            // 
            resources.ApplyResources(this.grpKey_Ctrl, "grpKey_Ctrl");
            this.grpKey_Ctrl.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "KeyPrs_Ctrlval", true));
            this.grpKey_Ctrl.Name = "grpKey_Ctrl";
            this.grpKey_Ctrl.UseVisualStyleBackColor = true;
            // 
            // grpKey_Shift
            // 
            resources.ApplyResources(this.grpKey_Shift, "grpKey_Shift");
            this.grpKey_Shift.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "KeyPrs_Shiftval", true));
            this.grpKey_Shift.Name = "grpKey_Shift";
            this.grpKey_Shift.UseVisualStyleBackColor = true;
            // 
            // grpKey_CboKey
            // 
            this.grpKey_CboKey.BackColor = SystemColors.Info;
            this.grpKey_CboKey.DataBindings.Add(new Binding("SelectedValue", this.layoutBindBindingSource, "KeyPrs_Codeval", true));
            this.grpKey_CboKey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.grpKey_CboKey.DropDownWidth = 140;
            resources.ApplyResources(this.grpKey_CboKey, "grpKey_CboKey");
            this.grpKey_CboKey.FormattingEnabled = true;
            this.grpKey_CboKey.Name = "grpKey_CboKey";
            // 
            // grpBindTo
            // 
            this.grpBindTo.Controls.Add(this.txtBox_BindTo);
            resources.ApplyResources(this.grpBindTo, "grpBindTo");
            this.grpBindTo.Name = "grpBindTo";
            this.grpBindTo.TabStop = false;
            // 
            // txtBox_BindTo
            // 
            this.txtBox_BindTo.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "BindTo_Txt", true));
            resources.ApplyResources(this.txtBox_BindTo, "txtBox_BindTo");
            this.txtBox_BindTo.Name = "txtBox_BindTo";
            this.txtBox_BindTo.ReadOnly = true;
            // 
            // tabControl_gridBindTo
            // 
            this.tabControl_gridBindTo.AllowUserToAddRows = false;
            this.tabControl_gridBindTo.AllowUserToDeleteRows = false;
            this.tabControl_gridBindTo.AllowUserToResizeColumns = false;
            this.tabControl_gridBindTo.AllowUserToResizeRows = false;
            this.tabControl_gridBindTo.AutoGenerateColumns = false;
            this.tabControl_gridBindTo.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Corbel", 8.25F, FontStyle.Bold | FontStyle.Italic);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.tabControl_gridBindTo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tabControl_gridBindTo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabControl_gridBindTo.Columns.AddRange(new DataGridViewColumn[] {
            this.OnOffBind,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.tabControl_gridBindTo.DataSource = this.layoutBindBindingSource;
            resources.ApplyResources(this.tabControl_gridBindTo, "tabControl_gridBindTo");
            this.tabControl_gridBindTo.MultiSelect = false;
            this.tabControl_gridBindTo.Name = "tabControl_gridBindTo";
            this.tabControl_gridBindTo.RowHeadersVisible = false;
            this.tabControl_gridBindTo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.tabControl_gridBindTo.MouseClick += new MouseEventHandler(this.tabControl_gridBindTo_MouseClick);
            this.tabControl_gridBindTo.KeyUp += new KeyEventHandler(this.tabControl_gridBindTo_KeyUp);
            // 
            // OnOffBind
            // 
            this.OnOffBind.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.OnOffBind.DataPropertyName = "EnableBind";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.NullValue = false;
            this.OnOffBind.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.OnOffBind, "OnOffBind");
            this.OnOffBind.Name = "OnOffBind";
            this.OnOffBind.Resizable = DataGridViewTriState.False;
            // 
            // tabControl_grpMouse
            // 
            this.tabControl_grpMouse.Controls.Add(this.Class_chkBox);
            this.tabControl_grpMouse.Controls.Add(this.Capt_chkBox);
            this.tabControl_grpMouse.Controls.Add(this.rdoWM_Comm);
            this.tabControl_grpMouse.Controls.Add(this.grpWpar);
            this.tabControl_grpMouse.Controls.Add(this.rdoClick);
            this.tabControl_grpMouse.Controls.Add(this.grpMouse_grpClass);
            this.tabControl_grpMouse.Controls.Add(this.grpMouse_grpCaption);
            this.tabControl_grpMouse.Controls.Add(this.grpMouse_grplParam);
            resources.ApplyResources(this.tabControl_grpMouse, "tabControl_grpMouse");
            this.tabControl_grpMouse.Name = "tabControl_grpMouse";
            this.tabControl_grpMouse.TabStop = false;
            // 
            // Class_chkBox
            // 
            resources.ApplyResources(this.Class_chkBox, "Class_chkBox");
            this.Class_chkBox.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "CLASS_chkBox", true));
            this.Class_chkBox.Name = "Class_chkBox";
            this.Class_chkBox.UseVisualStyleBackColor = true;
            this.Class_chkBox.CheckedChanged += new EventHandler(this.Mouse_chkBox_CheckedChanged);
            // 
            // Capt_chkBox
            // 
            resources.ApplyResources(this.Capt_chkBox, "Capt_chkBox");
            this.Capt_chkBox.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "CAPTION_chkBox", true));
            this.Capt_chkBox.Name = "Capt_chkBox";
            this.Capt_chkBox.UseVisualStyleBackColor = true;
            this.Capt_chkBox.CheckedChanged += new EventHandler(this.Mouse_chkBox_CheckedChanged);
            // 
            // rdoWM_Comm
            // 
            resources.ApplyResources(this.rdoWM_Comm, "rdoWM_Comm");
            this.rdoWM_Comm.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "MouseBtn_WM_com", true));
            this.rdoWM_Comm.Name = "rdoWM_Comm";
            this.rdoWM_Comm.TabStop = true;
            this.rdoWM_Comm.UseVisualStyleBackColor = true;
            this.rdoWM_Comm.CheckedChanged += new EventHandler(this.MouseRdo_CheckedChanged);
            // 
            // grpWpar
            // 
            this.grpWpar.Controls.Add(this.grpWpar_tboxwParam);
            resources.ApplyResources(this.grpWpar, "grpWpar");
            this.grpWpar.Name = "grpWpar";
            this.grpWpar.TabStop = false;
            // 
            // grpWpar_tboxwParam
            // 
            this.grpWpar_tboxwParam.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "MouseBtn_WindowWParam", true));
            resources.ApplyResources(this.grpWpar_tboxwParam, "grpWpar_tboxwParam");
            this.grpWpar_tboxwParam.Name = "grpWpar_tboxwParam";
            // 
            // rdoClick
            // 
            resources.ApplyResources(this.rdoClick, "rdoClick");
            this.rdoClick.DataBindings.Add(new Binding("Checked", this.layoutBindBindingSource, "MouseBtn_Click", true));
            this.rdoClick.Name = "rdoClick";
            this.rdoClick.TabStop = true;
            this.rdoClick.UseVisualStyleBackColor = true;
            this.rdoClick.CheckedChanged += new EventHandler(this.MouseRdo_CheckedChanged);
            // 
            // grpMouse_grpClass
            // 
            this.grpMouse_grpClass.Controls.Add(this.grpLpar_tboxClass);
            resources.ApplyResources(this.grpMouse_grpClass, "grpMouse_grpClass");
            this.grpMouse_grpClass.Name = "grpMouse_grpClass";
            this.grpMouse_grpClass.TabStop = false;
            // 
            // grpLpar_tboxClass
            // 
            this.grpLpar_tboxClass.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "MouseBtn_WindowClass", true));
            resources.ApplyResources(this.grpLpar_tboxClass, "grpLpar_tboxClass");
            this.grpLpar_tboxClass.Name = "grpLpar_tboxClass";
            // 
            // grpMouse_grpCaption
            // 
            this.grpMouse_grpCaption.Controls.Add(this.grpLpar_tboxCaption);
            resources.ApplyResources(this.grpMouse_grpCaption, "grpMouse_grpCaption");
            this.grpMouse_grpCaption.Name = "grpMouse_grpCaption";
            this.grpMouse_grpCaption.TabStop = false;
            // 
            // grpLpar_tboxCaption
            // 
            this.grpLpar_tboxCaption.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "MouseBtn_WindowCaption", true));
            resources.ApplyResources(this.grpLpar_tboxCaption, "grpLpar_tboxCaption");
            this.grpLpar_tboxCaption.Name = "grpLpar_tboxCaption";
            // 
            // grpMouse_grplParam
            // 
            this.grpMouse_grplParam.Controls.Add(this.grpLpar_tboxlParam);
            resources.ApplyResources(this.grpMouse_grplParam, "grpMouse_grplParam");
            this.grpMouse_grplParam.Name = "grpMouse_grplParam";
            this.grpMouse_grplParam.TabStop = false;
            // 
            // grpLpar_tboxlParam
            // 
            this.grpLpar_tboxlParam.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "MouseBtn_WindowLParam", true));
            resources.ApplyResources(this.grpLpar_tboxlParam, "grpLpar_tboxlParam");
            this.grpLpar_tboxlParam.Name = "grpLpar_tboxlParam";
            // 
            // tabControl_btnAdd
            // 
            resources.ApplyResources(this.tabControl_btnAdd, "tabControl_btnAdd");
            this.tabControl_btnAdd.Name = "tabControl_btnAdd";
            this.tabControl_btnAdd.UseVisualStyleBackColor = true;
            this.tabControl_btnAdd.Click += new EventHandler(this.tabControl_btnAdd_Click);
            // 
            // grpComment
            // 
            this.grpComment.Controls.Add(this.txtBox_Com);
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // txtBox_Com
            // 
            this.txtBox_Com.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "Comment", true));
            resources.ApplyResources(this.txtBox_Com, "txtBox_Com");
            this.txtBox_Com.Name = "txtBox_Com";
            // 
            // tabControl_btnUp
            // 
            resources.ApplyResources(this.tabControl_btnUp, "tabControl_btnUp");
            this.tabControl_btnUp.Name = "tabControl_btnUp";
            this.tabControl_btnUp.UseVisualStyleBackColor = true;
            this.tabControl_btnUp.Click += new EventHandler(this.tabControl_btnUp_Click);
            // 
            // tabControl_grpDelay
            // 
            this.tabControl_grpDelay.Controls.Add(this.grpDelay_tbox);
            this.tabControl_grpDelay.Controls.Add(this.trkTypeDelay);
            resources.ApplyResources(this.tabControl_grpDelay, "tabControl_grpDelay");
            this.tabControl_grpDelay.Name = "tabControl_grpDelay";
            this.tabControl_grpDelay.TabStop = false;
            // 
            // grpDelay_tbox
            // 
            this.grpDelay_tbox.DataBindings.Add(new Binding("Text", this.layoutBindBindingSource, "Delay_val", true));
            resources.ApplyResources(this.grpDelay_tbox, "grpDelay_tbox");
            this.grpDelay_tbox.Name = "grpDelay_tbox";
            this.grpDelay_tbox.TextChanged += new EventHandler(this.grpDelay_tbox_TextChanged);
            this.grpDelay_tbox.KeyPress += new KeyPressEventHandler(this.grpDelay_tbox_KeyPress);
            // 
            // trkTypeDelay
            // 
            resources.ApplyResources(this.trkTypeDelay, "trkTypeDelay");
            this.trkTypeDelay.BackColor = Color.WhiteSmoke;
            this.trkTypeDelay.DataBindings.Add(new Binding("Value", this.layoutBindBindingSource, "Delay_val", true));
            this.trkTypeDelay.Maximum = 20000;
            this.trkTypeDelay.Name = "trkTypeDelay";
            this.trkTypeDelay.TickStyle = TickStyle.None;
            this.trkTypeDelay.Scroll += new EventHandler(this.trkTypeDelay_Scroll);
            // 
            // tabControl_btnDown
            // 
            resources.ApplyResources(this.tabControl_btnDown, "tabControl_btnDown");
            this.tabControl_btnDown.Name = "tabControl_btnDown";
            this.tabControl_btnDown.UseVisualStyleBackColor = true;
            this.tabControl_btnDown.Click += new EventHandler(this.tabControl_btnDown_Click);
            // 
            // tabControl_grpBindType
            // 
            this.tabControl_grpBindType.Controls.Add(this.cboBintTo);
            resources.ApplyResources(this.tabControl_grpBindType, "tabControl_grpBindType");
            this.tabControl_grpBindType.Name = "tabControl_grpBindType";
            this.tabControl_grpBindType.TabStop = false;
            // 
            // cboBintTo
            // 
            this.cboBintTo.BackColor = SystemColors.Info;
            this.cboBintTo.DisplayMember = "Txt";
            this.cboBintTo.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBintTo, "cboBintTo");
            this.cboBintTo.FormattingEnabled = true;
            this.cboBintTo.Name = "cboBintTo";
            this.cboBintTo.ValueMember = "Id";
            this.cboBintTo.SelectionChangeCommitted += new EventHandler(this.cboBintTo_SelectionChangeCommitted);
            // 
            // tabPage_App
            // 
            this.tabPage_App.BackColor = Color.WhiteSmoke;
            this.tabPage_App.Controls.Add(this.grpBoxApp);
            resources.ApplyResources(this.tabPage_App, "tabPage_App");
            this.tabPage_App.Name = "tabPage_App";
            this.tabPage_App.UseVisualStyleBackColor = true;
            // 
            // grpBoxApp
            // 
            this.grpBoxApp.Controls.Add(this.CloneLabel);
            this.grpBoxApp.Controls.Add(this.CloneBtn);
            this.grpBoxApp.Controls.Add(this.App_Clone);
            this.grpBoxApp.Controls.Add(this.App_chkBox);
            this.grpBoxApp.Controls.Add(this.btnDownAppAuto);
            this.grpBoxApp.Controls.Add(this.btnDelAppAuto);
            this.grpBoxApp.Controls.Add(this.btnUpAppAuto);
            this.grpBoxApp.Controls.Add(this.gridAppAuto);
            this.grpBoxApp.Controls.Add(this.btnAddAppAuto);
            resources.ApplyResources(this.grpBoxApp, "grpBoxApp");
            this.grpBoxApp.Name = "grpBoxApp";
            this.grpBoxApp.TabStop = false;
            // 
            // CloneLabel
            // 
            resources.ApplyResources(this.CloneLabel, "CloneLabel");
            this.CloneLabel.Name = "CloneLabel";
            // 
            // CloneBtn
            // 
            resources.ApplyResources(this.CloneBtn, "CloneBtn");
            this.CloneBtn.Name = "CloneBtn";
            this.CloneBtn.UseVisualStyleBackColor = true;
            this.CloneBtn.Click += new EventHandler(this.CloneBtn_Click);
            // 
            // App_Clone
            // 
            resources.ApplyResources(this.App_Clone, "App_Clone");
            this.App_Clone.DataBindings.Add(new Binding("Checked", this.layoutArrayButtonbindingSource, "CloneApp", true));
            this.App_Clone.Name = "App_Clone";
            this.App_Clone.UseVisualStyleBackColor = true;
            this.App_Clone.CheckedChanged += new EventHandler(this.App_Clone_CheckedChanged);
            // 
            // App_chkBox
            // 
            resources.ApplyResources(this.App_chkBox, "App_chkBox");
            this.App_chkBox.DataBindings.Add(new Binding("Checked", this.layoutButtonBindingSource, "FirstMain", true));
            this.App_chkBox.Name = "App_chkBox";
            this.App_chkBox.UseVisualStyleBackColor = true;
            this.App_chkBox.CheckedChanged += new EventHandler(this.App_chkBox_CheckedChanged);
            // 
            // btnDownAppAuto
            // 
            resources.ApplyResources(this.btnDownAppAuto, "btnDownAppAuto");
            this.btnDownAppAuto.Name = "btnDownAppAuto";
            this.btnDownAppAuto.UseVisualStyleBackColor = true;
            this.btnDownAppAuto.Click += new EventHandler(this.btnDownAppAuto_Click);
            // 
            // btnDelAppAuto
            // 
            resources.ApplyResources(this.btnDelAppAuto, "btnDelAppAuto");
            this.btnDelAppAuto.Name = "btnDelAppAuto";
            this.btnDelAppAuto.UseVisualStyleBackColor = true;
            this.btnDelAppAuto.Click += new EventHandler(this.btnDelAppAuto_Click);
            // 
            // btnUpAppAuto
            // 
            resources.ApplyResources(this.btnUpAppAuto, "btnUpAppAuto");
            this.btnUpAppAuto.Name = "btnUpAppAuto";
            this.btnUpAppAuto.UseVisualStyleBackColor = true;
            this.btnUpAppAuto.Click += new EventHandler(this.btnUpAppAuto_Click);
            // 
            // gridAppAuto
            // 
            this.gridAppAuto.AllowUserToAddRows = false;
            this.gridAppAuto.AllowUserToDeleteRows = false;
            this.gridAppAuto.AllowUserToResizeColumns = false;
            this.gridAppAuto.AllowUserToResizeRows = false;
            this.gridAppAuto.AutoGenerateColumns = false;
            this.gridAppAuto.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Corbel", 8.25F, FontStyle.Bold | FontStyle.Italic);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gridAppAuto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridAppAuto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAppAuto.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3});
            this.gridAppAuto.DataSource = this.appStrBindingSource;
            resources.ApplyResources(this.gridAppAuto, "gridAppAuto");
            this.gridAppAuto.Name = "gridAppAuto";
            this.gridAppAuto.RowHeadersVisible = false;
            this.gridAppAuto.MouseClick += new MouseEventHandler(this.gridAppAuto_MouseClick);
            this.gridAppAuto.KeyUp += new KeyEventHandler(this.gridAppAuto_KeyUp);
            // 
            // btnAddAppAuto
            // 
            resources.ApplyResources(this.btnAddAppAuto, "btnAddAppAuto");
            this.btnAddAppAuto.Name = "btnAddAppAuto";
            this.btnAddAppAuto.UseVisualStyleBackColor = true;
            this.btnAddAppAuto.Click += new EventHandler(this.btnAddAppAuto_Click);
            // 
            // tabPage_Midi
            // 
            this.tabPage_Midi.BackColor = Color.WhiteSmoke;
            this.tabPage_Midi.Controls.Add(this.grp_MidiPortSet);
            resources.ApplyResources(this.tabPage_Midi, "tabPage_Midi");
            this.tabPage_Midi.Name = "tabPage_Midi";
            this.tabPage_Midi.UseVisualStyleBackColor = true;
            // 
            // grp_MidiPortSet
            // 
            this.grp_MidiPortSet.Controls.Add(this.ResetMidiBtn);
            this.grp_MidiPortSet.Controls.Add(this.grp_midiPort);
            this.grp_MidiPortSet.Controls.Add(this.lstBox_MidiPortInfo);
            this.grp_MidiPortSet.Controls.Add(this.grp_midiChan);
            resources.ApplyResources(this.grp_MidiPortSet, "grp_MidiPortSet");
            this.grp_MidiPortSet.Name = "grp_MidiPortSet";
            this.grp_MidiPortSet.TabStop = false;
            // 
            // ResetMidiBtn
            // 
            resources.ApplyResources(this.ResetMidiBtn, "ResetMidiBtn");
            this.ResetMidiBtn.Name = "ResetMidiBtn";
            this.ResetMidiBtn.UseVisualStyleBackColor = true;
            this.ResetMidiBtn.Click += new EventHandler(this.ResetMidiBtn_Click);
            // 
            // grp_midiPort
            // 
            this.grp_midiPort.Controls.Add(this.cbo_MidiPort);
            resources.ApplyResources(this.grp_midiPort, "grp_midiPort");
            this.grp_midiPort.Name = "grp_midiPort";
            this.grp_midiPort.TabStop = false;
            // 
            // cbo_MidiPort
            // 
            resources.ApplyResources(this.cbo_MidiPort, "cbo_MidiPort");
            this.cbo_MidiPort.FormattingEnabled = true;
            this.cbo_MidiPort.Name = "cbo_MidiPort";
            this.cbo_MidiPort.SelectedIndexChanged += new EventHandler(this.cbo_MidiPort_SelectedIndexChanged);
            // 
            // lstBox_MidiPortInfo
            // 
            this.lstBox_MidiPortInfo.BackColor = SystemColors.ControlLight;
            resources.ApplyResources(this.lstBox_MidiPortInfo, "lstBox_MidiPortInfo");
            this.lstBox_MidiPortInfo.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lstBox_MidiPortInfo.Name = "lstBox_MidiPortInfo";
            this.lstBox_MidiPortInfo.SelectionMode = SelectionMode.MultiExtended;
            // 
            // grp_midiChan
            // 
            this.grp_midiChan.Controls.Add(this.cbo_MidiChannel);
            resources.ApplyResources(this.grp_midiChan, "grp_midiChan");
            this.grp_midiChan.Name = "grp_midiChan";
            this.grp_midiChan.TabStop = false;
            // 
            // cbo_MidiChannel
            // 
            resources.ApplyResources(this.cbo_MidiChannel, "cbo_MidiChannel");
            this.cbo_MidiChannel.FormattingEnabled = true;
            this.cbo_MidiChannel.Name = "cbo_MidiChannel";
            this.cbo_MidiChannel.SelectedIndexChanged += new EventHandler(this.Midi_Channel_SelectedIndexChanged);
            // 
            // MenuBind
            // 
            this.MenuBind.BackColor = Color.White;
            this.MenuBind.Items.AddRange(new ToolStripItem[] {
            this.MenuBindAdd,
            this.MenuBindDel,
            this.MenuBindSeparator,
            this.MenuBindCopy,
            this.MenuBindPaste,
            this.toolStripSeparator1,
            this.MenuBindUp,
            this.MenuBindDown,
            this.toolStripSeparator4,
            this.MenuBindTestBind,
            this.MenuBindTestallBind});
            this.MenuBind.Name = "contextMenuCopyBind";
            resources.ApplyResources(this.MenuBind, "MenuBind");
            // 
            // MenuBindAdd
            // 
            resources.ApplyResources(this.MenuBindAdd, "MenuBindAdd");
            this.MenuBindAdd.Name = "MenuBindAdd";
            this.MenuBindAdd.Click += new EventHandler(this.MenuBindAdd_Click);
            // 
            // MenuBindDel
            // 
            resources.ApplyResources(this.MenuBindDel, "MenuBindDel");
            this.MenuBindDel.Name = "MenuBindDel";
            this.MenuBindDel.Click += new EventHandler(this.MenuBindDel_Click);
            // 
            // MenuBindSeparator
            // 
            this.MenuBindSeparator.Name = "MenuBindSeparator";
            resources.ApplyResources(this.MenuBindSeparator, "MenuBindSeparator");
            // 
            // MenuBindCopy
            // 
            resources.ApplyResources(this.MenuBindCopy, "MenuBindCopy");
            this.MenuBindCopy.Name = "MenuBindCopy";
            this.MenuBindCopy.Click += new EventHandler(this.MenuBindCopy_Click);
            // 
            // MenuBindPaste
            // 
            resources.ApplyResources(this.MenuBindPaste, "MenuBindPaste");
            this.MenuBindPaste.Name = "MenuBindPaste";
            this.MenuBindPaste.Click += new EventHandler(this.MenuBindPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // MenuBindUp
            // 
            resources.ApplyResources(this.MenuBindUp, "MenuBindUp");
            this.MenuBindUp.Name = "MenuBindUp";
            this.MenuBindUp.Click += new EventHandler(this.MenuBindUp_Click);
            // 
            // MenuBindDown
            // 
            resources.ApplyResources(this.MenuBindDown, "MenuBindDown");
            this.MenuBindDown.Name = "MenuBindDown";
            this.MenuBindDown.Click += new EventHandler(this.MenuBindDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // MenuBindTestBind
            // 
            resources.ApplyResources(this.MenuBindTestBind, "MenuBindTestBind");
            this.MenuBindTestBind.Name = "MenuBindTestBind";
            this.MenuBindTestBind.Click += new EventHandler(this.MenuBindTestBind_Click);
            // 
            // MenuBindTestallBind
            // 
            resources.ApplyResources(this.MenuBindTestallBind, "MenuBindTestallBind");
            this.MenuBindTestallBind.Name = "MenuBindTestallBind";
            this.MenuBindTestallBind.Click += new EventHandler(this.MenuBindTestallBind_Click);
            // 
            // Profilbox
            // 
            this.Profilbox.BackColor = Color.WhiteSmoke;
            this.Profilbox.Controls.Add(this.Profilbox_gridLayout);
            this.Profilbox.Controls.Add(this.Profilbox_btnDown);
            this.Profilbox.Controls.Add(this.Profilbox_btnUp);
            this.Profilbox.Controls.Add(this.Profilbox_btnAdd);
            this.Profilbox.Controls.Add(this.Profilbox_grpDevice);
            this.Profilbox.Controls.Add(this.Profilbox_chkAutoApp);
            this.Profilbox.Controls.Add(this.Profilbox_grpDefault);
            resources.ApplyResources(this.Profilbox, "Profilbox");
            this.Profilbox.Name = "Profilbox";
            this.Profilbox.TabStop = false;
            // 
            // Profilbox_btnDown
            // 
            resources.ApplyResources(this.Profilbox_btnDown, "Profilbox_btnDown");
            this.Profilbox_btnDown.Name = "Profilbox_btnDown";
            this.Profilbox_btnDown.UseVisualStyleBackColor = true;
            this.Profilbox_btnDown.Click += new EventHandler(this.Profilbox_btnDown_Click);
            // 
            // Profilbox_btnUp
            // 
            resources.ApplyResources(this.Profilbox_btnUp, "Profilbox_btnUp");
            this.Profilbox_btnUp.Name = "Profilbox_btnUp";
            this.Profilbox_btnUp.UseVisualStyleBackColor = true;
            this.Profilbox_btnUp.Click += new EventHandler(this.Profilbox_btnUp_Click);
            // 
            // Profilbox_btnAdd
            // 
            resources.ApplyResources(this.Profilbox_btnAdd, "Profilbox_btnAdd");
            this.Profilbox_btnAdd.Name = "Profilbox_btnAdd";
            this.Profilbox_btnAdd.UseVisualStyleBackColor = true;
            this.Profilbox_btnAdd.Click += new EventHandler(this.Profilbox_btnAdd_Click);
            // 
            // Profilbox_grpDevice
            // 
            this.Profilbox_grpDevice.Controls.Add(this.cboDevice);
            resources.ApplyResources(this.Profilbox_grpDevice, "Profilbox_grpDevice");
            this.Profilbox_grpDevice.Name = "Profilbox_grpDevice";
            this.Profilbox_grpDevice.TabStop = false;
            // 
            // cboDevice
            // 
            this.cboDevice.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboDevice.DisplayMember = "Txt";
            this.cboDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDevice, "cboDevice");
            this.cboDevice.FormattingEnabled = true;
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.ValueMember = "Id";
            this.cboDevice.SelectionChangeCommitted += new EventHandler(this.cboDevice_SelectionChangeCommitted);
            // 
            // Profilbox_chkAutoApp
            // 
            resources.ApplyResources(this.Profilbox_chkAutoApp, "Profilbox_chkAutoApp");
            this.Profilbox_chkAutoApp.DataBindings.Add(new Binding("Checked", this.profileArrBindingSource, "AutoSwitch", true));
            this.Profilbox_chkAutoApp.Name = "Profilbox_chkAutoApp";
            this.Profilbox_chkAutoApp.UseVisualStyleBackColor = true;
            this.Profilbox_chkAutoApp.CheckedChanged += new EventHandler(this.Profilbox_chkAutoApp_CheckedChanged);
            // 
            // Profilbox_grpDefault
            // 
            this.Profilbox_grpDefault.Controls.Add(this.cboDefault);
            resources.ApplyResources(this.Profilbox_grpDefault, "Profilbox_grpDefault");
            this.Profilbox_grpDefault.Name = "Profilbox_grpDefault";
            this.Profilbox_grpDefault.TabStop = false;
            // 
            // cboDefault
            // 
            this.cboDefault.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cboDefault.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDefault, "cboDefault");
            this.cboDefault.FormattingEnabled = true;
            this.cboDefault.Name = "cboDefault";
            this.cboDefault.SelectedIndexChanged += new EventHandler(this.cboDefault_SelectedIndexChanged);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.MenuTray;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // MenuTray
            // 
            this.MenuTray.BackColor = Color.White;
            this.MenuTray.Items.AddRange(new ToolStripItem[] {
            this.MenuTray_About,
            this.MenuTray_Lang,
            this.toolStripSeparator2,
            this.MenuTray_AutoProfile,
            this.MenuTray_Profile,
            this.toolStripSeparator3,
            this.MenuTray_Edit,
            this.toolStripSeparator5,
            this.MenuTray_Exit});
            this.MenuTray.Name = "MenuTray";
            this.MenuTray.RenderMode = ToolStripRenderMode.Professional;
            resources.ApplyResources(this.MenuTray, "MenuTray");
            // 
            // MenuTray_About
            // 
            resources.ApplyResources(this.MenuTray_About, "MenuTray_About");
            this.MenuTray_About.Name = "MenuTray_About";
            this.MenuTray_About.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            this.MenuTray_About.Click += new EventHandler(this.MenuTray_About_Click);
            // 
            // MenuTray_Lang
            // 
            this.MenuTray_Lang.DropDown = this.MenuLang_forTray;
            resources.ApplyResources(this.MenuTray_Lang, "MenuTray_Lang");
            this.MenuTray_Lang.Name = "MenuTray_Lang";
            this.MenuTray_Lang.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            // 
            // MenuLang_forTray
            // 
            this.MenuLang_forTray.BackColor = Color.White;
            this.MenuLang_forTray.Items.AddRange(new ToolStripItem[] {
            this.LangRus,
            this.LangEng});
            this.MenuLang_forTray.Name = "MenuLang_forTray";
            this.MenuLang_forTray.OwnerItem = this.MenuTray_Lang;
            this.MenuLang_forTray.RenderMode = ToolStripRenderMode.System;
            resources.ApplyResources(this.MenuLang_forTray, "MenuLang_forTray");
            // 
            // LangRus
            // 
            this.LangRus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.LangRus, "LangRus");
            this.LangRus.Name = "LangRus";
            this.LangRus.Click += new EventHandler(this.LangTray_Click);
            // 
            // LangEng
            // 
            this.LangEng.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.LangEng, "LangEng");
            this.LangEng.Name = "LangEng";
            this.LangEng.Click += new EventHandler(this.LangTray_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // MenuTray_AutoProfile
            // 
            resources.ApplyResources(this.MenuTray_AutoProfile, "MenuTray_AutoProfile");
            this.MenuTray_AutoProfile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.MenuTray_AutoProfile.Name = "MenuTray_AutoProfile";
            this.MenuTray_AutoProfile.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            // 
            // MenuTray_Profile
            // 
            this.MenuTray_Profile.DropDown = this.MenuProfile_forTray;
            this.MenuTray_Profile.Name = "MenuTray_Profile";
            resources.ApplyResources(this.MenuTray_Profile, "MenuTray_Profile");
            this.MenuTray_Profile.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            // 
            // MenuProfile_forTray
            // 
            this.MenuProfile_forTray.BackColor = Color.White;
            this.MenuProfile_forTray.Name = "MenuProfile_forTray";
            this.MenuProfile_forTray.OwnerItem = this.MenuTray_Profile;
            this.MenuProfile_forTray.RenderMode = ToolStripRenderMode.System;
            resources.ApplyResources(this.MenuProfile_forTray, "MenuProfile_forTray");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // MenuTray_Edit
            // 
            resources.ApplyResources(this.MenuTray_Edit, "MenuTray_Edit");
            this.MenuTray_Edit.Name = "MenuTray_Edit";
            this.MenuTray_Edit.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // MenuTray_Exit
            // 
            this.MenuTray_Exit.Name = "MenuTray_Exit";
            resources.ApplyResources(this.MenuTray_Exit, "MenuTray_Exit");
            this.MenuTray_Exit.MouseUp += new MouseEventHandler(this.MenuTray_MouseClick);
            // 
            // ExportFile
            // 
            resources.ApplyResources(this.ExportFile, "ExportFile");
            // 
            // ImportFile
            // 
            resources.ApplyResources(this.ImportFile, "ImportFile");
            // 
            // rdobtn_02_Btn2_Down
            // 
            resources.ApplyResources(this.rdobtn_02_Btn2_Down, "rdobtn_02_Btn2_Down");
            this.rdobtn_02_Btn2_Down.DataBindings.Add(new Binding("Checked", this.buttonsBindingSource, "Buttons_2", true));
            this.rdobtn_02_Btn2_Down.FlatAppearance.BorderSize = 0;
            this.rdobtn_02_Btn2_Down.FlatAppearance.CheckedBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.rdobtn_02_Btn2_Down.Name = "rdobtn_02_Btn2_Down";
            this.rdobtn_02_Btn2_Down.Tag = "rbutt_02";
            this.rdobtn_02_Btn2_Down.UseVisualStyleBackColor = true;
            this.rdobtn_02_Btn2_Down.MouseDown += new MouseEventHandler(this.rdobtn_Click);
            // 
            // rdobtn_00_Btn1_Down
            // 
            resources.ApplyResources(this.rdobtn_00_Btn1_Down, "rdobtn_00_Btn1_Down");
            this.rdobtn_00_Btn1_Down.DataBindings.Add(new Binding("Checked", this.buttonsBindingSource, "Buttons_0", true));
            this.rdobtn_00_Btn1_Down.FlatAppearance.BorderSize = 0;
            this.rdobtn_00_Btn1_Down.FlatAppearance.CheckedBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.rdobtn_00_Btn1_Down.Name = "rdobtn_00_Btn1_Down";
            this.rdobtn_00_Btn1_Down.Tag = "rbutt_00";
            this.rdobtn_00_Btn1_Down.UseVisualStyleBackColor = true;
            this.rdobtn_00_Btn1_Down.MouseDown += new MouseEventHandler(this.rdobtn_Click);
            // 
            // rdobtn_03_Btn2_Up
            // 
            resources.ApplyResources(this.rdobtn_03_Btn2_Up, "rdobtn_03_Btn2_Up");
            this.rdobtn_03_Btn2_Up.DataBindings.Add(new Binding("Checked", this.buttonsBindingSource, "Buttons_3", true));
            this.rdobtn_03_Btn2_Up.FlatAppearance.BorderSize = 0;
            this.rdobtn_03_Btn2_Up.FlatAppearance.CheckedBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.rdobtn_03_Btn2_Up.Name = "rdobtn_03_Btn2_Up";
            this.rdobtn_03_Btn2_Up.Tag = "rbutt_03";
            this.rdobtn_03_Btn2_Up.UseVisualStyleBackColor = true;
            this.rdobtn_03_Btn2_Up.MouseDown += new MouseEventHandler(this.rdobtn_Click);
            // 
            // rdobtn_01_Btn1_Up
            // 
            resources.ApplyResources(this.rdobtn_01_Btn1_Up, "rdobtn_01_Btn1_Up");
            this.rdobtn_01_Btn1_Up.DataBindings.Add(new Binding("Checked", this.buttonsBindingSource, "Buttons_1", true));
            this.rdobtn_01_Btn1_Up.FlatAppearance.BorderSize = 0;
            this.rdobtn_01_Btn1_Up.FlatAppearance.CheckedBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.rdobtn_01_Btn1_Up.Name = "rdobtn_01_Btn1_Up";
            this.rdobtn_01_Btn1_Up.Tag = "rbutt_01";
            this.rdobtn_01_Btn1_Up.UseVisualStyleBackColor = true;
            this.rdobtn_01_Btn1_Up.MouseDown += new MouseEventHandler(this.rdobtn_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panelDevice
            // 
            resources.ApplyResources(this.panelDevice, "panelDevice");
            this.panelDevice.Controls.Add(this.MenuMain);
            this.panelDevice.Controls.Add(this.panelForMainMenu);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.MouseMove += new MouseEventHandler(this.panelDevice_MouseMove);
            // 
            // MenuMain
            // 
            resources.ApplyResources(this.MenuMain, "MenuMain");
            this.MenuMain.ImageScalingSize = new Size(24, 24);
            this.MenuMain.Items.AddRange(new ToolStripItem[] {
            this.ToolStripFile,
            this.ToolStripLang,
            this.ToolStripHelp});
            this.MenuMain.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.MenuMain.Name = "MenuMain";
            this.MenuMain.TextDirection = ToolStripTextDirection.Vertical90;
            // 
            // ToolStripFile
            // 
            this.ToolStripFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.FileExport,
            this.FileImport});
            resources.ApplyResources(this.ToolStripFile, "ToolStripFile");
            this.ToolStripFile.Name = "ToolStripFile";
            // 
            // FileExport
            // 
            this.FileExport.Name = "FileExport";
            resources.ApplyResources(this.FileExport, "FileExport");
            this.FileExport.Click += new EventHandler(this.FileExport_Click);
            // 
            // FileImport
            // 
            this.FileImport.Name = "FileImport";
            resources.ApplyResources(this.FileImport, "FileImport");
            this.FileImport.Click += new EventHandler(this.FileImport_Click);
            // 
            // ToolStripLang
            // 
            this.ToolStripLang.DropDownItems.AddRange(new ToolStripItem[] {
            this.russianItem,
            this.englishItem});
            resources.ApplyResources(this.ToolStripLang, "ToolStripLang");
            this.ToolStripLang.Name = "ToolStripLang";
            // 
            // russianItem
            // 
            this.russianItem.BackColor = SystemColors.Control;
            this.russianItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.russianItem, "russianItem");
            this.russianItem.Name = "russianItem";
            this.russianItem.Click += new EventHandler(this.Langauge_Click);
            // 
            // englishItem
            // 
            this.englishItem.BackColor = SystemColors.Control;
            this.englishItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.englishItem.Name = "englishItem";
            resources.ApplyResources(this.englishItem, "englishItem");
            this.englishItem.Click += new EventHandler(this.Langauge_Click);
            // 
            // ToolStripHelp
            // 
            this.ToolStripHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.russianHelpToolStripMenuItem,
            this.AboutHelpToolStripMenuItem});
            resources.ApplyResources(this.ToolStripHelp, "ToolStripHelp");
            this.ToolStripHelp.Name = "ToolStripHelp";
            // 
            // russianHelpToolStripMenuItem
            // 
            this.russianHelpToolStripMenuItem.Name = "russianHelpToolStripMenuItem";
            resources.ApplyResources(this.russianHelpToolStripMenuItem, "russianHelpToolStripMenuItem");
            this.russianHelpToolStripMenuItem.Click += new EventHandler(this.russianHelpToolStripMenuItem_Click);
            // 
            // AboutHelpToolStripMenuItem
            // 
            this.AboutHelpToolStripMenuItem.Name = "AboutHelpToolStripMenuItem";
            resources.ApplyResources(this.AboutHelpToolStripMenuItem, "AboutHelpToolStripMenuItem");
            this.AboutHelpToolStripMenuItem.Click += new EventHandler(this.AboutHelpToolStripMenuItem_Click);
            // 
            // panelForMainMenu
            // 
            resources.ApplyResources(this.panelForMainMenu, "panelForMainMenu");
            this.panelForMainMenu.Name = "panelForMainMenu";
            // 
            // Profilbox_gridLayout
            // 
            this.Profilbox_gridLayout.AllowUserToAddRows = false;
            this.Profilbox_gridLayout.AllowUserToDeleteRows = false;
            this.Profilbox_gridLayout.AllowUserToResizeColumns = false;
            this.Profilbox_gridLayout.AllowUserToResizeRows = false;
            this.Profilbox_gridLayout.AutoGenerateColumns = false;
            this.Profilbox_gridLayout.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Corbel", 8.25F, FontStyle.Bold | FontStyle.Italic);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.Profilbox_gridLayout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Profilbox_gridLayout.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Profilbox_gridLayout.Columns.AddRange(new DataGridViewColumn[] {
            this.EnableProfile,
            this.nameProfileDataGridViewTextBoxColumn});
            this.Profilbox_gridLayout.DataSource = this.layoutArrayButtonbindingSource;
            resources.ApplyResources(this.Profilbox_gridLayout, "Profilbox_gridLayout");
            this.Profilbox_gridLayout.MultiSelect = false;
            this.Profilbox_gridLayout.Name = "Profilbox_gridLayout";
            this.Profilbox_gridLayout.RowHeadersVisible = false;
            this.Profilbox_gridLayout.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Profilbox_gridLayout.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Profilbox_gridLayout.MouseUp += new MouseEventHandler(this.Profilbox_gridLayout_MouseClick);
            this.Profilbox_gridLayout.KeyUp += new KeyEventHandler(this.Profilbox_gridLayout_KeyUp);
            // 
            // EnableProfile
            // 
            this.EnableProfile.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.EnableProfile.DataPropertyName = "EnableProfile";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.NullValue = false;
            this.EnableProfile.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.EnableProfile, "EnableProfile");
            this.EnableProfile.Name = "EnableProfile";
            this.EnableProfile.ReadOnly = true;
            this.EnableProfile.Resizable = DataGridViewTriState.False;
            // 
            // nameProfileDataGridViewTextBoxColumn
            // 
            this.nameProfileDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameProfileDataGridViewTextBoxColumn.DataPropertyName = "NameProfile";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            this.nameProfileDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.nameProfileDataGridViewTextBoxColumn, "nameProfileDataGridViewTextBoxColumn");
            this.nameProfileDataGridViewTextBoxColumn.Name = "nameProfileDataGridViewTextBoxColumn";
            this.nameProfileDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // layoutArrayButtonbindingSource
            // 
            this.layoutArrayButtonbindingSource.DataSource = typeof(LayoutArrayButton);
            this.layoutArrayButtonbindingSource.PositionChanged += new EventHandler(this.layoutArrayButtonbindingSource_PositionChanged);
            this.layoutArrayButtonbindingSource.CurrentItemChanged += new EventHandler(this.layoutArrayButtonbindingSource_CurrentItemChanged);
            // 
            // profileArrBindingSource
            // 
            this.profileArrBindingSource.AllowNew = true;
            this.profileArrBindingSource.DataSource = typeof(ProfileArr);
            // 
            // layoutBindBindingSource
            // 
            this.layoutBindBindingSource.DataSource = typeof(LayoutBind);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "BindTo_Txt";
            dataGridViewCellStyle7.Font = new Font("Tahoma", 8.25F);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Comment";
            dataGridViewCellStyle8.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle8.Font = new Font("Tahoma", 8.25F);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // layoutButtonBindingSource
            // 
            this.layoutButtonBindingSource.DataSource = typeof(LayoutButton);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ApplicBind";
            dataGridViewCellStyle9.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.Font = new Font("Tahoma", 8.25F);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // appStrBindingSource
            // 
            this.appStrBindingSource.DataSource = typeof(AppStr);
            // 
            // buttonsBindingSource
            // 
            this.buttonsBindingSource.DataSource = typeof(Buttons);
            // 
            // layoutButton_firstBindingSource
            // 
            this.layoutButton_firstBindingSource.DataSource = typeof(LayoutButton);
            // 
            // Footswitch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.Profilbox);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.rdobtn_02_Btn2_Down);
            this.Controls.Add(this.rdobtn_00_Btn1_Down);
            this.Controls.Add(this.rdobtn_03_Btn2_Up);
            this.Controls.Add(this.rdobtn_01_Btn1_Up);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelDevice);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Footswitch";
            this.WindowState = FormWindowState.Minimized;
            this.Load += new EventHandler(this.Footswitch_Load);
            this.KeyUp += new KeyEventHandler(this.Footswitch_KeyUp);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Bind.ResumeLayout(false);
            this.grpBind.ResumeLayout(false);
            this.tabControl_grpMIDImain.ResumeLayout(false);
            this.grpProgramCh.ResumeLayout(false);
            this.grpProgramCh.PerformLayout();
            this.grpProgramChProgr.ResumeLayout(false);
            this.grpControlCh.ResumeLayout(false);
            this.grpControlChValue2.ResumeLayout(false);
            this.grpControlChValue.ResumeLayout(false);
            this.grpControlChParam.ResumeLayout(false);
            this.grpMidiTypeMes.ResumeLayout(false);
            this.grpMIDIkey.ResumeLayout(false);
            this.grpMIDIkeyVel.ResumeLayout(false);
            this.grpMIDIkeyNote.ResumeLayout(false);
            this.tabControl_grpKey.ResumeLayout(false);
            this.tabControl_grpKey.PerformLayout();
            this.grpBindTo.ResumeLayout(false);
            this.grpBindTo.PerformLayout();
            ((ISupportInitialize)(this.tabControl_gridBindTo)).EndInit();
            this.tabControl_grpMouse.ResumeLayout(false);
            this.tabControl_grpMouse.PerformLayout();
            this.grpWpar.ResumeLayout(false);
            this.grpWpar.PerformLayout();
            this.grpMouse_grpClass.ResumeLayout(false);
            this.grpMouse_grpClass.PerformLayout();
            this.grpMouse_grpCaption.ResumeLayout(false);
            this.grpMouse_grpCaption.PerformLayout();
            this.grpMouse_grplParam.ResumeLayout(false);
            this.grpMouse_grplParam.PerformLayout();
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.tabControl_grpDelay.ResumeLayout(false);
            this.tabControl_grpDelay.PerformLayout();
            ((ISupportInitialize)(this.trkTypeDelay)).EndInit();
            this.tabControl_grpBindType.ResumeLayout(false);
            this.tabPage_App.ResumeLayout(false);
            this.grpBoxApp.ResumeLayout(false);
            this.grpBoxApp.PerformLayout();
            ((ISupportInitialize)(this.gridAppAuto)).EndInit();
            this.tabPage_Midi.ResumeLayout(false);
            this.grp_MidiPortSet.ResumeLayout(false);
            this.grp_midiPort.ResumeLayout(false);
            this.grp_midiChan.ResumeLayout(false);
            this.MenuBind.ResumeLayout(false);
            this.Profilbox.ResumeLayout(false);
            this.Profilbox.PerformLayout();
            this.Profilbox_grpDevice.ResumeLayout(false);
            this.Profilbox_grpDefault.ResumeLayout(false);
            this.MenuTray.ResumeLayout(false);
            this.MenuLang_forTray.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.MenuMain.ResumeLayout(false);
            this.MenuMain.PerformLayout();
            ((ISupportInitialize)(this.defaultProfileStrBindingSource)).EndInit();
            ((ISupportInitialize)(this.Profilbox_gridLayout)).EndInit();
            ((ISupportInitialize)(this.layoutArrayButtonbindingSource)).EndInit();
            ((ISupportInitialize)(this.profileArrBindingSource)).EndInit();
            ((ISupportInitialize)(this.layoutBindBindingSource)).EndInit();
            ((ISupportInitialize)(this.layoutButtonBindingSource)).EndInit();
            ((ISupportInitialize)(this.appStrBindingSource)).EndInit();
            ((ISupportInitialize)(this.buttonsBindingSource)).EndInit();
            ((ISupportInitialize)(this.layoutButton_firstBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl tabControl;
        private TabPage tabPage_Bind;
        private DataGridView tabControl_gridBindTo;
        private GroupBox tabControl_grpKey;
        private TabPage tabPage_App;
        private DataGridView gridAppAuto;
        private Button tabControl_btnUp;
        private Button tabControl_btnAdd;
        private Button tabControl_btnDown;
        private GroupBox Profilbox;
        private GroupBox Profilbox_grpDevice;
        private ComboBox cboDevice;
        private CheckBox Profilbox_chkAutoApp;
        private GroupBox Profilbox_grpDefault;
        /// <summary>
        /// Filled by hand rather than through data binding; MyProfileArr_ModifyEvent and
        /// layoutArrayButtonbindingSource_CurrentItemChanged keep entry i equal to profile i's
        /// name.
        /// </summary>
        private ComboBox cboDefault;
        private ComboBox grpKey_CboKey;
        private Button Profilbox_btnDown;
        private Button Profilbox_btnUp;
        private Button Profilbox_btnAdd;
        private GroupBox tabControl_grpBindType;
        private ComboBox cboBintTo;
        private GroupBox tabControl_grpMouse;
        private GroupBox tabControl_grpDelay;
        private GroupBox grpMouse_grplParam;
        private TrackBar trkTypeDelay;
        private TextBox grpDelay_tbox;
        private CheckBox grpKey_Alt;
        private CheckBox grpKey_Ctrl;
        private CheckBox grpKey_Shift;
        private GroupBox grpComment;
        private GroupBox grpMouse_grpCaption;
        private TextBox grpLpar_tboxCaption;
        private TextBox txtBox_Com;
        private ContextMenuStrip MenuBind;
        private ToolStripMenuItem MenuBindAdd;
        private ToolStripMenuItem MenuBindDel;
        private ToolStripSeparator MenuBindSeparator;
        private ToolStripMenuItem MenuBindCopy;
        private ToolStripMenuItem MenuBindPaste;
        private CheckBox App_chkBox;
        private Button btnDelAppAuto;
        private Button btnAddAppAuto;
        private GroupBox grpBindTo;
        private TextBox txtBox_BindTo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuBindUp;
        private ToolStripMenuItem MenuBindDown;
        private Button btnDownAppAuto;
        private Button btnUpAppAuto;
        private GroupBox grpBoxApp;
        /// <summary>
        /// One of four pedal button selectors, bound to a Buttons_N flag; its Tag carries the
        /// button index that rdobtn_Click parses.
        /// </summary>
        private RadioButton rdobtn_00_Btn1_Down;
        private Panel panelDevice;
        private RadioButton rdobtn_01_Btn1_Up;
        private RadioButton rdobtn_02_Btn2_Down;
        private RadioButton rdobtn_03_Btn2_Up;
        /// <summary>
        /// Lists the binds of the selected pedal button; DisplayClickRadiobutton points it at
        /// LayoutButton.BindArray, and every bind editor binds to its Current.
        /// </summary>
        private BindingSource layoutBindBindingSource;
        /// <summary>
        /// Lists the applications of the selected pedal button, rebound in DisplayClickRadiobutton
        /// to LayoutButton.ApplicArray.
        /// </summary>
        private BindingSource appStrBindingSource;
        /// <summary>
        /// Lists the profile's pedal buttons, from LayoutArrayButton.ButtonArr; its position is the
        /// button index chosen by DisplayClickRadiobutton.
        /// </summary>
        private BindingSource layoutButtonBindingSource;
        /// <summary>
        /// Lists the profiles, from ProfArr; its Current is the profile shown in the editor, and
        /// SendBind also takes the MIDI port and channel from it.
        /// </summary>
        private BindingSource layoutArrayButtonbindingSource;
        private BindingSource profileArrBindingSource;
        private GroupBox grpBind;
        private BindingSource buttonsBindingSource;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip MenuTray;
        private ToolStripMenuItem MenuTray_AutoProfile;
        private ToolStripMenuItem MenuTray_About;
        private ToolStripMenuItem MenuTray_Lang;
        private ToolStripMenuItem MenuTray_Profile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuTray_Exit;
        /// <summary>
        /// Rebuilt by AddMenuProfile_forTray after each list change, with item i standing for
        /// profile i.
        /// </summary>
        private ContextMenuStrip MenuProfile_forTray;
        private ToolStripMenuItem MenuTray_Edit;
        private ContextMenuStrip MenuLang_forTray;
        private ToolStripMenuItem LangRus;
        private ToolStripMenuItem LangEng;
        private Button btnApply;
        private Button btnCancel;
        private BindingSource layoutButton_firstBindingSource;
        private BindingSource defaultProfileStrBindingSource;
        private GroupBox grpMouse_grpClass;
        private TextBox grpLpar_tboxClass;
        private RadioButton rdoClick;
        private GroupBox grpWpar;
        private RadioButton rdoWM_Comm;
        private TextBox grpWpar_tboxwParam;
        private TextBox grpLpar_tboxlParam;
        private CheckBox App_Clone;
        private ToolStrip MenuMain;
        private ToolStripDropDownButton ToolStripFile;
        private ToolStripMenuItem FileExport;
        private ToolStripMenuItem FileImport;
        private ToolStripDropDownButton ToolStripLang;
        private ToolStripMenuItem russianItem;
        private ToolStripMenuItem englishItem;
        private ToolStripDropDownButton ToolStripHelp;
        private ToolStripMenuItem russianHelpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MenuBindTestBind;
        private ToolStripMenuItem MenuBindTestallBind;
        private SaveFileDialog ExportFile;
        private OpenFileDialog ImportFile;
        private Panel panelForMainMenu;
        private ToolTip ToolTipMy;
        private Button CloneBtn;
        private Label CloneLabel;
        private ToolStripSeparator toolStripSeparator5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn OnOffBind;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ToolStripMenuItem AboutHelpToolStripMenuItem;
        private ExtDataGridView Profilbox_gridLayout;
        private DataGridViewCheckBoxColumnDisable EnableProfile;
        private DataGridViewTextBoxColumnDisable nameProfileDataGridViewTextBoxColumn;
        private CheckBox Class_chkBox;
        private CheckBox Capt_chkBox;
        private TabPage tabPage_Midi;
        /// <summary>
        /// Item i stands for PortCur i - 1 as listed by GetMidiNumDevs, and the selected item's Txt
        /// is stored as the profile's port name.
        /// </summary>
        private ComboBox cbo_MidiPort;
        private GroupBox grp_midiPort;
        private ComboBox cbo_MidiChannel;
        private GroupBox grp_midiChan;
        private ListBox lstBox_MidiPortInfo;
        private GroupBox tabControl_grpMIDImain;
        private ComboBox cboMidiTypeMes;
        private GroupBox grpMIDIkey;
        private GroupBox grpMIDIkeyNote;
        private ComboBox cboNote;
        private GroupBox grpMIDIkeyVel;
        private GroupBox grpMidiTypeMes;
        private ComboBox cboVel;
        private GroupBox grpControlCh;
        private GroupBox grpControlChValue;
        private ComboBox cboValue;
        private GroupBox grpControlChParam;
        private ComboBox cboParam;
        private GroupBox grpProgramCh;
        private GroupBox grpProgramChProgr;
        private ComboBox cboProgramm;
        private RadioButton rdoProgramCh_1;
        private RadioButton rdoProgramCh_0;
        private GroupBox grp_MidiPortSet;
        private Button ResetMidiBtn;
        private GroupBox grpControlChValue2;
        private ComboBox cboValue2;
        private ComboBox cboProgChValue2;

        #endregion
    }

}
