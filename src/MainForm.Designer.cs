namespace ObveLia
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customTabControl_ConfigerMacro = new ObveLia.CustomTabControl();
            this.label_Profile = new System.Windows.Forms.Label();
            this.comboBox_Profile = new ObveLia.FlattenCombo();
            this.textBox_ProfileName = new System.Windows.Forms.TextBox();
            this.btn_AddProfile = new System.Windows.Forms.Button();
            this.btn_CopyProfile = new System.Windows.Forms.Button();
            this.btn_DeleteProfile = new System.Windows.Forms.Button();
            this.label_Macro = new System.Windows.Forms.Label();
            this.comboBox_Macro = new ObveLia.FlattenCombo();
            this.textBox_MacroName = new System.Windows.Forms.TextBox();
            this.btn_AddMacro = new System.Windows.Forms.Button();
            this.btn_CopyMacro = new System.Windows.Forms.Button();
            this.btn_DeleteMacro = new System.Windows.Forms.Button();
            this.listView_Macro = new System.Windows.Forms.ListView();
            this.columnHeader_MacroStep = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MacroDelay = new System.Windows.Forms.ColumnHeader();
            this.imageList_Macro = new System.Windows.Forms.ImageList(this.components);
            this.btn_Setting = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.label_KeyInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // customTabControl_ConfigerMacro
            // 
            this.customTabControl_ConfigerMacro.BackColor = System.Drawing.Color.Transparent;
            this.customTabControl_ConfigerMacro.Location = new System.Drawing.Point(12, 12);
            this.customTabControl_ConfigerMacro.Name = "customTabControl_ConfigerMacro";
            this.customTabControl_ConfigerMacro.Size = new System.Drawing.Size(336, 288);
            this.customTabControl_ConfigerMacro.TabIndex = 0;
            // 
            // label_Profile
            // 
            this.label_Profile.AutoSize = true;
            this.label_Profile.ForeColor = System.Drawing.Color.White;
            this.label_Profile.Location = new System.Drawing.Point(410, 20);
            this.label_Profile.Name = "label_Profile";
            this.label_Profile.TabIndex = 1;
            this.label_Profile.Text = "配置";
            // 
            // comboBox_Profile
            // 
            this.comboBox_Profile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.comboBox_Profile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Profile.ForeColor = System.Drawing.Color.White;
            this.comboBox_Profile.Location = new System.Drawing.Point(410, 45);
            this.comboBox_Profile.Name = "comboBox_Profile";
            this.comboBox_Profile.Size = new System.Drawing.Size(180, 26);
            this.comboBox_Profile.TabIndex = 2;
            this.comboBox_Profile.SelectedIndexChanged += new System.EventHandler(this.comboBox_Profile_SelectedIndexChanged);
            // 
            // textBox_ProfileName
            // 
            this.textBox_ProfileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBox_ProfileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ProfileName.ForeColor = System.Drawing.Color.White;
            this.textBox_ProfileName.Location = new System.Drawing.Point(410, 80);
            this.textBox_ProfileName.Name = "textBox_ProfileName";
            this.textBox_ProfileName.Size = new System.Drawing.Size(180, 25);
            this.textBox_ProfileName.TabIndex = 3;
            this.textBox_ProfileName.TextChanged += new System.EventHandler(this.textBox_ProfileName_TextChanged);
            // 
            // btn_AddProfile
            // 
            this.btn_AddProfile.Location = new System.Drawing.Point(600, 45);
            this.btn_AddProfile.Name = "btn_AddProfile";
            this.btn_AddProfile.Size = new System.Drawing.Size(60, 30);
            this.btn_AddProfile.TabIndex = 4;
            this.btn_AddProfile.Text = "新建";
            this.btn_AddProfile.UseVisualStyleBackColor = true;
            this.btn_AddProfile.Click += new System.EventHandler(this.btn_AddProfile_Click);
            // 
            // btn_CopyProfile
            // 
            this.btn_CopyProfile.Location = new System.Drawing.Point(665, 45);
            this.btn_CopyProfile.Name = "btn_CopyProfile";
            this.btn_CopyProfile.Size = new System.Drawing.Size(60, 30);
            this.btn_CopyProfile.TabIndex = 5;
            this.btn_CopyProfile.Text = "复制";
            this.btn_CopyProfile.UseVisualStyleBackColor = true;
            this.btn_CopyProfile.Click += new System.EventHandler(this.btn_CopyProfile_Click);
            // 
            // btn_DeleteProfile
            // 
            this.btn_DeleteProfile.Location = new System.Drawing.Point(730, 45);
            this.btn_DeleteProfile.Name = "btn_DeleteProfile";
            this.btn_DeleteProfile.Size = new System.Drawing.Size(60, 30);
            this.btn_DeleteProfile.TabIndex = 6;
            this.btn_DeleteProfile.Text = "删除";
            this.btn_DeleteProfile.UseVisualStyleBackColor = true;
            this.btn_DeleteProfile.Click += new System.EventHandler(this.btn_DeleteProfile_Click);
            // 
            // label_Macro
            // 
            this.label_Macro.AutoSize = true;
            this.label_Macro.ForeColor = System.Drawing.Color.White;
            this.label_Macro.Location = new System.Drawing.Point(410, 120);
            this.label_Macro.Name = "label_Macro";
            this.label_Macro.TabIndex = 7;
            this.label_Macro.Text = "宏";
            // 
            // comboBox_Macro
            // 
            this.comboBox_Macro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.comboBox_Macro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Macro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Macro.ForeColor = System.Drawing.Color.White;
            this.comboBox_Macro.Location = new System.Drawing.Point(410, 145);
            this.comboBox_Macro.Name = "comboBox_Macro";
            this.comboBox_Macro.Size = new System.Drawing.Size(180, 26);
            this.comboBox_Macro.TabIndex = 8;
            this.comboBox_Macro.SelectedIndexChanged += new System.EventHandler(this.comboBox_Macro_SelectedIndexChanged);
            // 
            // textBox_MacroName
            // 
            this.textBox_MacroName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBox_MacroName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_MacroName.ForeColor = System.Drawing.Color.White;
            this.textBox_MacroName.Location = new System.Drawing.Point(410, 180);
            this.textBox_MacroName.Name = "textBox_MacroName";
            this.textBox_MacroName.Size = new System.Drawing.Size(180, 25);
            this.textBox_MacroName.TabIndex = 9;
            this.textBox_MacroName.TextChanged += new System.EventHandler(this.textBox_MacroName_TextChanged);
            // 
            // btn_AddMacro
            // 
            this.btn_AddMacro.Location = new System.Drawing.Point(600, 145);
            this.btn_AddMacro.Name = "btn_AddMacro";
            this.btn_AddMacro.Size = new System.Drawing.Size(60, 30);
            this.btn_AddMacro.TabIndex = 10;
            this.btn_AddMacro.Text = "新建";
            this.btn_AddMacro.UseVisualStyleBackColor = true;
            this.btn_AddMacro.Click += new System.EventHandler(this.btn_AddMacro_Click);
            // 
            // btn_CopyMacro
            // 
            this.btn_CopyMacro.Location = new System.Drawing.Point(665, 145);
            this.btn_CopyMacro.Name = "btn_CopyMacro";
            this.btn_CopyMacro.Size = new System.Drawing.Size(60, 30);
            this.btn_CopyMacro.TabIndex = 11;
            this.btn_CopyMacro.Text = "复制";
            this.btn_CopyMacro.UseVisualStyleBackColor = true;
            this.btn_CopyMacro.Click += new System.EventHandler(this.btn_CopyMacro_Click);
            // 
            // btn_DeleteMacro
            // 
            this.btn_DeleteMacro.Location = new System.Drawing.Point(730, 145);
            this.btn_DeleteMacro.Name = "btn_DeleteMacro";
            this.btn_DeleteMacro.Size = new System.Drawing.Size(60, 30);
            this.btn_DeleteMacro.TabIndex = 12;
            this.btn_DeleteMacro.Text = "删除";
            this.btn_DeleteMacro.UseVisualStyleBackColor = true;
            this.btn_DeleteMacro.Click += new System.EventHandler(this.btn_DeleteMacro_Click);
            // 
            // listView_Macro
            // 
            this.listView_Macro.BackColor = System.Drawing.Color.Black;
            this.listView_Macro.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_MacroStep,
            this.columnHeader_MacroDelay});
            this.listView_Macro.ForeColor = System.Drawing.Color.White;
            this.listView_Macro.FullRowSelect = true;
            this.listView_Macro.HideSelection = false;
            this.listView_Macro.Location = new System.Drawing.Point(410, 215);
            this.listView_Macro.MultiSelect = false;
            this.listView_Macro.Name = "listView_Macro";
            this.listView_Macro.Size = new System.Drawing.Size(380, 200);
            this.listView_Macro.SmallImageList = this.imageList_Macro;
            this.listView_Macro.TabIndex = 13;
            this.listView_Macro.UseCompatibleStateImageBehavior = false;
            this.listView_Macro.View = System.Windows.Forms.View.Details;
            this.listView_Macro.DoubleClick += new System.EventHandler(this.listView_Macro_DoubleClick);
            // 
            // columnHeader_MacroStep
            // 
            this.columnHeader_MacroStep.Text = "";
            this.columnHeader_MacroStep.Width = 260;
            // 
            // columnHeader_MacroDelay
            // 
            this.columnHeader_MacroDelay.Text = "";
            this.columnHeader_MacroDelay.Width = 100;
            // 
            // imageList_Macro
            // 
            this.imageList_Macro.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_Macro.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Macro.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Macro.Images.AddRange(new System.Drawing.Image[] {
            global::ObveLia.Properties.Resources.Clock,
            global::ObveLia.Properties.Resources.KeyDown,
            global::ObveLia.Properties.Resources.KeyUp,
            global::ObveLia.Properties.Resources.MouseDown,
            global::ObveLia.Properties.Resources.MouseUp});
            // 
            // btn_Setting
            // 
            this.btn_Setting.Location = new System.Drawing.Point(12, 360);
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.Size = new System.Drawing.Size(100, 30);
            this.btn_Setting.TabIndex = 14;
            this.btn_Setting.Text = "设置";
            this.btn_Setting.UseVisualStyleBackColor = true;
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(120, 360);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(100, 30);
            this.btn_Export.TabIndex = 15;
            this.btn_Export.Text = "导出";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // label_KeyInfo
            // 
            this.label_KeyInfo.AutoSize = true;
            this.label_KeyInfo.Location = new System.Drawing.Point(12, 405);
            this.label_KeyInfo.Name = "label_KeyInfo";
            this.label_KeyInfo.TabIndex = 16;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(810, 440);
            this.Controls.Add(this.label_KeyInfo);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_Setting);
            this.Controls.Add(this.listView_Macro);
            this.Controls.Add(this.btn_DeleteMacro);
            this.Controls.Add(this.btn_CopyMacro);
            this.Controls.Add(this.btn_AddMacro);
            this.Controls.Add(this.textBox_MacroName);
            this.Controls.Add(this.comboBox_Macro);
            this.Controls.Add(this.label_Macro);
            this.Controls.Add(this.btn_DeleteProfile);
            this.Controls.Add(this.btn_CopyProfile);
            this.Controls.Add(this.btn_AddProfile);
            this.Controls.Add(this.textBox_ProfileName);
            this.Controls.Add(this.comboBox_Profile);
            this.Controls.Add(this.label_Profile);
            this.Controls.Add(this.customTabControl_ConfigerMacro);
            this.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObveLia";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomTabControl customTabControl_ConfigerMacro;
        private System.Windows.Forms.Label label_Profile;
        private FlattenCombo comboBox_Profile;
        private System.Windows.Forms.TextBox textBox_ProfileName;
        private System.Windows.Forms.Button btn_AddProfile;
        private System.Windows.Forms.Button btn_CopyProfile;
        private System.Windows.Forms.Button btn_DeleteProfile;
        private System.Windows.Forms.Label label_Macro;
        private FlattenCombo comboBox_Macro;
        private System.Windows.Forms.TextBox textBox_MacroName;
        private System.Windows.Forms.Button btn_AddMacro;
        private System.Windows.Forms.Button btn_CopyMacro;
        private System.Windows.Forms.Button btn_DeleteMacro;
        private System.Windows.Forms.ListView listView_Macro;
        private System.Windows.Forms.ColumnHeader columnHeader_MacroStep;
        private System.Windows.Forms.ColumnHeader columnHeader_MacroDelay;
        private System.Windows.Forms.ImageList imageList_Macro;
        private System.Windows.Forms.Button btn_Setting;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label label_KeyInfo;
    }
}
