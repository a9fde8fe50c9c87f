using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ObveLia.Tests
{
    /// <summary>
    /// Jobs 5 and 6: the settings window and the export window, opened from the main window.
    /// </summary>
    public class SettingsExportTests
    {
        [Fact]
        public void SettingsSwitchTheLanguageForGoodAndToggleStartWithSystem()
        {
            Ui.Reset();
            Ui.Write(Ui.Macro("M1"), "[Macro]\r\n1=MouseDown@Left Button Down\r\n");
            MainForm form = Ui.Open();
            Assert.Equal("导出", form.Get<Button>("btn_Export").Text);
            Assert.Equal("按下左按钮", form.Get<ListView>("listView_Macro").Items[0].Text);
            string run = Path.GetFileName(Application.ExecutablePath);

            Ui.WhileOpen<FormSetting>(() => form.ClickOn("btn_Setting"), settings =>
            {
                Assert.Same(form, settings.Owner);
                ComboBox language = settings.Get<ComboBox>("comboBox_SelectLanguage");
                language.Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                language.SelectedIndex = 1;
                Assert.Equal("English", language.Text);
                // The settings window relabels itself as soon as the language changes.
                Assert.Equal("Language", settings.Get<Label>("label_language").Text);

                CheckBox powerUp = settings.Get<CheckBox>("checkBoxEx_PowerUp");
                powerUp.Checked = true;
                Assert.Equal("true", Ui.Setting("checkBoxEx_PowerUp", "checkBoxEx_PowerUp"));
                // Start with system is a Run value named after the executable file and holding its
                // full path.
                Assert.Equal(Application.ExecutablePath, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").GetValue(run));
                powerUp.Checked = false;
                Assert.Equal("false", Ui.Setting("checkBoxEx_PowerUp", "checkBoxEx_PowerUp"));
                Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").GetValue(run));

                // The language box draws its border and button in the colors set.
                FlattenCombo box = (FlattenCombo)language;
                box.BorderColor = Color.Lime;
                box.ButtonColor = Color.Red;
                // The box paints on its own first, and CustomPaint then draws over that before the
                // screen is copied.
                Ui.Pump(200);
                box.CustomPaint();
                using (Bitmap shot = new Bitmap(box.Width, box.Height))
                {
                    using (Graphics screen = Graphics.FromImage(shot))
                        screen.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                    // The corner pixel is border, and a pixel near the right edge is button.
                    Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(box.Width - 5, 3).ToArgb());
                }
                settings.ClickOn("btn_Close");
            });
            // Closing settings relabels the main window and its macro steps.
            Assert.Equal("Export", form.Get<Button>("btn_Export").Text);
            Assert.Equal("Left Button Down", form.Get<ListView>("listView_Macro").Items[0].Text);
            form.Close();

            // A new window stays in English, so the choice was saved.
            form = Ui.Open();
            Assert.Equal("Profile", form.Get<Label>("label_Profile").Text);
            Ui.WhileOpen<FormSetting>(() => form.ClickOn("btn_Setting"), settings =>
            {
                Assert.Equal("English", settings.Get<ComboBox>("comboBox_SelectLanguage").Text);
                settings.ClickOn("btn_Close");
            });
            form.Close();
        }

        [Fact]
        public void ExportWritesTheCheckedFoldersShiftedByOneHundredAndCancelWritesNothing()
        {
            Ui.Reset();
            Ui.Write(Ui.Profile("P1"), "[A]\r\nSelectedIndex=0\r\n");
            Ui.Write(Ui.Profile("P2"), "[GameMode]\r\nGameModeOn=True\r\n");
            Ui.Write(Ui.Macro("M1"), "[Macro]\r\n1=KeyDown@A#0.1\r\n");
            string file = Path.Combine(Path.GetTempPath(), "obvelia-export.galaxrgb");
            File.Delete(file);
            MainForm form = Ui.Open();

            Ui.WhileOpen<FormExport>(() => form.ClickOn("btn_Export"), export =>
            {
                Assert.Equal(new[] { "P1", "P2" }, export.Get<ListView>("profileListView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
                export.Get<ListView>("profileListView").Items.Cast<ListViewItem>().First(i => i.Text == "P2").Checked = true;
                export.Get<ListView>("macroListView").Items[0].Checked = true;
                // The save dialog is found by its type name, and its empty combo takes the file
                // name.
                Assert.Equal("导出成功", Ui.Answer(() => Ui.WhileOpen<Form>(() => export.Get<Button>("btn_ExprotConfig").PerformClick(), dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }, "DialogForm"), "OK"));
            });
            // Export adds 100 to every byte, and adding 156 mod 256 undoes it: "F" (70) is written
            // as 170, and (170 + 156) % 256 = 70.
            byte[] bytes = File.ReadAllBytes(file).Select(b => (byte)((b + 156) % 256)).ToArray();
            Assert.Equal("FolderName=P2,FileName=KeyConfig.ini\r\n[GameMode]\r\nGameModeOn=True\r\n" +
                "FolderName=M1,FileName=MacroConfig.ini\r\n[Macro]\r\n1=KeyDown@A#0.1\r\n", Encoding.GetEncoding("GB2312").GetString(bytes));

            File.Delete(file);
            Ui.WhileOpen<FormExport>(() => form.ClickOn("btn_Export"), export =>
            {
                export.Get<ListView>("profileListView").Items[0].Checked = true;
                export.ClickOn("btn_Cancellation");
            });
            // Cancel writes no file, even with a profile checked.
            Assert.False(File.Exists(file));
            form.Close();
        }
    }
}
