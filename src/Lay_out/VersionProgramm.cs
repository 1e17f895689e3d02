/*
 * Compares the running program's version with the version stored in the registry or at the head of
 * an import file, and shows a warning when they differ. GetVersionProgramm reads the entry
 * assembly's version, and RegistryEmpty tests whether the base key exists. The two Equiv methods
 * parse the stored string into the public major, minor, build and revision bytes, then require an
 * exact string match. The private registry helper is set to HKLM and MyConst.BaseKey only in the
 * static constructor, so every read here goes to that key.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Utilitaires;
using Footswitch.Properties;

namespace Lay_out
{
    static class VersionProgramm
    {
        private static ModifyRegistry myRegistry = new ModifyRegistry();

        /// <summary>
        /// Parts of the last stored version string parsed by either Equiv method; all four drop to
        /// 0 when parsing fails.
        /// </summary>
        public static byte major_curr = 0;
        public static byte minor_curr = 0;
        public static byte build_curr = 0;
        public static byte revision_curr = 0;
        
        static VersionProgramm()
        {
            myRegistry.BaseRegistryKey = Registry.LocalMachine;
            myRegistry.SubKey = MyConst.BaseKey;

            major_curr = 0;
            minor_curr = 0;
            build_curr = 0;
            revision_curr = 0;
        }

        /// <summary>
        /// Получим версию программы
        /// </summary>
        /// <returns>SystemVersion</returns>
        public static Version GetVersionProgramm()
        {
            Assembly assembly;
            // The entry assembly is the executable that started the process, so its version is
            // used whichever assembly holds this class.
            assembly = Assembly.GetEntryAssembly();

            AssemblyName aName = assembly.GetName();
            Version ver = aName.Version;
            return ver;
        }

        /// <summary>
        /// Проверяет реестрна пустоту
        /// </summary>
        /// <returns>bool</returns>
        public static bool RegistryEmpty()
        {
            // Registry.GetValue returns null only when the key itself is missing, so true means
            // BaseKey exists, whatever its default value holds.
            if (Microsoft.Win32.Registry.GetValue(myRegistry.BaseRegistryKey.Name + "\\" + myRegistry.SubKey,"",false) == null)
                return false;
            return true;
        }
        /// <summary>
        /// Проверяет реестр на версию программы
        /// </summary>
        /// <returns>bool</returns>
        public static bool EquivVersionLoadRegistry()
        {
            string strTmp = myRegistry.ReadString("Assembly Version");
            try
            {
                major_curr = Convert.ToByte(strTmp.Substring(0, 1)); minor_curr = Convert.ToByte(strTmp.Substring(2, 1));
                build_curr = Convert.ToByte(strTmp.Substring(4, 1)); revision_curr = Convert.ToByte(strTmp.Substring(6, 1));
            }
            catch (Exception)
            {
                major_curr = 0; minor_curr = 0; build_curr = 0; revision_curr = 0;
            }

            if (strTmp == VersionProgramm.GetVersionProgramm().ToString())
            {
                return true;
            }
            else
            {
                MessageBox.Show(Resources.VersionNotReestry, Resources.Warning);
                return false;
            }
        }

        /// <summary>
        /// Проверяет @import на версию программы
        /// </summary>
        /// <returns>bool</returns>
        public static bool EquivVersionImport(ref BinaryReader binreader)
        {
            long startbinreader = binreader.BaseStream.Position;

            string strTmp = binreader.ReadString();
            try
            {
                major_curr = Convert.ToByte(strTmp.Substring(0, 1)); minor_curr = Convert.ToByte(strTmp.Substring(2, 1));
                build_curr = Convert.ToByte(strTmp.Substring(4, 1)); revision_curr = Convert.ToByte(strTmp.Substring(6, 1));
            }
            catch (Exception)
            {
                major_curr = 0; minor_curr = 0; build_curr = 0; revision_curr = 0;
            }

            //Ререализация через задницу проверки на подлиность
            byte tmpReaderDevice = binreader.ReadByte();
    

            // The device byte was read only to step past it, and the result rests on the version
            // string alone; on success the reader sits at the profile count.
            if (strTmp == VersionProgramm.GetVersionProgramm().ToString())
            {
                return true;
            }
            else
            {
                MessageBox.Show(Resources.VersionNotImport, Resources.Warning);
                // Rewinding returns the stream to the version string, where it stood on entry.
                binreader.BaseStream.Position = startbinreader;
                return false;
            }
        }
    }
}
