/*
 * Tracks which of four pedal buttons is selected, as a nullable index plus four flags for radio
 * buttons to bind to.
 */
namespace Lay_out
{
    /// <summary>
    /// The pedal button chosen in the editor, for the four radio buttons.
    /// </summary>
    class Buttons
    {
        private byte? _NumberBtn = null;
        private bool[] _Buttons = new bool[4];

        public byte? NumberBtn
        {
            get { return _NumberBtn; }
            set
            {
                _NumberBtn = value;
                // A null or out-of-range index equals no i, so all four flags clear; index 2 gives
                // false, false, true, false.
                for (int i = 0; i < _Buttons.Length; i++) _Buttons[i] = (i == value);
            }
        }
        public bool Buttons_0
        {
            get { return _Buttons[0]; }
            // The flag setters leave NumberBtn unchanged, so the two can disagree.
            set { _Buttons[0] = value; }
        }
        public bool Buttons_1
        {
            get { return _Buttons[1]; }
            set { _Buttons[1] = value; }
        }
        public bool Buttons_2
        {
            get { return _Buttons[2]; }
            set { _Buttons[2] = value; }
        }
        public bool Buttons_3
        {
            get { return _Buttons[3]; }
            set { _Buttons[3] = value; }
        }
    }
}
