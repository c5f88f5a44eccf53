using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Owner-drawn list with a radio image before each item; the item equal to activated_profile
    /// shows bmp_activated_profile. The designers set DrawMode to OwnerDrawFixed.
    /// </summary>
    public class ProfileListBox : ListBox
    {
        public string activated_profile = "";
        public Bitmap bmp_activated_profile;
        public Bitmap bmp_non_activated_profile;
        public int bmp_offset = 0;
        public Color selected_background_color = Color.LightGray;

        /// <summary>
        /// Image at bmp_offset from the leading edge (the right one for right-to-left), centred
        /// in the row, then the text.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool bSelected = (e.State & DrawItemState.Selected) != 0;
            using (SolidBrush brush = new SolidBrush(bSelected ? selected_background_color : BackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            string text = GetItemText(Items[e.Index]);
            Bitmap bmp = text == activated_profile ? bmp_activated_profile : bmp_non_activated_profile;
            bool bRTL = RightToLeft == RightToLeft.Yes;
            Rectangle textRect = e.Bounds;
            int lead = bmp_offset;
            if (bmp != null)
            {
                int x = bRTL ? e.Bounds.Right - bmp_offset - bmp.Width : e.Bounds.X + bmp_offset;
                e.Graphics.DrawImage(bmp, x, e.Bounds.Y + (e.Bounds.Height - bmp.Height) / 2, bmp.Width, bmp.Height);
                lead += bmp.Width + bmp_offset;
            }
            textRect.Width -= lead;
            if (!bRTL)
            {
                textRect.X += lead;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (bRTL)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            TextRenderer.DrawText(e.Graphics, text, Font, textRect, ForeColor, flags);
            base.OnDrawItem(e);
        }
    }
}
