/*
 * A user control that hosts a two-page TabControl with owner-drawn tabs. On Load it sets the
 * TabControl's Region to tabPage1's bounds, (4, 22) by 311 x 237 inside the 319 x 263 control.
 * That clips away the header strip above y = 22 and the outer edge. Each DrawItem call paints the
 * background resource across the whole control, then every tab's text in its header rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObveLia
{
    /// <summary>
    /// 将TabControl背景设为透明
    /// </summary>
    public class CustomTabControl : UserControl
    {
        private TabControl tabControl_ConfigerMacro;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomTabControl()
        {//初始化组件
            InitializeComponent();
        }

        /// <summary>
        /// OnLoad最后触发测量的事件，在page加载之后尽快去处理样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTabControl_Load(object sender, EventArgs e)
        {
            //设置page的高度与宽度，剩下的位置为tabitem位置
            tabControl_ConfigerMacro.Region = new System.Drawing.Region(new System.Drawing.RectangleF(tabPage1.Left, tabPage1.Top, tabPage1.Width, tabPage1.Height));
        }
        /// <summary>
        /// 绘制tabcontrol以及tabitem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_ConfigerMacro_DrawItem(object sender, DrawItemEventArgs e)
        {

            TabControl currentControl = tabControl_ConfigerMacro;
            Rectangle rc = currentControl.ClientRectangle;//tab区域的矩形
            // The same resource is also set as the BackgroundImage of both pages.
            Image image = Properties.Resources.背景图2;
            //绘制tabitem的样式
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;//设置垂直对齐方式为中心
            sf.Alignment = StringAlignment.Center;//设置水平对齐方式为中心
            // Both brushes are transparent, so the fill leaves the background image showing in
            // each tab rectangle.
            SolidBrush selectedBr = new SolidBrush(Color.Transparent);
            SolidBrush normalBr = new SolidBrush(Color.Transparent);//标签的背景色
            Font fnt = new Font("微软雅黑", 12,FontStyle.Regular);//设置标签的字体样式

            //画背景图
            e.Graphics.DrawImage(image, 0, 0, currentControl.Width + 5, currentControl.Height + 5);

            //画每个卡片的位置
            for (int index = 0; index < currentControl.TabPages.Count; index++)
            {
                // GetTabRect gives the header rectangle in TabControl coordinates. The loop
                // redraws every page's tab on each DrawItem event, not only the tab at e.Index.
                Rectangle r = currentControl.GetTabRect(index);//从换控件的集合中获取特定卡片的Rectangle
                //填充的矩形
                e.Graphics.FillRectangle(selectedBr, r);//将按钮填充为透明色
                e.Graphics.DrawString(currentControl.TabPages[index].Text, fnt, normalBr, r, sf);//绘制标签文字
            }
            // These four objects are created on every call, so each one is disposed before
            // returning. The image comes from the resource and is not disposed here.
            sf.Dispose();
            selectedBr.Dispose();
            normalBr.Dispose();
            fnt.Dispose();
        }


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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_ConfigerMacro = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl_ConfigerMacro.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_ConfigerMacro
            // 
            this.tabControl_ConfigerMacro.Controls.Add(this.tabPage1);
            this.tabControl_ConfigerMacro.Controls.Add(this.tabPage2);
            this.tabControl_ConfigerMacro.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_ConfigerMacro.ItemSize = new System.Drawing.Size(60, 18);
            this.tabControl_ConfigerMacro.Location = new System.Drawing.Point(3, 3);
            this.tabControl_ConfigerMacro.Name = "tabControl_ConfigerMacro";
            this.tabControl_ConfigerMacro.SelectedIndex = 0;
            this.tabControl_ConfigerMacro.Size = new System.Drawing.Size(319, 263);
            this.tabControl_ConfigerMacro.TabIndex = 19;
            this.tabControl_ConfigerMacro.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_ConfigerMacro_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImage = global::ObveLia.Properties.Resources.背景图2;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(311, 237);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackgroundImage = global::ObveLia.Properties.Resources.背景图2;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(242, 213);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // CustomTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl_ConfigerMacro);
            this.Name = "CustomTabControl";
            this.Size = new System.Drawing.Size(336, 288);
            this.Load += new System.EventHandler(this.CustomTabControl_Load);
            this.tabControl_ConfigerMacro.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
