/*
 * Wraps the Windows multimedia MIDI output calls and turns their numeric capability fields into
 * readable text. Get_manufacturer_and_product, Get_MIDI_output_device and Get_Support_device are
 * pure lookups. Their parameter names and types match the wMid, wPid, wTechnology and dwSupport
 * values that Info_midiOutGetDevCaps caches after each device query. Sending goes through
 * SendMidiMsg, which opens a device, packs four bytes into one int with FormatedMidiMsg, sends it,
 * then resets and closes the device. MidiOutOpen keeps the device handle in a static field that
 * MidiOutShortMsg and MidiOutClose both read, so Open must run first and only one device is held
 * at a time.
 */
using System;

using System.Runtime.InteropServices;

using System.Threading;



namespace Footswitch

    {

    /// <summary>
    /// Static holder with no instance state. The nested static classes keep the last device query,
    /// the open handle and the last result codes, so every caller in the process sees the same
    /// values. Calls that use the handle must not overlap.
    /// </summary>
    static class Midi

        {
        /// <summary>
        /// Success code for the multimedia calls. SendMidiMsg compares results with the literal 0,
        /// which is this same value; any other number is passed back unchanged as the error code.
        /// </summary>
        public const UInt32 MMSYSERR_NOERROR = 0;

        /// <summary>
        /// Maps a manufacturer ID and a product ID to display text through a two-level switch. The
        /// outer switch on the manufacturer sets Str_manuf, and where a nested switch on the
        /// product exists, it sets Str_product. Both results come back only through the out
        /// parameters. An unmatched ID at either level leaves the matching string empty rather than
        /// raising an error. For example, (1, 2) yields the manufacturer text of outer case 1 and
        /// the product text of its nested case 2.
        /// </summary>
        public static void Get_manufacturer_and_product(UInt16 ID_manufacturer, UInt16 ID_product, out String Str_manuf, out String Str_product )

            {

            // Both out parameters must be assigned before any return. These empty strings are also
            // the final result on every path that matches nothing, so an unknown pair returns two
            // empty strings, never null.
            Str_manuf = "";

            Str_product = "";



            // IDs above 172 leave early with both strings empty; 172 is the highest manufacturer
            // case below, so this only skips a switch that would match nothing. IDs inside the
            // range that have no case, such as 0, 5 to 19 or 165 to 171, still reach the switch
            // and end with both strings empty, because it has no default.
            if ( ID_manufacturer<0 || ID_manufacturer>172 ) return ;



            // Each manufacturer case assigns Str_manuf first and only then looks at the product,
            // so the manufacturer text is kept even when the product ID matches nothing. Labels
            // rise in ID order with gaps.
            switch ( ID_manufacturer )

                {

                // Manufacturer 1 holds the largest product table here. Its manufacturer text ends
                // in two spaces, which are passed on to whatever displays Str_manuf.
                case 1:

                    Str_manuf = "Microsoft Corporation  ";



                    // Product IDs are matched exactly, one label per ID, with no ranges. IDs 0, 8,
                    // 77 to 79, 93 to 99 and anything above 104 have no label here and return an
                    // empty product with the manufacturer still set.
                    switch ( ID_product )

                        {

                        // Product 0 has no case, so (1, 0) returns the manufacturer text with an
                        // empty product.
                        case 1  : Str_product = "Midi Mapper" ; break;

                        case 2:Str_product = "Wave Mapper"; break;

                        case 3:Str_product = "Sound Blaster MIDI output port"; break;

                        case 4:Str_product = "Sound Blaster MIDI input port"; break;

                        case 5:Str_product = "Sound Blaster internal synth"; break;

                        case 6:Str_product = "Sound Blaster waveform output"; break;

                        case 7:Str_product = "Sound Blaster waveform input"; break;

                        // Product 8 is skipped, so (1, 8) leaves the nested switch with
                        // Str_product still empty.
                        case 9:Str_product = "Ad Lib Compatible synth"; break;

                        case 10:Str_product = "MPU 401 compatible MIDI output port"; break;

                        case 11:Str_product = "MPU 401 compatible MIDI input port"; break;

                        case 12:Str_product = "Joystick adapter" ; break;

                        case 13:Str_product = "PC speaker waveform output"; break;

                        case 14:Str_product = "MS Audio Board waveform input"; break;

                        case 15:Str_product = "MS Audio Board waveform output"; break;

                        case 16:Str_product = "MS Audio Board  Stereo FM synth"; break;

                        case 17:Str_product = "MS Audio Board Mixer Driver"; break;

                        case 18:Str_product = "MS OEM Audio Board waveform input"; break;

                        case 19:Str_product = "MS OEM Audio Board waveform output"; break;

                        case 20:Str_product = "MS OEM Audio Board Stereo FM Synth"; break;

                        case 21:Str_product = "MS Audio Board Aux. Port"; break;

                        case 22:Str_product = "MS OEM Audio Aux Port"; break;

                        case 23:Str_product = "MS Vanilla driver waveform input"; break;

                        case 24:Str_product = "MS Vanilla driver wavefrom output"; break;

                        case 25:Str_product = "MS Vanilla driver MIDI in"; break;

                        case 26:Str_product = "MS Vanilla driver MIDI  external out"; break;

                        case 27:Str_product = "MS Vanilla driver MIDI synthesizer"; break;

                        case 28:Str_product = "MS Vanilla driver aux (line in)"; break;

                        case 29:Str_product = "MS Vanilla driver aux (mic)"; break;

                        case 30:Str_product = "MS Vanilla driver aux (CD)"; break;

                        case 31:Str_product = "MS OEM Audio Board Mixer Driver"; break;

                        case 32:Str_product = "MS Audio Compression Manager"; break;

                        case 33:Str_product = "MS ADPCM Codec"; break;

                        case 34:Str_product = "IMA ADPCM Codec"; break;

                        case 35:Str_product = "MS Filter"; break;

                        case 36:Str_product = "GSM 610 codec"; break;

                        case 37:Str_product = "G.711 codec"; break;

                        case 38:Str_product = "PCM converter"; break;

                        case 39:Str_product = "Sound Blaster 16 waveform input"; break;

                        case 40:Str_product = "Sound Blaster 16  waveform output"; break;

                        case 41:Str_product = "Sound Blaster 16 midi-in"; break;

                        case 42:Str_product = "Sound Blaster 16 midi out"; break;

                        case 43:Str_product = "Sound Blaster 16 FM Synthesis"; break;

                        case 44:Str_product = "Sound Blaster 16 aux (line in)"; break;

                        case 45:Str_product = "Sound Blaster 16 aux (CD)"; break;

                        case 46:Str_product = "Sound Blaster 16 mixer device"; break;

                        case 47:Str_product = "Sound Blaster Pro waveform input"; break;

                        case 48:Str_product = "Sound Blaster Pro waveform output"; break;

                        case 49:Str_product = "Sound Blaster Pro midi in"; break;

                        case 50:Str_product = "Sound Blaster Pro midi out"; break;

                        case 51:Str_product = "Sound Blaster Pro FM synthesis"; break;

                        case 52:Str_product = "Sound Blaster Pro aux (line in )"; break;

                        case 53:Str_product = "Sound Blaster Pro aux (CD)"; break;

                        case 54:Str_product = "Sound Blaster Pro mixer"; break;

                        case 55:Str_product = "WSS NT wave in"; break;

                        case 56:Str_product = "WSS NT wave out"; break;

                        case 57:Str_product = "WSS NT FM synth"; break;

                        case 58:Str_product = "WSS NT mixer"; break;

                        case 59:Str_product = "WSS NT aux"; break;

                        // IDs 60 to 75 assign the same strings as IDs 39 to 54, in the same order.
                        // The product text alone therefore cannot tell the two ranges apart, and a
                        // caller that needs the distinction must keep the numeric ID.
                        case 60:Str_product = "Sound Blaster 16 waveform input"; break;

                        case 61:Str_product = "Sound Blaster 16  waveform output"; break;

                        case 62:Str_product = "Sound Blaster 16 midi-in"; break;

                        case 63:Str_product = "Sound Blaster 16 midi out"; break;

                        case 64:Str_product = "Sound Blaster 16 FM Synthesis"; break;

                        case 65:Str_product = "Sound Blaster 16 aux (line in)"; break;

                        case 66:Str_product = "Sound Blaster 16 aux (CD)"; break;

                        case 67:Str_product = "Sound Blaster 16 mixer device"; break;

                        case 68:Str_product = "Sound Blaster Pro waveform input"; break;

                        case 69:Str_product = "Sound Blaster Pro waveform output"; break;

                        case 70:Str_product = "Sound Blaster Pro midi in"; break;

                        case 71:Str_product = "Sound Blaster Pro midi out"; break;

                        case 72:Str_product = "Sound Blaster Pro FM synthesis"; break;

                        case 73:Str_product = "Sound Blaster Pro aux (line in )"; break;

                        case 74:Str_product = "Sound Blaster Pro aux (CD)"; break;

                        case 75:Str_product = "Sound Blaster Pro mixer"; break;

                        case 76:Str_product = "Yamaha OPL2/OPL3 compatible FM synthesis" ; break;

                        // IDs 77 to 79 have no case, so the table resumes at 80. Products 89 and
                        // 90 below also share one text.
                        case 80:Str_product = "Voice Modem Serial Line Wave Input"; break;

                        case 81:Str_product = "Voice Modem Serial Line Wave Output"; break;

                        case 82:Str_product = "Voice Modem Serial Handset Wave Input"; break;

                        case 83:Str_product = "Voice Modem Serial Handset Wave Output"; break;

                        case 84:Str_product = "Voice Modem Wrapper Line Wave Input"; break;

                        case 85:Str_product = "Voice Modem Wrapper Line Wave Output"; break;

                        case 86:Str_product = "Voice Modem Wrapper Handset Wave Input"; break;

                        case 87:Str_product = "Voice Modem Wrapper Handset Wave Output"; break;

                        case 88:Str_product = "Voice Modem Wrapper Mixer"; break;

                        case 89:Str_product = "Voice Modem Game Compatible Wave Device"; break;

                        case 90:Str_product = "Voice Modem Game Compatible Wave Device"; break;

                        // IDs 91 and 92 assign an empty string, which gives the same output as an
                        // ID with no case at all.
                        case 91:Str_product = ""; break;

                        case 92:Str_product = ""; break;

                        // IDs 100 to 104 all produce one shared text. The nested switch has no
                        // upper bound check, so 105 and above simply match nothing and return
                        // empty.
                        case 100:Str_product = "Generic id for WDM Audio drivers"; break;

                        case 101:Str_product = "Generic id for WDM Audio drivers"; break;

                        case 102:Str_product = "Generic id for WDM Audio drivers"; break;

                        case 103:Str_product = "Generic id for WDM Audio drivers"; break;

                        case 104:Str_product = "Generic id for WDM Audio drivers"; break;

                        }

                    // Ends manufacturer 1. C# forbids falling through to the next case, so each
                    // outer case needs its own break even after a nested switch has run.
                    break;



                // Manufacturer 2 has product IDs in separate hundreds: 1 to 5, 101 to 105, 201,
                // 202, 301 to 303 and 401 to 409. Most of them assign an empty string and so
                // behave like an unknown product.
                case 2:

                    Str_manuf = "Creative Labs, Inc";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "SB (r) 1.5 waveform input"; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 101:Str_product = ""; break;

                        case 102:Str_product = ""; break;

                        case 103:Str_product = ""; break;

                        case 104:Str_product = ""; break;

                        case 105:Str_product = ""; break;

                        // IDs 201, 202 and 301 all give the same short text, so three different
                        // products display identically.
                        case 201:Str_product = "SB (r)"; break;

                        case 202:Str_product = "SB (r)"; break;

                        case 301:Str_product = "SB (r)"; break;

                        case 302:Str_product = "SB Pro (r) stereo synthesizer"; break;

                        case 303:Str_product = "" ; break;

                        case 401:Str_product = "SB Pro (r) aux (CD)"; break;

                        case 402:Str_product = "SB Pro (r) aux (Line in )"; break;

                        case 403:Str_product = "SB Pro (r) aux (mic)"; break;

                        case 404:Str_product = ""; break;

                        case 405:Str_product = ""; break;

                        case 406:Str_product = ""; break;

                        case 407:Str_product = ""; break;

                        case 408:Str_product = ""; break;

                        case 409:Str_product = "" ; break;

                        }

                    break;



                // Manufacturer 3 lays out products in blocks of sixteen starting at 16, 32, 64,
                // 80, 96, 112, 128 and 144. In the blocks at 16, 80, 96, 112 and 128, the first ID
                // assigns an empty string, the next seven share one text and the remaining eight
                // only break.
                case 3:

                    Str_manuf = "Media Vision, Inc.";



                    switch ( ID_product )

                        {

                        case 16:Str_product = ""; break;

                        case 17:Str_product = "Pro Audio Spectrum"; break;

                        case 18:Str_product = "Pro Audio Spectrum"; break;

                        case 19:Str_product = "Pro Audio Spectrum"; break;

                        case 20:Str_product = "Pro Audio Spectrum"; break;

                        case 21:Str_product = "Pro Audio Spectrum"; break;

                        case 22:Str_product = "Pro Audio Spectrum"; break;

                        case 23:Str_product = "Pro Audio Spectrum"; break;

                        // Cases that only break leave Str_product at its initial empty value. So
                        // (3, 24) returns the manufacturer text and an empty product, exactly as
                        // an unlisted ID would.
                        case 24:  break;

                        case 25:  break;

                        case 26:  break;

                        case 27:  break;

                        case 28:  break;

                        case 29:  break;

                        case 30:  break;

                        case 31:  break;

                        case 32:Str_product = ""; break;

                        case 33:  break;

                        case 34:  break;

                        // The block at 32 is irregular: 33, 34 and 38 only break, while 35 to 37
                        // and 39 share one text. As a result, 38 sits between matching IDs but
                        // returns empty.
                        case 35:Str_product = "Thunder Board"; break;

                        case 36:Str_product = "Thunder Board"; break;

                        case 37:Str_product = "Thunder Board"; break;

                        case 38:  break;

                        case 39:Str_product = "Thunder Board"; break;

                        case 64:Str_product = ""; break;

                        // Only 65 to 67 have text in this block. IDs 68 to 79 have no case and
                        // return an empty product.
                        case 65:Str_product = "Audio Port"; break;

                        case 66:Str_product = "Audio Port"; break;

                        case 67:Str_product = "Audio Port"; break;

                        case 80:Str_product = ""; break;

                        case 81:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 82:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 83:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 84:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 85:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 86:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 87:Str_product = "Pro Audio Spectrum Plus"; break;

                        case 88:  break;

                        case 89:  break;

                        case 90:  break;

                        case 91:  break;

                        case 92:  break;

                        case 93:  break;

                        case 94:  break;

                        case 95:  break;

                        case 96:Str_product = ""; break;

                        case 97:Str_product = "Pro Audio Spectrum 16"; break;

                        case 98:Str_product = "Pro Audio Spectrum 16"; break;

                        case 99:Str_product = "Pro Audio Spectrum 16"; break;

                        case 100:Str_product = "Pro Audio Spectrum 16"; break;

                        case 101:Str_product = "Pro Audio Spectrum 16"; break;

                        case 102:Str_product = "Pro Audio Spectrum 16"; break;

                        case 103:Str_product = "Pro Audio Spectrum 16"; break;

                        case 104:  break;

                        case 105:  break;

                        case 106:  break;

                        case 107:  break;

                        case 108:  break;

                        case 109:  break;

                        case 110:  break;

                        case 111:  break;

                        case 112:Str_product = ""; break;

                        case 113:Str_product = "CDPC"; break;

                        case 114:Str_product = "CDPC"; break;

                        case 115:Str_product = "CDPC"; break;

                        case 116:Str_product = "CDPC"; break;

                        case 117:Str_product = "CDPC"; break;

                        case 118:Str_product = "CDPC"; break;

                        case 119:Str_product = "CDPC"; break;

                        case 120:  break;

                        case 121:  break;

                        case 122:  break;

                        case 123:  break;

                        case 124:  break;

                        case 125:  break;

                        case 126:  break;

                        case 127:  break;

                        case 128:Str_product = ""; break;

                        case 129:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 130:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 131:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 132:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 133:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 134:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 135:Str_product = "Opus MV 1208 Chipsent"; break;

                        case 136:  break;

                        case 137:  break;

                        case 138:  break;

                        case 139:  break;

                        case 140:  break;

                        case 141:  break;

                        case 142:  break;

                        case 143:  break;

                        case 144:Str_product = ""; break;

                        // IDs 145 to 151 close manufacturer 3. This block has no break-only tail,
                        // so 152 and above are simply unmatched, with the same empty result.
                        case 145:Str_product = "Opus MV 1216 chipset"; break;

                        case 146:Str_product = "Opus MV 1216 chipset"; break;

                        case 147:Str_product = "Opus MV 1216 chipset"; break;

                        case 148:Str_product = "Opus MV 1216 chipset"; break;

                        case 149:Str_product = "Opus MV 1216 chipset"; break;

                        case 150:Str_product = "Opus MV 1216 chipset"; break;

                        case 151:Str_product = "Opus MV 1216 chipset" ; break;

                        }

                    break;



                // Manufacturer 4 has no product switch at all, so any product ID returns an empty
                // Str_product. Many later outer cases, such as 21, 27 and 30 to 32, follow the
                // same pattern.
                case 4:

                    Str_manuf = "Fujitsu Corp.";

                break;



                // Manufacturer 20 knows only products 1 and 2. Product 0 and IDs from 3 upward
                // give an empty product.
                case 20:

                    Str_manuf = "Artisoft, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "Artisoft sounding Board waveform input"; break;

                        case 2:Str_product = "Artisoft sounding Board waveform output" ; break;

                        }

                    break;



                case 21:

                    Str_manuf = "Turtle Beach, Inc.";

                    break;



                // Manufacturer 22 has texts for 1 to 3 and 11 to 16. IDs 17 to 23, 30, 31 and 33
                // assign an empty string, and 4 to 10 have no case; both give the same visible
                // result.
                case 22:

                    Str_manuf = "IBM Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "IBM M-Motion Auxiliary Device"; break;

                        case 2:Str_product = "IBM M-Motion Waveform output"; break;

                        case 3:Str_product = "IBM M-Motion  Waveform Input"; break;

                        case 11:Str_product = "IBM waveform input"; break;

                        case 12:Str_product = "IBM Waveform output"; break;

                        case 13:Str_product = "IBM Midi Synthesis"; break;

                        case 14:Str_product = "IBM external MIDI in"; break;

                        case 15:Str_product = "IBM external MIDI out"; break;

                        case 16:Str_product = "IBM auxiliary control"; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 30:Str_product = ""; break;

                        case 31:Str_product = ""; break;

                        case 33:Str_product = "" ; break;

                        }

                    break;



                case 23:

                    Str_manuf = "Vocaltec LTD.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                    break;



                // Manufacturer 24 maps IDs 10 to 14 to one shared text that begins with a space.
                // That space is kept in Str_product, as it is for several later entries, so
                // callers that compare or align text should trim it first.
                case 24:

                    Str_manuf = "Roland";



                    switch ( ID_product )

                        {

                        case 10:Str_product = " MM_ROLAND_RAP10"; break;

                        case 11:Str_product = " MM_ROLAND_RAP10"; break;

                        case 12:Str_product = " MM_ROLAND_RAP10"; break;

                        case 13:Str_product = " MM_ROLAND_RAP10"; break;

                        case 14:Str_product = " MM_ROLAND_RAP10"; break;

                        case 15:Str_product = ""; break;

                        case 16:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 24:Str_product = ""; break;

                        case 38:Str_product = ""; break;

                        case 39:Str_product = ""; break;

                        case 40:Str_product = ""; break;

                        case 41:Str_product = ""; break;

                        case 42:Str_product = ""; break;

                        case 48:Str_product = "" ; break;

                        }

                    break;



                case 25:

                    Str_manuf = "DSP Solutions, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = "" ; break;

                        }

                    break;



                // Manufacturer 26 lists 5 to 7 and 9 to 12, but every one assigns an empty string.
                // Its product output is therefore empty for all IDs, and only Str_manuf carries
                // information.
                case 26:

                    Str_manuf = "NEC";



                    switch ( ID_product )

                        {

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 11:Str_product = ""; break;

                        case 12:Str_product = "" ; break;

                        }

                    break;



                case 27:

                    Str_manuf = "ATI";

                    break;



                case 28:

                    Str_manuf = "Wang Laboratories, Inc";



                    switch ( ID_product )

                        {

                        // This single text contains commas, semicolons and slashes. A caller that
                        // writes Str_product into delimited output has to quote it.
                        case 1:Str_product = "Input audio wave on CPU board models: Exec 4010, 4030, 3450; PC 251/25c, pc 461/25s , pc 461/33c"; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 29:

                    Str_manuf = "Tandy Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = "" ; break;

                        }

                    break;



                case 30:

                    Str_manuf = "Voyetra";

                    break;



                case 31:

                    Str_manuf = "Antex Electronics Corporation";

                    break;



                case 32:

                    Str_manuf = "ICL Personal Systems";

                    break;



                // Manufacturer 33 uses the sparse IDs 1, 101, 401 and 501. IDs between them, such
                // as 201, match nothing and return empty.
                case 33:

                    Str_manuf = "Intel Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "HID2 WaveAudio Driver" ; break;

                        case 101:Str_product = "HID2" ; break;

                        case 401:Str_product = "HID2 for mixing" ; break;

                        case 501:Str_product = "" ; break;



                        }



                        break;



                case 34:

                    Str_manuf = "Advanced Gravis";

                    break;



                case 35:

                    Str_manuf = "Video Associates Labs, Inc.";

                    break;



                // Manufacturer 36 matches only product 69, and that case assigns an empty string,
                // so the product output is empty for every ID.
                case 36:

                    Str_manuf = "InterActive Inc";



                    switch ( ID_product )

                        {

                        case 69 : Str_product = ""; break;



                        }

                        break;



                // Every product case of manufacturer 37 assigns an empty string. The nested switch
                // therefore leaves Str_product exactly as the initial assignment set it.
                case 37:

                    Str_manuf = "Yamaha Corporation of America";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 16:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 24:Str_product = "" ; break;

                        }

                    break;



                case 38:

                    Str_manuf = "Everex Systems, Inc";

                    switch ( ID_product )

                        {

                        case 1 : Str_product = ""; break;



                        }

                        break;



                case 39:

                    Str_manuf = "Echo Speech Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = "" ; break;



                        }

                        break;



                // Manufacturer 40 mixes two kinds of empty result. IDs 20 to 25, 32 and 80 to 88
                // assign an empty string, while 26 to 31 only break; both leave Str_product empty.
                case 40:

                    Str_manuf = "Sierra Semiconductor Corp";



                    switch ( ID_product )

                        {

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 24:Str_product = ""; break;

                        case 25:Str_product = ""; break;

                        case 26:  break;

                        case 27:  break;

                        case 28:  break;

                        case 29:  break;

                        case 30:  break;

                        case 31:  break;

                        case 32:Str_product = ""; break;

                        case 80:Str_product = ""; break;

                        case 81:Str_product = ""; break;

                        case 82:Str_product = ""; break;

                        case 83:Str_product = ""; break;

                        case 84:Str_product = ""; break;

                        case 85:Str_product = ""; break;

                        case 86:Str_product = ""; break;

                        case 87:Str_product = ""; break;

                        case 88:Str_product = "" ; break;

                        }

                    break;



                case 41:

                    Str_manuf = "Computer Aided Technologies";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;

                        }

                    break;



                case 42:

                    Str_manuf = "APPS Software International";

                    break;



                case 43:

                    Str_manuf = "DSP Group, Inc";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 44:

                    Str_manuf = "microEngineering Labs";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 45:

                    Str_manuf = "Computer Friends, Inc.";

                    break;



                // Manufacturer 46 lists 1 to 10 and 16 to 39, all with empty text. IDs 11 to 15
                // are the only gap inside that span, and they end the same way.
                case 46:

                    Str_manuf = "ESS Technology";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 16:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 24:Str_product = ""; break;

                        case 25:Str_product = ""; break;

                        case 26:Str_product = ""; break;

                        case 27:Str_product = ""; break;

                        case 28:Str_product = ""; break;

                        case 29:Str_product = ""; break;

                        case 30:Str_product = ""; break;

                        case 31:Str_product = ""; break;

                        case 32:Str_product = ""; break;

                        case 33:Str_product = ""; break;

                        case 34:Str_product = ""; break;

                        case 35:Str_product = ""; break;

                        case 36:Str_product = ""; break;

                        case 37:Str_product = ""; break;

                        case 38:Str_product = ""; break;

                        case 39:Str_product = "" ; break;

                        }

                        break;



                case 47:

                    Str_manuf = "Audio, Inc.";

                    break;



                case 48:

                    Str_manuf = "Motorola, Inc.";

                    break;



                case 49:

                    Str_manuf = "Canopus, co., Ltd.";

                    break;



                case 50:

                    Str_manuf = "Seiko Epson Corporation";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 51:

                    Str_manuf = "Truevision";

                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;



                        }

                        break;



                // Manufacturer 52 lists its labels out of numeric order: 401 to 404 come before
                // 65, and 67 and 69 come last. Order has no effect in a C# switch because each
                // label is an exact match, and a duplicate label would not compile.
                case 52:

                    Str_manuf = "Aztech Labs, Inc.";

                    switch ( ID_product )

                        {

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 33:Str_product = ""; break;

                        case 34:Str_product = ""; break;

                        case 38:Str_product = ""; break;

                        case 401:Str_product = ""; break;

                        case 402:Str_product = ""; break;

                        case 403:Str_product = ""; break;

                        case 404:Str_product = ""; break;

                        // IDs 65, 66, 68 and 70 to 76 return a single space rather than an empty
                        // string. So string.IsNullOrEmpty reports them as present, while
                        // string.IsNullOrWhiteSpace treats them as empty.
                        case 65:Str_product = " "; break;

                        case 66:Str_product = " "; break;

                        case 68:Str_product = " "; break;

                        case 70:Str_product = " "; break;

                        case 71:Str_product = " "; break;

                        case 72:Str_product = " "; break;

                        case 73:Str_product = " "; break;

                        case 74:Str_product = " "; break;

                        case 75:Str_product = " "; break;

                        case 76:Str_product = " "; break;

                        // IDs 67 and 69 return a truly empty string, unlike their neighbours. As a
                        // result, (52, 67) and (52, 68) differ only by that one space.
                        case 67:Str_product = "" ; break;

                        case 69:Str_product = "" ; break;



                        }

                        break;



                case 53:

                    Str_manuf = "Videologic";

                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;



                        }

                        break;



                case 54:

                    Str_manuf = "SCALACS";

                    break;



                case 55:

                    Str_manuf = "Korg Inc.";

                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;



                        }

                        break;



                // Manufacturers 56 and 74 assign the same manufacturer text and the same one-entry
                // product table. Str_manuf alone therefore does not identify which numeric ID was
                // passed.
                case 56:

                    Str_manuf = "Audio Processing Technology";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;

                        }

                        break;



                case 57:

                    Str_manuf = "Integrated Circuit Systems, Inc.";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "MS WSS compatible card and driver"; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 11:Str_product = ""; break;

                        case 12:Str_product = ""; break;

                        case 13:Str_product = ""; break;

                        case 14:Str_product = "" ; break;

                        }

                        break;



                case 58:

                    Str_manuf = "Iterated Systems, Inc.";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 59:

                    Str_manuf = "Metheus";

                    switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 60:

                    Str_manuf = "Logitech, Inc.";

                    break;



                case 61:

                    Str_manuf = "Winnov, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = "Fourcc is CHAM"; break;

                        case 5:Str_product = "Fourcc is YUV8" ; break;



                        }

                        break;



                case 62:

                    Str_manuf = "NCR Corporation";

                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = "" ; break;

                        }

                        break;



                case 63:

                    Str_manuf = "EXAN";

                    break;



                case 64:

                    Str_manuf = "AST Research Inc.";



                    switch ( ID_product )

                        {

                        case 13:Str_product = ""; break;

                        case 14:Str_product = "" ; break;

                        }

                        break;



                case 65:

                    Str_manuf = "Willow Pond Corporation";



                    switch ( ID_product )

                        {

                        case 20:Str_product = ""; break;

                        case 100:Str_product = ""; break;

                        case 101:Str_product = ""; break;

                        case 102:Str_product = ""; break;

                        case 103:Str_product = ""; break;

                        case 104:Str_product = ""; break;

                        case 105:Str_product = ""; break;

                        case 106:Str_product = ""; break;

                        case 107:Str_product = "" ; break;

                        }

                        break;



                case 66:

                    Str_manuf = "Sonic Foundry";

                    break;



                case 67:

                    Str_manuf = "Vitec Multimedia";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 68:

                    Str_manuf = "MOSCOM Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "Four Port Voice Processing / Voice Recognition Board"; break;

                        case 2:Str_product = "VPC2400" ; break;



                        }



                        break;



                // Manufacturer 69 maps products 1 to 8 to eight distinct texts. Product 0 and IDs
                // from 9 upward return empty.
                case 69:

                    Str_manuf = "Silicon Soft, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "Waveform in , high sample rate"; break;

                        case 2:Str_product = "Waveform out , high sample rate"; break;

                        case 3:Str_product = "Waveform in 2 channels, high sample rate"; break;

                        case 4:Str_product = "Waveform out 2 channels, high sample rate"; break;

                        case 5:Str_product = "Waveform out, self powered, efficient"; break;

                        case 6:Str_product = "Waveform in, self powered, efficient"; break;

                        case 7:Str_product = "Waveform out 2 channels, self powered, efficient"; break;

                        case 8:Str_product = "Waveform in 2 channels, self powered, efficient" ; break;



                        }



                        break;



                // IDs 70 to 72 have no outer case, so they reach the end of the switch with both
                // strings empty.
                case 73:

                    Str_manuf = "Supermac";

                    break;



                case 74:

                    Str_manuf = "Audio Processing Technology";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;

                        }

                        break;



                // ID 75 has no outer case and returns two empty strings; the list resumes at 76.
                case 76:

                    Str_manuf = "Speech Compression";

                    break;



                case 77:

                    Str_manuf = "Ahead, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = "" ; break;



                        }

                        break;



                case 78:

                    Str_manuf = "Dolby Laboratories";

                    break;



                case 79:

                    Str_manuf = "OKI";

                    break;



                case 80:

                    Str_manuf = "AuraVision Corporation";

                    break;



                case 81:

                    Str_manuf = "Ing C. Olivetti & C., S.p.A.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 11:Str_product = ""; break;

                        case 12:Str_product = ""; break;

                        case 13:Str_product = "" ; break;



                        }

                        break;



                case 82:

                    Str_manuf = "I/O Magic Corporation";



                    switch ( ID_product )

                        {

                        // Products 1 to 6 of manufacturer 82 all assign one identical long text,
                        // so these six IDs cannot be told apart from the output. Any display with
                        // a width limit must allow for this length, because nothing here trims or
                        // truncates it.
                        case 1:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples"; break;

                        case 2:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples"; break;

                        case 3:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples"; break;

                        case 4:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples"; break;

                        case 5:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples"; break;

                        case 6:Str_product = "The I/O Magic Tempo is a PCMCIA Type 2 audio card featuring wave audio record and playback, FM synthesizer, and MIDI output.  The I/O Magic Tempo WaveOut device supports mono and stereo PCM playback at rates of 7350, 11025, 22050, and  44100 samples" ; break;



                        }



                        break;



                case 83:

                    Str_manuf = "Matsushita Electric Industrial Co., LTD.";

                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = "" ; break;

                        }

                        break;



                case 84:

                    Str_manuf = "Control Resources Limited";

                    break;



                case 85:

                    Str_manuf = "Xebec Multimedia Solutions Limited";

                    break;



                case 86:

                    Str_manuf = "New Media Corporation";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "WSS Compatible sound card." ; break;

                        }

                        break;



                case 87:

                    Str_manuf = "Natural MicroSystems";

                    break;



                case 88:

                    Str_manuf = "Lyrrus Inc.";

                     switch ( ID_product )

                        {

                        // A single long text for product 1. Like the entries above, it is returned
                        // in full and unchanged.
                        case 1:Str_product = "Bridge is a MIDI driver that allows the the Lyrrus G-VOX hardware to communicate with Windows base transcription and sequencer applications. The driver also provides a mechanism for the user to configure the system to their personal playing style" ; break;

                        }

                        break;



                case 89:

                    Str_manuf = "Compusic";

                    break;



                case 90:

                    Str_manuf = "OPTi Computers Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 16:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 32:Str_product = ""; break;

                        case 33:Str_product = ""; break;

                        case 34:Str_product = ""; break;

                        case 35:Str_product = ""; break;

                        case 36:Str_product = ""; break;

                        case 37:Str_product = ""; break;

                        case 38:Str_product = "" ; break;



                        }

                        break;



                case 91:

                    Str_manuf = "Adlib Accessories Inc.";

                    break;



                case 92:

                    Str_manuf = "Compaq Computer Corp.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = "" ; break;

                        }

                        break;



                case 93:

                    Str_manuf = "Dialogic Corporation";

                    break;



                case 94:

                    Str_manuf = "InSoft, Inc.";

                    break;



                case 95:

                    Str_manuf = "M.P. Technologies, Inc.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = " Sound Pallette" ; break;

                        }

                        break;



                case 96:

                    Str_manuf = "Weitek";

                    break;



                case 97:

                    Str_manuf = "Lernout & Hauspie";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;

                        }

                        break;



                case 98:

                    Str_manuf = "Quanta Computer Inc.";

                    break;



                case 99:

                    Str_manuf = "Apple Computer, Inc.";

                    break;



                case 100:

                    Str_manuf = "Digital Equipment Corporation";



                    switch ( ID_product )

                        {

                        // Both products of manufacturer 100 share one text with a leading space.
                        case 1:Str_product = " Digital Audio Video Compression Board"; break;

                        case 2:Str_product = " Digital Audio Video Compression Board" ; break;

                        }

                        break;



                // Manufacturer 101 has a long product list grouped by hundreds from 100 to 917,
                // and every entry assigns an empty string. IDs in the gaps, such as 109 or 217,
                // end the same way.
                case 101:

                    Str_manuf = "Mark of the Unicorn";



                    switch ( ID_product )

                        {

                        case 100:Str_product = ""; break;

                        case 101:Str_product = ""; break;

                        case 102:Str_product = ""; break;

                        case 103:Str_product = ""; break;

                        case 104:Str_product = ""; break;

                        case 105:Str_product = ""; break;

                        case 106:Str_product = ""; break;

                        case 107:Str_product = ""; break;

                        case 108:Str_product = ""; break;

                        case 200:Str_product = ""; break;

                        case 201:Str_product = ""; break;

                        case 202:Str_product = ""; break;

                        case 203:Str_product = ""; break;

                        case 204:Str_product = ""; break;

                        case 205:Str_product = ""; break;

                        case 206:Str_product = ""; break;

                        case 207:Str_product = ""; break;

                        case 208:Str_product = ""; break;

                        case 209:Str_product = ""; break;

                        case 210:Str_product = ""; break;

                        case 211:Str_product = ""; break;

                        case 212:Str_product = ""; break;

                        case 213:Str_product = ""; break;

                        case 214:Str_product = ""; break;

                        case 215:Str_product = ""; break;

                        case 216:Str_product = ""; break;

                        case 300:Str_product = ""; break;

                        case 301:Str_product = ""; break;

                        case 302:Str_product = ""; break;

                        case 303:Str_product = ""; break;

                        case 304:Str_product = ""; break;

                        case 305:Str_product = ""; break;

                        case 306:Str_product = ""; break;

                        case 400:Str_product = ""; break;

                        case 401:Str_product = ""; break;

                        case 402:Str_product = ""; break;

                        case 403:Str_product = ""; break;

                        case 404:Str_product = ""; break;

                        case 405:Str_product = ""; break;

                        case 406:Str_product = ""; break;

                        case 500:Str_product = ""; break;

                        case 501:Str_product = ""; break;

                        case 502:Str_product = ""; break;

                        case 503:Str_product = ""; break;

                        case 504:Str_product = ""; break;

                        case 600:Str_product = ""; break;

                        case 601:Str_product = ""; break;

                        case 602:Str_product = ""; break;

                        case 700:Str_product = ""; break;

                        case 701:Str_product = ""; break;

                        case 702:Str_product = ""; break;

                        case 800:Str_product = ""; break;

                        case 801:Str_product = ""; break;

                        case 802:Str_product = ""; break;

                        case 900:Str_product = ""; break;

                        case 901:Str_product = ""; break;

                        case 902:Str_product = ""; break;

                        case 903:Str_product = ""; break;

                        case 904:Str_product = ""; break;

                        case 905:Str_product = ""; break;

                        case 906:Str_product = ""; break;

                        case 907:Str_product = ""; break;

                        case 908:Str_product = ""; break;

                        case 909:Str_product = ""; break;

                        case 910:Str_product = ""; break;

                        case 911:Str_product = ""; break;

                        case 912:Str_product = ""; break;

                        case 913:Str_product = ""; break;

                        case 914:Str_product = ""; break;

                        case 915:Str_product = ""; break;

                        case 916:Str_product = ""; break;

                        case 917:Str_product = "" ; break;

                        }

                        break;



                case 102:

                    Str_manuf = "Workbit Corporation";



                    switch ( ID_product )

                        {

                        // Products 1 to 7 of manufacturer 102 share one text with a leading space;
                        // product 8 assigns empty.
                        case 1:Str_product = " Harmony Mixer"; break;

                        case 2:Str_product = " Harmony Mixer"; break;

                        case 3:Str_product = " Harmony Mixer"; break;

                        case 4:Str_product = " Harmony Mixer"; break;

                        case 5:Str_product = " Harmony Mixer"; break;

                        case 6:Str_product = " Harmony Mixer"; break;

                        case 7:Str_product = " Harmony Mixer"; break;

                        case 8:Str_product = "" ; break;

                        }

                        break;



                case 103:

                    Str_manuf = "Ositech Communications Inc.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = " Trumpcard" ; break;

                        }

                        break;



                case 104:

                    Str_manuf = "miro Computer Products AG";



                    switch ( ID_product )

                        {

                        case 1:Str_product = " miroMOVIE pro"; break;

                        case 2:Str_product = " miroVIDEO D1"; break;

                        case 3:Str_product = " miroVIDEO DC1 tv"; break;

                        case 4:Str_product = " miroVIDEO 10/20 TD"; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = "" ; break;

                        }

                        break;



                case 105:

                    Str_manuf = "Cirrus Logic";

                    break;



                case 106:

                    Str_manuf = "Cirrus  B.V.";

                    break;



                case 107:

                    Str_manuf = "Horizons Technology, Inc";

                    break;



                case 108:

                    Str_manuf = "Computer Concepts Ltd";

                    break;



                case 109:

                    Str_manuf = "Voice Technologies Group, Inc.";

                    break;



                case 110:

                    Str_manuf = "Radius";

                    break;



                case 111:

                    // Manufacturer 111 lists 1, 100 to 105 and 200 to 205, all of them empty.
                    Str_manuf = "Rockwell International";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 100:Str_product = ""; break;

                        case 101:Str_product = ""; break;

                        case 102:Str_product = ""; break;

                        case 103:Str_product = ""; break;

                        case 104:Str_product = ""; break;

                        case 105:Str_product = ""; break;

                        case 200:Str_product = ""; break;

                        case 201:Str_product = ""; break;

                        case 202:Str_product = ""; break;

                        case 203:Str_product = ""; break;

                        case 204:Str_product = ""; break;

                        case 205:Str_product = "" ; break;

                        }

                        break;



                case 112:

                    // Manufacturer 112 sets only the manufacturer text. It is matched like any
                    // other ID and has no product table.
                    Str_manuf = "Co. XYZ for testing";

                    break;



                case 113:

                    Str_manuf = "Opcode Systems";

                    break;



                case 114:

                    Str_manuf = "Voxware Inc";

                    break;



                case 115:

                    Str_manuf = "Northern Telecom Limited";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "MPX Audio Card Wave Input Device"; break;

                        case 2:Str_product = " MPX Audio Card Wave Output Device" ; break;

                        }

                        break;



                case 116:

                    Str_manuf = "APICOM";

                    break;



                case 117:

                    Str_manuf = "Grande Software";

                    break;



                case 118:

                    Str_manuf = "ADDX";



                    switch ( ID_product )

                        {

                        // Products 1 to 6 of manufacturer 118 return identifier-style strings with
                        // a leading space rather than descriptive text, and they are passed
                        // through exactly as written.
                        case 1:Str_product = " MM_ADDX_PCTV_DIGITALMIX"; break;

                        case 2:Str_product = " MM_ADDX_PCTV_WAVEIN"; break;

                        case 3:Str_product = " MM_ADDX_PCTV_WAVEOUT"; break;

                        case 4:Str_product = " MM_ADDX_PCTV_MIXER"; break;

                        case 5:Str_product = " MM_ADDX_PCTV_AUX_CD"; break;

                        case 6:Str_product = " MM_ADDX_PCTV_AUX_LINE" ; break;

                        }

                        break;



                case 119:

                    Str_manuf = "Wildcat Canyon Software";

                     switch ( ID_product )

                        {

                        case 1:Str_product = " Autoscore" ; break;

                        }

                        break;



                case 120:

                    Str_manuf = "Rhetorex Inc";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "";  break;



                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 121:

                    Str_manuf = "Brooktree Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = "Brooktree PCM Wave Audio In"; break;

                        case 2:Str_product = "Brooktree PCM Wave Audio Out"; break;

                        case 3:Str_product = "Brooktree MIDI In"; break;

                        case 4:Str_product = "Brooktree MIDI out"; break;

                        case 5:Str_product = "Brooktree MIDI FM synth"; break;

                        case 6:Str_product = "Brooktree Line Input"; break;

                        case 7:Str_product = "Brooktree Microphone Input"; break;

                        case 8:Str_product = "Brooktree CD Input"; break;

                        case 9:Str_product = "Brooktree PCM Wave in with subcode information"; break;

                        case 10:Str_product = "Brooktree PCM Wave out with subcode information"; break;

                        case 11:Str_product = "Brooktree WaveStream"; break;

                        case 12:Str_product = "Brooktree WSS Mixer driver" ; break;

                        }

                        break;



                // IDs 122 to 124 have no outer case, and 125 resumes the list. Its product table
                // starts at 16, so products 0 to 15 return empty.
                case 125:

                    Str_manuf = "ENSONIQ Corporation";



                    switch ( ID_product )

                        {

                        case 16:Str_product = " ENSONIQ Soundscape"; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = ""; break;

                        case 20:Str_product = ""; break;

                        case 21:Str_product = ""; break;

                        case 22:Str_product = ""; break;

                        case 23:Str_product = ""; break;

                        case 24:Str_product = "" ; break;

                        }

                        break;



                case 126:

                    Str_manuf = "FAST Multimedia AG";

                    break;



                case 127:

                    Str_manuf = "NVidia Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = "" ; break;

                        }

                        break;



                case 128:

                    Str_manuf = "OKSORI Co., Ltd.";



                    switch ( ID_product )

                        {

                        // Manufacturer 128 is one of the few whose product table includes ID 0. So
                        // (128, 0) yields a product text while (1, 0) does not; products 0 to 19
                        // are all covered here.
                        case 0:Str_product = " Oksori Base"; break;

                        case 1:Str_product = " Oksori 8bit Wave out"; break;

                        case 2:Str_product = " Oksori 8bit Wave in"; break;

                        case 3:Str_product = " Oksori 16 bit Wave out"; break;

                        case 4:Str_product = " Oksori 16 bit Wave in"; break;

                        case 5:Str_product = " Oksori FM Synth Yamaha OPL4"; break;

                        case 6:Str_product = " Oksori DSP Mixer - Master Volume"; break;

                        case 7:Str_product = " Oksori DSP Mixer - Wave Volume"; break;

                        case 8:Str_product = " Oksori DSP Mixer - FM Volume"; break;

                        case 9:Str_product = " Oksori DSP Mixer - Line Volume"; break;

                        case 10:Str_product = " Oksori DSP Mixer - CD Volume"; break;

                        case 11:Str_product = " Oksori DSP Mixer - MIC Volume"; break;

                        case 12:Str_product = " Oksori DSP Mixer - Echo Volume"; break;

                        case 13:Str_product = " Oksori AD1848 - AUX1 Volume"; break;

                        case 14:Str_product = " Oksori AD1848 - LINE1 Volume"; break;

                        case 15:Str_product = " Oksori External - One Mic Connect"; break;

                        case 16:Str_product = " Oksori External - Two Mic Connect"; break;

                        case 17:Str_product = " Oksori MIDI Out Device"; break;

                        case 18:Str_product = " Oksori MIDI In Device"; break;

                        case 19:Str_product = " Oksori CD-Vision MPEG Decoder" ; break;

                        }

                        break;



                case 129:

                    Str_manuf = "DiAcoustics, Inc.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = " Drum Action" ; break;

                        }

                        break;



                case 130:

                    Str_manuf = "Gulbransen, Inc.";

                    break;



                case 131:

                    Str_manuf = "Kay Elemetrics, Inc.";



                    switch ( ID_product )

                        {

                        // Manufacturer 131 uses large product IDs (17152, 17160, 17161). They fit
                        // within UInt16, whose maximum is 65535, so they can match, but all three
                        // return empty.
                        case 17152:Str_product = ""; break;

                        case 17160:Str_product = ""; break;

                        case 17161:Str_product = "" ; break;

                        }

                        break;



                case 132:

                    Str_manuf = "Crystal Semiconductor Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 13:Str_product = "" ; break;

                        }

                        break;



                case 133:

                    Str_manuf = "Splash Studios";

                    break;



                case 134:

                    Str_manuf = "Quarterdeck Corporation";

                     switch ( ID_product )

                        {

                        // Products 0 and 1 are the only entries for manufacturer 134, and product
                        // 0 has text here.
                        case 0:Str_product = " Quarterdeck L&H Codec Wave In"; break;

                        case 1:Str_product = " Quarterdeck L&H Codec Wave Out" ; break;

                        }

                        break;



                case 135:

                    Str_manuf = "TDK Corporation";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 100:Str_product = ""; break;

                        case 101:Str_product = ""; break;

                        case 102:Str_product = ""; break;

                        case 103:Str_product = ""; break;

                        case 104:Str_product = ""; break;

                        case 105:Str_product = ""; break;

                        case 106:Str_product = ""; break;

                        case 107:Str_product = ""; break;

                        case 108:Str_product = ""; break;

                        case 109:Str_product = ""; break;

                        // Labels 7 to 9 come after 109 in the source and only break. Their
                        // position has no effect on matching, and they return empty like the
                        // neighbouring entries.
                        case 7:break;

                        case 8:break;

                        case 9: break;

                        }

                        break;



                case 136:

                    Str_manuf = "Digital Audio Labs, Inc.";



                    switch ( ID_product )

                        {

                        case 16:Str_product = ""; break;

                        case 17:Str_product = "" ; break;

                        }

                        break;



                case 137:

                    Str_manuf = "Seer Systems, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = "" ; break;

                        }

                        break;



                case 138:

                    Str_manuf = "PictureTel Corporation";

                    break;



                case 139:

                    Str_manuf = "AT&T Microelectronics";

                    break;



                case 140:

                    Str_manuf = "Osprey Technologies, Inc.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 141:

                    Str_manuf = "Mediatrix Peripherals";

                    break;



                case 142:

                    Str_manuf = "SounDesignS M.C.S. Ltd.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 143:

                    Str_manuf = "A.L. Digital Ltd.";

                    break;



                case 144:

                    Str_manuf = "Spectrum Signal Processing, Inc.";



                    switch ( ID_product )

                        {

                        case 1:Str_product = " Sound Festa Wave In Device"; break;

                        case 2:Str_product = " Sound Festa Wave Out Device"; break;

                        case 3:Str_product = " Sound Festa MIDI In Device"; break;

                        case 4:Str_product = " Sound Festa MIDI Out Device"; break;

                        case 5:Str_product = " Sound Festa MIDI Synth Device"; break;

                        case 6:Str_product = " Sound Festa Mixer Device"; break;

                        case 7:Str_product = " Sound Festa Auxilliary Device" ; break;



                        }

                        break;



                case 145:

                    Str_manuf = "Electronic Courseware Systems, Inc.";



                    switch ( ID_product )

                        {

                        case 10:Str_product = ""; break;

                        case 11:Str_product = ""; break;

                        case 12:Str_product = "" ; break;



                        }

                        break;



                case 146:

                    // Manufacturer 146 lists products 1 to 19, every one with empty text.
                    Str_manuf = "AMD";

                 switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = ""; break;

                        case 11:Str_product = ""; break;

                        case 12:Str_product = ""; break;

                        case 13:Str_product = ""; break;

                        case 14:Str_product = ""; break;

                        case 15:Str_product = ""; break;

                        case 16:Str_product = ""; break;

                        case 17:Str_product = ""; break;

                        case 18:Str_product = ""; break;

                        case 19:Str_product = "" ; break;



                        }

                        break;



                case 147:

                    Str_manuf = "Core Dynamics";



                    switch ( ID_product )

                        {

                        case 1:Str_product = " DynaMax Hi-Rez"; break;

                        case 2:Str_product = " DynaSonix"; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = " DynaGrfx"; break;

                        case 10:Str_product = ""; break;

                        case 11:Str_product = "" ; break;

                        }

                        break;



                case 148:

                    Str_manuf = "CANAM Computers";



                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 149:

                    Str_manuf = "Softsound, Ltd.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 150:

                    Str_manuf = "Norris Communications, Inc.";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 151:

                    Str_manuf = "Danka Data Devices";



                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = "" ; break;

                        }

                        break;



                case 152:

                    Str_manuf = "EuPhonics";

                    break;



                case 153:

                    Str_manuf = "Precept Software, Inc.";

                    break;



                case 154:

                    Str_manuf = "Crystal Net Corporation";

                    break;



                case 155:

                    Str_manuf = "Chromatic Research, Inc";

                    break;



                case 156:

                    Str_manuf = "Voice Information Systems, Inc";

                    break;



                case 157:

                    Str_manuf = "Vienna Systems";

                     switch ( ID_product )

                        {

                        case 1:Str_product = "" ; break;



                        }

                        break;



                case 158:

                    Str_manuf = "Connectix Corporation";

                    break;



                case 159:

                    Str_manuf = "Gadget Labs LLC";



                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = "" ; break;

                        }

                        break;



                case 160:

                    Str_manuf = "Frontier Design Group LLC";



                    switch ( ID_product )

                        {

                        case 1:Str_product = " WaveCenter"; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = "" ; break;



                        }

                        break;



                case 161:

                    Str_manuf = "Viona Development GmbH";

                    switch ( ID_product )

                        {

                        case 1:Str_product = " Q-Motion PCI II/Bravado 2000"; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = " Buster"; break;

                        case 5:Str_product = " Cinemaster"; break;

                        case 6:Str_product = " Concerto" ; break;

                        }

                        break;



                case 162:

                    Str_manuf = "Casio Computer Co., LTD";

                     switch ( ID_product )

                        {

                        case 1:Str_product = " wp150" ; break;

                        case 2:Str_product = "" ; break;



                        }

                        break;



                case 163:

                    Str_manuf = "Diamond Multimedia";

                     switch ( ID_product )

                        {

                        // Product 0 of manufacturer 163 has text, while 1 to 10 assign empty.
                        case 0:Str_product = " Freedom Audio"; break;

                        case 1:Str_product = ""; break;

                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = ""; break;

                        case 8:Str_product = ""; break;

                        case 9:Str_product = ""; break;

                        case 10:Str_product = "" ; break;

                        }



                        break;



                case 164:

                    Str_manuf = "S3";



                     switch ( ID_product )

                        {

                        case 1:Str_product = ""; break;



                        case 2:Str_product = ""; break;

                        case 3:Str_product = ""; break;

                        case 4:Str_product = ""; break;

                        case 5:Str_product = ""; break;

                        case 6:Str_product = ""; break;

                        case 7:Str_product = "" ; break;

                        }

                        break;



                // The last outer case. Its only product label, 10, assigns an empty string, so
                // manufacturer 172 always returns an empty product.
                case 172:

                    Str_manuf = "Fraunhofer";



                     switch ( ID_product )

                        {

                        case 10:Str_product = "" ; break;

                        }

                        break;



                }



            }





        /// <summary>
        /// Maps a device technology code to a short label. Values 1 to 7 each have one text, and
        /// any other value, including 0, returns an empty string. The parameter name and type match
        /// the wTechnology value that Info_midiOutGetDevCaps exposes.
        /// </summary>
        public static String Get_MIDI_output_device(UInt16 wTechnology)

            {

            String _Legend = "";



            // The UInt16 is widened to int before switching. Every UInt16 value fits in an int, so
            // the cast never changes the value.
            switch ( (int) wTechnology )

                {

                case 1 : _Legend = "MIDI hardware port" ; break ;

                case 2 : _Legend = "Synthesizer" ; break;

                case 3 : _Legend = "Square wave synthesizer" ; break;

                case 4 : _Legend = "FM synthesizer" ; break;

                case 5 : _Legend = "Microsoft MIDI mapper" ; break;

                case 6 : _Legend = "Hardware wavetable synthesizer" ; break;

                case 7 : _Legend = "Software synthesizer" ; break;

                } ;



            // Returns the empty initial value when no case matched, never null.
            return _Legend ;



            }



        /// <summary>
        /// The whole value is matched, so only the single flags 1, 2, 4 and 8 produce text. Any
        /// other value, including several flags combined, returns an empty string.
        /// </summary>
        public static String Get_Support_device(UInt32 dwSupport)

            {

            String _Legend = "";



            // dwSupport is cast to int before matching. In the default unchecked context, a UInt32
            // above int.MaxValue wraps to a negative number, which matches no case. For example,
            // 0x80000001 becomes negative and returns empty, not the text for 1.
            switch ( (int) dwSupport )

                {

                // The labels run 4, 2, 8, 1 rather than in order; since each value is matched
                // exactly, the order has no effect on the result.
                case 4 : _Legend = "Supports patch caching" ; break ;

                case 2 : _Legend = "Supports separate left and right volume control" ; break;

                case 8 : _Legend = "Provides direct support for the midiStreamOut function" ; break;

                case 1 : _Legend = "Supports volume control" ; break;

                } ;



            return _Legend ;



            }



        /// <summary>
        /// Returns the number of MIDI output devices the system reports. Device IDs for
        /// MidiOutOpen.Open and Get_midiOutGetDevCaps run from 0 to this count minus 1, so a count
        /// of 0 means there is no valid device ID.
        /// </summary>
        public static UInt32 Get_midiOutGetNumDevs()

            {

            UInt32 _MidiOutNumDevs;



            _MidiOutNumDevs = Midi_API.midiOutGetNumDevs() ;



            return _MidiOutNumDevs ;

            }



        /// <summary>
        /// Returns the number of MIDI input devices the system reports, 0 when there are none; the
        /// value is passed through unchanged.
        /// </summary>
        public static UInt32 Get_midiInGetNumDevs()

            {

            UInt32 _MidiInNumDevs;



            _MidiInNumDevs= Midi_API.midiInGetNumDevs() ;



            return _MidiInNumDevs ;

            }



        /// <summary>
        /// Caches the capabilities of one output device in static fields. Get_midiOutGetDevCaps
        /// fills all nine at once, and the read-only properties hand them out. Each query
        /// overwrites the previous one, so the properties always describe the device queried last.
        /// Before any query they hold default values.
        /// </summary>
        public static class Info_midiOutGetDevCaps

            {



            private static UInt16 _wMid;

            private static UInt16 _wPid;

            private static UInt32 _vDriverVersion;

            /// <summary>
            /// Stays null until the first query, so reading szPname before Get_midiOutGetDevCaps
            /// returns null rather than an empty string.
            /// </summary>
            private static String _szPname;

            private static UInt16 _wTechnology;

            private static UInt16 _wVoices;

            private static UInt16 _wNotes;

            private static UInt16 _wChannelMask;

            private static UInt32 _dwSupport;



            /// <summary>
            /// Manufacturer ID of the device queried last. Its type matches the ID_manufacturer
            /// parameter of Get_manufacturer_and_product.
            /// </summary>
            public static UInt16 wMid

                {

                get { return _wMid; }

                }



            /// <summary>
            /// Product ID of the device queried last, read together with wMid because product
            /// numbers are only listed per manufacturer.
            /// </summary>
            public static UInt16 wPid

                {

                get { return _wPid; }

                }



            public static UInt32 vDriverVersion

                {

                get { return _vDriverVersion; }

                }



            public static String szPname

                {

                get { return _szPname; }

                }



            /// <summary>
            /// Technology code of the device queried last. Get_MIDI_output_device turns 1 to 7 into
            /// text and gives an empty string for anything else.
            /// </summary>
            public static UInt16 wTechnology

                {

                get { return _wTechnology; }

                }



            public static UInt16 wVoices

                {

                get { return _wVoices; }

                }



            public static UInt16 wNotes

                {

                get { return _wNotes; }

                }



            /// <summary>
            /// Exposes _wChannelMask under the name ChannelMask, without the w prefix that the
            /// other properties keep.
            /// </summary>
            public static UInt16 ChannelMask

                {

                get { return _wChannelMask; }

                }



            /// <summary>
            /// May hold several flags at once. Get_Support_device only turns single-flag values
            /// into text, so reading a combined value needs bit tests such as (dwSupport &amp; 4)
            /// != 0.
            /// </summary>
            public static UInt32 dwSupport

                {

                get { return _dwSupport; }

                }



            /// <summary>
            /// Queries one output device and copies every field of the returned structure into the
            /// cache. The result code is returned to the caller, but the copy happens whether it is
            /// 0 or not. The properties should therefore only be read after a 0 result.
            /// </summary>
            public static UInt32 Get_midiOutGetDevCaps(int uDeviceID)

                {

                Midi_SructConst.MIDIOUTCAPS _MidiOutCaps;



                // The structure size is passed so the system knows how many bytes it may write.
                // Marshal.SizeOf gives the unmanaged layout size, which can differ from the
                // managed size, so it has to follow the declared structure.
                UInt32 _MidiOutCapssize = (UInt32) Marshal.SizeOf( typeof ( Midi_SructConst.MIDIOUTCAPS ) ) ;



                // The out structure is filled by the call. The same result value is returned
                // unchanged at the end, so callers can compare it with MMSYSERR_NOERROR.
                UInt32 _res = Midi_API.midiOutGetDevCaps(uDeviceID, out _MidiOutCaps, _MidiOutCapssize) ;



                // Fields are copied one by one into the static cache. A later query replaces all
                // nine together, so within one thread the properties never mix values from two
                // queries.
                _wMid = _MidiOutCaps.wMid ;

                _wPid = _MidiOutCaps.wPid ;

                _vDriverVersion = _MidiOutCaps.vDriverVersion ;

                _szPname = _MidiOutCaps.szPname ;

                _wTechnology = _MidiOutCaps.wTechnology ;

                _wVoices = _MidiOutCaps.wVoices ;

                _wNotes = _MidiOutCaps.wNotes ;

                _wChannelMask = _MidiOutCaps.wChannelMask ;

                _dwSupport = _MidiOutCaps.dwSupport ;



                return _res ;



                }



            }



        /// <summary>
        /// Opens an output device and keeps its handle in a static field shared with
        /// MidiOutShortMsg and MidiOutClose. Only one handle is stored: calling Open again before
        /// MidiOutClose.Close replaces it, and the earlier device can then no longer be reached
        /// through these classes.
        /// </summary>
        public static class MidiOutOpen

            {



            /// <summary>
            /// Null means Open has not been called yet; after a call it holds the returned code, 0
            /// on success.
            /// </summary>
            private static int? _Result = null;

            /// <summary>
            /// Zero until Open writes a handle. MidiOutShortMsg and MidiOutClose pass whatever
            /// value is here, so calling them before Open passes a zero handle.
            /// </summary>
            private static IntPtr _KeyOpenObj = (IntPtr) 0;



            public static int? Result

                {

                get { return _Result; }

                }



            public static IntPtr KeyOpenObj

                {

                get { return _KeyOpenObj; }

                }



            /// <summary>
            /// Opens deviceId with a zero callback, zero instance data and zero flags, so no
            /// callback is set up. The handle is written straight into _KeyOpenObj through the out
            /// argument.
            /// </summary>
            public static int? Open(int deviceId)

                {

                _Result = Midi_API.midiOutOpen(out _KeyOpenObj , deviceId, (IntPtr)0, (IntPtr)0, 0);

                return _Result;

                }



            }



        /// <summary>
        /// Resets and then closes the handle that MidiOutOpen stored, keeping the result of each
        /// step separately. MidiOutOpen.KeyOpenObj is not cleared here, so it still holds the
        /// closed handle until the next Open.
        /// </summary>
        public static class MidiOutClose

            {

            private static int? _Result = null;

            /// <summary>
            /// Result of the reset step. Close goes on to close regardless, so a failing reset is
            /// visible only through this property.
            /// </summary>
            private static int? _ResultReset = null;



            public static int? Result

                {

                get { return _Result ; }

                }



            public static int? ResultReset

                {

                get { return _ResultReset; }

                }



            public static int? Close()

                {

                // midiOutReset runs before closing; in the Windows API it turns off any notes
                // still sounding on the device. Thread.Sleep then pauses the calling thread for
                // 100 ms, so each Close, and therefore each SendMidiMsg, blocks that thread for at
                // least that long.
                _ResultReset = Midi_API.midiOutReset(MidiOutOpen.KeyOpenObj ); Thread.Sleep (100);

                // The close result becomes both Result and the return value, and it is what
                // SendMidiMsg reports when closing fails.
                _Result = Midi_API.midiOutClose(MidiOutOpen.KeyOpenObj);



                return _Result;

                }



            }



        /// <summary>
        /// Sends one packed short message on the handle from MidiOutOpen and keeps the last result
        /// code.
        /// </summary>
        public static class MidiOutShortMsg

            {



            private static int? _Result = null;



            public static int? Result

                {

                get { return _Result; }

                }



            /// <summary>
            /// dwMsg should be the packed form built by FormatedMidiMsg.ConvertToMidiMsg: status in
            /// the low byte, then two data bytes, and a zero top byte. The value is passed through
            /// unchanged.
            /// </summary>
            public static int? ShortMsg(int dwMsg)

                {

                // Before a successful Open, KeyOpenObj is zero; after MidiOutClose.Close, it still
                // holds the closed handle. The call uses whichever value is stored.
                _Result = Midi_API.midiOutShortMsg(MidiOutOpen.KeyOpenObj, dwMsg); // usa l'Handle aggiornato

                return _Result;

                }



            }



        /// <summary>
        /// Packs the bytes of a short MIDI message into one int, in the layout the summary below
        /// describes.
        /// </summary>
        public static class FormatedMidiMsg

            {

            /// <summary>

            /// The DWORD that is sent is formatted as follows :

            ///               - the low-order byte specifies the MIDI status byte;

            ///               - the second byte specifies the first MIDI data byte;

            ///               - the third byte specifies the second MIDI data byte; and

            ///               - the high-order byte is not used, and must be 0.

            /// </summary>

            private static int _Msg = 0;



            public static int Msg

                {

                get { return _Msg; }

                }



            /// <summary>
            /// Builds the packed message by shifting byte3 left 16 bits and byte2 left 8 bits, then
            /// ORing both with Command and Channel, which share the low byte. Command should carry
            /// the status in its high four bits and Channel a value from 0 to 15, or their bits
            /// merge. Example: Command 0x90 (note on), Channel 2, byte2 60 and byte3 100 give 0x92
            /// + 0x3C00 + 0x640000 = 0x643C92, which is 6569106.
            /// </summary>
            public static int ConvertToMidiMsg(Byte Command, Byte Channel, Byte byte2, Byte byte3)

                {

                // Each input is at most 255, so the highest bit that can be set is bit 23. The
                // result is never negative, and its top byte is always 0, as the message format
                // requires.
                int _NewMsg = Convert.ToInt32(byte3) << 16 |

                       Convert.ToInt32(byte2) << 8  |

                       Convert.ToInt32(Channel)     |

                       Convert.ToInt32(Command);



                return _NewMsg;

                }



            }



        /// <summary>
        /// Sends one short message as a complete open, send, reset and close cycle on deviceId. It
        /// returns 0 when every step succeeds; otherwise it returns the open error, the send error
        /// or the close error, whichever comes first. Because each call opens and closes the device
        /// and Close sleeps 100 ms, each message sent this way costs at least 100 ms.
        /// </summary>
        public static int? SendMidiMsg(int deviceId, byte Command, byte Channel, byte byte2, byte byte3)

            {

            // Holds each step's result in turn. It is int? because the wrapper methods return
            // nullable results.
            int? res;



            // Apri il device MIDI OUT

            res = MidiOutOpen.Open(deviceId);

            // The pattern is not 0 is also true for null, so a null result is returned like an
            // error code. When opening fails, the method returns before sending or closing.
            if ( res is not 0 ) return res ;



            // Costruisci il messaggio MIDI

            int midiMsg = FormatedMidiMsg.ConvertToMidiMsg(Command, Channel, byte2, byte3);



            // Invia il messaggio MIDI

            res = MidiOutShortMsg.ShortMsg(midiMsg);

            // A send error is returned as it stands, once the device is reset and closed.
            if ( res is not 0 ) { MidiOutClose.Close(); return res ; }



            // Chiudi il device MIDI OUT con reset

            res = MidiOutClose.Close();

            // A close failure is reported even though the message was already sent, so a nonzero
            // return does not always mean nothing reached the device.
            if ( res is not 0 ) return res ;



            // Only reached when res is 0, so this returns 0, the same value as MMSYSERR_NOERROR.
            return (res) ;

            }



        }

    }
