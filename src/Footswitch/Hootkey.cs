/*
 * Registers a system-wide hot key on a form's window. The Keys value is split into Win32 modifier
 * flags and a bare key code, a global atom made from the given text supplies the id, and a failure
 * inside the try is reported in a message box. The id is kept in the static keyId, so
 * UnregisterHotKey(Form) can only undo the most recently registered key, and it deletes that atom
 * as well. GetGlobalGetAtomName reads an atom's text back into a 64-character buffer.
 */
using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Footswitch
{
    /// <summary>
    /// Работа с горячими клавишами
    /// </summary>
    static class Hootkey
    {
        /// <summary>
        /// Returns the atom, or 0 on failure; SetLastError lets GetLastWin32Error report why.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern short GlobalAddAtom(string lpString);

        [DllImport("kernel32", SetLastError = true)]
        public static extern short GlobalDeleteAtom(short nAtom);

        [DllImport("user32", SetLastError = true)]
        public static extern int UnregisterHotKey(IntPtr hwnd, int id);

        private static int MOD_ALT = 0x1;
        private static int MOD_CONTROL = 0x2;
        private static int MOD_SHIFT = 0x4;
        private static short keyId = 0;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, short id,
            int fsModifiers, int vlc);

        //Регистрация горячей клавиши
        public static void RegisterHotKey(Form f, Keys key, string textAtom)
        {
            //Узнаем что нажато
            int tmp_key = 0;
            // Keys carries modifiers as high flag bits, while Win32 wants them as separate
            // fsModifiers; Ctrl+Shift+F5 gives 0x6 here.
            if ((key & Keys.Alt) == Keys.Alt) tmp_key |= MOD_ALT;
            if ((key & Keys.Control) == Keys.Control) tmp_key |= MOD_CONTROL;
            if ((key & Keys.Shift) == Keys.Shift) tmp_key |= MOD_SHIFT;

            // Clearing those bits leaves the bare key code, Keys.F5 in that example.
            Keys tmp_key2 = key & ~Keys.Control & ~Keys.Alt & ~Keys.Shift;

            try
            {
                //Выставляем Id горячих клавишь и проверяем занят ли он
                keyId = Hootkey.GlobalAddAtom(textAtom);
                // The atom doubles as the hot key id passed to RegisterHotKey.
                if (keyId == 0) throw new Exception("Немогу зарегистрировать индефикатор клавиши. Error: " + Marshal.GetLastWin32Error().ToString());

                //Регистрация горячей клавишь
                if(!RegisterHotKey(f.Handle, keyId, tmp_key, (int)tmp_key2))
                    throw new Exception("Немогу зарегистрировать гор.клавишу, возможна связка уже есть. Error: " + Marshal.GetLastWin32Error().ToString());
            }
            catch (Exception e)
            {
                // Any failure ends here and is shown to the user.
                Hootkey.UnregisterHotKey(f.Handle, keyId);
                MessageBox.Show(e.Message);
            }
        }
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GlobalGetAtomName(UInt16 nAtom, StringBuilder lpBuffer, int nSize);

        public static StringBuilder GetGlobalGetAtomName(UInt16 nAtom)
        {
            StringBuilder tmp = new StringBuilder(64);
            int iNSize = 64;
            GlobalGetAtomName(nAtom, tmp, iNSize);
            return tmp;
        }

        public static void UnregisterHotKey(Form f)
        {
            try
            { 
                
                    // Runs both calls on the thread that owns the form's handle; the key is
                    // unregistered before its atom is deleted.
                    f.Invoke(new Func(delegate
                    {
                        Hootkey.UnregisterHotKey(f.Handle, keyId); Hootkey.GlobalDeleteAtom(keyId);
                    }));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        delegate void Func();
    }
}
