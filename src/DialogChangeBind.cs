using System.Windows.Forms;

namespace keys2xinput_gui
{
    public class DialogChangeBind : DialogBase
    {
        public CheckBox cb_mouse = new CheckBox();
        public byte newKey = 0;
        public string newKeyString = "...";
    }
}
