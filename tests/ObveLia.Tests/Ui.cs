using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObveLia.Tests
{
    /// <summary>
    /// Test helpers: a fresh settings folder, the main window's controls, modal dialogs answered
    /// from a timer, and the keys of the Windows API stand-in's virtual keyboard and what it prints.
    /// </summary>
    static class Ui
    {
        public static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Pelrito", "AdvanceMode", "RGB");
        public static readonly string Settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileSetting.ini");
        static readonly string Backup = Root + ".before-tests";
        static readonly string Keyboard = Path.Combine(Path.GetTempPath(), "obvelia-tests-keyboard");

        static Ui()
        {
            // The stand-in reads the virtual keyboard from the first hook on.
            File.Delete(Keyboard);
            mkfifo(Keyboard, 0x180);
            Environment.SetEnvironmentVariable("OBVELIA_KEYBOARD", Keyboard);
            // The user's own profiles and macros are kept aside while the tests run.
            if (Directory.Exists(Root) && !Directory.Exists(Backup))
                Directory.Move(Root, Backup);
            EventHandler restore = delegate
            {
                // Without the FIFO, the stand-in's reading thread ends, and the domain can unload.
                File.Delete(Keyboard);
                if (keyboard != null)
                    keyboard.Dispose();
                Reset();
                if (Directory.Exists(Backup))
                    Directory.Move(Backup, Root);
            };
            AppDomain.CurrentDomain.DomainUnload += restore;   // the runner's test domain
            AppDomain.CurrentDomain.ProcessExit += restore;
        }

        public static void Reset()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
            File.Delete(Settings);
        }

        public static string Profile(string name, string file = "KeyConfig.ini") { return Path.Combine(Root, "Profile", name, file); }
        public static string Macro(string name) { return Path.Combine(Root, "Macro", name, "MacroConfig.ini"); }

        public static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump();
            return form;
        }

        public static T Get<T>(this Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the named button. Nothing is pumped here: DoEvents inside a modal loop would
        /// take the message that ends it.
        /// </summary>
        public static void ClickOn(this Control parent, string name)
        {
            parent.Get<Button>(name).PerformClick();
        }

        /// <summary>
        /// Raises what the user's mouse raises, such as OnDoubleClick, which has no Perform method.
        /// </summary>
        public static void Raise(this Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Pump();
        }

        public static string Setting(string section, string key)
        {
            return new IniHelper().ReadValue(section, key, new PathHelper().sProfileMacroSettingPath);
        }

        public static void Pump(int ms = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T (or of the named type), and acts on that
        /// form from a timer while its modal loop runs.
        /// </summary>
        public static void WhileOpen<T>(Action open, Action<T> act, string typeName = null) where T : Form
        {
            bool done = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.GetType().Name == (typeName ?? typeof(T).Name));
                if (form == null || done)
                    return;
                done = true;
                timer.Stop();
                act(form);
            };
            timer.Start();
            open();
            timer.Dispose();
            Assert.True(done, (typeName ?? typeof(T).Name) + " did not open");
        }

        /// <summary>
        /// Answers the message box that open shows with the button of that text, and returns
        /// the message.
        /// </summary>
        public static string Answer(Action open, string button)
        {
            string message = null;
            WhileOpen<Form>(open, box =>
            {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            }, "MessageBoxForm");
            return message;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);

        /// <summary>
        /// The lines that the stand-in prints on standard output while act runs.
        /// </summary>
        public static string[] Output(Action act, int settleMs = 300)
        {
            string file = Path.GetTempFileName();
            int saved = dup(1), fd = open(file, 0x41 | 0x200, 0x1a4);   // O_WRONLY|O_CREAT|O_TRUNC
            dup2(fd, 1);
            close(fd);
            try
            {
                act();
                Pump(settleMs);
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        [DllImport("libc")] static extern int mkfifo(string path, int mode);

        static StreamWriter keyboard;

        /// <summary>
        /// A key the user pressed or released, written to the stand-in's virtual keyboard. The
        /// FIFO stays open, and opens once the first hook is installed.
        /// </summary>
        public static void Key(int vk, bool up = false, bool ext = false)
        {
            if (keyboard == null)
                keyboard = new StreamWriter(Keyboard) { AutoFlush = true, NewLine = "\n" };
            keyboard.WriteLine((up ? "up " : "down ") + vk + (ext ? " ext" : ""));
        }

        public static void Press(int vk, bool ext = false)
        {
            Key(vk, false, ext);
            Key(vk, true, ext);
        }
    }
}
