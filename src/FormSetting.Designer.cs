namespace ObveLia
{
    partial class FormSetting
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.btn_Close = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_software_version = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.button_SubmitFeedback = new System.Windows.Forms.Button();
            this.button_ServiceTerms = new System.Windows.Forms.Button();
            this.button_Privacy = new System.Windows.Forms.Button();
            this.label_language = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DownloadTerms = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxEx_PowerUp = new CSharpWin.CheckBoxEx();
            this.comboBox_SelectLanguage = new FlattenCombo();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::ObveLia.Properties.Resources.设置_名称;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::ObveLia.Properties.Resources.设置_ico;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label_software_version
            // 
            resources.ApplyResources(this.label_software_version, "label_software_version");
            this.label_software_version.BackColor = System.Drawing.Color.Transparent;
            this.label_software_version.ForeColor = System.Drawing.Color.White;
            this.label_software_version.Name = "label_software_version";
            // 
            // pictureBox13
            // 
            this.pictureBox13.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox13.BackgroundImage = global::ObveLia.Properties.Resources.标题引导线;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            // 
            // button_SubmitFeedback
            // 
            this.button_SubmitFeedback.BackgroundImage = global::ObveLia.Properties.Resources.设置页面按钮;
            resources.ApplyResources(this.button_SubmitFeedback, "button_SubmitFeedback");
            this.button_SubmitFeedback.Name = "button_SubmitFeedback";
            this.button_SubmitFeedback.TabStop = false;
            this.button_SubmitFeedback.UseVisualStyleBackColor = true;
            this.button_SubmitFeedback.Click += new System.EventHandler(this.button_提交反馈_Click);
            // 
            // button_ServiceTerms
            // 
            resources.ApplyResources(this.button_ServiceTerms, "button_ServiceTerms");
            this.button_ServiceTerms.Name = "button_ServiceTerms";
            this.button_ServiceTerms.TabStop = false;
            this.button_ServiceTerms.UseVisualStyleBackColor = true;
            this.button_ServiceTerms.Click += new System.EventHandler(this.button_服务条款_Click);
            // 
            // button_Privacy
            // 
            resources.ApplyResources(this.button_Privacy, "button_Privacy");
            this.button_Privacy.Name = "button_Privacy";
            this.button_Privacy.TabStop = false;
            this.button_Privacy.UseVisualStyleBackColor = true;
            this.button_Privacy.Click += new System.EventHandler(this.button_隐私政策_Click);
            // 
            // label_language
            // 
            resources.ApplyResources(this.label_language, "label_language");
            this.label_language.BackColor = System.Drawing.Color.Transparent;
            this.label_language.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label_language.Name = "label_language";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label2.Name = "label2";
            // 
            // button_DownloadTerms
            // 
            resources.ApplyResources(this.button_DownloadTerms, "button_DownloadTerms");
            this.button_DownloadTerms.Name = "button_DownloadTerms";
            this.button_DownloadTerms.TabStop = false;
            this.button_DownloadTerms.UseVisualStyleBackColor = true;
            this.button_DownloadTerms.Click += new System.EventHandler(this.button_下载指南_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::ObveLia.Properties.Resources.设置_名称版权位置;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label3.Name = "label3";
            // 
            // checkBoxEx_PowerUp
            // 
            resources.ApplyResources(this.checkBoxEx_PowerUp, "checkBoxEx_PowerUp");
            this.checkBoxEx_PowerUp.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEx_PowerUp.BaseColor = System.Drawing.Color.Aqua;
            this.checkBoxEx_PowerUp.ForeColor = System.Drawing.Color.White;
            this.checkBoxEx_PowerUp.Name = "checkBoxEx_PowerUp";
            this.checkBoxEx_PowerUp.UseVisualStyleBackColor = false;
            this.checkBoxEx_PowerUp.CheckedChanged += new System.EventHandler(this.checkBoxEx_PowerUp_CheckedChanged);
            // 
            // comboBox_SelectLanguage
            // 
            this.comboBox_SelectLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.comboBox_SelectLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            this.comboBox_SelectLanguage.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBox_SelectLanguage.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.comboBox_SelectLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_SelectLanguage.DropDownHeight = 150;
            this.comboBox_SelectLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_SelectLanguage, "comboBox_SelectLanguage");
            this.comboBox_SelectLanguage.ForeColor = System.Drawing.Color.White;
            this.comboBox_SelectLanguage.FormattingEnabled = true;
            this.comboBox_SelectLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBox_SelectLanguage.Items"),
            resources.GetString("comboBox_SelectLanguage.Items1")});
            this.comboBox_SelectLanguage.Name = "comboBox_SelectLanguage";
            this.comboBox_SelectLanguage.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_SelectLanguage_DrawItem);
            this.comboBox_SelectLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectLanguage_SelectedIndexChanged);
            this.comboBox_SelectLanguage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox_SelectLanguage_MouseClick);
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxEx_PowerUp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.button_DownloadTerms);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_language);
            this.Controls.Add(this.button_Privacy);
            this.Controls.Add(this.button_ServiceTerms);
            this.Controls.Add(this.button_SubmitFeedback);
            this.Controls.Add(this.comboBox_SelectLanguage);
            this.Controls.Add(this.label_software_version);
            this.Controls.Add(this.pictureBox13);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_Close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private FlattenCombo comboBox_SelectLanguage;
        private System.Windows.Forms.Label label_software_version;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Button button_SubmitFeedback;
        private System.Windows.Forms.Button button_ServiceTerms;
        private System.Windows.Forms.Button button_Privacy;
        private System.Windows.Forms.Label label_language;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_DownloadTerms;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private CSharpWin.CheckBoxEx checkBoxEx_PowerUp;
    }
}
