using System;
using Microsoft.Win32;

namespace Utilitaires
{
    /// <summary>
    /// Reads and writes the values of one registry key, SubKey under BaseRegistryKey.
    /// </summary>
    class ModifyRegistry
    {
        private RegistryKey _BaseRegistryKey = Registry.LocalMachine;
        private string _SubKey = "";

        public RegistryKey BaseRegistryKey
        {
            get { return _BaseRegistryKey; }
            set { _BaseRegistryKey = value; }
        }
        public string SubKey
        {
            get { return _SubKey; }
            set { _SubKey = value; }
        }

        /// <summary>
        /// Creates SubKey when needed. byte[] is stored as binary, int as a number, the rest as
        /// text. An empty byte[] is stored as empty text: Mono's registry loses an empty binary
        /// value.
        /// </summary>
        public void Write(string KeyName, object Value)
        {
            using (RegistryKey sk = _BaseRegistryKey.CreateSubKey(_SubKey))
            {
                byte[] Bytes = Value as byte[];
                sk.SetValue(KeyName, Bytes != null && Bytes.Length == 0 ? "" : Value);
            }
        }

        public string ReadString(string KeyName)
        {
            object Value = Read(KeyName);
            return Value == null ? null : Value.ToString();
        }

        public int ReadInt32(string KeyName)
        {
            object Value = Read(KeyName);
            return Value == null ? 0 : Convert.ToInt32(Value);
        }

        public byte[] ReadBinary(string KeyName)
        {
            object Value = Read(KeyName);
            return Value as byte[] ?? (Value == null ? null : new byte[0]);
        }

        private object Read(string KeyName)
        {
            using (RegistryKey sk = _BaseRegistryKey.OpenSubKey(_SubKey))
            {
                return sk == null ? null : sk.GetValue(KeyName);
            }
        }

        public void DeleteSubKeyTree()
        {
            _BaseRegistryKey.DeleteSubKeyTree(_SubKey, false);
        }

        /// <summary>
        /// Sorted, so "[00]", "[01]"... come in order whatever order the registry keeps.
        /// </summary>
        public string[] SubKeyNames()
        {
            using (RegistryKey sk = _BaseRegistryKey.OpenSubKey(_SubKey))
            {
                string[] Names = sk == null ? new string[0] : sk.GetSubKeyNames();
                Array.Sort(Names, StringComparer.Ordinal);
                return Names;
            }
        }

        public string[] ValueNames()
        {
            using (RegistryKey sk = _BaseRegistryKey.OpenSubKey(_SubKey))
            {
                string[] Names = sk == null ? new string[0] : sk.GetValueNames();
                Array.Sort(Names, StringComparer.Ordinal);
                return Names;
            }
        }
    }
}
