using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;    //in for DllImport("user32")  

namespace ObveLia
{
    /// <summary>
    /// The hook's client: performs the assignment of the key that KeyboardHookLib hands on, by the
    /// key's SelectedIndex in the active profile's KeyConfig.ini.
    /// </summary>
    class OnKeyPress
    {
        [DllImport("user32.dll")]
        private static extern short VkKeyScan(char ch);

        private const int KEYEVENTF_KEYUP = 2;
        private const int LLKHF_INJECTED = 0x10;

        /// <summary>
        /// AssignCombinationKey 0 to 7: 启动任务管理器, 结束程序, 剪切, 复制, 粘贴, 保存, 搜索, QQ截图.
        /// </summary>
        private static readonly Keys[][] CombinationKeys = {
            new[] { Keys.ControlKey, Keys.ShiftKey, Keys.Escape }, new[] { Keys.Menu, Keys.F4 },
            new[] { Keys.ControlKey, Keys.X }, new[] { Keys.ControlKey, Keys.C }, new[] { Keys.ControlKey, Keys.V },
            new[] { Keys.ControlKey, Keys.S }, new[] { Keys.ControlKey, Keys.F }, new[] { Keys.ControlKey, Keys.Menu, Keys.A } };

        /// <summary>
        /// "7" = 0 to 11 in the order of the multimedia labels. The microphone keys (7 to 9) have
        /// no virtual key.
        /// </summary>
        private static readonly Keys[] MultimediaKeys = {
            Keys.MediaPlayPause, Keys.MediaStop, Keys.MediaPreviousTrack, Keys.MediaNextTrack, Keys.VolumeMute,
            Keys.VolumeDown, Keys.VolumeUp, Keys.None, Keys.None, Keys.None, Keys.BrowserForward, Keys.BrowserBack };

        /// <summary>
        /// mouse_event down and up flags of the left, right and middle buttons, as "4" = 0, 1, 2.
        /// </summary>
        private static readonly int[][] MouseButtonFlags = { new[] { 0x02, 0x04 }, new[] { 0x08, 0x10 }, new[] { 0x20, 0x40 } };

        private MainForm mainForm;
        private KeyboardHookLib keyboardHook;

        public OnKeyPress(MainForm mainForm, KeyboardHookLib keyboardHook)
        {
            this.mainForm = mainForm;
            this.keyboardHook = keyboardHook;
        }

        /// <summary>
        /// dwExtraInfo tells the action: 4 a latched trigger, 2/1 down/up of a macro key in strike
        /// mode 3, 6/5 down/up of a text key in mode 3. Any other key comes on its key-down.
        /// A key sent by a program (LLKHF_INJECTED), such as this client's own, is passed on as it is.
        /// </summary>
        public void KeyPressHandle(KeyboardHookLib.HookStruct param, out bool handle)
        {
            handle = false;
            if ((param.flags & LLKHF_INJECTED) != 0)
                return;
            IniHelper ini = new IniHelper();
            PathHelper path = new PathHelper();
            string name = new ConvertKeyValueString().ConvertKeyValue2iniStr(new KeysConverter().ConvertToString(param.vkCode));
            if (name == "Enter" && (param.flags & 1) == 1)
            {
                name = "PadEnter";
            }

            int iIndex = ini.ReadBtnValue(name, "SelectedIndex", path.sKeyConfigPath);
            int iValue = ini.ReadBtnValue(name, iIndex.ToString(), path.sKeyConfigPath);
            handle = iIndex >= 1 && iIndex <= 7;
            // The key info names the assignment as handled, before a profile key switches the profile.
            mainForm.BeginInvoke((MethodInvoker)delegate { mainForm.ShowKeyInfo(name); });
            switch (iIndex)
            {
                case 1:
                    if (param.dwExtraInfo == 4 || param.dwExtraInfo == 2)
                    {
                        string sMacroConfigPath = path.sMacroConfigFolder + "\\" + ini.ReadValue(name, "MacroName", path.sKeyConfigPath) + "\\MacroConfig.ini";
                        int iTimes = Math.Max(1, ini.ReadBtnValue(name, "MacroContentStrikeTimes", path.sKeyConfigPath));
                        ThreadPool.QueueUserWorkItem(delegate { PlayMacro(sMacroConfigPath, iTimes); });
                    }
                    break;
                case 2:
                    if (param.dwExtraInfo == 4 || param.dwExtraInfo == 6)
                    {
                        string sText = ini.ReadValue(name, "2", path.sKeyConfigPath);
                        for (int i = Math.Max(1, ini.ReadBtnValue(name, "TextContentStrikeTimes", path.sKeyConfigPath)); i > 0; i--)
                        {
                            foreach (char c in sText)
                            {
                                short vk = VkKeyScan(c);
                                if (vk != -1)
                                    SendKeyCombination((vk & 0x100) != 0 ? new[] { Keys.ShiftKey, (Keys)(vk & 0xff) } : new[] { (Keys)(vk & 0xff) });
                            }
                        }
                    }
                    break;
                case 3:
                    // "3" = 0 is a single key, which the hook itself sends on release.
                    int iCombination = ini.ReadBtnValue(name, "AssignCombinationKey", path.sKeyConfigPath);
                    if (iValue != 0 && iCombination >= 0 && iCombination < CombinationKeys.Length)
                        SendKeyCombination(CombinationKeys[iCombination]);
                    break;
                case 4:
                    if (iValue >= 0 && iValue < MouseButtonFlags.Length)
                    {
                        keyboardHook.MouseEvent(MouseButtonFlags[iValue][0], 0, 0, 0, 0);
                        keyboardHook.MouseEvent(MouseButtonFlags[iValue][1], 0, 0, 0, 0);
                    }
                    break;
                case 5:
                    if (iValue == 0 || iValue == 1)
                        Process.Start(ini.ReadValue(name, iValue == 0 ? "AssignStartProgram" : "AssignStartWebsite", path.sKeyConfigPath));
                    break;
                case 6:
                    if (iValue == 0 || iValue == 1)
                        mainForm.BeginInvoke((MethodInvoker)delegate { mainForm.SwitchProfile(iValue == 0 ? -1 : 1); });
                    break;
                case 7:
                    if (iValue >= 0 && iValue < MultimediaKeys.Length && MultimediaKeys[iValue] != Keys.None)
                        SendKeyCombination(new[] { MultimediaKeys[iValue] });
                    break;
            }
        }

