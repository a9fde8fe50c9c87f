/*
 * Builds a single export file from chosen profile and macro folders. Load lists the subfolders of
 * the two config folders as checkable items. The export handler asks for a target path, turns each
 * checked item back into a full folder path, and passes those paths to GetExportText, which
 * concatenates every file in each selected folder behind a FolderName/FileName header. The
 * combined text, profiles first and macros after, is encoded as GB2312, has every byte shifted by
 * EncryptText, and is written over the chosen file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ObveLia
{
    public partial class FormExport : Form
    {
        public FormExport()
        {
            InitializeComponent();
        }

        //拖动窗体实现
        protected override void WndProc(ref Message m)
        {
            // This is the same message handling as the delay dialog: the double-click WParam is
            // changed before the default handler runs, and the hit-test Result is changed after
            // it.
            if (m.Msg == 0xa3 && ClientRectangle.Contains(PointToClient(new Point(m.LParam.ToInt32()))) &&
           m.WParam.ToInt32() == 2)
            {
                m.WParam = (IntPtr)1;
            }
            base.WndProc(ref m);
            if (m.Msg == 0x84 && m.Result.ToInt32() == 1)
            {
                m.Result = (IntPtr)2;
            }
        }

        private void FormExport_Load(object sender, EventArgs e)
        {
            CommonHelper oCh = new CommonHelper();
            // The culture is set before any Resources.Common lookup, so the button and column
            // captions come out in that culture.
            oCh.SetCulture();

            this.btn_ExprotConfig.Text = Resources.Common.ExportBtnText;
            this.btn_Cancellation.Text = Resources.Common.CancelBtnText;

            //初始状态下配置列表
            this.profileListView.View = View.Details;
            ColumnHeader oProfileColumnHeader = new ColumnHeader();
            oProfileColumnHeader.Text = Resources.Common.ProfileLabel;
            oProfileColumnHeader.Width = 130;
            this.profileListView.Columns.Add(oProfileColumnHeader);

            ColumnHeader oProfileEmptyColumnHeader = new ColumnHeader();
            // Each list gets a second, zero-width column, so only the 130-pixel name column is
            // visible.
            oProfileEmptyColumnHeader.Width = 0;
            this.profileListView.Columns.Add(oProfileEmptyColumnHeader);

            //初始状态下宏列表
            this.macroListView.View = View.Details;
            ColumnHeader oMacroColumnHeader = new ColumnHeader();
            oMacroColumnHeader.Text = Resources.Common.MacroLabel;
            oMacroColumnHeader.Width = 130;
            this.macroListView.Columns.Add(oMacroColumnHeader);

            ColumnHeader oMacroEmptyColumnHeader = new ColumnHeader();
            oMacroEmptyColumnHeader.Width = 0;
            this.macroListView.Columns.Add(oMacroEmptyColumnHeader);

            //显示配置名
            PathHelper oPh = new PathHelper();
            List<string> oProfileCollection = Directory.GetDirectories(oPh.sProfileConfigFolder).ToList();
            foreach (string oValue in oProfileCollection)
            {
                ListViewItem oProfileItem = new ListViewItem();
                // This strips the parent folder and its separator. With a folder of C:\cfg (6
                // characters) and a subfolder C:\cfg\Game, Substring(7) leaves Game. The export
                // handler later joins these names back into full paths.
                oProfileItem.Text = oValue.Substring(oPh.sProfileConfigFolder.Length + 1);
                this.profileListView.Items.Add(oProfileItem);
            }

            //显示宏
            oProfileCollection = Directory.GetDirectories(oPh.sMacroConfigFolder).ToList();
            foreach (string oValue in oProfileCollection)
            {
                ListViewItem oMacroItem = new ListViewItem();
                oMacroItem.Text = oValue.Substring(oPh.sMacroConfigFolder.Length + 1);
                this.macroListView.Items.Add(oMacroItem);
            }
        }

        private void btn_ExprotConfig_Click(object sender, EventArgs e)
        {
            string sFilePath = "";

            SaveFileDialog oSaveFileDig = new SaveFileDialog();
            oSaveFileDig.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            oSaveFileDig.Filter = "galaxrgb File(*.galaxrgb)|*.galaxrgb";
            Encoding oTextEncoding = Encoding.GetEncoding("GB2312");
            // Cancelling returns before any file is touched. On OK the target is first created or
            // emptied, then fully replaced by WriteAllBytes further down.
            if (oSaveFileDig.ShowDialog() == DialogResult.OK)
            {
                sFilePath = oSaveFileDig.FileName;
                File.WriteAllText(sFilePath, "", oTextEncoding);
            }
            else
            {
                return;
            }

            PathHelper oPh = new PathHelper();
            List<string> oSelectedConfigList = new List<string>();
            List<string> oSelectedMacroList = new List<string>();
            //获取选中的配置
            foreach (ListViewItem oProfile in this.profileListView.Items)
            {
                if (oProfile.Checked)
                {
                    // This must rebuild exactly the string Directory.GetDirectories returns,
                    // because GetExportText matches selections by string equality. Path.Combine
                    // joins the two as GetDirectories does on every system.
                    string sProfilePath = Path.Combine(oPh.sProfileConfigFolder, oProfile.Text);
                    oSelectedConfigList.Add(sProfilePath);
                }
            }
            //获取选中的宏
            foreach (ListViewItem oProfile in this.macroListView.Items)
            {
                if (oProfile.Checked)
                {
                    string sMacroPath = Path.Combine(oPh.sMacroConfigFolder, oProfile.Text);
                    oSelectedMacroList.Add(sMacroPath);
                }
            }

            // Profiles come first in the output and macros follow. Within each, the order is the
            // one GetDirectories and GetFiles return, not the order in which items were checked.
            string sText = GetExportText(oSelectedConfigList, oPh.sProfileConfigFolder, sFilePath);
            sText += GetExportText(oSelectedMacroList, oPh.sMacroConfigFolder, sFilePath);
            byte[] oTextBytes = EncryptText(sText, oTextEncoding);
            File.WriteAllBytes(sFilePath, oTextBytes);
            MessageBox.Show(Resources.Common.ExportTip, "", MessageBoxButtons.OK);

            this.Close();
            this.Dispose();
        }

        private void btn_Cancellation_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private string GetExportText(List<string> oSelectedConfigList, string sConfigPath, string sExprotFileName)
        {
            string sRetText = "";

            Encoding oTextEncoding = Encoding.GetEncoding("GB2312");
            PathHelper oPh = new PathHelper();
            // A missing config folder yields an empty string rather than an error. An empty
            // selection list also yields an empty string, since every folder is skipped.
            if (Directory.Exists(sConfigPath))
            {
                List<string> oProfileList = Directory.GetDirectories(sConfigPath).ToList();
                foreach (string sProfile in oProfileList)
                {
                    // Folders that are not in the selection list are skipped.
                    if (!oSelectedConfigList.Contains(sProfile))
                    {
                        continue;
                    }
                    string sFolderName = sProfile.Substring(sConfigPath.Length + 1);
                    List<string> oFileList = Directory.GetFiles(sProfile).ToList();
                    foreach (string sFileName in oFileList)
                    {
                        // Each file contributes a header line such as
                        // FolderName=Game,FileName=keys.ini followed by CRLF, then the file's text
                        // read as GB2312. Nothing separates one file's text from the next header.
                        string sFileFullPath = String.Format("FolderName={0}", sFolderName);
                        string sSubFileFullPath = string.Format("FileName={0}\r\n", Path.GetFileName(sFileName));
                        string sTitleText = sFileFullPath + "," + sSubFileFullPath;
                        string sFileText = File.ReadAllText(sFileName, oTextEncoding);
                        sRetText += sTitleText + sFileText;
                    }
                }
            }

            return sRetText;
        }

        /// <summary>
        /// Adds 100 to every byte modulo 256, so 65 becomes 165 and 200 becomes 44. Subtracting 100
        /// modulo 256 restores the bytes, and the length stays the same.
        /// </summary>
        private byte[] EncryptText(string sText, Encoding oEncoding)
        {
            byte[] oTextBytes = oEncoding.GetBytes(sText);
            for (int i = 0; i < oTextBytes.Length; i++)
            {
                int Value = oTextBytes[i];
                Value += 100;
                // The modulo keeps the sum within 0–255, so Convert.ToByte does not overflow.
                Value %= 256;
                oTextBytes[i] = Convert.ToByte(Value);
            }
            return oTextBytes;
        }
    }
}
