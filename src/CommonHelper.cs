using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Reflection;

namespace ObveLia
{
    /// <summary>
    /// Static-free helper for profile and macro folders under a root path. Each folder name is
    /// shown as one ComboBox item, and item text equals folder name. Language index 0 selects
    /// Chinese texts and any other value selects English.
    /// </summary>
    class CommonHelper
    {
        IniHelper ini = new IniHelper();
        /// <summary>
        /// Holds the number chosen by the last AddConfig or CopyConfig call, so it is shared state
        /// between those two methods on the same instance.
        /// </summary>
        int ConfiguredItem = 0;

        public void SetButtonNoFocus(Button button)
        {
            // SetStyle is protected on Control, so it is reached by reflection. If GetMethod finds
            // nothing, the Invoke on the next line throws NullReferenceException.
            MethodInfo formControlSetStyle = button.GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
            // With Selectable cleared, the button cannot take keyboard focus and does not draw a
            // focus rectangle when clicked.
            formControlSetStyle.Invoke(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
         }

        public void SetRadioButtonNoFocus(RadioButton button)
        {
            MethodInfo formControlSetStyle = button.GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
            formControlSetStyle.Invoke(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }

        /// <summary>
        /// Renames the selected folder to the string given. It creates the new folder, copies the
        /// files, optionally loads the macro steps into the list view, deletes the old folder, and
        /// then replaces the ComboBox item at the same index.
        /// </summary>
        public void textBox_TextChangedToEmpty(ComboBox combox, string textbox, ListView listview, bool isMacroTextBox, string sIniPath)
        {
            // The index is captured before the item is removed, so the new name can be reinserted
            // at the same position.
            int selectedindex = combox.SelectedIndex;
            if (textbox == combox.Text)
                return;


            // The loop exits on the first item equal to the new name. For earlier items, the
            // folder-exists check makes the rename run at most once, because after the first pass
            // sFolder2 exists.
            for (int i = 0; i < combox.Items.Count; i++)
            {

                if (combox.Items[i].ToString() == textbox)
                {
                    return;
                }
                // Folder paths are built from the current ComboBox text. Example: root C:\P with
                // text "Default 1" gives C:\P\Default 1.
                string sFolder1 = sIniPath + "\\" + combox.Text;
                string sFolder2 = sIniPath + "\\" + textbox;
                if (!Directory.Exists(sFolder2))
                {
                    Directory.CreateDirectory(sFolder2);

                    //首先复制文件夹.
                    if (Directory.Exists(sFolder1))
                    {
                        string[] filenames = Directory.GetFileSystemEntries(sFolder1);
                        foreach (string filename in filenames)
                        {
                            // File.Copy on a subdirectory path throws, so these folders are
                            // expected to hold only files.
                            if (Directory.Exists(filename))
                                File.Copy(filename, sFolder2 + "\\" + Path.GetFileName(filename), false);
                            else
                                File.Copy(filename, sFolder2 + "\\" + Path.GetFileName(filename), true);
                        }
                    }

                    List<string> arrayValue = new List<string>();
                    if (isMacroTextBox)
                    {
                        arrayValue = ini.GetSection("Macro", sFolder2 + "\\MacroConfig.ini");
                        for (int j = 0; j < arrayValue.Count; j++)
                        {
                            // Each INI line is "key=value". Remove(0, index+1) keeps the value.
                            // When there is no '=', index is -1 and the whole line is kept.
                            int indexaa = arrayValue[j].IndexOf("=");
                            listview.Items.Add(new ListViewItem(arrayValue[j].Remove(0, indexaa + 1)));
                        }
                    }

                    // Any failure while deleting the old folder is ignored. The copy stays in
                    // place and the ComboBox is still updated.
                    try
                    {
                        if (Directory.Exists(sFolder1))
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(sFolder1);
                            directoryInfo.Delete(true);
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // Remove uses the old text, which still names the selected item at this point.
                    // Because of that, it must run before Insert changes the list.
                    combox.Items.Remove(combox.Text);
                    combox.Items.Insert(selectedindex, textbox);
                    combox.SelectedIndex = selectedindex;
                }
            }
        }

        /// <summary>
        /// Same rename procedure as textBox_TextChangedToEmpty, except the new name is read from a
        /// TextBox.
        /// </summary>
        public void textBox_TextChanged(ComboBox combox, TextBox textbox, ListView listview, bool isMacroTextBox, string sIniPath)
        {
            int selectedindex = combox.SelectedIndex;
            if (textbox.Text == combox.Text)
                return;


            for (int i = 0; i < combox.Items.Count; i++)
            {

                if (combox.Items[i].ToString() == textbox.Text)
                {
                    return;
                }
                string sFolder1 = sIniPath + "\\" + combox.Text;
                string sFolder2 = sIniPath + "\\" + textbox.Text;
                if (!Directory.Exists(sFolder2))
                {
                    Directory.CreateDirectory(sFolder2);

                    //首先复制文件夹.
                    if (Directory.Exists(sFolder1))
                    {
                        string[] filenames = Directory.GetFileSystemEntries(sFolder1);
                        foreach (string filename in filenames)
                        {
                            if (Directory.Exists(filename))
                                File.Copy(filename, sFolder2 + "\\" + Path.GetFileName(filename), false);
                            else
                                File.Copy(filename, sFolder2 + "\\" + Path.GetFileName(filename), true);
                        }
                    }

                    List<string> arrayValue = new List<string>();
                    if (isMacroTextBox)
                    {
                        arrayValue = ini.GetSection("Macro", sFolder2 + "\\MacroConfig.ini");
                        for (int j = 0; j < arrayValue.Count; j++)
                        {
                            int indexaa = arrayValue[j].IndexOf("=");
                            listview.Items.Add(new ListViewItem(arrayValue[j].Remove(0, indexaa + 1)));
                        }
                    }

                    try
                    {
                        if (Directory.Exists(sFolder1))
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(sFolder1);
                            directoryInfo.Delete(true);
                        }
                    }
                    catch (Exception)
                    {

                    }

                    combox.Items.Remove(combox.Text);
                    combox.Items.Insert(selectedindex, textbox.Text);
                    combox.SelectedIndex = selectedindex;
                }
            }
        }

        /// <summary>
        /// Creates the next "Default N" folder. N is the smallest missing positive number among the
        /// existing "Default N" items, or the maximum plus one if there is no gap. Example: with
        /// Default 1, 2 and 4 present, it picks 3.
        /// </summary>
        public void AddConfig(ComboBox comboxAdd, Button buttonDelete, TextBox textbox, Button button, string sIniPath)
        {
            int setmark = 0;
            // Slot i holds the number parsed from ComboBox item i. Unused slots stay 0, and 0 is
            // never a candidate because candidates start at 1.
            int[] iarr = new int[200 * 1024];

            for (int i = 0; i < comboxAdd.Items.Count; i++)
            {
                // The match is a substring match, so any item containing "Default " counts. A
                // suffix that is not numeric is stored as 0 and ignored.
                if (comboxAdd.Items[i].ToString().IndexOf("Default ") > -1)
                {
                    setmark++;
                    int index = comboxAdd.Items[i].ToString().IndexOf(" ");
                    if (index > -1)
                    {
                        try
                        {
                            iarr[i] = Convert.ToInt32(comboxAdd.Items[i].ToString().Remove(0, index + 1));
                        }
                        catch (Exception)
                        {
                            iarr[i] = 0;
                        }
                    }
                }
            }

            int maxvalue = 0;
            for (int i = 0; i < iarr.Length; i++)
            {
                if (maxvalue < iarr[i])
                {
                    maxvalue = iarr[i];
                }
            }

            ArrayList arrayListTest = new ArrayList();
            for (int i = 1; i <= maxvalue; i++)
            {
                arrayListTest.Add(i);
            }
            foreach (int i in iarr)
            {
                // ArrayList.Remove drops the first match and does nothing when a value is absent,
                // so the zeros in unused slots have no effect.
                arrayListTest.Remove(i);
            }
            string str = "你缺少的数字是：";
            foreach (int i in arrayListTest)
            {
                ConfiguredItem = i;
                str += i.ToString() + " ";
                break;
            }

            // The string is unchanged only when no gap was found, so the new number is max+1. With
            // no Default items at all, max is 0 and the number becomes 1.
            if (str == "你缺少的数字是：")
                ConfiguredItem = maxvalue + 1;

            string sFolder = "Default " + ConfiguredItem.ToString();
            if (!Directory.Exists(sIniPath + "\\" + sFolder))
            {
                Directory.CreateDirectory(sIniPath + "\\" + sFolder);
                string sourcePath = "";
                string targetPath = "";
                PathHelper pathhelper = new PathHelper();
                // Template INI files are copied only for the profile root. Macro folders start
                // empty.
                if (sIniPath == pathhelper.sProfileConfigFolder)
                {
                    sourcePath = Application.StartupPath + "\\KeyConfig.ini";
                    targetPath = sIniPath + "\\" + sFolder + "\\KeyConfig.ini";
                    bool isrewrite = true;
                    // Directory.Exists on a file path returns false, so this check is always true
                    // for a file target and the copy always runs.
                    if (!Directory.Exists(targetPath))
                    {
                        CopyIniFile(sourcePath, targetPath, isrewrite);
                    }

                    sourcePath = Application.StartupPath + "\\LEDConfig.ini";
                    targetPath = sIniPath + "\\" + sFolder + "\\LEDConfig.ini";
                    if (!Directory.Exists(targetPath))
                    {
                        CopyIniFile(sourcePath, targetPath, isrewrite);
                    }
                }
            }

            comboxAdd.Items.Add(sFolder);
            comboxAdd.SelectedItem = sFolder;
            textbox.Text = comboxAdd.SelectedItem.ToString();

            // Count is at least 1 after the Add above, so both buttons are always enabled here.
            if (comboxAdd.Items.Count >= 1)
            {
                button.Enabled = true;
                buttonDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the selected folder after a Yes/No prompt, but only when more than one item
        /// exists, so the last profile cannot be removed. With one or zero items, it only disables
        /// the given button.
        /// </summary>
        public void DeleteConfig(int SelectedLanguageIndex, ComboBox combox, TextBox textbox, Button button, string sIniPath)
        {
            if (combox.Items.Count > 1)
            {
                string content = "";
                string title = "";
                if (SelectedLanguageIndex == 0)
                {
                    content = "确认删除此配置文件吗?";
                    title = "删除文件";
                }
                else
                {
                    content = "Are you sure you want to delete this file?";
                    title = "DELETE FILE";
                }

                if (MessageBox.Show(content, title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if ((Directory.Exists(sIniPath + "\\" + combox.SelectedItem)))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(sIniPath + "\\" + combox.SelectedItem);
                        directoryInfo.Delete(true);
                        combox.Items.Remove(combox.SelectedItem);
                        // After removal, the last item is selected. Count is still at least 1 here
                        // because Count was greater than 1 before the removal.
                        combox.SelectedIndex = combox.Items.Count - 1;
                        textbox.Text = combox.SelectedItem.ToString();
                    }
                }
            }
            else
            {
                button.Enabled = false;
            }
        }

        /// <summary>
        /// Duplicates the selected folder as "Name (N)". N is the smallest missing number among the
        /// existing copies of this name, or the maximum plus one. Example: with "P (1)" and "P (3)"
        /// present, copying P gives "P (2)".
        /// </summary>
        public void CopyConfig(int SelectedLanguageIndex, ComboBox combox, TextBox textbox, Button button, string sIniPath)
        {
            string sourceFolder = sIniPath + "\\" + combox.Text;
            int setmark = 0;

            int maxvalue = 0;
            int[] iarr = new int[200 * 1024];
            // intArr1 collects numbers from one-level names such as "P (2)", and intArr2 from
            // nested names such as "P (1) (2)". iarr points at intArr2 when the selected name is
            // itself a copy, and otherwise at intArr1.
            int[] intArr1 = new int[200 * 1024];
            int[] intArr2 = new int[200 * 1024];

            string strCombox = combox.SelectedItem.ToString();
            for (int i = 0; i < combox.Items.Count; i++)
            {
                // Every item that contains the selected text is a candidate, including the
                // selected item itself.
                if (combox.Items[i].ToString().IndexOf(strCombox) > -1)
                {
                    setmark++;
                    int index = combox.Items[i].ToString().IndexOf("(");
                    if (index > -1)
                    {
                        string str1 = combox.Items[i].ToString().Remove(0, index + 1);

                        int index1 = str1.IndexOf("(");

                        if (index1 > -1)
                        {
                            string str2 = str1.Remove(0, index1 + 1);
                            int index2 = str2.IndexOf(")");
                            string strNum = "";
                            if (index2 > -1)
                            {
                                strNum = str2.Substring(0, index2);
                                // Text between the brackets that is not a number counts as 0.
                                int.TryParse(strNum, out intArr2[i]);
                                if (strCombox.IndexOf("(") > -1)
                                    iarr = intArr2;
                            }
                        }
                        else
                        {
                            // When the selected name already has "(", items with only one bracket
                            // pair are skipped, so only nested copies count toward N.
                            if (strCombox.IndexOf("(") > -1)
                            {

                            }
                            else
                            {
                                int index2 = str1.IndexOf(")");
                                string strNum = "";
                                if (index2 > -1)
                                {
                                    strNum = str1.Substring(0, index2);
                                    int.TryParse(strNum, out intArr1[i]);
                                    iarr = intArr1;
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < iarr.Length; i++)
            {
                if (maxvalue < iarr[i])
                {
                    maxvalue = iarr[i];
                }
            }

            ArrayList arrayListTest = new ArrayList();
            for (int i = 1; i <= maxvalue; i++)
            {
                arrayListTest.Add(i);
            }
            foreach (int i in iarr)
            {
                arrayListTest.Remove(i);
            }
            string str = "你缺少的数字是：";
            foreach (int i in arrayListTest)
            {
                ConfiguredItem = i;
                str += i.ToString() + " ";
                break;
            }

            if (str == "你缺少的数字是：")
                ConfiguredItem = maxvalue + 1;

            string sFolder = combox.Text + " (" + ConfiguredItem.ToString() + ")";

            // Names longer than 28 characters are refused before any folder is created. Example: a
            // 24-character name plus " (1)" gives exactly 28 and is accepted.
            if (sFolder.Length > 28)
            {
                string strLengthError = "";
                if (SelectedLanguageIndex == 0)
                    strLengthError = "文件名超过了字符限定长度.";
                else
                    strLengthError = "The length of the file name would be too long to copy.";

                MessageBox.Show(strLengthError);
                return;
            }

            string destFolder = sIniPath + "\\" + sFolder;
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(sIniPath + "\\" + sFolder);

                // Unlike the rename path, this copy does not check that the source exists, so a
                // missing source folder throws DirectoryNotFoundException.
                string[] filenames = Directory.GetFileSystemEntries(sourceFolder);
                foreach (string filename in filenames)
                {
                    if (Directory.Exists(filename))
                        File.Copy(filename, destFolder + "\\" + Path.GetFileName(filename), false);
                    else
                        File.Copy(filename, destFolder + "\\" + Path.GetFileName(filename), true);
                }
            }
            // A folder of that name already there is no copy, so no entry is added for it.
            else
                return;

            combox.Items.Add(sFolder);
            combox.SelectedItem = sFolder;
            textbox.Text = combox.SelectedItem.ToString();

            if (combox.Items.Count >= 1)
            {
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads the list view from the [Macro] section of the INI at sIniPath. Each value has
        /// the form "Action@Text#Delay", for example "KeyDown@A#0.1". The hasListview, textbox and
        /// combox arguments are not read.
        /// </summary>
        public void MacroComboxTextChanged(int SelectedLanguageIndex, ComboBox combox, TextBox textbox, ListView listview, bool hasListview, string sIniPath)
        {
            listview.Items.Clear();

            List<string> arrayValue = new List<string>();
            arrayValue = ini.GetSection("Macro", sIniPath);
            for (int i = 0; i < arrayValue.Count; i++)
            {
                int indexaa = arrayValue[i].IndexOf("=");
                string tempRemove = arrayValue[i].Remove(0, indexaa + 1);
                int indexbb = tempRemove.IndexOf("@");
                string tempAction = "";
                // An action is taken only when '@' appears after position 0. With no '@', indexbb
                // is -1, so the Remove below keeps the whole text and the action stays empty.
                if (indexbb > 0)
                {
                    tempAction = tempRemove.Substring(0, indexbb);
                }

                string tempDelay = "";
                string tempText = tempRemove.Remove(0, indexbb + 1);
                int indexcc = tempText.IndexOf("#");
                // A '#' at position 0 is treated as part of the text, and no delay column is
                // added.
                if (indexcc > 0)
                {
                    tempDelay = tempText.Substring(indexcc + 1);
                    tempText = tempText.Substring(0, indexcc);
                }

                ListViewItem lvi = new ListViewItem();

                // Image indexes follow the order of the list view's ImageList. An unknown action
                // leaves the item with no image.
                switch (tempAction)
                {
                    case "Clock":
                        lvi.ImageIndex = 0;
                        break;
                    case "KeyDown":
                        lvi.ImageIndex = 1;
                        break;
                    case "KeyUp":
                        lvi.ImageIndex = 2;
                        break;
                    case "MouseDown":
                        lvi.ImageIndex = 3;
                        break;
                    case "MouseUp":
                        lvi.ImageIndex = 4;
                        break;
                    default:
                        break;
                }

                lvi.Text = tempText;
                if (!string.IsNullOrEmpty(tempDelay))
                {
                    lvi.SubItems.Add(tempDelay);
                }

                // Translation runs on the text column only, so the delay subitem is never changed.
                ConvertLanugageString(SelectedLanguageIndex, lvi);
                listview.Items.Add(lvi);
            }
        }

        public void LoadLEDiniConfig()
        {
        }

        /// <summary>
        /// Returns the category label for the key's SelectedIndex (0 to 8) in the chosen language.
        /// Any other value gives an empty string.
        /// </summary>
        public string GetiniKeyConfigNameforToolTip(int SelectedLanguageIndex, string KeyName)
        {
            PathHelper pathhelper = new PathHelper();
            // Both Enter keys share one INI section named "Enter".
            if (KeyName == "Enter1" || KeyName == "Enter2")
            {
                KeyName = "Enter";
            }

            string str = "";
            int iSelectIndex = 0;

            // A missing or non-numeric value is treated as 0, which is the default category.
            try
            {
                iSelectIndex = Convert.ToInt32(ini.ReadBtnValue(KeyName, "SelectedIndex", pathhelper.sKeyConfigPath));
            }
            catch (Exception)
            {
                iSelectIndex = 0;
            }

            if (SelectedLanguageIndex == 0)
            {
                switch (iSelectIndex)
                {
                    case 0:
                        str = "默认";
                        break;
                    case 1:
                        str = "宏";
                        break;
                    case 2:
                        str = "文本";
                        break;
                    case 3:
                        str = "按键";
                        break;
                    case 4:
                        str = "鼠标";
                        break;
                    case 5:
                        str = "打开";
                        break;
                    case 6:
                        str = "配置";
                        break;
                    case 7:
                        str = "多媒体";
                        break;
                    case 8:
                        str = "禁用";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (iSelectIndex)
                {
                    case 0:
                        str = "DEFAULT";
                        break;
                    case 1:
                        str = "MACRO";
                        break;
                    case 2:
                        str = "TEXT";
                        break;
                    case 3:
                        str = "KEYBOARD FUNCTION";
                        break;
                    case 4:
                        str = "MOUSE FUNCTION";
                        break;
                    case 5:
                        str = "LAUNCH PROGRAM";
                        break;
                    case 6:
                        str = "SWITCH PROFILE";
                        break;
                    case 7:
                        str = "MULTIMEDIA";
                        break;
                    case 8:
                        str = "DISABLE";
                        break;
                    default:
                        break;
                }
            }

            return str;
        }

        /// <summary>
        /// Returns the detail text of the key's assignment for a tooltip, cut to 5 characters plus
        /// "..." when it is longer. Categories 0 and 8 give an empty string.
        /// </summary>
        public string GetiniKeyConfigStringforToolTip(int SelectedLanguageIndex, string KeyName)
        {
            PathHelper pathhelper = new PathHelper();
            if (KeyName == "Enter1" || KeyName == "Enter2")
            {
                KeyName = "Enter";
            }

            string str = "";
            int iSelectIndex = 0;

            try
            {
                iSelectIndex = Convert.ToInt32(ini.ReadBtnValue(KeyName, "SelectedIndex", pathhelper.sKeyConfigPath));
            }
            catch (Exception)
            {
                iSelectIndex = 0;
            }

            switch (iSelectIndex)
            {
                case 0:
                    break;
                case 1:
                    str = ini.ReadValue(KeyName, "MacroName", pathhelper.sKeyConfigPath);
                    break;
                case 2:
                    str = ini.ReadValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath);
                    break;
                case 3:
                    // A value of "0" means a single assigned key stored as text. Any other value
                    // means one of the predefined combinations listed below.
                    if (ini.ReadValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath) == "0")
                    {
                        str = ini.ReadValue(KeyName, "AssignKeyString", pathhelper.sKeyConfigPath);
                    }
                    else
                    {
                        if (SelectedLanguageIndex == 0)
                        {
                            // Unlike the SelectedIndex read above, these Convert calls are not
                            // guarded, so a non-numeric INI value throws FormatException.
                            switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, "AssignCombinationKey", pathhelper.sKeyConfigPath)))
                            {
                                case 0:
                                    str = "启动任务管理器";
                                    break;
                                case 1:
                                    str = "结束程序";
                                    break;
                                case 2:
                                    str = "剪切";
                                    break;
                                case 3:
                                    str = "复制";
                                    break;
                                case 4:
                                    str = "粘贴";
                                    break;
                                case 5:
                                    str = "保存";
                                    break;
                                case 6:
                                    str = "搜索";
                                    break;
                                case 7:
                                    str = "QQ截图";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, "AssignCombinationKey", pathhelper.sKeyConfigPath)))
                            {
                                case 0:
                                    str = "Launch Task Manager";
                                    break;
                                case 1:
                                    str = "Close App";
                                    break;
                                case 2:
                                    str = "Cut";
                                    break;
                                case 3:
                                    str = "Copy";
                                    break;
                                case 4:
                                    str = "Paste";
                                    break;
                                case 5:
                                    str = "Save";
                                    break;
                                case 6:
                                    str = "Search";
                                    break;
                                case 7:
                                    str = "QQ Screenshot";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                case 4:
                    if (SelectedLanguageIndex == 0)
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "左键";
                                break;
                            case 1:
                                str = "右键";
                                break;
                            case 2:
                                str = "中键";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "Left Click";
                                break;
                            case 1:
                                str = "Right Click";
                                break;
                            case 2:
                                str = "Middle Click";
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 5:
                    switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                    {
                        case 0:
                            str = ini.ReadValue(KeyName, "AssignStartProgram", pathhelper.sKeyConfigPath);
                            break;
                        case 1:
                            str = ini.ReadValue(KeyName, "AssignStartWebsite", pathhelper.sKeyConfigPath);
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    if (SelectedLanguageIndex == 0)
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "上一个配置";
                                break;
                            case 1:
                                str = "下一个配置";
                                break;
                            case 2:
                                str = "打开新配置";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "Previous Profile";
                                break;
                            case 1:
                                str = "Next Profile";
                                break;
                            case 2:
                                str = "Assign Profile";
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 7:
                    if (SelectedLanguageIndex == 0)
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "播放/暂停";
                                break;
                            case 1:
                                str = "停止";
                                break;
                            case 2:
                                str = "上一首";
                                break;
                            case 3:
                                str = "下一首";
                                break;
                            case 4:
                                str = "静音";
                                break;
                            case 5:
                                str = "音量-";
                                break;
                            case 6:
                                str = "音量+";
                                break;
                            case 7:
                                str = "麦克风静音";
                                break;
                            case 8:
                                str = "麦克风音量-";
                                break;
                            case 9:
                                str = "麦克风音量+";
                                break;
                            case 10:
                                str = "前进";
                                break;
                            case 11:
                                str = "后退";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (Convert.ToInt32(ini.ReadBtnValue(KeyName, iSelectIndex.ToString(), pathhelper.sKeyConfigPath)))
                        {
                            case 0:
                                str = "Play/Pause";
                                break;
                            case 1:
                                str = "Stop";
                                break;
                            case 2:
                                str = "Previous Track";
                                break;
                            case 3:
                                str = "Next Track";
                                break;
                            case 4:
                                str = "Mute";
                                break;
                            case 5:
                                str = "Volume Down";
                                break;
                            case 6:
                                str = "volume up";
                                break;
                            case 7:
                                str = "Mute Mic";
                                break;
                            case 8:
                                str = "Mic Volume Down";
                                break;
                            case 9:
                                str = "Mic Volume Up";
                                break;
                            case 10:
                                str = "Forward";
                                break;
                            case 11:
                                str = "Back";
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 8:
                    break;
                default:
                    break;
            }

            // Example: "Launch Task Manager" becomes "Launc...". Five characters is the cut for
            // both languages.
            if (str.Length > 5)
            {
                str = str.Substring(0, 5) + "...";
            }

            return str;
        }

        /// <summary>
        /// Copy failures are ignored, for example when the source is missing or when the target
        /// exists and isrewrite is false.
        /// </summary>
        public void CopyIniFile(string sourcePath, string targetPath, bool isrewrite)
        {
            try
            {
                File.Copy(sourcePath, targetPath, isrewrite);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ensures both root folders exist before they are listed or written. CreateDirectory also
        /// creates any missing parents.
        /// </summary>
        public void CreateConfigini()
        {
            PathHelper pathhelper = new PathHelper();

            if (!Directory.Exists(pathhelper.sProfileConfigFolder))
            {
                Directory.CreateDirectory(pathhelper.sProfileConfigFolder);
            }

            if (!Directory.Exists(pathhelper.sMacroConfigFolder))
            {
                Directory.CreateDirectory(pathhelper.sMacroConfigFolder);
            }
        }

        /// <summary>
        /// Adds one item per profile folder and selects the given index. The index must be below
        /// the item count, otherwise setting SelectedIndex throws.
        /// </summary>
        public void LoadiniProfileName(ComboBox combox, int index)
        {
            PathHelper pathhelper = new PathHelper();
            DirectoryInfo theFolder = new DirectoryInfo(pathhelper.sProfileConfigFolder);
            DirectoryInfo[] dirInfo = theFolder.GetDirectories();
            foreach (DirectoryInfo NextFolder in dirInfo)
            {
                if (NextFolder.Name.ToString() != "")
                    combox.Items.Add(NextFolder.Name.ToString());
            }

            if (combox.Items.Count > 0)
            {
                combox.SelectedIndex = index;
            }
            else
                combox.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists the folders under sConfigPath and selects the one whose name is stored in the
        /// settings INI. It falls back to index 0 when the name is absent.
        /// </summary>
        public void LoadConfig(ComboBox oComBox,string sConfigPath, string sConfigSection, string sConfigKey)
        {
            PathHelper pathhelper = new PathHelper();
            string sSelectConfigName = ini.ReadValue(sConfigSection, sConfigKey, pathhelper.sProfileMacroSettingPath);
            int iSelectedIndex = 0;
            int n = 0;
            DirectoryInfo theFolder = new DirectoryInfo(sConfigPath);
            DirectoryInfo[] dirInfo = theFolder.GetDirectories();
            foreach (DirectoryInfo NextFolder in dirInfo)
            {
                string strName = NextFolder.Name.ToString();
                if (!string.IsNullOrEmpty(strName))
                {
                    oComBox.Items.Add(strName);
                }
                if (!string.IsNullOrEmpty(sSelectConfigName) && sSelectConfigName == strName)
                {
                    iSelectedIndex = n;
                }
                // n counts folders, not added items. The two stay aligned only while every folder
                // name is non-empty, which holds for real directories.
                n++;
            }

            if (oComBox.Items.Count > 0)
            {
                oComBox.SelectedIndex = iSelectedIndex;
            }
            else
            {
                oComBox.SelectedIndex = -1;
            }
        }

        public void LoadiniMacroName(ComboBox combox, int index)
        {
            PathHelper pathhelper = new PathHelper();

            DirectoryInfo theFolder = new DirectoryInfo(pathhelper.sMacroConfigFolder);
            DirectoryInfo[] dirInfo = theFolder.GetDirectories();
            foreach (DirectoryInfo NextFolder in dirInfo)
            {
                if (NextFolder.Name.ToString() != "")
                    combox.Items.Add(NextFolder.Name.ToString());
            }

            if (combox.Items.Count > 0)
            {
                combox.SelectedIndex = index;
            }
            else
                combox.SelectedIndex = -1;
        }

        /// <summary>
        /// Translates a list view item's text between English and Chinese. Only the first phrase
        /// that matches is replaced, so the order of the checks matters.
        /// </summary>
        public void ConvertLanugageString(int SelectedLanguageIndex, ListViewItem lvi)
        {
            if (SelectedLanguageIndex == 0)
            {
                // The delay check comes first. Text holding both a delay and a button phrase gets
                // only the delay part translated.
                if (lvi.Text.Contains(" seconds delay"))
                    lvi.Text = lvi.Text.Replace(" seconds delay", "秒延迟");
                else if (lvi.Text.Contains("Left Button Down"))
                    lvi.Text = lvi.Text.Replace("Left Button Down", "按下左按钮");
                else if (lvi.Text.Contains("Right Button Down"))
                    lvi.Text = lvi.Text.Replace("Right Button Down", "按下右按钮");
                else if (lvi.Text.Contains("Wheel Down"))
                    lvi.Text = lvi.Text.Replace("Wheel Down", "按下滚轮");
                else if (lvi.Text.Contains("Button 4 Down"))
                    lvi.Text = lvi.Text.Replace("Button 4 Down", "按下按钮4");
                else if (lvi.Text.Contains("Button 5 Down"))
                    lvi.Text = lvi.Text.Replace("Button 5 Down", "按下按钮5");
                else if (lvi.Text.Contains("Left Button Up"))
                    lvi.Text = lvi.Text.Replace("Left Button Up", "松开左按钮");
                else if (lvi.Text.Contains("Right Button Up"))
                    lvi.Text = lvi.Text.Replace("Right Button Up", "松开右按钮");
                else if (lvi.Text.Contains("Wheel Up"))
                    lvi.Text = lvi.Text.Replace("Wheel Up", "松开滚轮");
                else if (lvi.Text.Contains("Button 4 Up"))
                    lvi.Text = lvi.Text.Replace("Button 4 Up", "松开按钮4");
                else if (lvi.Text.Contains("Button 5 Up"))
                    lvi.Text = lvi.Text.Replace("Button 5 Up", "松开按钮5");
            }
            else
            {
                if (lvi.Text.Contains("秒延迟"))
                    lvi.Text = lvi.Text.Replace("秒延迟", " seconds delay");
                else if (lvi.Text.Contains("按下左按钮"))
                    lvi.Text = lvi.Text.Replace("按下左按钮", "Left Button Down");
                else if (lvi.Text.Contains("按下右按钮"))
                    lvi.Text = lvi.Text.Replace("按下右按钮", "Right Button Down");
                else if (lvi.Text.Contains("按下滚轮"))
                    lvi.Text = lvi.Text.Replace("按下滚轮", "Wheel Down");
                else if (lvi.Text.Contains("按下按钮4"))
                    lvi.Text = lvi.Text.Replace("按下按钮4", "Button 4 Down");
                else if (lvi.Text.Contains("按下按钮5"))
                    lvi.Text = lvi.Text.Replace("按下按钮5", "Button 5 Down");
                else if (lvi.Text.Contains("松开左按钮"))
                    lvi.Text = lvi.Text.Replace("松开左按钮", "Left Button Up");
                else if (lvi.Text.Contains("松开右按钮"))
                    lvi.Text = lvi.Text.Replace("松开右按钮", "Right Button Up");
                else if (lvi.Text.Contains("松开滚轮"))
                    lvi.Text = lvi.Text.Replace("松开滚轮", "Wheel Up");
                else if (lvi.Text.Contains("松开按钮4"))
                    lvi.Text = lvi.Text.Replace("松开按钮4", "Button 4 Up");
                else if (lvi.Text.Contains("松开按钮5"))
                    lvi.Text = lvi.Text.Replace("松开按钮5", "Button 5 Up");
            }
        }

        /// <summary>
        /// 将显示语言进行转换
        /// </summary>
        public string ConvertLanguageString(int nSelectedLanguageIndex, string sText)
        {
            // Same table as ConvertLanugageString, plus three status messages, and it returns the
            // new string instead of changing an item. Text that matches nothing is returned
            // unchanged.
            if (nSelectedLanguageIndex == 0)
            {
                if (sText.Contains(" seconds delay"))
                    return sText.Replace(" seconds delay", "秒延迟");
                if (sText.Contains("Left Button Down"))
                    return sText.Replace("Left Button Down", "按下左按钮");
                if (sText.Contains("Right Button Down"))
                    return sText.Replace("Right Button Down", "按下右按钮");
                if (sText.Contains("Wheel Down"))
                    return sText.Replace("Wheel Down", "按下滚轮");
                if (sText.Contains("Button 4 Down"))
                    return sText.Replace("Button 4 Down", "按下按钮4");
                if (sText.Contains("Button 5 Down"))
                    return sText.Replace("Button 5 Down", "按下按钮5");
                if (sText.Contains("Left Button Up"))
                    return sText.Replace("Left Button Up", "松开左按钮");
                if (sText.Contains("Right Button Up"))
                    return sText.Replace("Right Button Up", "松开右按钮");
                if (sText.Contains("Wheel Up"))
                    return sText.Replace("Wheel Up", "松开滚轮");
                if (sText.Contains("Button 4 Up"))
                    return sText.Replace("Button 4 Up", "松开按钮4");
                if (sText.Contains("Button 5 Up"))
                    return sText.Replace("Button 5 Up", "松开按钮5");
                if (sText.Contains("Import Success"))
                    return sText.Replace("Import Success", "导入成功");
                if (sText.Contains("Export Success"))
                    return sText.Replace("Export Success", "导出成功");
                if (sText.Contains("The configuration already exists , overwrite it"))
                    return sText.Replace("The configuration already exists , overwrite it", "配置已存在，是否覆盖");
            }
            else
            {
                if (sText.Contains("秒延迟"))
                    return sText.Replace("秒延迟", " seconds delay");
                if (sText.Contains("按下左按钮"))
                    return sText.Replace("按下左按钮", "Left Button Down");
                if (sText.Contains("按下右按钮"))
                    return sText.Replace("按下右按钮", "Right Button Down");
                if (sText.Contains("按下滚轮"))
                    return sText.Replace("按下滚轮", "Wheel Down");
                if (sText.Contains("按下按钮4"))
                    return sText.Replace("按下按钮4", "Button 4 Down");
                if (sText.Contains("按下按钮5"))
                    return sText.Replace("按下按钮5", "Button 5 Down");
                if (sText.Contains("松开左按钮"))
                    return sText.Replace("松开左按钮", "Left Button Up");
                if (sText.Contains("松开右按钮"))
                    return sText.Replace("松开右按钮", "Right Button Up");
                if (sText.Contains("松开滚轮"))
                    return sText.Replace("松开滚轮", "Wheel Up");
                if (sText.Contains("松开按钮4"))
                    return sText.Replace("松开按钮4", "Button 4 Up");
                if (sText.Contains("松开按钮5"))
                    return sText.Replace("松开按钮5", "Button 5 Up");
                if (sText.Contains("导入成功"))
                    return sText.Replace("导入成功", "Import Success");
                if (sText.Contains("导出成功"))
                    return sText.Replace("导出成功", "Export Success");
                if (sText.Contains("配置已存在，是否覆盖"))
                    return sText.Replace("配置已存在，是否覆盖", "The configuration already exists , overwrite it");
            }
            return sText;
        }

        /// <summary>
        /// Sets the UI culture from the stored language index: 0 or a missing or invalid value
        /// gives zh-CN, and 1 gives en-US. Other values leave the culture as it was. Only the
        /// calling thread is affected, so it should run before forms are created.
        /// </summary>
        public void SetCulture()
        {
            IniHelper iFile = new IniHelper();
            PathHelper pathhelper = new PathHelper();
            string sSelectedRow = iFile.ReadValue("comboBox_SelectLanguage", "comboBox_SelectLanguage", pathhelper.sProfileMacroSettingPath);
            int iSelectedRow = 0;
            // TryParse sets the output to 0 when parsing fails, so a missing setting selects
            // Chinese.
            int.TryParse(sSelectedRow, out iSelectedRow);
            if (iSelectedRow == 0)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
            else if (iSelectedRow == 1)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
        }
    }
}
