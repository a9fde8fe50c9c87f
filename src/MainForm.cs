using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ObveLia
{
    public partial class MainForm : Form
    {
        private CommonHelper oCh = new CommonHelper();
        private IniHelper ini = new IniHelper();
        private KeyboardHookLib keyboardHook = new KeyboardHookLib();
        private int iEditedMacroStep = -1;//修改延时的宏步骤

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            oCh.CreateConfigini();
            UpdateMainFormUILanguage();
            label_KeyInfo.ForeColor = new FontColorHelper().GalaxSingleFontColor;

            //列出配置与宏，并选中ProfileSetting.ini中记录的项
            PathHelper oPh = new PathHelper();
            oCh.LoadConfig(comboBox_Profile, oPh.sProfileConfigFolder, oPh.sProfileSectionName, "ProfileName");
            oCh.LoadConfig(comboBox_Macro, oPh.sMacroConfigFolder, oPh.sMacroSectionName, "MacroName");
            btn_CopyProfile.Enabled = btn_DeleteProfile.Enabled = comboBox_Profile.Items.Count > 0;
            btn_CopyMacro.Enabled = btn_DeleteMacro.Enabled = comboBox_Macro.Items.Count > 0;

            keyboardHook.InstallHook(new OnKeyPress(this, keyboardHook).KeyPressHandle);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            keyboardHook.UninstallHook();
        }

        /// <summary>
        /// 界面语言的索引：0 中文，1 英文
        /// </summary>
        private int SelectedLanguageIndex()
        {
            return ini.ReadBtnValue("comboBox_SelectLanguage", "comboBox_SelectLanguage", new PathHelper().sProfileMacroSettingPath);
        }

        /// <summary>
        /// 修改Main窗口语言显示
        /// </summary>
        public void UpdateMainFormUILanguage()
        {
            oCh.SetCulture();
            label_Profile.Text = Resources.Common.ProfileLabel;
            label_Macro.Text = Resources.Common.MacroLabel;
            btn_AddProfile.Text = btn_AddMacro.Text = Resources.Common.AddBtnText;
            btn_CopyProfile.Text = btn_CopyMacro.Text = Resources.Common.CopyBtnText;
            btn_DeleteProfile.Text = btn_DeleteMacro.Text = Resources.Common.DeleteBtnText;
            btn_Setting.Text = Resources.Common.SettingBtnText;
            btn_Export.Text = Resources.Common.ExportBtnText;
        }

        /// <summary>
        /// 显示选中宏的步骤
        /// </summary>
        public void LoadMacroIniData()
        {
            oCh.MacroComboxTextChanged(SelectedLanguageIndex(), comboBox_Macro, textBox_MacroName, listView_Macro, true, new PathHelper().sMacroConfigPath);
        }

        /// <summary>
        /// 显示钩子最后交给客户端的按键，及其分类与设置
        /// </summary>
        public void ShowKeyInfo(string sKeyName)
        {
            int iLanguage = SelectedLanguageIndex();
            label_KeyInfo.Text = new ConvertKeyValueString().ConvertiniStr2DisplayStr(sKeyName) + "  " +
                oCh.GetiniKeyConfigNameforToolTip(iLanguage, sKeyName) + "  " + oCh.GetiniKeyConfigStringforToolTip(iLanguage, sKeyName);
        }

        /// <summary>
        /// 切换到上一个(-1)或下一个(1)配置
        /// </summary>
        public void SwitchProfile(int iStep)
        {
            int iCount = comboBox_Profile.Items.Count;
            if (iCount > 0)
                comboBox_Profile.SelectedIndex = (comboBox_Profile.SelectedIndex + iStep + iCount) % iCount;
        }

        private void comboBox_Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Profile.SelectedIndex < 0)
                return;
            textBox_ProfileName.Text = comboBox_Profile.Text;
            PathHelper oPh = new PathHelper();
            ini.WriteValue(oPh.sProfileSectionName, "ProfileName", comboBox_Profile.Text, oPh.sProfileMacroSettingPath);
        }

        private void comboBox_Macro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Macro.SelectedIndex < 0)
                return;
            textBox_MacroName.Text = comboBox_Macro.Text;
            PathHelper oPh = new PathHelper();
            ini.WriteValue(oPh.sMacroSectionName, "MacroName", comboBox_Macro.Text, oPh.sProfileMacroSettingPath);
            LoadMacroIniData();
        }

        private void textBox_ProfileName_TextChanged(object sender, EventArgs e)
        {
            oCh.textBox_TextChanged(comboBox_Profile, textBox_ProfileName, listView_Macro, false, new PathHelper().sProfileConfigFolder);
        }

        private void textBox_MacroName_TextChanged(object sender, EventArgs e)
        {
            oCh.textBox_TextChanged(comboBox_Macro, textBox_MacroName, listView_Macro, true, new PathHelper().sMacroConfigFolder);
        }

        private void btn_AddProfile_Click(object sender, EventArgs e)
        {
            oCh.AddConfig(comboBox_Profile, btn_DeleteProfile, textBox_ProfileName, btn_CopyProfile, new PathHelper().sProfileConfigFolder);
        }

        private void btn_CopyProfile_Click(object sender, EventArgs e)
        {
            oCh.CopyConfig(SelectedLanguageIndex(), comboBox_Profile, textBox_ProfileName, btn_DeleteProfile, new PathHelper().sProfileConfigFolder);
        }

        private void btn_DeleteProfile_Click(object sender, EventArgs e)
        {
            oCh.DeleteConfig(SelectedLanguageIndex(), comboBox_Profile, textBox_ProfileName, btn_DeleteProfile, new PathHelper().sProfileConfigFolder);
        }

        private void btn_AddMacro_Click(object sender, EventArgs e)
        {
            oCh.AddConfig(comboBox_Macro, btn_DeleteMacro, textBox_MacroName, btn_CopyMacro, new PathHelper().sMacroConfigFolder);
        }

        private void btn_CopyMacro_Click(object sender, EventArgs e)
        {
            oCh.CopyConfig(SelectedLanguageIndex(), comboBox_Macro, textBox_MacroName, btn_DeleteMacro, new PathHelper().sMacroConfigFolder);
        }

        private void btn_DeleteMacro_Click(object sender, EventArgs e)
        {
            oCh.DeleteConfig(SelectedLanguageIndex(), comboBox_Macro, textBox_MacroName, btn_DeleteMacro, new PathHelper().sMacroConfigFolder);
        }

        private void btn_Setting_Click(object sender, EventArgs e)
        {
            new FormSetting().ShowDialog(this);
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            new FormExport().ShowDialog(this);
        }

        private void listView_Macro_DoubleClick(object sender, EventArgs e)
        {
            if (listView_Macro.SelectedIndices.Count == 0)
                return;
            iEditedMacroStep = listView_Macro.SelectedIndices[0];
            FormDelayTimeEdit oFormDelayTimeEdit = new FormDelayTimeEdit();
            oFormDelayTimeEdit.MacroDelayEdit += MacroDelayEdit;
            oFormDelayTimeEdit.ShowDialog(this);
        }

        /// <summary>
        /// 延时时间以毫秒输入，以秒写回该步骤的"#延时"，例如50毫秒写为#0.05
        /// </summary>
        private void MacroDelayEdit(object sender, MacroEditEventArg e)
        {
            int iDelayTime;
            if (!int.TryParse(e.DelayTime, NumberStyles.None, CultureInfo.InvariantCulture, out iDelayTime))
            {
                MessageBox.Show(Resources.Common.DelayTimeError);
                return;
            }

            string sMacroConfigPath = new PathHelper().sMacroConfigPath;
            List<string> oMacroSteps = ini.GetSection("Macro", sMacroConfigPath);
            string sStep = oMacroSteps[iEditedMacroStep];
            int iKeyEnd = sStep.IndexOf("=");
            string sValue = sStep.Substring(iKeyEnd + 1);
            int iDelayStart = sValue.IndexOf("#");
            if (iDelayStart > 0)
                sValue = sValue.Substring(0, iDelayStart);
            sValue += "#" + (iDelayTime / 1000.0).ToString(CultureInfo.InvariantCulture);
            ini.WriteValue("Macro", sStep.Substring(0, iKeyEnd), sValue, sMacroConfigPath);
            LoadMacroIniData();
        }
    }
}
