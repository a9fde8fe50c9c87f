using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObveLia.Tests
{
    /// <summary>
    /// Jobs 7 to 9: the keyboard hook as the main window installs it, fed by the virtual keyboard, and the
    /// client's actions as the stand-in prints them.
    /// </summary>
    public class HookTests
    {
        const string Assigned = "DefaultKeyValue=0\r\nAssignKeyValue=0\r\n";

        /// <summary>
        /// Opens the main window on profile P with this KeyConfig.ini and returns what feeding
        /// the keys printed.
        /// </summary>
        static string[] Run(string keyConfig, Action feed, Action<MainForm> check = null, int settleMs = 300)
        {
            Ui.Write(Ui.Profile("P"), keyConfig);
            MainForm form = Ui.Open();
            try
            {
                string[] lines = Ui.Output(feed, settleMs);
                if (check != null)
                    check(form);
                return lines;
            }
            finally
            {
                form.Close();
            }
        }

        static string[] Typed(params string[] events) { return events.Select(e => "injected key " + e + " delivered").ToArray(); }

        [Fact]
        public void GameModeSwallowsLWinAndLetsOtherKeysThrough()
        {
            Ui.Reset();
            Assert.Equal(new[] { "key down 91 swallowed", "key up 91 swallowed", "key down 66 delivered", "key up 66 delivered" },
                Run("[GameMode]\r\nGameModeOn=True\r\ncheckBoxEx_Win=True\r\n", () => { Ui.Press(91); Ui.Press(66); }));
            Assert.Equal(new[] { "key down 91 delivered", "key up 91 delivered" }, Run("[GameMode]\r\nGameModeOn=False\r\ncheckBoxEx_Win=True\r\n", () => Ui.Press(91)));
        }

        [Fact]
        public void DisableSwallowsEveryKeyButTheLockKeysAndShift()
        {
            Ui.Reset();
            string config = "[Q]\r\nSelectedIndex=8\r\n[CapsLock]\r\nSelectedIndex=8\r\n[LShift]\r\nSelectedIndex=8\r\n";
            Assert.Equal(new[] { "key down 81 swallowed", "key up 81 swallowed", "key down 20 delivered", "key up 20 delivered", "key down 160 delivered", "key up 160 delivered" },
                Run(config, () => { Ui.Press(81); Ui.Press(20); Ui.Press(160); }));
        }

        [Fact]
        public void ThePadEnterHasItsOwnSection()
        {
            Ui.Reset();
            Assert.Equal(new[] { "key down 13 swallowed", "key up 13 swallowed" },
                Run("[PadEnter]\r\nSelectedIndex=8\r\n", () => Ui.Press(13, true)));
        }

        [Fact]
        public void AHeldMacroKeyPlaysOncePerPressAndAKeyWithoutAssignmentPassesUntouched()
        {
            Ui.Reset();
            Ui.Write(Ui.Macro("M"), "[Macro]\r\n1=KeyDown@B\r\n2=KeyUp@B\r\n");
            string[] lines = Run("[M]\r\nSelectedIndex=1\r\nMacroName=M\r\nMacroContentStrikeMode=0\r\n", () =>
            {
                Ui.Key(77); Ui.Key(77); Ui.Key(77); Ui.Key(77, true);
                Ui.Press(88);
            });
            Assert.Equal(new[] { "key down 77 swallowed", "key down 77 swallowed", "key down 77 swallowed", "key up 77 delivered" },
                lines.Where(l => l.Contains(" 77 ")));
            Assert.Equal(Typed("down 66", "up 66"), lines.Where(l => l.Contains(" 66 ")));
            Assert.Equal(new[] { "key down 88 delivered", "key up 88 delivered" }, lines.Where(l => l.Contains(" 88 ")));
        }

        [Fact]
        public void AMacroKeyPlaysItsStepsItsTimesOffTheHooksThread()
        {
            Ui.Reset();
            Ui.Write(Ui.Macro("M"), "[Macro]\r\n1=KeyDown@Esc#0.05\r\n2=KeyUp@Esc\r\n3=MouseDown@按下右按钮\r\n4=Clock@0.1 seconds delay\r\n5=MouseUp@Right Button Up\r\n");
            string[] lines = Run("[M]\r\nSelectedIndex=1\r\nMacroName=M\r\nMacroContentStrikeMode=3\r\nMacroContentStrikeTimes=2\r\n", () => Ui.Press(77), settleMs: 1000);
            string[] once = Typed("down 27", "up 27").Concat(new[] { "injected mouse 0x0008 0 0 0", "injected mouse 0x0010 0 0 0" }).ToArray();
            Assert.Equal(once.Concat(once), lines.Where(l => !l.Contains(" 77 ")));
            Assert.Equal(new[] { "key down 77 swallowed", "key up 77 swallowed" }, lines.Where(l => l.Contains(" 77 ")));
            Assert.NotEqual("key up 77 swallowed", lines.Last());   // the hook took the key's release while the macro played
        }

        [Fact]
        public void ATextKeyTypesItsText()
        {
            Ui.Reset();
            string[] lines = Run("[T]\r\nSelectedIndex=2\r\n2=aB\r\nTextContentStrikeTimes=2\r\n", () => Ui.Press(84));
            string[] once = Typed("down 65", "up 65", "down 16", "down 66", "up 66", "up 16");
            Assert.Equal(new[] { "key down 84 swallowed" }.Concat(once).Concat(once).Concat(new[] { "key up 84 delivered" }), lines);
        }

        [Fact]
        public void AKeyboardKeySendsItsKeyOnReleaseOrItsCombinationOnceEvenWhenItHoldsTheKey()
        {
            Ui.Reset();
            Assert.Equal(new[] { "key down 65 swallowed", "key up 65 delivered", "injected key up 66 delivered" },
                Run("[A]\r\nSelectedIndex=3\r\n3=0\r\nAssignKeyString=B\r\nDefaultKeyValue=65\r\nAssignKeyValue=66\r\n", () => Ui.Press(65)));
            // F4 is Alt+F4: the client leaves its own injected F4 alone, and the next key is taken.
            Assert.Equal(new[] { "key down 115 swallowed" }.Concat(Typed("down 18", "down 115", "up 115", "up 18")).Concat(new[] { "key up 115 delivered", "key down 66 delivered", "key up 66 delivered" }),
                Run("[F4]\r\nSelectedIndex=3\r\n3=1\r\nAssignCombinationKey=1\r\n" + Assigned, () => { Ui.Press(115); Ui.Press(66); }));
        }

        [Fact]
        public void AMouseKeyClicks()
        {
            Ui.Reset();
            // mouse_event prints at once, the key's outcome when the hook has returned
            Assert.Equal(new[] { "injected mouse 0x0020 0 0 0", "injected mouse 0x0040 0 0 0", "key down 114 swallowed", "key up 114 delivered" },
                Run("[F3]\r\nSelectedIndex=4\r\n4=2\r\n", () => Ui.Press(114)));
        }

        [Fact]
        public void ALaunchKeyStartsItsProgram()
        {
            Ui.Reset();
            string script = Path.Combine(Path.GetTempPath(), "obvelia-launch.sh"), marker = script + ".ran";
            File.Delete(marker);
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Run("[F5]\r\nSelectedIndex=5\r\n5=0\r\nAssignStartProgram=" + script + "\r\n" + Assigned, () => Ui.Press(116), settleMs: 1000);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void AProfileKeyMakesTheNextProfileActiveAndTheKeyInfoNamesIt()
        {
            Ui.Reset();
            Ui.Write(Ui.Profile("P1"), "[F6]\r\nSelectedIndex=6\r\n6=1\r\n" + Assigned);
            Ui.Write(Ui.Profile("P2"), "");
            Ui.Write(Ui.Settings, "[Profile]\r\nProfileName=P1\r\n");
            MainForm form = Ui.Open();
            ComboBox profiles = form.Get<ComboBox>("comboBox_Profile");
            Assert.Equal("P1", profiles.Text);
            Ui.Output(() => Ui.Press(117));
            Assert.Equal("P2", profiles.Text);
            Assert.Equal(profiles.Text, Ui.Setting("Profile", "ProfileName"));
            Assert.EndsWith(profiles.Text + "\\KeyConfig.ini", new PathHelper().sKeyConfigPath);

            Label info = form.Get<Label>("label_KeyInfo");
            Assert.Equal("F6  配置  下一个配置", info.Text);
            Assert.Equal(Color.Aqua, info.ForeColor);
            form.Close();
        }

        [Fact]
        public void AMultimediaKeySendsItsKeyAndTheKeyInfoCutsLongDetails()
        {
            Ui.Reset();
            Assert.Equal(new[] { "key down 118 swallowed" }.Concat(Typed("down 173", "up 173")).Concat(new[] { "key up 118 delivered" }),
                Run("[F7]\r\nSelectedIndex=7\r\n7=4\r\n" + Assigned, () => Ui.Press(118)));
            Ui.Write(Ui.Settings, "[comboBox_SelectLanguage]\r\ncomboBox_SelectLanguage=1\r\n");
            Run("[F8]\r\nSelectedIndex=7\r\n7=11\r\n" + Assigned, () => Ui.Press(119), form =>
                Assert.Equal("F8  MULTIMEDIA  Back", form.Get<Label>("label_KeyInfo").Text));
        }
    }
}