        /// <summary>
        /// Presses the keys in order and releases them in reverse.
        /// </summary>
        private void SendKeyCombination(Keys[] oKeys)
        {
            foreach (Keys key in oKeys)
                keyboardHook.KeyboardEvent(key, 0, 0, 0);
            for (int i = oKeys.Length - 1; i >= 0; i--)
                keyboardHook.KeyboardEvent(oKeys[i], 0, KEYEVENTF_KEYUP, 0);
        }

        /// <summary>
        /// Plays the macro's steps as CommonHelper.MacroComboxTextChanged lists them (in English):
        /// the image index is the action, the text the key, button or clock time, and the second
        /// column the delay in seconds.
        /// </summary>
        private void PlayMacro(string sMacroConfigPath, int iTimes)
        {
            ListView oSteps = new ListView();
            new CommonHelper().MacroComboxTextChanged(1, null, null, oSteps, false, sMacroConfigPath);
            ConvertKeyValueString convertKeyValue = new ConvertKeyValueString();
            KeysConverter keysConverter = new KeysConverter();
            for (; iTimes > 0; iTimes--)
            {
                foreach (ListViewItem oStep in oSteps.Items)
                {
                    string sText = oStep.Text;
                    switch (oStep.ImageIndex)
                    {
                        case 0:
                            Wait(Regex.Match(sText, @"^\s*[0-9.]+").Value);
                            break;
                        case 1:
                        case 2:
                            Keys key = (Keys)keysConverter.ConvertFromString(convertKeyValue.ConvertDisplayStr2KeyValue(sText));
                            keyboardHook.KeyboardEvent(key, 0, oStep.ImageIndex == 2 ? KEYEVENTF_KEYUP : 0, 0);
                            break;
                        case 3:
                        case 4:
                            // Left, right and middle buttons, then the X buttons 4 and 5.
                            int iUp = oStep.ImageIndex == 4 ? 1 : 0;
                            int iButton = sText.Contains("Left") ? 0 : sText.Contains("Right") ? 1 : sText.Contains("Wheel") ? 2 : -1;
                            if (iButton >= 0)
                                keyboardHook.MouseEvent(MouseButtonFlags[iButton][iUp], 0, 0, 0, 0);
                            else if (sText.Contains("Button 4") || sText.Contains("Button 5"))
                                keyboardHook.MouseEvent(iUp == 1 ? 0x100 : 0x80, 0, 0, sText.Contains("Button 4") ? 1 : 2, 0);
                            break;
                    }
                    if (oStep.SubItems.Count > 1)
                        Wait(oStep.SubItems[1].Text);
                }
            }
        }

        private static void Wait(string sSeconds)
        {
            double dSeconds;
            if (double.TryParse(sSeconds, NumberStyles.Float, CultureInfo.InvariantCulture, out dSeconds))
                Thread.Sleep(TimeSpan.FromSeconds(dSeconds));
        }
    }
}
