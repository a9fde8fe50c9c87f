namespace ObveLia
{
    partial class FormDelayTimeEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDelayTimeEdit));
            this.btn_Close = new System.Windows.Forms.Button();
            this.label_DelayTimeTitle = new System.Windows.Forms.Label();
            this.label_DelayTime = new System.Windows.Forms.Label();
            this.textBox_DelayTime = new System.Windows.Forms.TextBox();
            this.label_DelayTimeUnit = new System.Windows.Forms.Label();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.btn_Cancellation = new System.Windows.Forms.Button();
            this.pictureBox_DelayTime = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DelayTime)).BeginInit();
            this.SuspendLayout();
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
            this.btn_Close.Location = new System.Drawing.Point(202, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(28, 22);
            this.btn_Close.TabIndex = 47;
            this.btn_Close.TabStop = false;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // label_DelayTimeTitle
            // 
            this.label_DelayTimeTitle.AutoSize = true;
            this.label_DelayTimeTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_DelayTimeTitle.ForeColor = System.Drawing.Color.White;
            this.label_DelayTimeTitle.Location = new System.Drawing.Point(56, 50);
            this.label_DelayTimeTitle.Name = "label_DelayTimeTitle";
            this.label_DelayTimeTitle.Size = new System.Drawing.Size(80, 17);
            this.label_DelayTimeTitle.TabIndex = 48;
            this.label_DelayTimeTitle.Text = "修改延时时间";
            // 
            // label_DelayTime
            // 
            this.label_DelayTime.AutoSize = true;
            this.label_DelayTime.BackColor = System.Drawing.Color.Transparent;
            this.label_DelayTime.ForeColor = System.Drawing.Color.White;
            this.label_DelayTime.Location = new System.Drawing.Point(32, 90);
            this.label_DelayTime.Name = "label_DelayTime";
            this.label_DelayTime.Size = new System.Drawing.Size(56, 17);
            this.label_DelayTime.TabIndex = 49;
            this.label_DelayTime.Text = "延时时间";
            // 
            // textBox_DelayTime
            // 
            this.textBox_DelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBox_DelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_DelayTime.ForeColor = System.Drawing.Color.White;
            this.textBox_DelayTime.Location = new System.Drawing.Point(102, 86);
            this.textBox_DelayTime.Name = "textBox_DelayTime";
            this.textBox_DelayTime.Size = new System.Drawing.Size(43, 25);
            this.textBox_DelayTime.TabIndex = 50;
            this.textBox_DelayTime.Text = "50";
            this.textBox_DelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_DelayTimeUnit
            // 
            this.label_DelayTimeUnit.AutoSize = true;
            this.label_DelayTimeUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_DelayTimeUnit.ForeColor = System.Drawing.Color.White;
            this.label_DelayTimeUnit.Location = new System.Drawing.Point(151, 90);
            this.label_DelayTimeUnit.Name = "label_DelayTimeUnit";
            this.label_DelayTimeUnit.Size = new System.Drawing.Size(25, 17);
            this.label_DelayTimeUnit.TabIndex = 51;
            this.label_DelayTimeUnit.Text = "ms";
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Confirm.BackgroundImage")));
            this.btn_Confirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Confirm.FlatAppearance.BorderSize = 0;
            this.btn_Confirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(47)))));
            this.btn_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Confirm.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9.75F);
            this.btn_Confirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Confirm.Location = new System.Drawing.Point(35, 128);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(77, 30);
            this.btn_Confirm.TabIndex = 81;
            this.btn_Confirm.TabStop = false;
            this.btn_Confirm.Text = "确认";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancellation
            // 
            this.btn_Cancellation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancellation.BackgroundImage")));
            this.btn_Cancellation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Cancellation.FlatAppearance.BorderSize = 0;
            this.btn_Cancellation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancellation.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9.75F);
            this.btn_Cancellation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Cancellation.Location = new System.Drawing.Point(133, 128);
            this.btn_Cancellation.Name = "btn_Cancellation";
            this.btn_Cancellation.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancellation.TabIndex = 82;
            this.btn_Cancellation.TabStop = false;
            this.btn_Cancellation.Text = "取消";
            this.btn_Cancellation.UseVisualStyleBackColor = true;
            this.btn_Cancellation.Click += new System.EventHandler(this.btn_Cancellation_Click);
            // 
            // pictureBox_DelayTime
            // 
            this.pictureBox_DelayTime.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_DelayTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_DelayTime.BackgroundImage")));
            this.pictureBox_DelayTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox_DelayTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_DelayTime.InitialImage = null;
            this.pictureBox_DelayTime.Location = new System.Drawing.Point(30, 45);
            this.pictureBox_DelayTime.Name = "pictureBox_DelayTime";
            this.pictureBox_DelayTime.Size = new System.Drawing.Size(20, 26);
            this.pictureBox_DelayTime.TabIndex = 85;
            this.pictureBox_DelayTime.TabStop = false;
            // 
            // FormDelayTimeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(238, 193);
            this.Controls.Add(this.pictureBox_DelayTime);
            this.Controls.Add(this.btn_Cancellation);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.label_DelayTimeUnit);
            this.Controls.Add(this.textBox_DelayTime);
            this.Controls.Add(this.label_DelayTime);
            this.Controls.Add(this.label_DelayTimeTitle);
            this.Controls.Add(this.btn_Close);
            this.Font = new System.Drawing.Font("Source Han Sans CN Regular", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDelayTimeEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormDelayTimeEdit";
            this.Load += new System.EventHandler(this.FormDelayTimeEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DelayTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label label_DelayTimeTitle;
        private System.Windows.Forms.Label label_DelayTime;
        private System.Windows.Forms.TextBox textBox_DelayTime;
        private System.Windows.Forms.Label label_DelayTimeUnit;
        private System.Windows.Forms.Button btn_Confirm;
        private System.Windows.Forms.Button btn_Cancellation;
        private System.Windows.Forms.PictureBox pictureBox_DelayTime;
    }
}
