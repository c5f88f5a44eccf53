/*
 * A user control that edits the "dpad" section of the profile held in local_profile: an enabled
 * flag, an SOCD mode and two key binds for each of the four directions. ReSetUIFields loads the
 * profile into the controls through InitButtons. Every edit handler sets bHasChanges and calls
 * SetButtons. MergeChanges then writes the controls back through ApplyFieldsToIni before the base
 * merge runs. Each bind is kept in its button's Tag as a boxed byte, where 0 means unbound and
 * shows as "...". Which SOCD choices are offered depends on the "settings"/"emulate" value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IniParser;
using IniParser.Model;

namespace keys2xinput_gui
{
    public class UCConfigDpad : keys2xinput_gui.UCBase
    {
        /// <summary>
        /// The control owns this tooltip itself rather than through the components container, so it
        /// is disposed from the Disposed handler below.
        /// </summary>
        ToolTip info_tooltip = new ToolTip();

        public UCConfigDpad()
        {
            // Must run first, because it creates ts_enabled and the other controls that the next
            // lines configure.
            InitializeComponent();

            // set toggleswitch's checked colour
            ts_enabled.checkedKnobColor = Color.Coral;
            // Without this handler the tooltip would outlive the control, since nothing else
            // disposes it.
            Disposed += new EventHandler(UCConfigDpad_Disposed);

            // Delays are in milliseconds, so the balloon appears 200 ms after hovering the info
            // icon.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void UCConfigDpad_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        private void UCConfigDpad_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every label and bind button takes its colours from the MForm tables, indexed by the
        /// current colorMode; the base call handles the inherited controls first.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();

            BackColor = MForm.cm_background[MForm.colorMode];

            lb_socd.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_enable.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_left.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_down.ForeColor = MForm.cm_foreground[MForm.colorMode];

            // The primary and second bind buttons get the bind colouring, and the X buttons get
            // the unbind colouring.
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_left_unbind);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_right_unbind);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_up_unbind);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_down_unbind);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        /// <summary>
        /// Only texts and right-to-left flags change here; the SOCD tooltip text is set in
        /// ReSetUIFields instead.
        /// </summary>
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            // ReSetUIFields overwrites this with the hat wording when emulate is non-zero, so the
            // label can differ from what is set here.
            lb_enable.Text = MForm.K2XLang.ConfigDpadText.lb_enable_dpad;
            lb_enable.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_up.Text = MForm.K2XLang.genericText.Up;
            lb_up.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_down.Text = MForm.K2XLang.genericText.Down;
            lb_down.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_left.Text = MForm.K2XLang.genericText.Left;
            lb_left.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_right.Text = MForm.K2XLang.genericText.Right;
            lb_right.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_info_socd.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Rebuilds all fields from local_profile, discarding on-screen edits that were not merged.
        /// </summary>
        public override void ReSetUIFields()
        {
            InitButtons();

            // An emulate value of 0 selects the three-entry SOCD list, and any other value selects
            // the two-entry list.
            bool isEmulatingXb360 = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0);

            int socd_index = (int)IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "socd", 0);

            // Detached so that clearing the items and setting SelectedIndex below do not fire the
            // handler and falsely set bHasChanges.
            cb_socd.SelectedIndexChanged -= cb_socd_SelectedIndexChanged;

            cb_socd.Items.Clear();
            // Clears the tooltip from the previous mode before the mode-specific text is attached.
            info_tooltip.RemoveAll();
            if (isEmulatingXb360)
            {
                cb_socd.Items.AddRange(socd_desc_x360);
                // Clamps to the last entry, e.g. a stored 5 shows as index 2. The clamped value
                // reaches the profile only when a later edit sets bHasChanges.
                if (socd_index > 2) { socd_index = 2; }
                lb_enable.Text = MForm.K2XLang.ConfigDpadText.lb_enable_dpad;
                info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigDpadText.tooltip_socd_dpad);
            }
            else
            {
                cb_socd.Items.AddRange(socd_desc_ds4);
                // With only two entries a stored 2 shows as 1, so a profile switched from emulate
                // 0 displays its second entry.
                if (socd_index > 1) { socd_index = 1; }
                lb_enable.Text = MForm.K2XLang.ConfigDpadText.lb_enable_hat;
                info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigDpadText.tooltip_socd_hat);
            }

            cb_socd.SelectedIndex = socd_index;

            cb_socd.SelectedIndexChanged += cb_socd_SelectedIndexChanged;
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        /// <summary>
        /// Fields are written back only when something was edited, so an untouched page leaves
        /// local_profile as loaded.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                ApplyFieldsToIni();
            }

            return base.MergeChanges(ref profile_main);
        }

        /// <summary>
        /// Each of the eight key entries is read, narrowed to a byte and stored in its button's
        /// Tag. Values above 255 keep only their low byte, e.g. 321 becomes 65. A zero byte shows
        /// "..." instead of a key description.
        /// </summary>
        void InitButtons()
        {
            UInt32 keyId;

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "left_key", 0);
            // The Tag must hold a boxed byte, because ApplyFieldsToIni unboxes it as byte and any
            // other type would throw.
            bt_edit_left_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_left_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_left_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "right_key", 0);
            bt_edit_right_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_right_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_right_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "up_key", 0);
            bt_edit_up_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_up_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_up_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "down_key", 0);
            bt_edit_down_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_down_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_down_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "left_key2", 0);
            bt_edit_left2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_left2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_left2_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "right_key2", 0);
            bt_edit_right2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_right2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_right2_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "up_key2", 0);
            bt_edit_up2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_up2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_up2_key.Text = "...";
            }

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "down_key2", 0);
            bt_edit_down2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
            {
                bt_edit_down2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            }
            else
            {
                bt_edit_down2_key.Text = "...";
            }

            // Detached while loading, so setting Checked from the profile does not count as a user
            // change.
            ts_enabled.CheckedChanged -= ts_enabled_CheckedChanged;
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "enabled", 0);
            ts_enabled.Checked = (keyId != 0);
            ts_enabled.CheckedChanged += ts_enabled_CheckedChanged;

            // The bind panel is shown only while the pad is enabled.
            pn_binds.Visible = ts_enabled.Checked;
        }

        /// <summary>
        /// Writes every field at once, including the SOCD index exactly as shown, so the clamped
        /// value from ReSetUIFields is saved here.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "enabled", ts_enabled.Checked ? 1U : 0U, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "socd", (UInt32)cb_socd.SelectedIndex, false);
            // Unboxes Tag as byte, which relies on InitButtons, the edit click and the unbind
            // handlers all storing a byte.
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "left_key", (byte)bt_edit_left_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "right_key", (byte)bt_edit_right_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "up_key", (byte)bt_edit_up_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "down_key", (byte)bt_edit_down_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "left_key2", (byte)bt_edit_left2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "right_key2", (byte)bt_edit_right2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "up_key2", (byte)bt_edit_up2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "down_key2", (byte)bt_edit_down2_key.Tag, true);
        }

        /// <summary>
        /// The position of each entry is the value stored under "socd", so reordering the entries
        /// would change what existing profiles mean.
        /// </summary>
        private static string[] socd_desc_x360 = new string[] {
            "Neutral",
            "SIP",
            "None",
        };

        /// <summary>
        /// Its entries match the first two of the three-entry list, so indices 0 and 1 mean the
        /// same in both modes.
        /// </summary>
        private static string[] socd_desc_ds4 = new string[]
        {
            "Neutral",
            "SIP",
        };

        #region events

        /// <summary>
        /// All eight edit buttons share this handler, and sender tells which bind is being changed.
        /// Any dialog result other than Cancel is taken as a new key.
        /// </summary>
        void bt_edit_key_Click(object sender, System.EventArgs e)
        {
            using (DialogChangeBind dlg = new DialogChangeBind())
            {
                dlg.MForm = MForm;
                if (dlg.ShowDialog(this) != DialogResult.Cancel)
                {
                    // The byte goes into Tag so that ApplyFieldsToIni can unbox it, and the
                    // dialog's string becomes the visible text.
                    byte new_key = dlg.newKey;
                    (sender as Button).Text = dlg.newKeyString;
                    (sender as Button).Tag = new_key;

                    // As after every edit on this page, the flag makes MergeChanges write the
                    // fields, and SetButtons is called right after.
                    bHasChanges = true;
                    SetButtons();
                }
            }
        }

        /// <summary>
        /// Fires only on user changes, because ReSetUIFields detaches it while repopulating the
        /// list.
        /// </summary>
        void cb_socd_SelectedIndexChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Hiding pn_binds also hides the SOCD selector, which sits inside it. The binds stay in
        /// their Tags and are still written on merge.
        /// </summary>
        private void ts_enabled_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();

            pn_binds.Visible = ts_enabled.Checked;
        }

        /// <summary>
        /// Each unbind button clears both the primary and the second key of its direction,
        /// resetting Tag to a byte 0 and the text to "...".
        /// </summary>
        private void bt_left_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_left_key.Text = "...";
            bt_edit_left_key.Tag = (byte)0;
            bt_edit_left2_key.Text = "...";
            bt_edit_left2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        private void bt_right_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_right_key.Text = "...";
            bt_edit_right_key.Tag = (byte)0;
            bt_edit_right2_key.Text = "...";
            bt_edit_right2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        private void bt_up_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_up_key.Text = "...";
            bt_edit_up_key.Tag = (byte)0;
            bt_edit_up2_key.Text = "...";
            bt_edit_up2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        private void bt_down_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_down_key.Text = "...";
            bt_edit_down_key.Tag = (byte)0;
            bt_edit_down2_key.Text = "...";
            bt_edit_down2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// No code here assigns it, so it stays null and the check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The enable label and toggle are placed outside pn_binds, so they stay visible when the
        /// panel is hidden. bt_apply and bt_undo come from the base and are only adjusted here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_socd = new System.Windows.Forms.ComboBox();
            this.lb_enable = new System.Windows.Forms.Label();
            this.ts_enabled = new keys2xinput_gui.ToggleSwitch();
            this.lb_socd = new System.Windows.Forms.Label();
            this.lb_info_socd = new System.Windows.Forms.Label();
            this.pn_binds = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lb_down = new System.Windows.Forms.Label();
            this.lb_up = new System.Windows.Forms.Label();
            this.lb_right = new System.Windows.Forms.Label();
            this.lb_left = new System.Windows.Forms.Label();
            this.bt_edit_left2_key = new keys2xinput_gui.RoundButton();
            this.bt_edit_right2_key = new keys2xinput_gui.RoundButton();
            this.bt_edit_down2_key = new keys2xinput_gui.RoundButton();
            this.bt_edit_up2_key = new keys2xinput_gui.RoundButton();
            this.bt_down_unbind = new keys2xinput_gui.RoundButton();
            this.bt_up_unbind = new keys2xinput_gui.RoundButton();
            this.bt_right_unbind = new keys2xinput_gui.RoundButton();
            this.bt_left_unbind = new keys2xinput_gui.RoundButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.bt_edit_down_key = new keys2xinput_gui.RoundButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bt_edit_up_key = new keys2xinput_gui.RoundButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.bt_edit_right_key = new keys2xinput_gui.RoundButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_edit_left_key = new keys2xinput_gui.RoundButton();
            this.pn_binds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_apply
            // 
            this.bt_apply.FlatAppearance.BorderSize = 0;
            // 
            // bt_undo
            // 
            this.bt_undo.FlatAppearance.BorderSize = 0;
            // 
            // cb_socd
            // 
            this.cb_socd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_socd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_socd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_socd.FormattingEnabled = true;
            this.cb_socd.Location = new System.Drawing.Point(445, 237);
            this.cb_socd.Name = "cb_socd";
            this.cb_socd.Size = new System.Drawing.Size(101, 21);
            this.cb_socd.TabIndex = 52;
            this.cb_socd.SelectedIndexChanged += new System.EventHandler(this.cb_socd_SelectedIndexChanged);
            // 
            // lb_enable
            // 
            this.lb_enable.Location = new System.Drawing.Point(0, 300);
            this.lb_enable.Name = "lb_enable";
            this.lb_enable.Size = new System.Drawing.Size(108, 40);
            this.lb_enable.TabIndex = 56;
            this.lb_enable.Text = "Enable Dpad";
            this.lb_enable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ts_enabled
            // 
            this.ts_enabled.BackColor = System.Drawing.Color.Transparent;
            this.ts_enabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_enabled.Location = new System.Drawing.Point(108, 310);
            this.ts_enabled.Name = "ts_enabled";
            this.ts_enabled.Size = new System.Drawing.Size(52, 21);
            this.ts_enabled.TabIndex = 55;
            this.ts_enabled.Text = "toggleSwitch3";
            this.ts_enabled.UseVisualStyleBackColor = false;
            this.ts_enabled.CheckedChanged += new System.EventHandler(this.ts_enabled_CheckedChanged);
            // 
            // lb_socd
            // 
            this.lb_socd.Location = new System.Drawing.Point(377, 238);
            this.lb_socd.Name = "lb_socd";
            this.lb_socd.Size = new System.Drawing.Size(56, 20);
            this.lb_socd.TabIndex = 38;
            this.lb_socd.Text = "SOCD:";
            this.lb_socd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_info_socd
            // 
            this.lb_info_socd.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_socd.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_socd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_socd.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_socd.Location = new System.Drawing.Point(357, 241);
            this.lb_info_socd.Name = "lb_info_socd";
            this.lb_info_socd.Size = new System.Drawing.Size(14, 14);
            this.lb_info_socd.TabIndex = 41;
            // 
            // pn_binds
            // 
            this.pn_binds.BackColor = System.Drawing.Color.Transparent;
            this.pn_binds.Controls.Add(this.pictureBox5);
            this.pn_binds.Controls.Add(this.lb_down);
            this.pn_binds.Controls.Add(this.lb_up);
            this.pn_binds.Controls.Add(this.lb_right);
            this.pn_binds.Controls.Add(this.lb_left);
            this.pn_binds.Controls.Add(this.bt_edit_left2_key);
            this.pn_binds.Controls.Add(this.bt_edit_right2_key);
            this.pn_binds.Controls.Add(this.bt_edit_down2_key);
            this.pn_binds.Controls.Add(this.bt_edit_up2_key);
            this.pn_binds.Controls.Add(this.lb_socd);
            this.pn_binds.Controls.Add(this.lb_info_socd);
            this.pn_binds.Controls.Add(this.bt_down_unbind);
            this.pn_binds.Controls.Add(this.cb_socd);
            this.pn_binds.Controls.Add(this.bt_up_unbind);
            this.pn_binds.Controls.Add(this.bt_right_unbind);
            this.pn_binds.Controls.Add(this.bt_left_unbind);
            this.pn_binds.Controls.Add(this.pictureBox4);
            this.pn_binds.Controls.Add(this.bt_edit_down_key);
            this.pn_binds.Controls.Add(this.pictureBox3);
            this.pn_binds.Controls.Add(this.bt_edit_up_key);
            this.pn_binds.Controls.Add(this.pictureBox2);
            this.pn_binds.Controls.Add(this.bt_edit_right_key);
            this.pn_binds.Controls.Add(this.pictureBox1);
            this.pn_binds.Controls.Add(this.bt_edit_left_key);
            this.pn_binds.Location = new System.Drawing.Point(8, 3);
            this.pn_binds.Name = "pn_binds";
            this.pn_binds.Size = new System.Drawing.Size(628, 293);
            this.pn_binds.TabIndex = 59;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::keys2xinput_gui.Properties.Resources.dpad2_100x100;
            this.pictureBox5.Location = new System.Drawing.Point(85, 71);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(100, 100);
            this.pictureBox5.TabIndex = 84;
            this.pictureBox5.TabStop = false;
            // 
            // lb_down
            // 
            this.lb_down.ForeColor = System.Drawing.Color.Black;
            this.lb_down.Location = new System.Drawing.Point(303, 125);
            this.lb_down.Name = "lb_down";
            this.lb_down.Size = new System.Drawing.Size(56, 36);
            this.lb_down.TabIndex = 83;
            this.lb_down.Text = "Down";
            this.lb_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_up
            // 
            this.lb_up.ForeColor = System.Drawing.Color.Black;
            this.lb_up.Location = new System.Drawing.Point(303, 34);
            this.lb_up.Name = "lb_up";
            this.lb_up.Size = new System.Drawing.Size(56, 36);
            this.lb_up.TabIndex = 82;
            this.lb_up.Text = "Up";
            this.lb_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_right
            // 
            this.lb_right.ForeColor = System.Drawing.Color.Black;
            this.lb_right.Location = new System.Drawing.Point(303, 170);
            this.lb_right.Name = "lb_right";
            this.lb_right.Size = new System.Drawing.Size(56, 36);
            this.lb_right.TabIndex = 81;
            this.lb_right.Text = "Right";
            this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_left
            // 
            this.lb_left.ForeColor = System.Drawing.Color.Black;
            this.lb_left.Location = new System.Drawing.Point(303, 79);
            this.lb_left.Name = "lb_left";
            this.lb_left.Size = new System.Drawing.Size(56, 36);
            this.lb_left.TabIndex = 80;
            this.lb_left.Text = "Left";
            this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_edit_left2_key
            // 
            this.bt_edit_left2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_left2_key.Location = new System.Drawing.Point(459, 81);
            this.bt_edit_left2_key.Name = "bt_edit_left2_key";
            this.bt_edit_left2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left2_key.TabIndex = 79;
            this.bt_edit_left2_key.Text = "...";
            this.bt_edit_left2_key.UseVisualStyleBackColor = false;
            this.bt_edit_left2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_right2_key
            // 
            this.bt_edit_right2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_right2_key.Location = new System.Drawing.Point(459, 172);
            this.bt_edit_right2_key.Name = "bt_edit_right2_key";
            this.bt_edit_right2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right2_key.TabIndex = 78;
            this.bt_edit_right2_key.Text = "...";
            this.bt_edit_right2_key.UseVisualStyleBackColor = false;
            this.bt_edit_right2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_down2_key
            // 
            this.bt_edit_down2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_down2_key.Location = new System.Drawing.Point(459, 127);
            this.bt_edit_down2_key.Name = "bt_edit_down2_key";
            this.bt_edit_down2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down2_key.TabIndex = 77;
            this.bt_edit_down2_key.Text = "...";
            this.bt_edit_down2_key.UseVisualStyleBackColor = false;
            this.bt_edit_down2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_up2_key
            // 
            this.bt_edit_up2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_up2_key.Location = new System.Drawing.Point(459, 36);
            this.bt_edit_up2_key.Name = "bt_edit_up2_key";
            this.bt_edit_up2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up2_key.TabIndex = 76;
            this.bt_edit_up2_key.Text = "...";
            this.bt_edit_up2_key.UseVisualStyleBackColor = false;
            this.bt_edit_up2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_down_unbind
            // 
            this.bt_down_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_down_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_down_unbind.FlatAppearance.BorderSize = 0;
            this.bt_down_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_down_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_down_unbind.Location = new System.Drawing.Point(559, 127);
            this.bt_down_unbind.Name = "bt_down_unbind";
            this.bt_down_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_down_unbind.TabIndex = 75;
            this.bt_down_unbind.Text = "X";
            this.bt_down_unbind.UseVisualStyleBackColor = false;
            this.bt_down_unbind.Click += new System.EventHandler(this.bt_down_unbind_Click);
            // 
            // bt_up_unbind
            // 
            this.bt_up_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_up_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_up_unbind.FlatAppearance.BorderSize = 0;
            this.bt_up_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_up_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_up_unbind.Location = new System.Drawing.Point(559, 36);
            this.bt_up_unbind.Name = "bt_up_unbind";
            this.bt_up_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_up_unbind.TabIndex = 74;
            this.bt_up_unbind.Text = "X";
            this.bt_up_unbind.UseVisualStyleBackColor = false;
            this.bt_up_unbind.Click += new System.EventHandler(this.bt_up_unbind_Click);
            // 
            // bt_right_unbind
            // 
            this.bt_right_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_unbind.FlatAppearance.BorderSize = 0;
            this.bt_right_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_right_unbind.Location = new System.Drawing.Point(559, 172);
            this.bt_right_unbind.Name = "bt_right_unbind";
            this.bt_right_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_right_unbind.TabIndex = 73;
            this.bt_right_unbind.Text = "X";
            this.bt_right_unbind.UseVisualStyleBackColor = false;
            this.bt_right_unbind.Click += new System.EventHandler(this.bt_right_unbind_Click);
            // 
            // bt_left_unbind
            // 
            this.bt_left_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_unbind.FlatAppearance.BorderSize = 0;
            this.bt_left_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_left_unbind.Location = new System.Drawing.Point(559, 81);
            this.bt_left_unbind.Name = "bt_left_unbind";
            this.bt_left_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_left_unbind.TabIndex = 72;
            this.bt_left_unbind.Text = "X";
            this.bt_left_unbind.UseVisualStyleBackColor = false;
            this.bt_left_unbind.Click += new System.EventHandler(this.bt_left_unbind_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::keys2xinput_gui.Properties.Resources.down;
            this.pictureBox4.Location = new System.Drawing.Point(282, 133);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 71;
            this.pictureBox4.TabStop = false;
            // 
            // bt_edit_down_key
            // 
            this.bt_edit_down_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_down_key.Location = new System.Drawing.Point(359, 127);
            this.bt_edit_down_key.Name = "bt_edit_down_key";
            this.bt_edit_down_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down_key.TabIndex = 67;
            this.bt_edit_down_key.Text = "...";
            this.bt_edit_down_key.UseVisualStyleBackColor = false;
            this.bt_edit_down_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::keys2xinput_gui.Properties.Resources.up;
            this.pictureBox3.Location = new System.Drawing.Point(282, 42);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 70;
            this.pictureBox3.TabStop = false;
            // 
            // bt_edit_up_key
            // 
            this.bt_edit_up_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_up_key.Location = new System.Drawing.Point(359, 36);
            this.bt_edit_up_key.Name = "bt_edit_up_key";
            this.bt_edit_up_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up_key.TabIndex = 66;
            this.bt_edit_up_key.Text = "...";
            this.bt_edit_up_key.UseVisualStyleBackColor = false;
            this.bt_edit_up_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::keys2xinput_gui.Properties.Resources.right;
            this.pictureBox2.Location = new System.Drawing.Point(282, 178);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 69;
            this.pictureBox2.TabStop = false;
            // 
            // bt_edit_right_key
            // 
            this.bt_edit_right_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_right_key.Location = new System.Drawing.Point(359, 172);
            this.bt_edit_right_key.Name = "bt_edit_right_key";
            this.bt_edit_right_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right_key.TabIndex = 65;
            this.bt_edit_right_key.Text = "...";
            this.bt_edit_right_key.UseVisualStyleBackColor = false;
            this.bt_edit_right_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::keys2xinput_gui.Properties.Resources.left;
            this.pictureBox1.Location = new System.Drawing.Point(282, 87);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // bt_edit_left_key
            // 
            this.bt_edit_left_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_left_key.Location = new System.Drawing.Point(359, 81);
            this.bt_edit_left_key.Name = "bt_edit_left_key";
            this.bt_edit_left_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left_key.TabIndex = 64;
            this.bt_edit_left_key.Text = "...";
            this.bt_edit_left_key.UseVisualStyleBackColor = false;
            this.bt_edit_left_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // UCConfigDpad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pn_binds);
            this.Controls.Add(this.lb_enable);
            this.Controls.Add(this.ts_enabled);
            this.Name = "UCConfigDpad";
            this.Load += new System.EventHandler(this.UCConfigDpad_Load);
            this.Controls.SetChildIndex(this.ts_enabled, 0);
            this.Controls.SetChildIndex(this.lb_enable, 0);
            this.Controls.SetChildIndex(this.pn_binds, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.pn_binds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ComboBox cb_socd;
        private System.Windows.Forms.Label lb_enable;
        /// <summary>
        /// Its checked state is stored as 1 or 0 under "enabled" and controls whether pn_binds is
        /// visible.
        /// </summary>
        private ToggleSwitch ts_enabled;
        private System.Windows.Forms.Label lb_socd;
        private System.Windows.Forms.Label lb_info_socd;
        /// <summary>
        /// Holds every bind button, the direction labels and icons, and the SOCD selector with its
        /// info icon.
        /// </summary>
        private System.Windows.Forms.Panel pn_binds;
        private RoundButton bt_down_unbind;
        private RoundButton bt_up_unbind;
        private RoundButton bt_right_unbind;
        private RoundButton bt_left_unbind;
        private System.Windows.Forms.PictureBox pictureBox4;
        private RoundButton bt_edit_down_key;
        private System.Windows.Forms.PictureBox pictureBox3;
        private RoundButton bt_edit_up_key;
        private System.Windows.Forms.PictureBox pictureBox2;
        private RoundButton bt_edit_right_key;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Like the other seven edit buttons, its Tag carries the bound key id as a byte.
        /// </summary>
        private RoundButton bt_edit_left_key;
        private RoundButton bt_edit_left2_key;
        private RoundButton bt_edit_right2_key;
        private RoundButton bt_edit_down2_key;
        private RoundButton bt_edit_up2_key;
        private System.Windows.Forms.Label lb_down;
        private System.Windows.Forms.Label lb_up;
        private System.Windows.Forms.Label lb_right;
        private System.Windows.Forms.Label lb_left;
        private System.Windows.Forms.PictureBox pictureBox5;
    }
}
