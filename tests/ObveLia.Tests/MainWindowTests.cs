using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ObveLia.Tests
{
    /// <summary>
    /// Jobs 1 to 4: the start, profiles, macros and the delay editor, through the main window.
    /// </summary>
    public class MainWindowTests
    {
        static string[] Items(ComboBox combo) { return combo.Items.Cast<string>().ToArray(); }

        [Fact]
        public void StartListsTheFoldersSelectsTheSavedOnesAndInstallsTheHookUntilClose()
        {
            Ui.Reset();
            // Both profiles give Q (virtual key 81) SelectedIndex=8, so key 81 is swallowed
            // whichever profile ends up chosen.
            Ui.Write(Ui.Profile("P1"), "[Q]\r\nSelectedIndex=8\r\n");
            Ui.Write(Ui.Profile("P2"), "[Q]\r\nSelectedIndex=8\r\n");
            Ui.Write(Ui.Macro("M1"), "[Macro]\r\n1=KeyDown@A#0.1\r\n");
            Directory.CreateDirectory(Path.Combine(Ui.Root, "Macro", "M2"));
            // The saved names pick P2 and M1, so the chosen items come from this file and not from
            // list order.
            Ui.Write(Ui.Settings, "[Profile]\r\nProfileName=P2\r\n[Macro]\r\nMacroName=M1\r\n");

            MainForm form = Ui.Open();
            ComboBox profiles = form.Get<ComboBox>("comboBox_Profile"), macros = form.Get<ComboBox>("comboBox_Macro");
            // Folder listing order is not fixed, so the names are sorted before comparing.
            Assert.Equal(new[] { "P1", "P2" }, Items(profiles).OrderBy(n => n));
            Assert.Equal("P2", profiles.Text);
            Assert.Equal("M1", macros.Text);
            Assert.Single(form.Get<ListView>("listView_Macro").Items);
            // Output captures what the hook prints while the key goes down and up; with the window
            // open, key 81 never reaches other programs.
            Assert.Equal(new[] { "key down 81 swallowed", "key up 81 swallowed" }, Ui.Output(() => Ui.Press(81)));

            form.Close();
            // Closing the window removes the hook, so the same key is delivered again.
            Assert.Equal(new[] { "key down 81 delivered", "key up 81 delivered" }, Ui.Output(() => Ui.Press(81)));
        }

        [Fact]
        public void TheStartedProgramsHookTakesTheVirtualKeyboardsKeys()
        {
            Ui.Reset();
            Ui.Write(Ui.Profile("P"), "[Q]\r\nSelectedIndex=8\r\n");
            // The program reads its keys from this file, given through OBVELIA_KEYBOARD below.
            string keys = Path.Combine(Path.GetTempPath(), "obvelia-keys.txt");
            File.WriteAllText(keys, "down 81\nup 81\ndown 87\nup 87\n");
            ProcessStartInfo start = new ProcessStartInfo("mono", "ObveLia.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["OBVELIA_KEYBOARD"] = keys;
            // MONO_IOMAP=all lets the program's backslash paths resolve on this file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                // The lines are read on another task, so a program that prints nothing cannot hang
                // the test; it gets 60 seconds.
                Task<string[]> read = Task.Run(() => Enumerable.Range(0, 4).Select(i => program.StandardOutput.ReadLine()).ToArray());
                bool done = read.Wait(60000);
                // The program is killed before the asserts, so a failing assert never leaves it
                // running.
                program.Kill();
                Assert.True(done, "the program printed no key events");
                Assert.Equal(new[] { "key down 81 swallowed", "key up 81 swallowed", "key down 87 delivered", "key up 87 delivered" }, read.Result);
            }
            // Starting with no settings file saves the only profile as the chosen one.
            Assert.Equal("P", Ui.Setting("Profile", "ProfileName"));
        }

        [Fact]
        public void ProfilesAreAddedCopiedRenamedAndDeletedButNeverTheLast()
        {
            Ui.Reset();
            MainForm form = Ui.Open();
            // Opening the window creates both folders when they are missing.
            Assert.True(Directory.Exists(Path.Combine(Ui.Root, "Profile")) && Directory.Exists(Path.Combine(Ui.Root, "Macro")));
            ComboBox combo = form.Get<ComboBox>("comboBox_Profile");

            form.ClickOn("btn_AddProfile");
            form.ClickOn("btn_AddProfile");
            Assert.Equal(new[] { "Default 1", "Default 2" }, Items(combo));
            // A new profile gets both KeyConfig.ini and LEDConfig.ini.
            Assert.True(File.Exists(Ui.Profile("Default 2")) && File.Exists(Ui.Profile("Default 2", "LEDConfig.ini")));
            Assert.Equal("Default 2", Ui.Setting("Profile", "ProfileName"));

            combo.SelectedIndex = 0;
            form.ClickOn("btn_CopyProfile");
            Assert.Equal("Default 1 (1)", combo.Text);
            Assert.True(File.Exists(Ui.Profile("Default 1 (1)")));

            // Typing in the name box renames the folder at once, with no button, and saves the new
            // name.
            form.Get<TextBox>("textBox_ProfileName").Text = "Game";
            Assert.Equal("Game", combo.Text);
            Assert.True(File.Exists(Ui.Profile("Game")));
            Assert.False(Directory.Exists(Path.GetDirectoryName(Ui.Profile("Default 1 (1)"))));
            Assert.Equal("Game", Ui.Setting("Profile", "ProfileName"));
            // A PathHelper made after the rename builds its paths from the new name.
            Assert.EndsWith("Game\\KeyConfig.ini", new PathHelper().sKeyConfigPath);

            // "Y (1)" would pass 28 characters: refused, nothing made.
            form.Get<TextBox>("textBox_ProfileName").Text = new string('Y', 25);
            Assert.Equal("文件名超过了字符限定长度.", Ui.Answer(() => form.ClickOn("btn_CopyProfile"), "OK"));
            // Still three folders: Default 1, Default 2 and Game.
            Assert.Equal(3, Directory.GetDirectories(Path.Combine(Ui.Root, "Profile")).Length);

            // Answering No keeps the profile.
            Ui.Answer(() => form.ClickOn("btn_DeleteProfile"), "No");
            Assert.Equal(3, combo.Items.Count);
            Ui.Answer(() => form.ClickOn("btn_DeleteProfile"), "Yes");
            Ui.Answer(() => form.ClickOn("btn_DeleteProfile"), "Yes");
            Assert.Equal(new[] { "Default 1" }, Items(combo));
            // With one profile left, Delete is disabled, so this click asks nothing and deletes
            // nothing.
            form.ClickOn("btn_DeleteProfile");
            Assert.False(form.Get<Button>("btn_DeleteProfile").Enabled);
            Assert.Equal(new[] { "Default 1" }, Directory.GetDirectories(Path.Combine(Ui.Root, "Profile")).Select(Path.GetFileName));
            form.Close();
        }

        [Fact]
        public void MacrosAreManagedAndTheChosenMacrosStepsShow()
        {
            Ui.Reset();
            Ui.Write(Ui.Macro("M1"), "[Macro]\r\n1=KeyDown@A#0.1\r\n2=MouseDown@Left Button Down#0.2\r\n3=Clock@0.5 seconds delay\r\n");
            MainForm form = Ui.Open();
            ComboBox combo = form.Get<ComboBox>("comboBox_Macro");
            ListView list = form.Get<ListView>("listView_Macro");
            // Steps show their labels translated to the current language, and the delay step shows
            // as text.
            Assert.Equal(new[] { "A", "按下左按钮", "0.5秒延迟" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Image 1 marks a key step, 3 a mouse step and 0 a delay.
            Assert.Equal(new[] { 1, 3, 0 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            // Only steps saved with "#seconds" get a delay column, so the delay step has none.
            Assert.Equal(new[] { "0.1", "0.2" }, list.Items.Cast<ListViewItem>().Where(i => i.SubItems.Count > 1).Select(i => i.SubItems[1].Text));
            Assert.Equal("M1", Ui.Setting("Macro", "MacroName"));

            // A new macro starts with no steps and becomes the saved choice.
            form.ClickOn("btn_AddMacro");
            Assert.Equal("Default 1", combo.Text);
            Assert.Empty(list.Items);
            Assert.Equal("Default 1", Ui.Setting("Macro", "MacroName"));

            combo.SelectedItem = "M1";
            form.ClickOn("btn_CopyMacro");
            Assert.Equal("M1 (1)", combo.Text);
            form.Get<TextBox>("textBox_MacroName").Text = "Run";
            Assert.True(File.Exists(Ui.Macro("Run")));
            Assert.False(File.Exists(Ui.Macro("M1 (1)")));
            // The renamed copy keeps M1's three steps.
            Assert.Equal(3, list.Items.Count);
            Assert.Equal("Run", Ui.Setting("Macro", "MacroName"));

            Ui.Answer(() => form.ClickOn("btn_DeleteMacro"), "Yes");
            Assert.False(Directory.Exists(Path.GetDirectoryName(Ui.Macro("Run"))));
            // M1 and Default 1 remain.
            Assert.Equal(2, combo.Items.Count);
            form.Close();
        }

        [Fact]
        public void TheDelayEditorWritesMillisecondsAsSecondsAndRefusesOtherText()
        {
            Ui.Reset();
            Ui.Write(Ui.Macro("M1"), "[Macro]\r\n1=KeyDown@A#0.1\r\n2=KeyUp@A\r\n");
            MainForm form = Ui.Open();
            ListView list = form.Get<ListView>("listView_Macro");
            string message = null;
            System.Action<int, string> edit = (step, text) =>
            {
                list.Items[step].Selected = true;
                // A double click opens the editor modally, so the editor is filled in from a
                // timer.
                Ui.WhileOpen<FormDelayTimeEdit>(() => list.Raise("OnDoubleClick", System.EventArgs.Empty), editor =>
                {
                    editor.Get<TextBox>("textBox_DelayTime").Text = text;
                    // Only a non-empty run of digits is accepted; anything else shows the error
                    // message.
                    if (text.All(char.IsDigit) && text != "")
                        editor.Get<Button>("btn_Confirm").PerformClick();
                    else
                        message = Ui.Answer(() => editor.Get<Button>("btn_Confirm").PerformClick(), "OK");
                });
            };

            edit(0, "50");
            edit(1, "1200");
            // Milliseconds are saved as seconds: 50 gives 0.05 and 1200 gives 1.2, and a step that
            // had no delay gets one.
            Assert.Equal(new[] { "1=KeyDown@A#0.05", "2=KeyUp@A#1.2" }, new IniHelper().GetSection("Macro", Ui.Macro("M1")));
            Assert.Equal("0.05", list.Items[0].SubItems[1].Text);

            // "-5" and "0.5" are refused too, since they hold non-digit characters.
            foreach (string bad in new[] { "abc", "", "-5", "0.5" })
            {
                message = null;
                edit(0, bad);
                Assert.Equal(ObveLia.Resources.Common.DelayTimeError, message);
            }
            // A refused entry leaves the saved delay as it was.
            Assert.Equal("1=KeyDown@A#0.05", new IniHelper().GetSection("Macro", Ui.Macro("M1"))[0]);
            form.Close();
        }
    }
}
