using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Owner-drawn list with a radio image before each item; the item equal to activated_profile
    /// shows bmp_activated_profile.
    /// </summary>
    public class ProfileListBox : ListBox
    {
        public string activated_profile = "";
        public Bitmap bmp_activated_profile;
        public Bitmap bmp_non_activated_profile;
        public int bmp_offset = 0;
        public Color selected_background_color = Color.LightGray;
    }
}
