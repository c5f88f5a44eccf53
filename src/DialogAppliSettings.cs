/*
 * Shows and edits the program's global options: start as administrator, hotkey sound, update
 * checks, the hotkey and the interface language. When the dialog loads, it copies the current
 * values from MForm and K2XRegistry into the controls. While it does so it detaches each change
 * handler, so filling the controls writes nothing back and restarts nothing. After that, each user
 * change goes to K2XRegistry, MForm or both, and some changes also reach the core process through
 * K2XCoreClient. SetColorMode and SetLanguageMode restyle and retranslate the controls.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace keys2xinput_gui
{
    public class DialogAppliSettings : DialogBase
    {
        private System.ComponentModel.IContainer components = null;
        private RoundButton bt_check;
        private ToggleSwitch ts_start_admin;
        private RoundButton bt_change_hotkey;
        private Label lb_admin;
        private ToggleSwitch ts_hotkey_sound_enabled;
        private Label lb_sound;
        private ToggleSwitch ts_auto_update;
        private Label lb_updates;
        private Label lb_info_hotkey;
        private Label lb_info_start_as_admin;
        private Label lb_language;
        private Label lb_translation_by;
        private FlatCombo cb_language;

        /// <summary>
        /// One tooltip serves both info icons. It is not added to components, so it is released by
        /// the Disposed handler instead.
        /// </summary>
        ToolTip info_tooltip = new ToolTip();

        public DialogAppliSettings()
        {
            InitializeComponent();

            this.Disposed += new EventHandler(DialogAppliSettings_Disposed);

            // Knob colour the switch shows when it is on.
            ts_start_admin.checkedKnobColor = System.Drawing.Color.Coral;
            ts_hotkey_sound_enabled.checkedKnobColor = System.Drawing.Color.Coral;
            ts_auto_update.checkedKnobColor = System.Drawing.Color.Coral;

            // Both delays are in milliseconds, so the tip appears 200 ms after hovering over an
            // info icon.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void DialogAppliSettings_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The controls are filled only after the base load handling has run.
            DialogAppliSettings_Load2();
        }
        private void DialogAppliSettings_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only the first character is uppercased and the rest are left as they are, so "deutsch"
        /// becomes "Deutsch". A null or empty input returns an empty string.
        /// </summary>
        public static string FirstLetterToUpperCase(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            char[] a = s.ToCharArray();
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }
        private void DialogAppliSettings_Load2()
        {
            /* START AS ADMIN */
            ts_start_admin.CheckedChanged -= ts_start_admin_CheckedChanged;
            // The handler is detached around this assignment because ts_start_admin_CheckedChanged
            // would close the core and possibly the main form.
            ts_start_admin.Checked = MForm.core_as_admin;
            ts_start_admin.CheckedChanged += ts_start_admin_CheckedChanged;

            /* CHECK FOR PROGRAM UPDATES */
            ts_auto_update.CheckedChanged -= ts_auto_update_CheckedChanged;
            ts_auto_update.Checked = MForm.auto_update;
            ts_auto_update.CheckedChanged += ts_auto_update_CheckedChanged;

            /* CHECK FOR HOTKEY SOUND ENABLED */
            ts_hotkey_sound_enabled.CheckedChanged -= ts_hotkey_sound_enabled_CheckedChanged;
            ts_hotkey_sound_enabled.Checked = K2XRegistry.GetHotKeySound();
            ts_hotkey_sound_enabled.CheckedChanged += ts_hotkey_sound_enabled_CheckedChanged;

            /* LANGUAGE */
            cb_language.SelectedIndexChanged -= cb_language_SelectedIndexChanged;

            // Stays 0 when the current language code matches no supported entry, so the first
            // language is selected.
            int nSelIdx = 0;
            int nCounter = 0;
            foreach (string lang in MForm.K2XLangSupported)
            {
                CultureInfo ci = new CultureInfo(lang);
                // Items are added in the same order as K2XLangSupported, so an item's index is
                // also its index in that list. For "de" the text is "Deutsch (German)".
                string language = FirstLetterToUpperCase(ci.NativeName) + " (" + FirstLetterToUpperCase(ci.EnglishName) + ")";
                cb_language.Items.Add(language);

                if (MForm.K2XLang.ISO_639_1 == lang)
                {
                    nSelIdx = nCounter;
                }
                nCounter++;
            }

            // The handler is still detached here, so opening the dialog does not call
            // OnLanguageChanged.
            cb_language.SelectedIndex = nSelIdx;

            cb_language.SelectedIndexChanged += cb_language_SelectedIndexChanged;
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            // The foreground colour is looked up by the current colour mode.
            lb_admin.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_sound.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_updates.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_language.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_translation_by.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_ComboBox(MForm, ref cb_language);

            K2XColor.SetColor_NavButton(MForm, ref bt_change_hotkey);
            K2XColor.SetColor_NavButton(MForm, ref bt_check);
        }
        public override void SetFontMode()
        {
            base.SetFontMode();

        }
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            info_tooltip.SetToolTip(lb_info_start_as_admin, MForm.K2XLang.DialogSettingsText.tooltip_start_as_admin);
            info_tooltip.SetToolTip(lb_info_hotkey, MForm.K2XLang.DialogSettingsText.tooltip_hotkey);

            // Each control is set right to left only when the current language is flagged RTL.
            lb_info_start_as_admin.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_hotkey.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.Text = MForm.K2XLang.DialogSettingsText.lb_title;

            bt_change_hotkey.Text = MForm.K2XLang.DialogSettingsText.bt_hotkey;
            bt_change_hotkey.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_check.Text = MForm.K2XLang.DialogSettingsText.bt_check;
            bt_check.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_admin.Text = MForm.K2XLang.DialogSettingsText.lb_admin;
            lb_admin.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_sound.Text = MForm.K2XLang.DialogSettingsText.lb_sound;
            lb_sound.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_updates.Text = MForm.K2XLang.DialogSettingsText.lb_updates;
            lb_updates.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_language.Text = MForm.K2XLang.DialogSettingsText.lb_language;
            lb_language.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_translation_by.Text = MForm.K2XLang.translation_by;
            lb_translation_by.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /* GLOBAL SETTINGS EVENTS */
        private void ts_start_admin_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the switch on saves the setting and closes the core. When
            // CheckForAdminPrivileges returns true, the main form is closed.
            if (ts_start_admin.Checked)
            {
                MForm.core_as_admin = true;
                K2XRegistry.SetRunAsAdminValue(MForm.core_as_admin);
                K2XCoreClient.CloseCore(MForm.core_hWnd);

                if (K2XCommon.CheckForAdminPrivileges(MForm.core_as_admin, false))
                {
                    MForm.Close();
                }
                else
                {
                    // Stays on when already elevated; off when the elevation was refused.
                    MForm.core_as_admin = K2XCommon.IsElevated();
                    // The corrected value is saved again before the core is restarted from the GUI
                    // and the status display is refreshed.
                    K2XRegistry.SetRunAsAdminValue(MForm.core_as_admin);
                    K2XCoreClient.StartCoreFromGUI(MForm);
                    MForm.OnCoreStatusChanged_GUI();

                    // The switch is changed to match the actual state without re-entering this
                    // handler.
                    ts_start_admin.CheckedChanged -= ts_start_admin_CheckedChanged;
                    ts_start_admin.Checked = MForm.core_as_admin;
                    ts_start_admin.CheckedChanged += ts_start_admin_CheckedChanged;
                }
            }
            else
            {
                // Turning the switch off saves false, closes the core, informs the user, and then
                // closes the main form.
                MForm.core_as_admin = false;
                K2XRegistry.SetRunAsAdminValue(MForm.core_as_admin);
                K2XCoreClient.CloseCore(MForm.core_hWnd);

                MessageBox.Show(MForm, MForm.K2XLang.DialogSettingsText.msg_admin_drop, MForm.K2XLang.genericText.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                MForm.Close();
            }
        }

        private void ts_hotkey_sound_enabled_CheckedChanged(object sender, EventArgs e)
        {
            // This setting is stored only in the registry, with no in-memory copy on MForm.
            K2XRegistry.SetHotKeySound(ts_hotkey_sound_enabled.Checked);
        }

        private void ts_auto_update_CheckedChanged(object sender, EventArgs e)
        {
            // Kept both in MForm and in the registry, so the running program and later starts
            // agree.
            MForm.auto_update = ts_auto_update.Checked;
            K2XRegistry.SetAutoUpdate(ts_auto_update.Checked);
        }

        private void bt_change_hotkey_Click(object sender, EventArgs e)
        {
            using (DialogChangeHotKey fr = new DialogChangeHotKey())
            {
                fr.MForm = MForm;

                // Only Cancel discards the choice; any other result saves the new modifier and
                // key.
                if (fr.ShowDialog(this) == DialogResult.Cancel)
                    return;

                K2XRegistry.SetHotKeyValues(fr.hotkeyMod, fr.hotkey);

                // The core is told to reload its configuration after the registry write, so it
                // sees the new hotkey.
                K2XCoreClient.SetCoreUpdateConfig(MForm.core_hWnd);
            }
        }
        private void bt_update_Click(object sender, EventArgs e)
        {
            MForm.update.forced_UpdateCheck();
            // The button is hidden after a forced check, so each opening of the dialog allows one
            // manual check.
            bt_check.Visible = false;
        }

        private void cb_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is mapped back to a language code through the same list that
            // filled the combo box.
            MForm.OnLanguageChanged(MForm.K2XLangSupported[cb_language.SelectedIndex]);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only during explicit disposal and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the CheckedChanged and SelectedIndexChanged handlers that
        /// DialogAppliSettings_Load2 later detaches while it fills the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_check = new RoundButton();
            this.ts_hotkey_sound_enabled = new ToggleSwitch();
            this.lb_sound = new Label();
            this.ts_start_admin = new ToggleSwitch();
            this.bt_change_hotkey = new RoundButton();
            this.lb_admin = new Label();
            this.ts_auto_update = new ToggleSwitch();
            this.lb_updates = new Label();
            this.lb_info_start_as_admin = new Label();
            this.lb_info_hotkey = new Label();
            this.lb_language = new Label();
            this.lb_translation_by = new Label();
            this.cb_language = new FlatCombo();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.cb_language);
            this.pn_container.Controls.Add(this.lb_translation_by);
            this.pn_container.Controls.Add(this.lb_language);
            this.pn_container.Controls.Add(this.lb_info_hotkey);
            this.pn_container.Controls.Add(this.lb_info_start_as_admin);
            this.pn_container.Controls.Add(this.ts_auto_update);
            this.pn_container.Controls.Add(this.lb_updates);
            this.pn_container.Controls.Add(this.ts_hotkey_sound_enabled);
            this.pn_container.Controls.Add(this.lb_sound);
            this.pn_container.Controls.Add(this.bt_check);
            this.pn_container.Controls.Add(this.ts_start_admin);
            this.pn_container.Controls.Add(this.bt_change_hotkey);
            this.pn_container.Controls.Add(this.lb_admin);
            this.pn_container.Size = new System.Drawing.Size(407, 215);
            // 
            // bt_check
            // 
            this.bt_check.BackColor = System.Drawing.Color.Transparent;
            this.bt_check.Cursor = Cursors.Hand;
            this.bt_check.FlatAppearance.BorderSize = 0;
            this.bt_check.FlatStyle = FlatStyle.Flat;
            this.bt_check.Location = new System.Drawing.Point(251, 100);
            this.bt_check.Name = "bt_check";
            this.bt_check.Size = new System.Drawing.Size(144, 38);
            this.bt_check.TabIndex = 47;
            this.bt_check.Text = "Check Now";
            this.bt_check.UseVisualStyleBackColor = false;
            this.bt_check.Click += new EventHandler(this.bt_update_Click);
            // 
            // ts_hotkey_sound_enabled
            // 
            this.ts_hotkey_sound_enabled.BackColor = System.Drawing.Color.Transparent;
            this.ts_hotkey_sound_enabled.Cursor = Cursors.Hand;
            this.ts_hotkey_sound_enabled.FlatStyle = FlatStyle.Flat;
            this.ts_hotkey_sound_enabled.Location = new System.Drawing.Point(174, 60);
            this.ts_hotkey_sound_enabled.Name = "ts_hotkey_sound_enabled";
            this.ts_hotkey_sound_enabled.Size = new System.Drawing.Size(54, 24);
            this.ts_hotkey_sound_enabled.TabIndex = 40;
            this.ts_hotkey_sound_enabled.Text = "toggleSwitch2";
            this.ts_hotkey_sound_enabled.UseVisualStyleBackColor = false;
            this.ts_hotkey_sound_enabled.CheckedChanged += new EventHandler(this.ts_hotkey_sound_enabled_CheckedChanged);
            // 
            // lb_sound
            // 
            this.lb_sound.Location = new System.Drawing.Point(17, 54);
            this.lb_sound.Name = "lb_sound";
            this.lb_sound.Size = new System.Drawing.Size(150, 36);
            this.lb_sound.TabIndex = 41;
            this.lb_sound.Text = "Hotkey sound";
            this.lb_sound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_start_admin
            // 
            this.ts_start_admin.BackColor = System.Drawing.Color.Transparent;
            this.ts_start_admin.Cursor = Cursors.Hand;
            this.ts_start_admin.FlatStyle = FlatStyle.Flat;
            this.ts_start_admin.Location = new System.Drawing.Point(174, 15);
            this.ts_start_admin.Name = "ts_start_admin";
            this.ts_start_admin.Size = new System.Drawing.Size(54, 24);
            this.ts_start_admin.TabIndex = 27;
            this.ts_start_admin.Text = "toggleSwitch1";
            this.ts_start_admin.UseVisualStyleBackColor = false;
            this.ts_start_admin.CheckedChanged += new EventHandler(this.ts_start_admin_CheckedChanged);
            // 
            // bt_change_hotkey
            // 
            this.bt_change_hotkey.BackColor = System.Drawing.Color.Transparent;
            this.bt_change_hotkey.Cursor = Cursors.Hand;
            this.bt_change_hotkey.FlatAppearance.BorderSize = 0;
            this.bt_change_hotkey.FlatStyle = FlatStyle.Flat;
            this.bt_change_hotkey.Location = new System.Drawing.Point(251, 54);
            this.bt_change_hotkey.Name = "bt_change_hotkey";
            this.bt_change_hotkey.Size = new System.Drawing.Size(144, 38);
            this.bt_change_hotkey.TabIndex = 39;
            this.bt_change_hotkey.Text = "Change HotKey";
            this.bt_change_hotkey.UseVisualStyleBackColor = false;
            this.bt_change_hotkey.Click += new EventHandler(this.bt_change_hotkey_Click);
            // 
            // lb_admin
            // 
            this.lb_admin.Location = new System.Drawing.Point(17, 8);
            this.lb_admin.Name = "lb_admin";
            this.lb_admin.Size = new System.Drawing.Size(150, 36);
            this.lb_admin.TabIndex = 29;
            this.lb_admin.Text = "Start as Administrator";
            this.lb_admin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_auto_update
            // 
            this.ts_auto_update.BackColor = System.Drawing.Color.Transparent;
            this.ts_auto_update.Cursor = Cursors.Hand;
            this.ts_auto_update.FlatStyle = FlatStyle.Flat;
            this.ts_auto_update.Location = new System.Drawing.Point(174, 106);
            this.ts_auto_update.Name = "ts_auto_update";
            this.ts_auto_update.Size = new System.Drawing.Size(54, 24);
            this.ts_auto_update.TabIndex = 48;
            this.ts_auto_update.Text = "toggleSwitch2";
            this.ts_auto_update.UseVisualStyleBackColor = false;
            this.ts_auto_update.CheckedChanged += new EventHandler(this.ts_auto_update_CheckedChanged);
            // 
            // lb_updates
            // 
            this.lb_updates.Location = new System.Drawing.Point(17, 98);
            this.lb_updates.Name = "lb_updates";
            this.lb_updates.Size = new System.Drawing.Size(150, 40);
            this.lb_updates.TabIndex = 49;
            this.lb_updates.Text = "Check for program updates";
            this.lb_updates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_info_start_as_admin
            // 
            this.lb_info_start_as_admin.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_start_as_admin.Cursor = Cursors.Help;
            this.lb_info_start_as_admin.FlatStyle = FlatStyle.Flat;
            this.lb_info_start_as_admin.Image = keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_start_as_admin.Location = new System.Drawing.Point(232, 21);
            this.lb_info_start_as_admin.Name = "lb_info_start_as_admin";
            this.lb_info_start_as_admin.Size = new System.Drawing.Size(14, 14);
            this.lb_info_start_as_admin.TabIndex = 50;
            // 
            // lb_info_hotkey
            // 
            this.lb_info_hotkey.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_hotkey.Cursor = Cursors.Help;
            this.lb_info_hotkey.FlatStyle = FlatStyle.Flat;
            this.lb_info_hotkey.Image = keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_hotkey.Location = new System.Drawing.Point(232, 66);
            this.lb_info_hotkey.Name = "lb_info_hotkey";
            this.lb_info_hotkey.Size = new System.Drawing.Size(14, 14);
            this.lb_info_hotkey.TabIndex = 51;
            // 
            // lb_language
            // 
            this.lb_language.Location = new System.Drawing.Point(17, 144);
            this.lb_language.Name = "lb_language";
            this.lb_language.Size = new System.Drawing.Size(150, 36);
            this.lb_language.TabIndex = 52;
            this.lb_language.Text = "Language settings";
            this.lb_language.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_translation_by
            // 
            this.lb_translation_by.Location = new System.Drawing.Point(171, 176);
            this.lb_translation_by.Name = "lb_translation_by";
            this.lb_translation_by.Size = new System.Drawing.Size(224, 36);
            this.lb_translation_by.TabIndex = 54;
            this.lb_translation_by.Text = "label1";
            this.lb_translation_by.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_language
            // 
            this.cb_language.BorderColor = System.Drawing.Color.Blue;
            this.cb_language.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_language.FlatStyle = FlatStyle.Flat;
            this.cb_language.FormattingEnabled = true;
            this.cb_language.Location = new System.Drawing.Point(173, 153);
            this.cb_language.Name = "cb_language";
            this.cb_language.Size = new System.Drawing.Size(221, 21);
            this.cb_language.TabIndex = 55;
            this.cb_language.SelectedIndexChanged += new EventHandler(this.cb_language_SelectedIndexChanged);
            // 
            // DialogAppliSettings
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(407, 245);
            this.Name = "DialogAppliSettings";
            this.Text = "Global Settings";
            this.Load += new EventHandler(this.DialogAppliSettings_Load);
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
