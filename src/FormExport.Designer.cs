namespace ObveLia
{
    partial class FormExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.profileListView = new System.Windows.Forms.ListView();
            this.macroListView = new System.Windows.Forms.ListView();
            this.btn_ExprotConfig = new System.Windows.Forms.Button();
            this.btn_Cancellation = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // profileListView
            // 
            this.profileListView.BackColor = System.Drawing.Color.Black;
            this.profileListView.CheckBoxes = true;
            this.profileListView.ForeColor = System.Drawing.Color.White;
            this.profileListView.Location = new System.Drawing.Point(69, 115);
            this.profileListView.Name = "profileListView";
            this.profileListView.Size = new System.Drawing.Size(153, 202);
            this.profileListView.TabIndex = 3;
            this.profileListView.UseCompatibleStateImageBehavior = false;
            // 
            // macroListView
            // 
            this.macroListView.BackColor = System.Drawing.Color.Black;
            this.macroListView.CheckBoxes = true;
            this.macroListView.ForeColor = System.Drawing.Color.White;
            this.macroListView.Location = new System.Drawing.Point(297, 115);
            this.macroListView.Name = "macroListView";
            this.macroListView.Size = new System.Drawing.Size(153, 202);
            this.macroListView.TabIndex = 4;
            this.macroListView.UseCompatibleStateImageBehavior = false;
            // 
            // btn_ExprotConfig
            // 
            this.btn_ExprotConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_ExprotConfig.BackgroundImage")));
            this.btn_ExprotConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_ExprotConfig.FlatAppearance.BorderSize = 0;
            this.btn_ExprotConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(47)))));
            this.btn_ExprotConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ExprotConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ExprotConfig.Location = new System.Drawing.Point(89, 390);
            this.btn_ExprotConfig.Name = "btn_ExprotConfig";
            this.btn_ExprotConfig.Size = new System.Drawing.Size(92, 30);
            this.btn_ExprotConfig.TabIndex = 19;
            this.btn_ExprotConfig.TabStop = false;
            this.btn_ExprotConfig.Text = "导出";
            this.btn_ExprotConfig.UseVisualStyleBackColor = true;
            this.btn_ExprotConfig.Click += new System.EventHandler(this.btn_ExprotConfig_Click);
            // 
            // btn_Cancellation
            // 
            this.btn_Cancellation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancellation.BackgroundImage")));
            this.btn_Cancellation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Cancellation.FlatAppearance.BorderSize = 0;
            this.btn_Cancellation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(47)))));
            this.btn_Cancellation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancellation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Cancellation.Location = new System.Drawing.Point(319, 390);
            this.btn_Cancellation.Name = "btn_Cancellation";
            this.btn_Cancellation.Size = new System.Drawing.Size(92, 30);
            this.btn_Cancellation.TabIndex = 20;
            this.btn_Cancellation.TabStop = false;
            this.btn_Cancellation.Text = "取消";
            this.btn_Cancellation.UseVisualStyleBackColor = true;
            this.btn_Cancellation.Click += new System.EventHandler(this.btn_Cancellation_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.BackgroundImage")));
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9F);
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(487, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(28, 22);
            this.btn_Close.TabIndex = 48;
            this.btn_Close.TabStop = false;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(523, 524);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Cancellation);
            this.Controls.Add(this.btn_ExprotConfig);
            this.Controls.Add(this.macroListView);
            this.Controls.Add(this.profileListView);
            this.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExport";
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView profileListView;
        private System.Windows.Forms.ListView macroListView;
        private System.Windows.Forms.Button btn_ExprotConfig;
        private System.Windows.Forms.Button btn_Cancellation;
        private System.Windows.Forms.Button btn_Close;
    }
}
