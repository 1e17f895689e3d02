using System;
using System.ComponentModel;

namespace Lay_out
{
    /// <summary>
    /// One profile: four pedal buttons in radio-button order (Btn1 Down, Btn1 Up, Btn2 Down,
    /// Btn2 Up) and its MIDI port and channel.
    /// </summary>
    class LayoutArrayButton : ICloneable
    {
        private string _NameProfile = "New profile";
        private bool _EnableProfile = true;
        private bool _CloneApp = false;
        private byte _NumberChange = 0;
        private string _MidiPort = "";
        private BindingList<LayoutButton> _ButtonArr = new BindingList<LayoutButton>();
        private Buttons _Btn = new Buttons();

        /// <summary>
        /// MIDI counters of the increment, decrement and toggle binds; null until first used, not
        /// stored.
        /// </summary>
        public byte? IncrementValueCntl = null;
        public byte? IncrementValueProg = null;
        public byte? ValueBuf = null;

        public delegate void EventMidiPortSet(object sender, string str);
        public event EventMidiPortSet MyPropertyChanged;
        public event EventMidiPortSet EventEventMidiPortSetOnLoad;

        public LayoutArrayButton()
        {
            for (int i = 0; i < 4; i++) _ButtonArr.Add(new LayoutButton());
        }

        public string NameProfile
        {
            get { return _NameProfile; }
            set { _NameProfile = value; }
        }
        public bool EnableProfile
        {
            get { return _EnableProfile; }
            set { _EnableProfile = value; }
        }
        public bool CloneApp
        {
            get { return _CloneApp; }
            set { _CloneApp = value; }
        }
        /// <summary>
        /// MIDI channel 0..15.
        /// </summary>
        public byte NumberChange
        {
            get { return _NumberChange; }
            set
            {
                _NumberChange = value;
                if (MyPropertyChanged != null) MyPropertyChanged(this, "NumberChange");
            }
        }
        public string MidiPort
        {
            get { return _MidiPort; }
            set
            {
                _MidiPort = value;
                if (MyPropertyChanged != null) MyPropertyChanged(this, "MidiPort");
            }
        }
        public BindingList<LayoutButton> ButtonArr
        {
            get { return _ButtonArr; }
        }
        public Buttons Btn
        {
            get { return _Btn; }
        }

        /// <summary>
        /// Takes the stored port name; the handler may then pick a port that exists on this PC.
        /// </summary>
        public void MidiPortSetOnLoad(string MidiPort)
        {
            _MidiPort = MidiPort;
            if (EventEventMidiPortSetOnLoad != null) EventEventMidiPortSetOnLoad(this, MidiPort);
        }

        /// <summary>
        /// A deep copy with its own buttons, binds and applications.
        /// </summary>
        public object Clone()
        {
            LayoutArrayButton Copy = new LayoutArrayButton();
            Copy._NameProfile = _NameProfile;
            Copy._EnableProfile = _EnableProfile;
            Copy._CloneApp = _CloneApp;
            Copy._NumberChange = _NumberChange;
            Copy._MidiPort = _MidiPort;
            for (int i = 0; i < _ButtonArr.Count; i++)
            {
                Copy._ButtonArr[i].FirstMain = _ButtonArr[i].FirstMain;
                foreach (LayoutBind Bind in _ButtonArr[i].BindArray) Copy._ButtonArr[i].BindArray.Add((LayoutBind)Bind.Clone());
                foreach (AppStr App in _ButtonArr[i].ApplicArray) Copy._ButtonArr[i].ApplicArray.Add((AppStr)App.Clone());
            }
            return Copy;
        }
    }
}
