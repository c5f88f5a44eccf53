/*
 * Lets the user pick a trigger strength from 0 to 255 with a slider, showing it as a percentage
 * above. The caller seeds it with SetTriggerValue and reads it back with GetTriggerValue after the
 * Next button, whose designer DialogResult is OK, closes the dialog.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class DialogTriggerStrength : DialogBase
    {
        public DialogTriggerStrength()
        {
            InitializeComponent();
        }

        private void DialogTriggerStrength_Load(object sender, EventArgs e)
        {

        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            lb_strength.ForeColor = MForm.cm_foreground[MForm.colorMode];
            sl_strength.TickColor = MForm.cm_foreground_non_selected[MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_next);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            this.Text = MForm.K2XLang.DialogTriggerText.lb_title;

            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            bt_next.Text = MForm.K2XLang.genericText.Next;
            bt_next.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
        }

        private void sl_strength_ValueChanged(object sender, EventArgs e)
        {
            // Scales 0–255 to a percentage; for example, 128 gives 128 / 255 * 100 = 50.20.
            float value = ((float)sl_strength.Value / 255f) * 100;
            // The fixed en-US format keeps a dot as the decimal separator in every language.
            lb_strength.Text = value.ToString("0.00", new CultureInfo("en-US").NumberFormat) + "%";
        }

        public uint GetTriggerValue()
        {
            // The slider's range is 0 to 255, so the decimal value fits in a uint.
            return (uint)sl_strength.Value;
        }

        public void SetTriggerValue(uint strength)
        {
            sl_strength.Value = strength;
        }
    }
}
