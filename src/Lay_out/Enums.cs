namespace Lay_out
{
    /// <summary>
    /// Bind types; the value is also the index in the bind-type combo.
    /// </summary>
    public enum BIND_TO
    {
        BIND_TO_NEW = 0,
        BIND_TO_MOUSE_BTN = 1,
        BIND_TO_KEYB = 2,
        BIND_TO_DELAY = 3,
        BIND_TO_MIDI = 4
    }

    /// <summary>
    /// MIDI message types, valued as their status bytes.
    /// </summary>
    public enum MIDI_CommandNames
    {
        MIDI_Null = 0,
        MIDI_KEYOFF = 0x80,
        MIDI_KEYON = 0x90,
        MIDI_CtrlChan = 0xB0,
        MIDI_ProgChan = 0xC0
    }
}
