/*
 * A borderless dialog that collects a delay in milliseconds and passes it to subscribers of
 * MacroDelayEdit. Load localizes the captions, Confirm raises the event with the text box
 * contents, and each button ends by closing and disposing the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObveLia
{
    public partial class FormDelayTimeEdit : Form
    {
        public delegate void MacroEventHandler(object sender, MacroEditEventArg e);

        public FormDelayTimeEdit()
        {
            InitializeComponent();
        }

        //拖动窗体实现
        protected override void WndProc(ref Message m)
        {
            // Before the default handler runs, a double-click message whose packed point lies
            // inside the client rectangle has WParam 2 changed to 1; Point(int) takes x from the
            // low 16 bits and y from the high 16 bits.
            if (m.Msg == 0xa3 && ClientRectangle.Contains(PointToClient(new Point(m.LParam.ToInt32()))) &&
           m.WParam.ToInt32() == 2)
            {
                m.WParam = (IntPtr)1;
            }
            base.WndProc(ref m);
            // This check follows base.WndProc because it rewrites the result the default handler
            // produced, turning an answer of 1 into 2.
            if (m.Msg == 0x84 && m.Result.ToInt32() == 1)
            {
                m.Result = (IntPtr)2;
            }
        }

        private void FormDelayTimeEdit_Load(object sender, EventArgs e)
        {
            CommonHelper oCh = new CommonHelper();
            oCh.SetCulture();
            this.label_DelayTimeTitle.Text = Resources.Common.DelayTimeTitle;
            this.label_DelayTime.Text = Resources.Common.DelayTime;

            this.btn_Confirm.Text = Resources.Common.ComfirmBtnText;
            this.btn_Cancellation.Text = Resources.Common.CancelBtnText;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        //延时时间事件
        public event MacroEventHandler MacroDelayEdit;

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            MacroEditEventArg oMacroEditEventArg = new MacroEditEventArg();
            oMacroEditEventArg.DelayTime = this.textBox_DelayTime.Text;
            // The raw text, such as the default "50", is passed unparsed, and the event is raised
            // with no null check, so a subscriber must be attached before Confirm is clicked.
            this.MacroDelayEdit(this, oMacroEditEventArg);

            this.Close();
            this.Dispose();
        }

        private void btn_Cancellation_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
    }
}
