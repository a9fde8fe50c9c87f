/*
 * A settings window that keeps a language choice and a start-with-Windows switch in an INI file
 * and shows version and links. On Load it reads the saved combo index, applies the matching UI
 * culture and reloads control text from resources, then reads the startup flag. Changing the
 * language after a mouse click rewrites the INI and raises a flag. Closing the window then asks
 * the owning MainForm to reload its own text and data. Ticking the check box adds or removes a Run
 * registry value for the running executable. Mouse messages are rewritten so the borderless window
 * can be dragged from anywhere inside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ObveLia
{
    #region 从窗体中取数据和设置数据的格式
    /// <summary>
    /// 组合框中选项格式[强类型]
    /// </summary>
    internal struct ComboItem
    {
        /// <summary>
        /// 显示文本
        /// </summary>
        private string text;

        /// <summary>
        /// 选项值
        /// </summary>
        private string value;

        /// <summary>
        /// 组合框中选项格式构造函数
        /// </summary>
        /// <param name="text">显示文本</param>
        /// <param name="value">选项值</param>
        public ComboItem(string text, string value)
        {
            // A combo box calls ToString to get each entry's label, so text is what is shown while
            // value is kept for ToValue.
            this.text = text;
            this.value = value;
        }

        /// <summary>
        /// 获取显示文本
        /// </summary>
        /// <returns>文本</returns>
        public override string ToString()
        {
            return text;
        }

        /// <summary>
        /// 获取选项值
        /// </summary>
        /// <returns>值</returns>
        public string ToValue()
        {
            return value;
        }
    }


    #endregion
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Used after a language change so the window is brought back to the front.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public extern static bool SetForegroundWindow(IntPtr hWnd);
        private IniHelper ini = new IniHelper();
        private PathHelper pathHelper = new PathHelper();
        /// <summary>
        /// Empty until FormSetting_Load fills it, so every INI read or write must come after Load
        /// has run.
        /// </summary>
        private string siniPath = "";//创建Ini文件地址
        /// <summary>
        /// Set only by a user-driven language change; btn_Close_Click reads it to decide whether
        /// the owner must be updated.
        /// </summary>
        private bool bChangeLanguage = false;//修改语言判断
        /// <summary>
        /// Set by a mouse click on the language combo box; until then SelectedIndexChanged ignores
        /// index changes, so the ones made during Load are not treated as user changes.
        /// </summary>
        private bool bClick = false;
        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the borderless form movable. WM_NCHITTEST (0x84) answers of HTCLIENT (1) become
        /// HTCAPTION (2), so Windows treats a press anywhere inside as a title-bar press and drags
        /// the window. A double-click there then comes back as WM_NCLBUTTONDBLCLK (0xA3) with hit
        /// code HTCAPTION.
        /// </summary>
        private void ThisWndProc(ref Message m, bool thisCaption)
        {
            if (m.Msg == 0xA3)
            {
                // LParam packs screen coordinates as low word x and high word y, so 0x00C80064
                // becomes (100, 200). Only its low 32 bits are read, so a 64-bit LParam with a
                // negative coordinate, left of or above the primary screen, doesn't overflow.
                // Only double-clicks inside the client rectangle are rewritten.
                if (this.ClientRectangle.Contains(this.PointToClient(new Point((int)m.LParam.ToInt64()))))
                {
                    // Turning the hit code back into HTCLIENT keeps the default title-bar
                    // double-click action, such as maximize or restore, from running on the
                    // window.
                    if (m.WParam.ToInt32() == 2) m.WParam = (IntPtr)1;
                }
            }
            base.WndProc(ref m);
            // The hit-test answer can only be changed after base.WndProc has computed it, which is
            // why this check comes after the call.
            if (m.Msg == 0x84 && m.Result.ToInt32() == 1)
                m.Result = (IntPtr)2;
        }


        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Every message for the form passes through ThisWndProc.
            ThisWndProc(ref m, true);
        }

        /// <summary>
        /// 防止窗口闪烁处理 
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return param;
            }
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {

            // The path must be set before the reads below, because they use it.
            siniPath = pathHelper.sProfileMacroSettingPath;
            bChangeLanguage = false;
            // The stored index picks the branch in LoadLanguageSetting: 0 selects Chinese and any
            // other index selects English. bClick is still false here, so the SelectedIndexChanged
            // raised by this assignment does nothing.
            comboBox_SelectLanguage.SelectedIndex = Convert.ToInt32(ini.ReadBtnValue(comboBox_SelectLanguage.Name, comboBox_SelectLanguage.Name, siniPath));
            LoadLanguageSetting();
            try
            {
                // If the stored text cannot be converted to a bool, the catch leaves the box
                // unticked.
                checkBoxEx_PowerUp.Checked = Convert.ToBoolean(ini.ReadValue(checkBoxEx_PowerUp.Name, checkBoxEx_PowerUp.Name, siniPath));
            }
            catch
            {
                checkBoxEx_PowerUp.Checked = false;
            }

        }

        /// <summary>
        /// 修改窗体语言显示
        /// </summary>
        private void UpdateFormUILanguage()
        {
            // The ResourceManager looks strings up under the thread's CurrentUICulture, so
            // LoadLanguageSetting sets the culture before it calls this method.
            ResourceManager rm = new ResourceManager(typeof(FormSetting));
            UpdateFormSettingUILanguage(rm);
        }

        private string GetAssembly(Type type)
        {
            if (type.ToString() == "System.Reflection.AssemblyVersionAttribute")
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return version.ToString();
            }
            else
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(type, false);
                if (attributes.Length > 0)
                {
                    if (type.ToString() == "System.Reflection.AssemblyCompanyAttribute")
                    {
                        AssemblyCompanyAttribute aca = (AssemblyCompanyAttribute)attributes[0];
                        if (aca.Company != string.Empty)
                        {
                            return aca.Company;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyCopyrightAttribute")
                    {
                        AssemblyCopyrightAttribute aca = (AssemblyCopyrightAttribute)attributes[0];
                        if (aca.Copyright != string.Empty)
                        {
                            return aca.Copyright;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyTitleAttribute")
                    {
                        AssemblyTitleAttribute ata = (AssemblyTitleAttribute)attributes[0];
                        if (ata.Title != string.Empty)
                        {
                            return ata.Title;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyDescriptionAttribute")
                    {
                        AssemblyDescriptionAttribute ada = (AssemblyDescriptionAttribute)attributes[0];
                        if (ada.Description != string.Empty)
                        {
                            return ada.Description;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyProductAttribute")
                    {
                        AssemblyProductAttribute apa = (AssemblyProductAttribute)attributes[0];
                        if (apa.Product != string.Empty)
                        {
                            return apa.Product;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyTrademarkAttribute")
                    {
                        AssemblyTrademarkAttribute ata = (AssemblyTrademarkAttribute)attributes[0];
                        if (ata.Trademark != string.Empty)
                        {
                            return ata.Trademark;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyConfigurationAttribute")
                    {
                        AssemblyConfigurationAttribute aca = (AssemblyConfigurationAttribute)attributes[0];
                        if (aca.Configuration != string.Empty)
                        {
                            return aca.Configuration;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyCultureAttribute")
                    {
                        AssemblyCultureAttribute aca = (AssemblyCultureAttribute)attributes[0];
                        if (aca.Culture != string.Empty)
                        {
                            return aca.Culture;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyVersionAttribute")
                    {
                        AssemblyVersionAttribute ava = (AssemblyVersionAttribute)attributes[0];
                        if (ava.Version != string.Empty)
                        {
                            return ava.Version;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyFileVersionAttribute")
                    {
                        AssemblyFileVersionAttribute afva = (AssemblyFileVersionAttribute)attributes[0];
                        if (afva.Version != string.Empty)
                        {
                            return afva.Version;
                        }
                    }
                    else if (type.ToString() == "System.Reflection.AssemblyInformationalVersionAttribute")
                    {
                        AssemblyInformationalVersionAttribute aiva = (AssemblyInformationalVersionAttribute)attributes[0];
                        if (aiva.InformationalVersion != string.Empty)
                        {
                            return aiva.InformationalVersion;
                        }
                    }
                }
                // CodeBase is a URI string, but GetFileNameWithoutExtension still finds the last
                // path segment in it.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }

        }

        /// <summary>
        /// 修改窗体语言显示(这样的写法能方便修改)
        /// </summary>
        /// <param name="rm"></param>
        private void UpdateFormSettingUILanguage(ResourceManager rm)
        {
            //修改标签语言
            label_software_version.Text = rm.GetString("label_software_version") + this.GetAssembly(typeof(AssemblyVersionAttribute));
            // The version label is built from a resource prefix plus GetAssembly's version text.
            // The other controls only get their resource strings.
            button_SubmitFeedback.Text = rm.GetString("button_SubmitFeedback");
            button_ServiceTerms.Text = rm.GetString("button_ServiceTerms");
            button_DownloadTerms.Text = rm.GetString("button_DownloadTerms");
            button_Privacy.Text = rm.GetString("button_Privacy");
            label_language.Text = rm.GetString("label_language");
            checkBoxEx_PowerUp.Text = rm.GetString("checkBoxEx_PowerUp");
        }

        /// <summary>
        /// 修改Main窗口语言显示
        /// </summary>
        private void UpDataMainFormToolBarLanguage(ResourceManager rm)
        {

        }
        /// <summary>
        /// 读配置文件更新语言
        /// </summary>
        private void LoadLanguageSetting()
        {
            // An index of -1, meaning nothing is selected, is treated like 0, so a missing choice
            // falls back to Chinese.
            if (comboBox_SelectLanguage.SelectedIndex == 0 || comboBox_SelectLanguage.SelectedIndex == -1)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                UpdateFormUILanguage();//修改窗体语言
                // The list is rebuilt so both entries are written in the active language. Names
                // are added only when missing and the other language's names are removed. When the
                // list holds just these two entries, Chinese ends at index 0 and English at index
                // 1.
                if (comboBox_SelectLanguage.Items.Cast<object>().All(x => x.ToString() != "中文")) comboBox_SelectLanguage.Items.Add("中文");
                if (comboBox_SelectLanguage.Items.Cast<object>().All(x => x.ToString() != "英文")) comboBox_SelectLanguage.Items.Add("英文");
                comboBox_SelectLanguage.Items.Remove("Chinese"); comboBox_SelectLanguage.Items.Remove("English");
                comboBox_SelectLanguage.SelectedItem = "中文";
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                UpdateFormUILanguage();
                if (comboBox_SelectLanguage.Items.Cast<object>().All(x => x.ToString() != "Chinese")) comboBox_SelectLanguage.Items.Add("Chinese");
                if (comboBox_SelectLanguage.Items.Cast<object>().All(x => x.ToString() != "English")) comboBox_SelectLanguage.Items.Add("English");
                comboBox_SelectLanguage.Items.Remove("中文"); comboBox_SelectLanguage.Items.Remove("英文");
                comboBox_SelectLanguage.SelectedItem = "English";
            }
            // The index of the final selection is saved, 0 for Chinese or 1 for English in the
            // two-entry case. The next Load reads it back and takes the same branch.
            ini.WriteValue(comboBox_SelectLanguage.Name, comboBox_SelectLanguage.Name, comboBox_SelectLanguage.SelectedIndex.ToString(), siniPath);//写入单击状态保存
        }

        /// <summary>
        /// 修改窗体语言显示
        /// </summary>
        private void comboBox_SelectLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing shown clears bClick again. After the first click, every later index change
            // passes this check, including the ones LoadLanguageSetting makes while it rebuilds
            // the list.
            if (bClick)
            {
                LoadLanguageSetting();
                bChangeLanguage = true;
                // A separate INI flag records that the language changed, stored in the same file
                // as the chosen index.
                ini.WriteValue("ChangeLanguage", "ChangeLanguage", "true", siniPath);
                SetForegroundWindow(Handle);//前置窗体确保对话框窗体位置正确
            }
        }
        /// <summary>
        /// 转换其他窗口语言
        /// </summary>
        private void ConvertOtherWindowLanguage()
        {
            // Requires the form to be shown with a MainForm as Owner. With no owner, the null
            // reference fails on the next call; with an owner of another type, the cast throws.
            MainForm mainform = (MainForm)Owner;
            // Runs on the same UI thread whose CurrentUICulture LoadLanguageSetting changed, so
            // the owner is redrawn in the newly chosen language.
            mainform.UpdateMainFormUILanguage();
            mainform.LoadMacroIniData();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
            // The owner is refreshed only when the language changed while this window was open.
            if (bChangeLanguage)
            {
                ConvertOtherWindowLanguage();
            }
        }

        private void button_下载指南_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens the default
            // browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/en/keyboard-xt/");
        }

        private void button_服务条款_Click(object sender, EventArgs e)
        {
            // The relative file name is resolved against the current working directory and opened
            // with the program associated with .txt files.
            System.Diagnostics.Process.Start("GALAX服务协议.txt");
        }
        /// <summary>
        /// 语言下拉框选项自绘
        /// </summary>
        private void comboBox_SelectLanguage_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The drop-down is owner-drawn, so each entry's background and text are painted here.
            Brush myBrush = Brushes.White;
            // An index of -1 means there is no item to draw, for example an empty edit area, so
            // nothing is painted.
            if (e.Index > -1)
            {
                switch (e.Index)
                {
                    case -1:
                        e.Graphics.FillRectangle(Brushes.DimGray, e.Bounds);
                        myBrush = Brushes.White;
                        break;
                    default:
                        // The highlighted entry gets a dim gray background and every other entry
                        // gets black. The text is white in both cases and starts 2 pixels from the
                        // left edge.
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            e.Graphics.FillRectangle(Brushes.DimGray, e.Bounds);
                            myBrush = Brushes.White;
                        }
                        else
                            e.Graphics.FillRectangle(Brushes.Black, e.Bounds);
                        break;
                }
                e.Graphics.DrawString(comboBox_SelectLanguage.Items[e.Index].ToString(), e.Font, myBrush, (float)e.Bounds.Left + 2, e.Bounds.Top);
            }
        }

        private void button_提交反馈_Click(object sender, EventArgs e)
        {
            // Opens a contact web page in the default browser through the shell.
            System.Diagnostics.Process.Start("http://www.vendor.example/en/contacts");
        }

        private void button_隐私政策_Click(object sender, EventArgs e)
        {
            // Opened like the terms file, relative to the working directory.
            System.Diagnostics.Process.Start("GALAX隐私政策.txt");
        }


        ///创建开机启动
        private void SetRegistry()
        {
            // The value name is the executable's file name and its data is the full path. Values
            // under the Run key make Windows start the program at logon.
            string excuteFile = Application.ExecutablePath;//获取当前执行的路径
            if (System.IO.File.Exists(excuteFile))
            {
                string msg = System.IO.Path.GetFileName(excuteFile);//提取路径的文件名部分
                // The key is under HKEY_LOCAL_MACHINE and opened writable, so it applies to every
                // user of the machine.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey
                    (@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (key == null)//如果该项不存在的话 则创建该子项


                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                {
                    // The value is written only when absent, also into a Run key created just now.
                    // An existing entry under the same file name keeps its old path.
                    if (key.GetValue(msg) == null)
                    {
                        key.SetValue(msg, excuteFile);//设置为开机自启动
                    }
                    key.Close();
                }
            }
        }

        ///删除开机启动
        private void DeleteRegistry()
        {
            // The value to remove is found by the executable's file name, matching the name
            // SetRegistry writes.
            string excuteFile = Application.ExecutablePath;//获取当前执行的路径
            if (System.IO.File.Exists(excuteFile))
            {
                string msg = System.IO.Path.GetFileName(excuteFile);//提取路径的文件名部分
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // If the Run key is missing it is created, and there is then nothing to delete.
                if (key == null)//如果该项不存在的话 则创建该子项
                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                else
                {
                    if (key.GetValue(msg) != null)
                    {
                        // Passing false means a value that is already gone does not throw.
                        key.DeleteValue(msg, false);//设置为开机不自启动
                    }
                }
                key.Close();
            }
        }

        private void checkBoxEx_PowerUp_CheckedChanged(object sender, EventArgs e)
        {
            // The registry is changed before the INI, so the stored flag reflects the switch
            // position that Load restores next time.
            if (checkBoxEx_PowerUp.Checked)
            {
                SetRegistry();
                ini.WriteValue(checkBoxEx_PowerUp.Name, checkBoxEx_PowerUp.Name, "true", siniPath);
            }
            else
            {
                DeleteRegistry();
                ini.WriteValue(checkBoxEx_PowerUp.Name, checkBoxEx_PowerUp.Name, "false", siniPath);
            }


        }

        private void comboBox_SelectLanguage_MouseClick(object sender, MouseEventArgs e)
        {
            // Marks that the user has interacted with the combo box, which enables handling in
            // SelectedIndexChanged.
            bClick = true;
        }
    }
}
