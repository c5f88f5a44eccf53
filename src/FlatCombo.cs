using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// ComboBox with a flat one-pixel border in BorderColor and a flat drop-down arrow in
    /// ForeColor, drawn over the control's own frame and button after each WM_PAINT (a WM_PAINT
    /// override, not OnPaint, as the native Windows combo box never calls OnPaint; Mono also
    /// routes its painting through WndProc).
    /// </summary>
    public class FlatCombo : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private Color borderColor = Color.Gray;

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                int bw = SystemInformation.VerticalScrollBarWidth;
                int cx = Width - 1 - bw / 2, cy = Height / 2;
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                using (Pen inner = new Pen(BackColor))
                using (SolidBrush back = new SolidBrush(BackColor))
                using (SolidBrush fore = new SolidBrush(ForeColor))
                {
                    g.FillRectangle(back, Width - 1 - bw, 1, bw, Height - 2);
                    g.FillPolygon(fore, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    g.DrawRectangle(inner, 1, 1, Width - 3, Height - 3);
                }
            }
        }
    }
}
