/*
 * Builds the paths of the active profile's key, LED and macro configuration files from the names
 * stored in ProfileSetting.ini beside the executable. The constructor reads them on each
 * instantiation, so every new PathHelper reflects the current selection.
 */
using System;
using System.Windows.Forms;
using ObveLia;

namespace ObveLia
{
    class PathHelper
    {
        public const string sSaveConfigPath = "C:\\ProgramData\\Pelrito\\AdvanceMode\\RGB\\";

        public string sProfileConfigFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Pelrito\\AdvanceMode\\RGB\\Profile";
        public string sMacroConfigFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Pelrito\\AdvanceMode\\RGB\\Macro";
        public string sKeyboardSettingPath = Application.StartupPath + "\\KeyboardSetting.ini"; //键位配置
        public string sProfileMacroSettingPath = AppDomain.CurrentDomain.BaseDirectory + "\\ProfileSetting.ini";   //Profile目录

        public string sProfileConfigPath = "";
        public string sMacroConfigPath = "";
        /// <summary>
        /// Set by the constructor to Profile\&lt;ProfileName&gt;\KeyConfig.ini under the shared
        /// data folder.
        /// </summary>
        public string sKeyConfigPath = "";
        public string sLEDConfigPath = "";

        public string sMacroSectionName = "Macro";
        public string sProfileSectionName = "Profile";
        public string sLEDSectionName = "LED";

        public PathHelper()
        {
            IniHelper iniHelper = new IniHelper();
            // A missing name reads as an empty string, which leaves an empty folder part in the
            // built paths.
            string sProfileDirectory = iniHelper.ReadValue(sProfileSectionName, "ProfileName", sProfileMacroSettingPath);
            string sMacroDirectory = iniHelper.ReadValue(sMacroSectionName, "MacroName", sProfileMacroSettingPath);

            sKeyConfigPath = sProfileConfigFolder + "\\" + sProfileDirectory + "\\KeyConfig.ini";
            sMacroConfigPath = sMacroConfigFolder + "\\" + sMacroDirectory + "\\MacroConfig.ini";
            sLEDConfigPath = sProfileConfigFolder + "\\" + sProfileDirectory + "\\LEDConfig.ini";
        }
    }
}
