/*
 * A two-step dialog for choosing how a new profile is built. Step one shows the five choices in
 * pbox_choices. Picking index 4 makes Next switch to step two, which hides the list and shows
 * three numeric fields (0 to 32767) that callers read through the public nup_ fields. Any other
 * choice, or Next in step two, closes the dialog with OK, and the caller reads the choice through
 * GetResultSelectedIndex. SetLanguageMode refills the list with translated texts and keeps the
 * current selection.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class DialogNewProfile : DialogBase
    {
        /// <summary>
        /// Order matters: index 4 is the choice that leads to step two. SetLanguageMode overwrites
        /// each entry with its translated text.
        /// </summary>
        string[] new_choices = new string[] 
        { 
            "No run delay", "Medium", "Strong", "Single key strafes", "Convert from V1 values"
        };

        public DialogNewProfile()
        {
            InitializeComponent();
            pbox_choices.bmp_offset = 4;
            // Hiding the NumericUpDown's first child control leaves only the text part visible.
            nup_strafes.Controls[0].Visible = false;
            nup_diag_up.Controls[0].Visible = false;
            nup_diag_down.Controls[0].Visible = false;
            // The dialog always opens on the list of choices.
            SetStepOne(true);
        }

        private void DialogNewProfile_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// True shows only the list; false shows the strafe and diagonal fields and the explanatory
        /// label, and switches the title and button text for the final step.
        /// </summary>
        private void SetStepOne(bool bStep1)
        {
            pbox_choices.Visible = bStep1;
            pn_cover_buttons.Visible = !bStep1;
            lb_strafes.Visible = !bStep1;
            lb_diag_up.Visible = !bStep1;
            lb_diag_down.Visible = !bStep1;
            nup_strafes.Visible = !bStep1;
            nup_diag_up.Visible = !bStep1;
            nup_diag_down.Visible = !bStep1;
            lb_v1.Visible = !bStep1;
            if (!bStep1)
            {
                this.Text = MForm.K2XLang.DialogNewProfileText.lb_title_v1;
                InvalidateTitle();
                bt_next.Text = MForm.K2XLang.genericText.Save;
                nup_strafes.Focus();
                // Selects the first four characters, which covers all of the default 8192, so
                // typing replaces it.
                nup_strafes.Select(0, 4);
            }
        }

        /// <summary>
        /// Returns -1 if nothing is selected. After step two this is still 4, because the list is
        /// only hidden, not cleared.
        /// </summary>
        public int GetResultSelectedIndex()
        {
            return pbox_choices.SelectedIndex;
        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_next);
            // The selected-item background is set to the normal background colour.
            pbox_choices.selected_background_color = MForm.cm_background[MForm.colorMode];
            pbox_choices.BackColor = MForm.cm_background[MForm.colorMode];
            pbox_choices.ForeColor = MForm.cm_foreground[MForm.colorMode];
            // Light mode gets the light icons; every other mode gets the dark ones.
            pbox_choices.bmp_activated_profile = (MForm.colorMode == CM.Light)
                                                    ? Properties.Resources.icons8_radioON_lmode_16
                                                    : Properties.Resources.icons8_radioON_dmode_16;
            pbox_choices.bmp_non_activated_profile = (MForm.colorMode == CM.Light)
                                                    ? Properties.Resources.icons8_radioOFF_lmode_16
                                                    : Properties.Resources.icons8_radioOFF_dmode_16;
            lb_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diag_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diag_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_v1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            nup_strafes.BackColor = MForm.cm_background[MForm.colorMode];
            nup_diag_up.BackColor = MForm.cm_background[MForm.colorMode];
            nup_diag_down.BackColor = MForm.cm_background[MForm.colorMode];
            nup_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            nup_diag_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            nup_diag_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            this.Text = MForm.K2XLang.DialogNewProfileText.lb_title;

            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            bt_next.Text = MForm.K2XLang.genericText.Save;
            bt_next.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;

            // Items.Clear resets SelectedIndex to -1, so the index is saved first and restored
            // after the refill. On the first call there is none, so item 0 is chosen. Setting the
            // index raises SelectedIndexChanged, which marks the new translated string as
            // activated and may replace the Save text set above with Next.
            int previous_index = pbox_choices.SelectedIndex;
            new_choices[0] = MForm.K2XLang.DialogNewProfileText.choice_0;
            new_choices[1] = MForm.K2XLang.DialogNewProfileText.choice_1;
            new_choices[2] = MForm.K2XLang.DialogNewProfileText.choice_2;
            new_choices[3] = MForm.K2XLang.DialogNewProfileText.choice_3;
            new_choices[4] = MForm.K2XLang.DialogNewProfileText.choice_4;
            pbox_choices.Items.Clear();
            pbox_choices.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            pbox_choices.Items.AddRange(new_choices);
            if (previous_index == -1)
            {
                pbox_choices.SelectedIndex = 0;
            }
            else
            {
                pbox_choices.SelectedIndex = previous_index;
            }

            lb_strafes.Text = MForm.K2XLang.DialogNewProfileText.lb_strafes;
            lb_strafes.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_diag_up.Text = MForm.K2XLang.genericText.Diag_up;
            lb_diag_up.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_diag_down.Text = MForm.K2XLang.genericText.Diag_down;
            lb_diag_down.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_v1.Text = MForm.K2XLang.DialogNewProfileText.lb_v1;
            lb_v1.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Ignores -1, which occurs while the items are being cleared.
        /// </summary>
        private void pbox_choices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pbox_choices.SelectedIndex != -1)
            {
                // Stores the item text, so it must be refreshed whenever the texts change, as
                // SetLanguageMode does through this handler.
                pbox_choices.activated_profile = pbox_choices.SelectedItem as string;
                pbox_choices.Invalidate();
                // Only index 4 has a further step, so it shows Next; the others finish here and
                // show Save.
                if (pbox_choices.SelectedIndex != 4)
                {
                    bt_next.Text = MForm.K2XLang.genericText.Save;
                }
                else
                {
                    bt_next.Text = MForm.K2XLang.genericText.Next;
                }
            }
        }

        /// <summary>
        /// In step one, index 4 moves to step two without closing the dialog. Any other case sets
        /// DialogResult to OK, which closes a dialog shown with ShowDialog. In step two the list is
        /// hidden, so the click always lands here.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            if (pbox_choices.Visible)
            {
                if (pbox_choices.SelectedIndex == 4)
                {
                    SetStepOne(false);
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }
    }
}
