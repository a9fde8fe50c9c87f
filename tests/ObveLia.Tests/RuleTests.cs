using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ObveLia.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: IniHelper through the stand-in, PathHelper, the key name
    /// conversions, CommonHelper's conversions and SetCulture.
    /// </summary>
    public class RuleTests
    {
        static readonly string Ini = Path.Combine(Path.GetTempPath(), "obvelia-rules.ini");
        readonly IniHelper ini = new IniHelper();

        [Fact]
        public void IniReadsGiveDefaultsAndParseAsDocumented()
        {
            File.WriteAllText(Ini, "; note\r\n[Keys]\r\nName = Value \r\nFlag=TRUE\r\nOne=1\r\nCount=12\r\nBad=x\r\nLong=" + new string('L', 300) + "\r\n[Other]\r\nName=Other\r\n");
            // Section and key names match in any case, and the value is trimmed.
            Assert.Equal("Value", ini.ReadValue("keys", "NAME", Ini));
            Assert.Equal("", ini.ReadValue("Keys", "Missing", Ini));
            Assert.Equal("", ini.ReadValue("Nowhere", "Name", Ini));
            Assert.Equal("", ini.ReadValue("Keys", "Name", Ini + ".missing"));
            // A value is cut to 254 characters; this one has 300.
            Assert.Equal(254, ini.ReadValue("Keys", "Long", Ini).Length);

            Assert.True(ini.ReadBoolean("Keys", "Flag", Ini));
            // Only the text "true", in any case, reads as true; "1" reads as false.
            Assert.False(ini.ReadBoolean("Keys", "One", Ini));
            Assert.False(ini.ReadBoolean("Keys", "Missing", Ini));
            Assert.Equal(12, ini.ReadBtnValue("Keys", "Count", Ini));
            // A value that is not a number reads as 0, the same as a missing one.
            Assert.Equal(0, ini.ReadBtnValue("Keys", "Bad", Ini));
            Assert.Equal(0, ini.ReadBtnValue("Keys", "Missing", Ini));

            Assert.Equal(new[] { "Name=Other" }, ini.GetSection("Other", Ini));
            // Every key line up to the next section header counts: six in Keys.
            Assert.Equal(6, ini.GetSection("Keys", Ini).Count);
            Assert.Empty(ini.GetSection("Nowhere", Ini));
        }

        [Fact]
        public void IniWritesKeepEveryOtherLine()
        {
            File.WriteAllText(Ini, "; note\r\n[A]\r\nx=1\r\n\r\n[B]\r\ny=2\r\n");
            ini.WriteValue("a", "X", "3", Ini);
            ini.WriteValue("A", "z", "4", Ini);
            ini.WriteValue("C", "w", "5", Ini);
            // An existing key is replaced in place under the written name, a new key goes after
            // the section's last key, and a missing section goes at the end; comment and blank
            // lines stay.
            Assert.Equal(new[] { "; note", "[A]", "X=3", "z=4", "", "[B]", "y=2", "[C]", "w=5" }, File.ReadAllLines(Ini));
            string created = Ini + ".new";
            File.Delete(created);
            // Writing to a missing file creates it.
            ini.WriteValue("S", "k", "v", created);
            Assert.Equal("v", ini.ReadValue("S", "k", created));
        }

        [Fact]
        public void PathHelperFollowsProfileSettingIni()
        {
            Ui.Reset();
            PathHelper none = new PathHelper();
            // Without ProfileSetting.ini no profile name is read, so nothing stands between the
            // two separators.
            Assert.EndsWith("Profile\\\\KeyConfig.ini", none.sKeyConfigPath);
            Ui.Write(Ui.Settings, "[Profile]\r\nProfileName=Game\r\n[Macro]\r\nMacroName=Run\r\n");
            PathHelper path = new PathHelper();
            Assert.Equal(path.sProfileConfigFolder + "\\Game\\KeyConfig.ini", path.sKeyConfigPath);
            Assert.Equal(path.sProfileConfigFolder + "\\Game\\LEDConfig.ini", path.sLEDConfigPath);
            Assert.Equal(path.sMacroConfigFolder + "\\Run\\MacroConfig.ini", path.sMacroConfigPath);
            Assert.StartsWith(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), path.sMacroConfigFolder);
        }

        [Fact]
        public void KeyNamesConvertBetweenSystemLabelAndIniForms()
        {
            ConvertKeyValueString convert = new ConvertKeyValueString();
            Assert.Equal("FenHao", convert.ConvertKeyValue2iniStr("Oem1"));
            Assert.Equal(";", convert.ConvertiniStr2DisplayStr("FenHao"));
            Assert.Equal("Oem1", convert.ConvertDisplayStr2KeyValue(";"));
            Assert.Equal("FenHao", convert.ConvertDisplayStr2iniStr(";"));
            // "Return" saves as PadEnter while "Enter" stays Enter, so the two keys keep apart in
            // the file.
            Assert.Equal("PadEnter", convert.ConvertKeyValue2iniStr("Return"));
            Assert.Equal("Enter", convert.ConvertKeyValue2iniStr("Enter"));
            Assert.Equal("Pageup", convert.ConvertKeyValue2iniStr("PgUp"));
            Assert.Equal("Num Lock", convert.ConvertiniStr2DisplayStr("Num"));
            Assert.Equal("Escape", convert.ConvertDisplayStr2KeyValue("Esc"));
            Assert.Equal("Q", convert.ConvertKeyValue2iniStr("Q"));
            Assert.Equal("Enter", convert.ConvertKeyValue2DisplayStr("Return"));
            // The saved pad Enter and Apps names read back to their keys, and their labels save as them.
            Assert.Equal("Return", convert.ConvertDisplayStr2KeyValue(convert.ConvertiniStr2DisplayStr("PadEnter")));
            Assert.Equal("Apps", convert.ConvertDisplayStr2KeyValue(convert.ConvertiniStr2DisplayStr(convert.ConvertKeyValue2iniStr("Apps"))));
            Assert.Equal("PadEnter", convert.ConvertDisplayStr2iniStr(convert.ConvertiniStr2DisplayStr("PadEnter")));
            // The "Apps" label saves as APP.
            Assert.Equal("APP", convert.ConvertDisplayStr2iniStr("Apps"));
        }

        [Fact]
        public void CommonHelperTranslatesOnlyTheFirstMatchingPhrase()
        {
            CommonHelper helper = new CommonHelper();
            // The first argument picks the target language: 0 gives Chinese, 1 gives English.
            Assert.Equal("导出成功", helper.ConvertLanguageString(0, "Export Success"));
            Assert.Equal("Right Button Up", helper.ConvertLanguageString(1, "松开右按钮"));
            // Only the first matching phrase is translated; the rest of the text stays as it was.
            Assert.Equal("0.5秒延迟 Left Button Down", helper.ConvertLanguageString(0, "0.5 seconds delay Left Button Down"));
            // Text with no known phrase comes back unchanged.
            Assert.Equal("unknown", helper.ConvertLanguageString(1, "unknown"));
            ListViewItem item = new ListViewItem("Button 4 Up");
            // The ListViewItem overload rewrites the item's text in place.
            helper.ConvertLanugageString(0, item);
            Assert.Equal("松开按钮4", item.Text);
        }

        [Fact]
        public void ToolTipTextsNameTheCategoryAndCutLongDetails()
        {
            Ui.Reset();
            Ui.Write(Ui.Profile("P"), "[F2]\r\nSelectedIndex=3\r\n3=1\r\nAssignCombinationKey=0\r\n[Enter]\r\nSelectedIndex=4\r\n4=1\r\n[X]\r\nSelectedIndex=9\r\n");
            Ui.Write(Ui.Settings, "[Profile]\r\nProfileName=P\r\n");
            CommonHelper helper = new CommonHelper();
            // Details are cut to their first five characters plus "...", in either language.
            Assert.Equal("Launc...", helper.GetiniKeyConfigStringforToolTip(1, "F2"));
            Assert.Equal("启动任务管...", helper.GetiniKeyConfigStringforToolTip(0, "F2"));
            Assert.Equal("KEYBOARD FUNCTION", helper.GetiniKeyConfigNameforToolTip(1, "F2"));
            // "Enter2" reads the Enter section.
            Assert.Equal("右键", helper.GetiniKeyConfigStringforToolTip(0, "Enter2"));
            // SelectedIndex 9 names no category, so the name is empty.
            Assert.Equal("", helper.GetiniKeyConfigNameforToolTip(0, "X"));
            // A key with no section is named as the default.
            Assert.Equal("默认", helper.GetiniKeyConfigNameforToolTip(0, "Missing"));
        }

        [Fact]
        public void AddAndCopyTakeTheSmallestMissingNumber()
        {
            Ui.Reset();
            Directory.CreateDirectory(Path.Combine(Ui.Root, "Macro", "Mine"));
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "Default 1", "Default 2", "Default 4", "Mine" });
            new CommonHelper().AddConfig(combo, new Button(), new TextBox(), new Button(), Path.Combine(Ui.Root, "Macro"));
            // Add takes the smallest number missing from the "Default n" names: 1, 2 and 4 give 3,
            // and "Mine" is ignored.
            Assert.Equal("Default 3", combo.Text);
            Assert.True(Directory.Exists(Path.Combine(Ui.Root, "Macro", "Default 3")));

            // A copy of Mine counts Mine's own copies, not a copy's copies, and "(x)" as no number.
            combo.Items.AddRange(new object[] { "Mine (1)", "Mine (x)", "Mine (2)", "Mine (1) (1)" });
            combo.SelectedItem = "Mine";
            // Copies (1) and (2) exist, so the copy becomes "Mine (3)".
            new CommonHelper().CopyConfig(0, combo, new TextBox(), new Button(), Path.Combine(Ui.Root, "Macro"));
            Assert.Equal("Mine (3)", combo.Text);
            Assert.True(Directory.Exists(Path.Combine(Ui.Root, "Macro", "Mine (3)")));
        }

        [Fact]
        public void SetCulturePicksChineseUnlessEnglishIsKept()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            Ui.Reset();
            new CommonHelper().SetCulture();
            // With no settings file the culture is zh-CN.
            Assert.Equal("zh-CN", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("确认", ObveLia.Resources.Common.ComfirmBtnText);
            // Language index 1 keeps English.
            Ui.Write(Ui.Settings, "[comboBox_SelectLanguage]\r\ncomboBox_SelectLanguage=1\r\n");
            new CommonHelper().SetCulture();
            Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("Confirm", ObveLia.Resources.Common.ComfirmBtnText);
            // The thread's culture is put back, so later tests see the culture they started with.
            Thread.CurrentThread.CurrentUICulture = saved;
        }
    }
}
