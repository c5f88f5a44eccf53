/*
 * Lets the user choose the app hotkey as one key plus any mix of Alt, Ctrl and Shift. On load it
 * reads the stored values through K2XRegistry, then fills the key button, the three toggles and
 * the summary label from them. Picking a key opens DialogChangeBind, and flipping a toggle
 * rebuilds the modifier mask. Either change enables the Ok button and leaves the result in the
 * public hotkeyMod and hotkey fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
	/*
	 * Dialog to modify the app HotKey.
	 */
	public partial class DialogChangeHotKey : DialogBase
	{
		/// <summary>
		/// Bitmask of FSPlugin MOD_ flags. These defaults, Alt with key '0', hold only until the
		/// registry values replace them on load.
		/// </summary>
		public int hotkeyMod = FSPlugin.MOD_ALT;
        public int hotkey = (int)'0';

		public DialogChangeHotKey()
		{
			InitializeComponent();
			ts_alt.checkedKnobColor = Color.Coral;
			ts_ctrl.checkedKnobColor = Color.Coral;
			ts_shift.checkedKnobColor = Color.Coral;
		}

		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad(e);
			// The real load work runs here, after base.OnLoad, because the designer-wired Load
			// handler is empty.
			DialogChangeHotKey_Load2();
		}

		private void DialogChangeHotKey_Load(object sender, EventArgs e)
		{
		}

        private void DialogChangeHotKey_Load2()
		{
            K2XRegistry.GetHotKeyValues(ref hotkeyMod, ref hotkey);

			//Init the button hotkey dynamically according to the HotKey value
			//converted to Key
			bt_hotkey.Text = K2XCommon.GetKeyDescription((byte) hotkey);

			//Update the toggle buttons
			ts_alt.CheckedChanged -= ts_CheckedChanged;
			ts_ctrl.CheckedChanged -= ts_CheckedChanged;
			ts_shift.CheckedChanged -= ts_CheckedChanged;
			// The handlers are detached around these assignments so that setting the stored state
			// does not run ts_CheckedChanged and enable Ok. A toggle is checked when its bit is
			// set, e.g. a mask of MOD_ALT|MOD_SHIFT checks Alt and Shift.
			ts_alt.Checked = ((hotkeyMod & FSPlugin.MOD_ALT) == FSPlugin.MOD_ALT);
			ts_ctrl.Checked = ((hotkeyMod & FSPlugin.MOD_CONTROL) == FSPlugin.MOD_CONTROL);
			ts_shift.Checked = ((hotkeyMod & FSPlugin.MOD_SHIFT) == FSPlugin.MOD_SHIFT);
			ts_alt.CheckedChanged += ts_CheckedChanged;
			ts_ctrl.CheckedChanged += ts_CheckedChanged;
			ts_shift.CheckedChanged += ts_CheckedChanged;

			//Create the text to show the current hotkey
			updateTextHotKey();
		}

		public override void SetColorMode ()
		{
			base.SetColorMode();
			
			// colorMode indexes the theme colour tables held by the main form.
			label1.ForeColor = MForm.cm_foreground[MForm.colorMode];
			label2.ForeColor = MForm.cm_foreground[MForm.colorMode];
			label3.ForeColor = MForm.cm_foreground[MForm.colorMode];
			lb_complete_hotkey.ForeColor = MForm.cm_foreground[MForm.colorMode];

			K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
			K2XColor.SetColor_NavButton(MForm, ref bt_save);
			K2XColor.SetColor_BindButton(MForm, ref bt_hotkey);
		}


		public override void SetFontMode()
		{
			base.SetFontMode();
		}


		public override void SetLanguageMode ()
		{
			base.SetLanguageMode();
			this.Text = MForm.K2XLang.DialogHotKeyText.lb_title;
			bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
			bt_cancel.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
			bt_save.Text = MForm.K2XLang.genericText.Save;
			bt_save.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

		/// <summary>
		/// Parts always follow Alt, Ctrl, Shift order; Ctrl and Shift on gives "CTRL + SHIFT +
		/// 'K'", with K the key's description.
		/// </summary>
		private void updateTextHotKey()
		{
			//Generate a string that shows the complete hotkey (for info only)
			String hotkeyText = "";
			if (ts_alt.Checked) hotkeyText += "ALT + ";
			if (ts_ctrl.Checked) hotkeyText += "CTRL + ";
			if (ts_shift.Checked) hotkeyText += "SHIFT + ";
			hotkeyText += "'" + K2XCommon.GetKeyDescription((byte) hotkey) + "'";
			lb_complete_hotkey.Text = hotkeyText;
		}

		/*
		 * Events
		 */
		void bt_hotkey_Click(object sender, EventArgs e)
		{
			using (DialogChangeBind dlg = new DialogChangeBind())
			{
				dlg.MForm = MForm;
				// Hides the mouse option so that only a key can be picked.
				dlg.cb_mouse.Visible = false;
				// On cancel, hotkey, the label and the Ok button all stay unchanged.
				if (dlg.ShowDialog(this) == DialogResult.Cancel)
					return;
				hotkey = dlg.newKey;
				bt_hotkey.Text = K2XCommon.GetKeyDescription((byte) hotkey);
			}

			//Update the text and and the save button
			updateTextHotKey();
			bt_save.Enabled = true;
		}

		void ts_CheckedChanged(object sender, EventArgs e)
		{
			//Update the HotKey modifier
			hotkeyMod = 0;
			if (ts_alt.Checked) hotkeyMod |= FSPlugin.MOD_ALT;
			if (ts_ctrl.Checked) hotkeyMod |= FSPlugin.MOD_CONTROL;
			if (ts_shift.Checked) hotkeyMod |= FSPlugin.MOD_SHIFT;
			// At least one modifier must remain. If clearing this switch leaves the mask at zero,
			// it is checked again, which raises CheckedChanged once more and rebuilds the mask
			// with its flag.
			if (hotkeyMod == 0) (sender as ToggleSwitch).Checked = true;

			//Update the text and and the save button
			updateTextHotKey();
			bt_save.Enabled = true;
		}
	}
}
