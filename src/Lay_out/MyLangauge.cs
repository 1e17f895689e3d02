/*
 * Keeps the current UI culture name in a static property whose setter raises EventLangauge. It is
 * stored in the HKLM MyConst.BaseKeyMini key under the value name "Langauge ", trailing space
 * included, which SaveLang and LoadLang spell alike. The static constructor sets "en-US" through
 * the property before any handler can subscribe, and LoadLang assigns the backing field directly,
 * so a load raises no event.
 */
using System.Windows.Forms;
using Utilitaires;
using Microsoft.Win32;

namespace Lay_out
{
    /// <summary>
    /// Установка локализации и сохранение данных в реестр и их загрузка
    /// </summary>
    static class MyLangauge
    {
        private static ModifyRegistry myRegistry = new ModifyRegistry();
        public static string _Lang = null;
        public static string Lang
        {
            get
            {
                return _Lang;
            }
            set
            {
                _Lang = value;
                if (EventLangauge != null)
                {
                    EventLangauge(_Lang);
                }
            }
        }

        public delegate void EventLang(string Lang);
        public static event EventLang EventLangauge;

        static MyLangauge()
        {
            MyLangauge.Lang = "en-US";
        }
        #region save and load registry
        /// <summary>
        /// Сохранение данных в реестр
        /// </summary>
        public static void SaveLang()
        {
            myRegistry.BaseRegistryKey = Registry.LocalMachine;
            myRegistry.SubKey = MyConst.BaseKeyMini;

            myRegistry.Write("Langauge ", _Lang);
        }

        /// <summary>
        /// Загрузка данных из реестр
        /// </summary>
        public static string LoadLang()
        {
            myRegistry.BaseRegistryKey = Registry.LocalMachine;
            myRegistry.SubKey = MyConst.BaseKeyMini;

            string tmp = (string)Microsoft.Win32.Registry.GetValue(myRegistry.BaseRegistryKey.ToString() + "\\" + myRegistry.SubKey.ToString(), "Langauge ", null);
            // A missing value falls back to "ru-RU", not the "en-US" start value; the first read
            // only tests whether the value exists.
            if (tmp == null) _Lang = "ru-RU"; else _Lang = myRegistry.ReadString("Langauge ");

            return _Lang;
        }
        #endregion
    }
}
