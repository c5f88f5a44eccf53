using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// ComboBox with a flat one-pixel border.
    /// </summary>
    public class FlatCombo : ComboBox
    {
        public Color BorderColor { get; set; } = Color.Gray;
    }
}
