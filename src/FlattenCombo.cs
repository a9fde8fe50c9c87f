/*
 * A ComboBox subclass that paints its own flat frame. WndProc drops the background-erase message,
 * and after the base has handled message 0xF it calls CustomPaint. CustomPaint composes a border,
 * a filled drop-button strip and a triangular arrow in an off-screen bitmap, then copies the
 * bitmap onto the window. Property setters, focus changes and resizes invalidate the control so
 * that painting runs again. OnDrawItem paints list items, selection changes pass through a
 * re-entry guard, and under Mono a mouse-up also raises MouseClick.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ObveLia
{
    /// <summary>
    /// 自定义下拉框的函数
    /// </summary>
    public class FlattenCombo : ComboBox
    {
        /// <summary>
        /// BorderBrush fills unselected list items in OnDrawItem. The frame itself is drawn with a
        /// pen built from _borderColor.
        /// </summary>
        private Brush BorderBrush = new SolidBrush(Color.FromArgb(38,34,34));
        private Brush ArrowBrush = new SolidBrush(Color.Aqua);
        private Brush DropButtonBrush = new SolidBrush(Color.FromArgb(38, 34, 34));

        private Color _borderColor = Color.FromArgb(121, 121, 121);
        private ButtonBorderStyle _borderStyle = ButtonBorderStyle.None;
        private Color _ButtonColor = Color.FromArgb(38, 34, 34);
        private Size _Size = new Size(199, 26);

        private System.ComponentModel.IContainer components = null;

        public FlattenCombo()
        {
            //初始化组件
            InitializeComponent();
            //提高渲染效果
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 下拉式按钮的颜色
        /// </summary>
        public Color ButtonColor
        {
            get { return _ButtonColor; }
            set
            {
                _ButtonColor = value;
                // CustomPaint fills the button strip with DropButtonBrush, so the brush is rebuilt
                // here, and BackColor takes the same colour.
                DropButtonBrush = new SolidBrush(_ButtonColor);
                this.BackColor = _ButtonColor;
                this.Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x14:
                    //忽略背景擦除
                    break;
                // The base paints first so the stock control content is in place, and CustomPaint
                // then draws its frame and button over that result.
                case 0xF:
                    //重写
                    base.WndProc(ref m);
                    CustomPaint();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public void CustomPaint()
        {

            //从控件获取绘图对象
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                //Create a drawing area, 创建一个绘图区域
                try 
                {
                    using (Bitmap b = new Bitmap(Width, Height))
                    using (Graphics bg =Graphics.FromImage(b))
                    {
                        bg.Transform = new System.Drawing.Drawing2D.Matrix();
                        //draw border, 画边界
                        Pen borderPen = new Pen(_borderColor);
                        // The rectangle is one pixel smaller because a one-pixel pen outlines
                        // Width x Height pixels; on a 199-wide box it covers x 0 to 198.
                        Rectangle borderRect = new Rectangle(0, 0, Width - 1, Height - 1);
                        bg.DrawRectangle(borderPen, borderRect);
                        borderPen.Dispose();

                        int sbw = SystemInformation.VerticalScrollBarWidth;
                        // Example: a width of 199 and a scroll-bar width of 17 put the strip at x
                        // 181 to 197 and y 1 to Height - 2, just inside the border.
                        Rectangle dropButtonRect = new Rectangle(this.Width - sbw - 1, 1, sbw, this.Height - 2);
                        bg.FillRectangle(DropButtonBrush, dropButtonRect);

                        //Add arrow
                        GraphicsPath arrow = new GraphicsPath();

                        // The y values use integer division before becoming floats. At 199 x 26
                        // the points are (183, 9), (193, 9) and (188, 15), a downward triangle 10
                        // wide and 6 tall that FillPath closes.
                        PointF p1 = new PointF(this.Width - 16, (this.Height - 7) / 2);
                        PointF p2 = new PointF(this.Width - 6, (this.Height - 7) / 2);
                        PointF p3 = new PointF(this.Width - 11, (this.Height + 4) / 2);

                        arrow.AddLine(p1, p2);
                        arrow.AddLine(p2, p3);
                        bg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        bg.FillPath(ArrowBrush, arrow);
                        arrow.Dispose();
                        // The finished bitmap is copied to the window in a single DrawImage call.
                        g.DrawImage(b, 0, 0);
                    }
                } 
                finally 
                { 
                    g.Dispose(); 
                }
            }
        }

        // combobox下拉框每一个item的样式
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            //字体颜色为白色
            Brush brush = Brushes.White;
            
            // Index is -1 when the framework asks for a paint with no item, and then nothing is
            // drawn.
            if (e.Index > -1)
            {
                //绘制item的矩形
                Rectangle r = e.Bounds;
                //如果被选择，item底色为Gray，字体颜色为白色
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, r);
                    brush = Brushes.White;
                }
                else
                {
                    //否则item底色为Black，字体颜色为白色
                    e.Graphics.FillRectangle(BorderBrush, r);
                }
                
                //绘制字体样式
                e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, brush, e.Bounds.Left, e.Bounds.Top + 3);
            }
        }

        /// <summary>
        /// Mono's ComboBox also raises SelectedIndexChanged while Items.Remove moves the
        /// selection, which Windows does not; so a change made inside a SelectedIndexChanged
        /// handler is not raised again.
        /// </summary>
        private bool bSelecting = false;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (bSelecting)
                return;
            // The flag is cleared in finally, so an exception in a handler does not leave later
            // selection events suppressed.
            bSelecting = true;
            try
            {
                base.OnSelectedIndexChanged(e);
            }
            finally
            {
                bSelecting = false;
            }

            // A change made while the box has focus moves focus to the parent. That raises
            // OnLostFocus, which repaints the frame.
            if(this.Focused)
            {
                this.Parent.Focus();
            }
        }

        /// <summary>
        /// Mono's ComboBox raises Click but not MouseClick, which the settings window listens to,
        /// so under Mono the mouse-up raises it as Windows does.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Type.GetType("Mono.Runtime") != null)
                OnMouseClick(e);
        }

        [Category("Appearance")]
        public Color BorderColor
        {
            get{ return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        public ButtonBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set 
            { 
                _borderStyle = value;
                this.Invalidate();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// Invalidating makes CustomPaint recompute the border, strip and arrow from the new Width
        /// and Height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
