/*
 * Loads the "settings" section of local_profile into the page's controls in ReSetUIFields, with
 * the change handlers detached. After that, any edit sets bHasChanges and calls SetButtons so
 * apply and undo show. On merge, ApplyFieldsToIni writes the controls and the confine fields into
 * local_profile before the base hands a copy back. The GUI type list depends both on gui_type_min,
 * taken from the profile, and on the language's names, so FillGUITypes runs from ReSetUIFields and
 * again from SetLanguageMode. The confine option and paddings are held in fields between
 * DialogConfineMouse and the next merge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// Settings page for the "settings" section of local_profile: the emulated controller
    /// (emulate), the GUI type (gui_type) and mouse confinement (confine_mouse, with confine_opt
    /// and the four confine_pad_* paddings edited in DialogConfineMouse).
    /// </summary>
    public class UCConfigOptions : keys2xinput_gui.UCBase
    {
        /// <summary>
        /// Entries for settings/emulate: 0 is Xbox 360, any other value the other pad.
        /// </summary>
        private static string[] emulate_desc = new string[]
        {
            "Xbox 360",
            "DualShock 4",
        };

        /// <summary>
        /// The emulate entry the profile holds, to tell whether the core needs a restart.
        /// </summary>
        private int emulate_index = 0;
        /// <summary>
        /// The first GUI type of cb_gui_type: the smallest one whose tabs can show the profile.
        /// </summary>
        private GUI_TYPE gui_type_min = GUI_TYPE.FORTNITE_BASIC;

        /// <summary>
        /// Loaded in ReSetUIFields and changed only through DialogConfineMouse. If the dialog is
        /// never opened they are written back on apply as they were read.
        /// </summary>
        private UInt32 confine_opt = 0;
        private int confine_pad_left = 0;
        private int confine_pad_right = 0;
        private int confine_pad_top = 0;
        private int confine_pad_bottom = 0;

        public UCConfigOptions()
        {
            InitializeComponent();

            ts_confine.checkedKnobColor = Color.Coral;
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            BackColor = MForm.cm_background[MForm.colorMode];

            lb_emulate.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_gui_type.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_confine.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_ComboBox(MForm, ref cb_emulate);
            K2XColor.SetColor_ComboBox(MForm, ref cb_gui_type);
            K2XColor.SetColor_BindButton(MForm, ref bt_confine);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            lb_emulate.Text = MForm.K2XLang.ConfigOptionsText.lb_emulate;
            lb_emulate.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_gui_type.Text = MForm.K2XLang.ConfigOptionsText.lb_gui_type;
            lb_gui_type.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_confine.Text = MForm.K2XLang.ConfigOptionsText.lb_confine;
            lb_confine.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_confine.Text = MForm.K2XLang.ConfigOptionsText.bt_confine;
            bt_confine.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            // The GUI type names come from the language; the first call comes before any profile.
            if (local_profile != null)
            {
                // The current type is read before FillGUITypes clears the items, so the selection
                // survives the swap of names.
                FillGUITypes(SelectedGUIType());
            }
        }

        public override void ReSetUIFields()
        {
            // Handlers are detached while the fields load, so loading does not count as a change.
            cb_emulate.SelectedIndexChanged -= cb_SelectedIndexChanged;
            ts_confine.CheckedChanged -= ts_confine_CheckedChanged;

            // Collapses the stored value to a combo index, so 0 gives 0 and any other value, such
            // as 2, gives 1.
            emulate_index = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0) ? 0 : 1;
            cb_emulate.Items.Clear();
            cb_emulate.Items.AddRange(emulate_desc);
            cb_emulate.SelectedIndex = emulate_index;

            // Must be set before FillGUITypes, which lists and indexes the types relative to it.
            gui_type_min = IniHelpers.GetIniGUITypeMinimal(ref local_profile);
            uint gui_type = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", 0);
            // A stored gui_type at or past GUI_TYPE_OUTOF_INDEX is treated as CONFIG_EXPERT.
            FillGUITypes(gui_type < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type : GUI_TYPE.CONFIG_EXPERT);

            // Any nonzero confine_mouse counts as on; ApplyFieldsToIni writes it back as 1 or 0.
            ts_confine.Checked = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "confine_mouse", 0) != 0);
            confine_opt = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "confine_opt", 0);
            confine_pad_left = IniHelpers.GetInt32Ini(ref local_profile, "settings", "confine_pad_left", 0);
            confine_pad_right = IniHelpers.GetInt32Ini(ref local_profile, "settings", "confine_pad_right", 0);
            confine_pad_top = IniHelpers.GetInt32Ini(ref local_profile, "settings", "confine_pad_top", 0);
            confine_pad_bottom = IniHelpers.GetInt32Ini(ref local_profile, "settings", "confine_pad_bottom", 0);
            // The confine options can be set up only while confinement is on.
            bt_confine.Visible = ts_confine.Checked;

            cb_emulate.SelectedIndexChanged += cb_SelectedIndexChanged;
            ts_confine.CheckedChanged += ts_confine_CheckedChanged;
        }

        /// <summary>
        /// Lists the GUI types from gui_type_min up and selects the given one; a type below
        /// gui_type_min shows as gui_type_min, which is written back on the next apply.
        /// </summary>
        private void FillGUITypes(GUI_TYPE selected)
        {
            // Indexed by the GUI_TYPE value, so this order has to follow the enum and cover every
            // value below GUI_TYPE_OUTOF_INDEX.
            string[] names = {
                MForm.K2XLang.ConfigOptionsText.gui_fortnite_basic,
                MForm.K2XLang.ConfigOptionsText.gui_fortnite_advanced,
                MForm.K2XLang.ConfigOptionsText.gui_generic,
                MForm.K2XLang.ConfigOptionsText.gui_expert,
            };

            // Detached so that filling and selecting do not count as a user change.
            cb_gui_type.SelectedIndexChanged -= cb_SelectedIndexChanged;
            cb_gui_type.Items.Clear();
            for (int t = (int)gui_type_min; t < (int)GUI_TYPE.GUI_TYPE_OUTOF_INDEX; t++)
            {
                cb_gui_type.Items.Add(names[t]);
            }
            // The list starts at gui_type_min, so the type is shifted down by it. If gui_type_min
            // is 1 and the profile asks for 0, the index is max(0, -1) = 0, the minimal type.
            cb_gui_type.SelectedIndex = Math.Max(0, (int)selected - (int)gui_type_min);
            cb_gui_type.SelectedIndexChanged += cb_SelectedIndexChanged;
        }

        private GUI_TYPE SelectedGUIType()
        {
            // Reverses the shift in FillGUITypes. With gui_type_min 1 and index 2 the type is 3.
            // An index of -1, with nothing selected, maps to gui_type_min.
            return (GUI_TYPE)((int)gui_type_min + Math.Max(0, cb_gui_type.SelectedIndex));
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                ApplyFieldsToIni();
            }

            return base.MergeChanges(ref profile_main);
        }

        /// <summary>
        /// The core takes the emulated controller only when it starts.
        /// </summary>
        public override bool NeedRestart()
        {
            // Only counts once there are changes. With emulate_index 0 and the combo on 1 this is
            // true; switching back to 0 before applying makes it false again.
            return bHasChanges && cb_emulate.SelectedIndex != emulate_index;
        }

        /// <summary>
        /// emulate is written only when the choice changed, so another nonzero value the profile
        /// holds is kept.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            if (cb_emulate.SelectedIndex != emulate_index)
            {
                // The combo index is written, so the stored value becomes 0 or 1.
                IniHelpers.SetUInt32Ini(ref local_profile, "settings", "emulate", (UInt32)cb_emulate.SelectedIndex, false);
            }
            // Always written, so a type below gui_type_min, shown as gui_type_min, is replaced
            // here.
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "gui_type", (UInt32)SelectedGUIType(), true);
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "confine_mouse", (UInt32)(ts_confine.Checked ? 1 : 0), false);
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "confine_opt", confine_opt, false);
            IniHelpers.SetInt32Ini(ref local_profile, "settings", "confine_pad_left", confine_pad_left);
            IniHelpers.SetInt32Ini(ref local_profile, "settings", "confine_pad_right", confine_pad_right);
            IniHelpers.SetInt32Ini(ref local_profile, "settings", "confine_pad_top", confine_pad_top);
            IniHelpers.SetInt32Ini(ref local_profile, "settings", "confine_pad_bottom", confine_pad_bottom);
        }

        #region events

        /// <summary>
        /// Shared by cb_emulate and cb_gui_type.
        /// </summary>
        void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        private void ts_confine_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();

            // Turning confinement off hides the configure button but keeps the confine fields,
            // which are still written on apply.
            bt_confine.Visible = ts_confine.Checked;
        }

        /// <summary>
        /// The dialog opens on the page's confine values; only OK takes the new ones.
        /// </summary>
        private void bt_confine_Click(object sender, EventArgs e)
        {
            using (DialogConfineMouse NewDialog = new DialogConfineMouse())
            {
                NewDialog.MForm = MForm;
                NewDialog.SetValues(confine_opt, confine_pad_left, confine_pad_right, confine_pad_top, confine_pad_bottom);
                if (NewDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog writes straight into the page's fields through ref; these only
                    // reach local_profile in ApplyFieldsToIni.
                    NewDialog.GetValues(ref confine_opt, ref confine_pad_left, ref confine_pad_right, ref confine_pad_top, ref confine_pad_bottom);

                    bHasChanges = true;
                    SetButtons();
                }
            }
        }

        #endregion

        #region Component Designer generated code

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
        /// Rows sit 40 px apart. The combo and toggle change handlers are not wired here but in
        /// ReSetUIFields and FillGUITypes, so nothing counts as a change before a profile is
        /// loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_emulate = new System.Windows.Forms.Label();
            this.cb_emulate = new keys2xinput_gui.FlatCombo();
            this.lb_gui_type = new System.Windows.Forms.Label();
            this.cb_gui_type = new keys2xinput_gui.FlatCombo();
            this.lb_confine = new System.Windows.Forms.Label();
            this.ts_confine = new keys2xinput_gui.ToggleSwitch();
            this.bt_confine = new keys2xinput_gui.RoundButton();
            this.SuspendLayout();
            // 
            // lb_emulate
            // 
            this.lb_emulate.Location = new System.Drawing.Point(20, 20);
            this.lb_emulate.Name = "lb_emulate";
            this.lb_emulate.Size = new System.Drawing.Size(200, 30);
            this.lb_emulate.TabIndex = 1;
            this.lb_emulate.Text = "Emulated controller";
            this.lb_emulate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_emulate
            // 
            this.cb_emulate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_emulate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_emulate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_emulate.FormattingEnabled = true;
            this.cb_emulate.Location = new System.Drawing.Point(230, 25);
            this.cb_emulate.Name = "cb_emulate";
            this.cb_emulate.Size = new System.Drawing.Size(160, 21);
            this.cb_emulate.TabIndex = 2;
            // 
            // lb_gui_type
            // 
            this.lb_gui_type.Location = new System.Drawing.Point(20, 60);
            this.lb_gui_type.Name = "lb_gui_type";
            this.lb_gui_type.Size = new System.Drawing.Size(200, 30);
            this.lb_gui_type.TabIndex = 3;
            this.lb_gui_type.Text = "Interface";
            this.lb_gui_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_gui_type
            // 
            this.cb_gui_type.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_gui_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_gui_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_gui_type.FormattingEnabled = true;
            this.cb_gui_type.Location = new System.Drawing.Point(230, 65);
            this.cb_gui_type.Name = "cb_gui_type";
            this.cb_gui_type.Size = new System.Drawing.Size(160, 21);
            this.cb_gui_type.TabIndex = 4;
            // 
            // lb_confine
            // 
            this.lb_confine.Location = new System.Drawing.Point(20, 100);
            this.lb_confine.Name = "lb_confine";
            this.lb_confine.Size = new System.Drawing.Size(200, 30);
            this.lb_confine.TabIndex = 5;
            this.lb_confine.Text = "Confine mouse";
            this.lb_confine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_confine
            // 
            this.ts_confine.BackColor = System.Drawing.Color.Transparent;
            this.ts_confine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_confine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_confine.Location = new System.Drawing.Point(230, 105);
            this.ts_confine.Name = "ts_confine";
            this.ts_confine.Size = new System.Drawing.Size(52, 21);
            this.ts_confine.TabIndex = 6;
            this.ts_confine.UseVisualStyleBackColor = false;
            // 
            // bt_confine
            // 
            this.bt_confine.BackColor = System.Drawing.Color.Transparent;
            this.bt_confine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_confine.FlatAppearance.BorderSize = 0;
            this.bt_confine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_confine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_confine.ForeColor = System.Drawing.Color.White;
            this.bt_confine.Location = new System.Drawing.Point(292, 100);
            this.bt_confine.Name = "bt_confine";
            this.bt_confine.Size = new System.Drawing.Size(98, 30);
            this.bt_confine.TabIndex = 7;
            this.bt_confine.Text = "Configure";
            this.bt_confine.UseVisualStyleBackColor = false;
            this.bt_confine.Click += new System.EventHandler(this.bt_confine_Click);
            // 
            // UCConfigOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_emulate);
            this.Controls.Add(this.cb_emulate);
            this.Controls.Add(this.lb_gui_type);
            this.Controls.Add(this.cb_gui_type);
            this.Controls.Add(this.lb_confine);
            this.Controls.Add(this.ts_confine);
            this.Controls.Add(this.bt_confine);
            this.Name = "UCConfigOptions";
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.Label lb_emulate;
        private keys2xinput_gui.FlatCombo cb_emulate;
        private System.Windows.Forms.Label lb_gui_type;
        private keys2xinput_gui.FlatCombo cb_gui_type;
        private System.Windows.Forms.Label lb_confine;
        private keys2xinput_gui.ToggleSwitch ts_confine;
        private keys2xinput_gui.RoundButton bt_confine;
    }
}
