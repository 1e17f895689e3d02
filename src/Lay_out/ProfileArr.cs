/*
 * Holds the footswitch profiles together with a parallel list of their names. Add, Del, Ins, Up
 * and Down keep both lists in step, and the profiles are persisted to the registry through Save
 * and Load or to a binary file through Export and Import. Each edit changes ProfArr first and then
 * calls OnModifyProfileArr, which mirrors the same step into _DefProfile and raises ModifyEvent so
 * listeners can follow it. Edits also shift Default_Profil so it keeps naming the same profile.
 * Save and Load share one ModifyRegistry whose subkey moves between the base key and the
 * per-profile subkeys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Utilitaires;
using Microsoft.Win32;
using System.ComponentModel;

namespace Lay_out
{
    /// <summary>
    /// Массив профилей, простой обьект данных.
    /// </summary>
    class ProfileArr
    {
        /// <summary>
        /// Index into ProfArr of the startup profile; -1 means none.
        /// </summary>
        private int _Default_Profil;
        /// <summary>
        /// Index of the active profile or null; Save stores null as 9999 and Load maps 9999 back to
        /// null.
        /// </summary>
        private int? _Active_Profil;
        private bool _AutoSwitch;

        /// <summary>
        /// Profile names in ProfArr order; within this class it changes only through
        /// OnModifyProfileArr, so ModifyEvent listeners see every step.
        /// </summary>
        public ArrayList _DefProfile;
        /// <summary>
        /// Массив профилей под данных
        /// </summary>
        public BindingList<LayoutArrayButton> ProfArr;
        /// <summary>
        /// Событие при изменении _defProfile
        /// </summary>
        public event ArrEventProfile ModifyEvent;
        /// <summary>
        /// Raised by the matching property setters, not when backing fields are assigned directly;
        /// Load also raises DefProfEvent itself.
        /// </summary>
        public event EventProf DefProfEvent;
        public event EventProf ActiveProfEvent;
        public event EventAutoSwitch AutoSwitchEvent;

        /// <summary>
        /// Сохранение данных в реестр Windows
        /// </summary>
        private ModifyRegistry myRegistry = new ModifyRegistry();

        public ProfileArr()
        {
            ProfArr = new BindingList<LayoutArrayButton>();

            _DefProfile = new ArrayList();
            _Default_Profil = -1;
            _AutoSwitch = false;
            _Active_Profil = null;
        
            InitmyRegistry();
        }
        /// <summary>
        /// Points the helper at HKLM and MyConst.BaseKey; Save leaves the subkey on a profile
        /// subkey, so Load calls this again before reading.
        /// </summary>
        private void InitmyRegistry()
        {
            myRegistry.BaseRegistryKey = Registry.LocalMachine;
            myRegistry.SubKey = MyConst.BaseKey;
        }
        #region work array

        /// <summary>
        /// Must run after ProfArr has changed, since "Add" and "Ins" read names from it;
        /// ModifyEvent then gets the list, the step name and the index.
        /// </summary>
        protected virtual void OnModifyProfileArr(string str, int i)
        {
            switch (str)
            {
                case ("Add"):
                    // "Add" ignores i and copies the name of the last profile.
                    _DefProfile.Add(ProfArr[ProfArr.Count - 1].NameProfile);
                    break;
                case ("Del"):
                    _DefProfile.RemoveAt(i);
                    break;
                case ("Ins"):
                    _DefProfile.Insert(i, ProfArr[i].NameProfile);
                    break;
                case ("Up"):
                    // Moves the name at i up one: for [A,B,C] and i = 2 the insert gives
                    // [A,C,B,C], and removing index 3 leaves [A,C,B].
                    _DefProfile.Insert(i - 1, _DefProfile[i]);
                    _DefProfile.RemoveAt(i + 1);
                    break;
                case ("Down"):
                    // Moves the name at i down one: for [A,B,C] and i = 0 the insert gives
                    // [A,B,A,C], and removing index 0 leaves [B,A,C]; i must be below Count - 1.
                    _DefProfile.Insert(i + 2, _DefProfile[i]);
                    _DefProfile.RemoveAt(i);
                    break;
            }

            if (this.ModifyEvent != null) 
            {
                this.ModifyEvent(_DefProfile, str, i);
            }

        }
        /// <summary>
        /// Appends a profile, mirrors its name and returns its index; Default_Profil is untouched
        /// since nothing shifts.
        /// </summary>
        public int Add(LayoutArrayButton LayoutArrayBtn)
        {

            ProfArr.Add(LayoutArrayBtn);
            OnModifyProfileArr("Add", ProfArr.Count - 1);
            return ProfArr.Count - 1;
        }

        /// <summary>
        /// Returns -1 for an index out of range, otherwise i-1. That is also -1 when the first
        /// profile is deleted. A default after i moves up one, so it still names the same profile;
        /// it is read before ModifyEvent, as a handler's combo may move it meanwhile.
        /// </summary>
        public int Del(int i)
        {
            if ((i < 0)||(i > ProfArr.Count-1)) return -1;

            int Default = this.Default_Profil;
            ProfArr.RemoveAt(i);
            OnModifyProfileArr("Del", i);

            // For example, deleting i = 1 with default 3 sets the default to 2.
            if (Default == i) this.Default_Profil = -1;
            else if (Default > i) this.Default_Profil = Default - 1;

            return i - 1;
        }
        /// <summary>
        /// Inserts before the profile at i and returns i; i must name an existing profile, so
        /// appending goes through Add.
        /// </summary>
        public int Ins(int i, LayoutArrayButton LayoutArrayBtn)
        {
            if ((i < 0)||(i > ProfArr.Count-1)) return -1;

            ProfArr.Insert(i, LayoutArrayBtn);
            OnModifyProfileArr("Ins", i);

            // The default shifts when it sits at or after i: default 2 with i = 2 becomes 3, still
            // the same profile.
            if (i <= this.Default_Profil) this.Default_Profil += 1;

            return i;
        }
        /// <summary>
        /// Swaps profile i with the one above and returns its new index i - 1; i = 0 or out of
        /// range gives -1.
        /// </summary>
        public int Up(int i)
        {
            if ((i <= 0) || (i > ProfArr.Count - 1)) return -1;

            UpDown(i);
            OnModifyProfileArr("Up", i);

            // The default follows its profile: default 1 with i = 2 becomes 2, and default 2 with
            // i = 2 becomes 1.
            if (i == this.Default_Profil + 1) this.Default_Profil += 1;
            else if (i == this.Default_Profil) this.Default_Profil -= 1;

            return i - 1;
        }
        /// <summary>
        /// Swaps profile i with the one below and returns i + 1; the last profile stays put and
        /// returns i, and out of range returns -1.
        /// </summary>
        public int Down(int i)
        {
            if ((i < 0) || (i > ProfArr.Count - 1)) return -1;

            // Returning here also keeps the "Down" name step in range, as it inserts at i + 2.
            if (i == ProfArr.Count - 1) return i;

            // UpDown(i + 1) swaps i + 1 with i, the same swap seen from below.
            UpDown(i + 1);
            OnModifyProfileArr("Down", i);
            
            // Default 3 with i = 2 becomes 2; default 2 with i = 2 becomes 3.
            if (i == this.Default_Profil - 1) this.Default_Profil -= 1;
            else if (i == this.Default_Profil) this.Default_Profil += 1;
            
            return i + 1;
        }

        /// <summary>
        /// Swaps positions i - 1 and i: the copy of item i lands at i - 1, pushing the original to
        /// i + 1, where it is removed.
        /// </summary>
        private void UpDown(int i)
        {
            ProfArr.Insert(i - 1, ProfArr[i]);
            ProfArr.RemoveAt(i + 1);
        }

        /// <summary>
        /// Assigns the backing fields, so DefProfEvent and AutoSwitchEvent are not raised. The names
        /// go one "Del" at index 0 at a time, as in Load.
        /// </summary>
        public void Clear()
        {
            _Default_Profil = -1;
            _AutoSwitch = false;
            ProfArr.Clear();
            while (_DefProfile.Count > 0) OnModifyProfileArr("Del", 0);
        }


        #endregion

        #region property

        /// <summary>
        /// id Активного профиля
        /// </summary>
        public int? Active_Profil
        {
            get
            {
                return _Active_Profil;
            }
            set
            {
                _Active_Profil = value;
                if (ActiveProfEvent != null)
                {
                    ActiveProfEvent((int?)_Active_Profil);
                }
            }
        }
        /// <summary>
        /// id Профиля который нужно включить после включение программы
        /// </summary>
        public int Default_Profil
        {
            get
            {
                return _Default_Profil;
            }
            set
            {
                _Default_Profil = value;
                if (DefProfEvent != null)
                {
                    DefProfEvent(_Default_Profil);
                }
            }
        }
        /// <summary>
        /// Происходит или нет автоматическое переключение между профилями
        /// </summary>
        public bool AutoSwitch
        {
            get
            {
                return _AutoSwitch;
            }
            set
            {
                _AutoSwitch = value;
                if (AutoSwitchEvent != null)
                {
                    AutoSwitchEvent(_AutoSwitch);
                }
            }
        }

        #endregion

        #region save and load registry

        /// <summary>
        /// Сохранение данных в реестр
        /// </summary>
        public void Save()
        {
            myRegistry.BaseRegistryKey = Registry.LocalMachine;
            myRegistry.SubKey = MyConst.BaseKeyMini;

            myRegistry.Write("Footswitch ID", DeviceVersion.DivVersion);

            myRegistry.SubKey = MyConst.BaseKey;

            //Чистим реестр
            myRegistry.DeleteSubKeyTree();

            //Сохраним версию для которой запускали программу
            myRegistry.Write("Assembly Version", VersionProgramm.GetVersionProgramm().ToString());
            myRegistry.Write("Footswitch ID", DeviceVersion.DivVersion);
            myRegistry.Write("Default_Profil", Default_Profil);
            myRegistry.Write("Active_Profil", Active_Profil == null? 9999 : Active_Profil);
            myRegistry.Write("AutoSwitch", AutoSwitch == true ? 1 : 0);

            byte count_sub = 0;
            //Profiles
            foreach (LayoutArrayButton tmpArr in ProfArr)
            {
                // Each profile gets its own subkey, BaseKeySub plus a "[00]"-formatted index, so
                // the fourth profile goes to ...[03]; Load reads subkeys back in the order
                // SubKeyNames returns them.
                myRegistry.SubKey = MyConst.BaseKeySub + count_sub.ToString("[00]");
                count_sub++;

                // Value names keep their trailing spaces; Load reads them with exactly the same
                // strings.
                myRegistry.Write("Profile name ", tmpArr.NameProfile);

                myRegistry.Write("Profile Enable ", tmpArr.EnableProfile == true ? 1 : 0);
                myRegistry.Write("Clone ", tmpArr.CloneApp == true ? 1 : 0);
                myRegistry.Write("Number Change ", (int)tmpArr.NumberChange);
                myRegistry.Write("Midi Port ", tmpArr.MidiPort);

                

                // Button values are numbered per profile from "Button - [00]" upward, and Load
                // assigns them to buttons in the order it meets them.
                byte count_btn = 0;
                foreach (LayoutButton tmpBtn in tmpArr.ButtonArr)
                {
				    //Binds
                    byte[] byteB = new byte[tmpBtn.BindArray.Count * LayoutBind.GetSizeOf_BIND_STRUCT];
                    // Concatenates every bind's bytes into one value; each BindByte must be
                    // GetSizeOf_BIND_STRUCT bytes long to fill byteB exactly, so three binds make
                    // one value of three records.
                    ArrayList tmpAr = new ArrayList();
                    foreach (LayoutBind xTmpBnd in tmpBtn.BindArray)
                    {
                        byte[] byteBind = (byte[])xTmpBnd.BindByte.Clone();
                        foreach (byte xTmp in byteBind)
                            tmpAr.Add(xTmp);
                    }
                    // ArrayList.CopyTo unboxes each stored byte into the byte array.
                    tmpAr.CopyTo(byteB);
                    myRegistry.Write("Button - " + count_btn.ToString("[00]"), byteB);
                
                    count_btn++;
                }

                //AutoSwich and Basd app
                count_btn = 0;
                foreach (LayoutButton tmpBtn in tmpArr.ButtonArr)
                {
                    // The buffer is sized for every entry, including those skipped below.
                    byte[] byteApp = new byte[tmpBtn.ApplicArray.Count * AppStr.GetSizeOf_AppStrStruc];
                    ArrayList tmpApp = new ArrayList();
                    foreach (AppStr xTmpApp in tmpBtn.ApplicArray)
                    {
                        // Entries with an empty ApplicBind are left out, so their slots stay as
                        // zero bytes at the end of byteApp.
                        if (xTmpApp.ApplicBind == "") continue;
                        byte[] byteAppSt = (byte[])xTmpApp.ApplicByte.Clone();
                        foreach (byte xTmp in byteAppSt)
                            tmpApp.Add(xTmp);
                    }
                    tmpApp.CopyTo(byteApp);

                    // FirstMain is stored as 1 or 0 per button, beside that button's application
                    // list.
                    myRegistry.Write("Application autoswitch - " + count_btn.ToString("[00]"), tmpBtn.FirstMain == true? 1 : 0);
                    myRegistry.Write("Application - " + count_btn.ToString("[00]"), byteApp);
                    
                    count_btn++;
                }
            }
        }

        /// <summary>
        /// Загрузка данных из реестр
        /// </summary>
        public void Load()
        {
            // Unlike Clear, this leaves Default_Profil and AutoSwitch as they are, and they stay
            // so if Load returns early below.
            this.ProfArr.Clear();
            InitmyRegistry();

            //Plus очистим масив по обьявлению профиля в КЭЙПЕ
            while (_DefProfile.Count > 0)
            {
                OnModifyProfileArr("Del", 0);
            }

            // RegistryEmpty is true when BaseKey exists, so a missing key ends Load with an empty
            // list; a stored version that differs from the running one also ends it, after a
            // warning.
            if (!(VersionProgramm.RegistryEmpty())) return;
			//Сравнение версии
            if (!(VersionProgramm.EquivVersionLoadRegistry())) return;
            //--------------------------

            int tmpDefaultPr = myRegistry.ReadInt32("Default_Profil");
            // Both indices are read before any profile is added and are applied only after the
            // loop.
            int tmpAktivePr = myRegistry.ReadInt32("Active_Profil");

            //авто переключение
            if (myRegistry.ReadInt32("AutoSwitch") == 0)
            {
                this.AutoSwitch = false;
            }
            else
            {
                this.AutoSwitch = true;
            }

            // Each subkey of BaseKey is one profile, loaded at index i in the order the names come
            // back.
            string[] aTmp = myRegistry.SubKeyNames();
            for (int i = 0; i < aTmp.Length; i++)
            {
                myRegistry.SubKey = MyConst.BaseKey + "\\" + aTmp[i];

                ProfArr.Add(new LayoutArrayButton());
                

                //Заполним профиль
                ProfArr[i].NameProfile = myRegistry.ReadString("Profile name ");
                if (myRegistry.ReadInt32("Profile Enable ") == 0)
                {
                    ProfArr[i].EnableProfile = false;
                }
                else
                {
                    ProfArr[i].EnableProfile = true;
                }
                // "Add" must follow setting NameProfile, as it copies the last profile's name into
                // _DefProfile.
                OnModifyProfileArr("Add", i);


                ProfArr[i].NumberChange = (byte)myRegistry.ReadInt32("Number Change ");
                ProfArr[i].MidiPortSetOnLoad( myRegistry.ReadString("Midi Port "));

                //Заполним id кнопок
                byte id_btnbind = 0;
                byte id_btnapp = 0;
                byte id_btnmain = 0;
                string nameTmpVal;
                byte[] tmpV;
                ArrayList ArrLst;
                // Buttons are matched by counting values in enumeration order, not by the number
                // in their names; each kind of value keeps its own counter.
                foreach (string strTmp in myRegistry.ValueNames())
                {
                    nameTmpVal = strTmp;

                    //Binds
                    if (nameTmpVal.IndexOf("Button - ") == 0)
                    {
                        tmpV = new byte[myRegistry.ReadBinary(nameTmpVal).Length];
                        tmpV = myRegistry.ReadBinary(nameTmpVal);
                        
                        ArrLst = new ArrayList();
                        
                        foreach (byte zz in tmpV)
                        {
                            ArrLst.Add(zz);
                        }

                        // Integer division drops a trailing partial record, so 2.5 records' worth
                        // of bytes yields 2 binds.
                        int siz_arr = ArrLst.Count / LayoutBind.GetSizeOf_BIND_STRUCT;
                        int siz_bnd = LayoutBind.GetSizeOf_BIND_STRUCT;
                        byte[] byteBnd = new byte[siz_bnd];
                        for (int i2 = 0; i2 < siz_arr; i2++)
                        {
                            //Заполняем массив
                            ArrLst.CopyTo(i2 * siz_bnd, byteBnd, 0, siz_bnd);
                            // ButtonArr must already hold a button at id_btnbind; only binds are
                            // added here.
                            ProfArr[i].ButtonArr[id_btnbind].BindArray.Add(new LayoutBind(byteBnd));
                        }

                        id_btnbind++;
                    }

                    //App
                    if (nameTmpVal.IndexOf("Application - ") == 0)
                    {
                        tmpV = new byte[myRegistry.ReadBinary(nameTmpVal).Length];
                        tmpV = myRegistry.ReadBinary(nameTmpVal);

                        ArrLst = new ArrayList();

                        foreach (byte zz in tmpV)
                        {
                            ArrLst.Add(zz);
                        }

                        // Same record split as for binds, using the application record size.
                        int siz_arr = ArrLst.Count / AppStr.GetSizeOf_AppStrStruc;
                        int siz_bnd = AppStr.GetSizeOf_AppStrStruc;
                        byte[] byteBnd = new byte[siz_bnd];
                        for (int i2 = 0; i2 < siz_arr; i2++)
                        {
                            //Заполняем массив
                            ArrLst.CopyTo(i2 * siz_bnd, byteBnd, 0, siz_bnd);
                            ProfArr[i].ButtonArr[id_btnapp].ApplicArray.Add(new AppStr(byteBnd));
                        }

                        id_btnapp++;
                    }
					
                    //Main
                    if (nameTmpVal.IndexOf("Application autoswitch") == 0)
                    {
                        // The prefix "Application autoswitch" never matches "Application - ", so
                        // each value lands in one branch; the flag is re-read by a name rebuilt
                        // from id_btnmain, giving [00], [01] and so on in turn.
                        if (myRegistry.ReadInt32("Application autoswitch - " + id_btnmain.ToString("[00]")) == 0)
                        {
                            ProfArr[i].ButtonArr[id_btnmain].FirstMain = false;
                        }
                        else
                        {
                            ProfArr[i].ButtonArr[id_btnmain].FirstMain = true;
                        }

                        id_btnmain++;
                    }

                }

                //Clone
                if (myRegistry.ReadInt32("Clone ") == 0)
                {
                    ProfArr[i].CloneApp = false;
                }
                else
                {
                    ProfArr[i].CloneApp = true;
                }
            }
            this.Default_Profil = tmpDefaultPr;

            // 9999 is the marker Save writes for a null active profile.
            if(tmpAktivePr == 9999 ) Active_Profil = null; else Active_Profil = tmpAktivePr;
            // The setter above already raised DefProfEvent; it is raised once more here, after
            // ActiveProfEvent.
            if (DefProfEvent != null)
            {
                DefProfEvent(_Default_Profil);
            }
        }

        //Export in file
        //Экспорт через бинарный формат в файл
        public void Export(string FileName)
        {
            // An empty name falls back to "Profils" in the working directory.
            if (FileName == "") FileName = "Profils";

            // Any existing file is deleted so that CreateNew can open the path.
            if (File.Exists(FileName))
            {
                File.Delete(FileName);
            }
            FileStream stream = new FileStream(FileName, FileMode.CreateNew);
            BinaryWriter writer = new BinaryWriter(stream);

            // Header: the version string (length-prefixed by BinaryWriter), the device byte and
            // the profile count; EquivVersionImport reads the first two back.
            writer.Write(VersionProgramm.GetVersionProgramm().ToString());
            writer.Write(DeviceVersion.DivVersion);
            writer.Write(ProfArr.Count);

            LayoutArrayButton arrLA = null;
            for (int i = 0; i < ProfArr.Count; i++)
            {
                arrLA = ProfArr[i];
                // Per profile the fields go name, enable, clone, NumberChange, MIDI port and
                // button count; then, for each button, FirstMain, the bind count with raw bind
                // bytes, and the app count with raw app bytes. Import reads them in this order.
                writer.Write(arrLA.NameProfile);
                writer.Write(arrLA.EnableProfile);
                writer.Write(arrLA.CloneApp);
                writer.Write(arrLA.NumberChange);
                writer.Write(arrLA.MidiPort);

                int j = arrLA.ButtonArr.Count;
                writer.Write(j);

                int k;
                byte[] tmpBindSt;
                int l;
                byte[] tmpAppStr;
                foreach (LayoutButton arrLB in arrLA.ButtonArr)
                {
                    writer.Write(arrLB.FirstMain);
                    k = arrLB.BindArray.Count;
                    writer.Write(k);
                    
                    //Write bind arr
                    foreach (LayoutBind tmpBind in arrLB.BindArray)
                    {
                        tmpBindSt = (byte[])tmpBind.BindByte.Clone();
                        // Raw arrays carry no length, so Import reads each one as a fixed
                        // GetSizeOf_BIND_STRUCT block.
                        writer.Write(tmpBindSt);
                    }

                    l = arrLB.ApplicArray.Count;
                    writer.Write(l);
                    //Write App
                    foreach (AppStr tmpApp in arrLB.ApplicArray)
                    {
                        tmpAppStr = (byte[])tmpApp.ApplicByte.Clone();
                        // Unlike Save, every application is written, including those with an empty
                        // ApplicBind; Import reads GetSizeOf_AppStrStruc bytes per entry.
                        writer.Write(tmpAppStr);
                    }

                }
            }

            writer.Close();
            stream.Close();
        }
        //Import from file
        public BindingList<LayoutArrayButton> Import(string FileName)
        {
            // Builds a separate list and leaves ProfArr, _DefProfile and the events untouched; the
            // caller decides what to do with it.
            BindingList<LayoutArrayButton> tmpBL = new BindingList<LayoutArrayButton>();

            FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(stream);

            //Read version programm
            if (!(VersionProgramm.EquivVersionImport(ref reader)))
            {
                // A version mismatch returns null; closing the reader also closes the file stream.
                reader.Close();
                return null;
            }

            //
            int iSizeMassProfiles = reader.ReadInt32();
            // The count was read just past the version string and device byte that
            // EquivVersionImport consumed.
            for (int i = 0; i < iSizeMassProfiles; i++)
            {
                LayoutArrayButton tmpLAB = new LayoutArrayButton();
                tmpLAB.NameProfile = reader.ReadString();
                tmpLAB.EnableProfile = reader.ReadBoolean();
                tmpLAB.CloneApp = reader.ReadBoolean();
                tmpLAB.NumberChange = reader.ReadByte();
                tmpLAB.MidiPort = reader.ReadString();

                int iCountButton = reader.ReadInt32();
                for (int j = 0; j < iCountButton; j++)
                {
                    // Buttons are filled by index, so a new LayoutArrayButton must already hold
                    // iCountButton buttons.
                    tmpLAB.ButtonArr[j].FirstMain = reader.ReadBoolean();

                    int iCountBind = reader.ReadInt32();
                    int sizeof_bind = LayoutBind.GetSizeOf_BIND_STRUCT;
                    for (int xx = 0; xx < iCountBind; xx++)
                    {
                        tmpLAB.ButtonArr[j].BindArray.Add(new LayoutBind(reader.ReadBytes(sizeof_bind)));
                    }

                    int iCountApp = reader.ReadInt32();
                    int sizeof_app = AppStr.GetSizeOf_AppStrStruc;
                    for (int xx = 0; xx < iCountApp; xx++)
                    {
                        tmpLAB.ButtonArr[j].ApplicArray.Add(new AppStr(reader.ReadBytes(sizeof_app)));
                    }
                }


                tmpBL.Add((LayoutArrayButton)tmpLAB.Clone());
            }
            reader.Close();
            return tmpBL;
        }
        #endregion

        /// <summary>
        /// The handler receives the name list, the step name ("Add", "Del", "Ins", "Up" or "Down")
        /// and its index.
        /// </summary>
        public delegate void ArrEventProfile(ArrayList ArrLst, string str, int i);
        /// <summary>
        /// It takes an int? so one handler type serves both the nullable active index and the
        /// default index.
        /// </summary>
        public delegate void EventProf(int? i);
        public delegate void EventAutoSwitch(bool aswitch);
    }
}
