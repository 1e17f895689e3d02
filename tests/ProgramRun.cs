using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lay_out;
using Utilitaires;

namespace Footswitch.Tests
{
    /// <summary>
    /// Starts the program in an application domain of its own through its Main, so that it is the
    /// entry assembly as when a user starts it, and runs a job on its UI thread once it idles; then
    /// closes it as the tray Exit does. Message boxes that come up before the job are closed, and
    /// Boxes tells what they said.
    /// </summary>
    public class ProgramRun : MarshalByRefObject
    {
        public static string Boxes;
        private string Said = "";

        public static string Run(Func<Footswitch, string> Job)
        {
            Seed();
            AppDomain Domain = AppDomain.CreateDomain("Footswitch", null, AppDomain.CurrentDomain.SetupInformation);
            ProgramRun Runner = (ProgramRun)Domain.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName);
            string Result = Runner.Start(Job);
            Boxes = Runner.Told();
            return Result;
        }

        public string Told()
        {
            return Said;
        }

        public string Start(Func<Footswitch, string> Job)
        {
            string Result = null;
            Timer Started = new Timer();
            Started.Interval = 500;
            Started.Tick += delegate
            {
                foreach (Form Form in Application.OpenForms)
                {
                    if (Form is Footswitch) continue;
                    Said += Field(Form, "msgbox_text") + "\n";
                    Form.Close();
                    return;
                }
                foreach (Form Form in Application.OpenForms)
                {
                    if (!(Form is Footswitch)) continue;
                    Started.Stop();
                    try { Result = Job((Footswitch)Form); }
                    catch (Exception e) { Result = e.ToString(); }
                    Form.Close();
                    break;
                }
            };
            Started.Start();
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(Footswitch).Assembly.Location);
            return Result;
        }

        /// <summary>
        /// With no saved profile the program greets with a warning box; one saved profile spares
        /// the run from it.
        /// </summary>
        private static void Seed()
        {
            ModifyRegistry Reg = new ModifyRegistry();
            Reg.SubKey = MyConst.BaseKey;
            if (Reg.ReadString("Assembly Version") != null) return;
            Reg.Write("Assembly Version", typeof(Footswitch).Assembly.GetName().Version.ToString());
            Reg.Write("Active_Profil", 0);
            Reg.SubKey = MyConst.BaseKeySub + "[00]";
            Reg.Write("Profile name ", "Seed");
            Reg.Write("Profile Enable ", 1);
        }

        public static void Clean()
        {
            ModifyRegistry Reg = new ModifyRegistry();
            Reg.SubKey = MyConst.BaseKeyMini;
            Reg.DeleteSubKeyTree();
        }

        public static object Call(object Target, string Method, params object[] Args)
        {
            return Target.GetType().GetMethod(Method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Target, Args);
        }

        public static object Field(object Target, string Name)
        {
            return Target.GetType().GetField(Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Target);
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// What native code writes to standard error (the MIDI stand-in's lines) while Act runs.
        /// </summary>
        public static string NativeStderr(Action Act)
        {
            string Path = System.IO.Path.GetTempFileName();
            int Saved = dup(2);
            int Fd = open(Path, 577, 420);
            dup2(Fd, 2);
            close(Fd);
            try { Act(); }
            finally
            {
                dup2(Saved, 2);
                close(Saved);
            }
            string Text = File.ReadAllText(Path);
            File.Delete(Path);
            return Text;
        }
    }
}
