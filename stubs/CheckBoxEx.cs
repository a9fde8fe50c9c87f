// Stand-in for the outside control library CSharpWin, which no package registry serves: a
// CheckBox whose box is drawn in BaseColor. Only the member that the forms use is here.
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    public class CheckBoxEx : CheckBox
    {
        private Color _baseColor = Color.FromArgb(51, 161, 224);

        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(0, (Height - 13) / 2, 12, 12);
            using (SolidBrush back = new SolidBrush(Parent != null ? Parent.BackColor : BackColor))
                e.Graphics.FillRectangle(back, box);
            using (Pen pen = new Pen(_baseColor))
                e.Graphics.DrawRectangle(pen, box);
            if (Checked)
            {
                using (SolidBrush mark = new SolidBrush(_baseColor))
                    e.Graphics.FillRectangle(mark, box.X + 3, box.Y + 3, box.Width - 5, box.Height - 5);
            }
        }
    }
}
