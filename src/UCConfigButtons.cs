using System;
using System.ComponentModel;
using System.Windows.Forms;

using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// Settings page for the buttons of the emulated pad: one key per button, read from and
    /// written to the "buttons" section of local_profile as &lt;button&gt;_key, and a strength
    /// (0-255) for each trigger, kept beside its key as lt_strength and rt_strength.
    /// </summary>
    public class UCConfigButtons : keys2xinput_gui.UCBase
    {
        private const uint DEFAULT_TRIGGER_STRENGTH = 255;
        /// <summary>
        /// Rows of the left column; the other buttons fill the right one.
        /// </summary>
        private const int ROWS_LEFT = 7;

        ToolTip info_tooltip = new ToolTip();

        /// <summary>
        /// The profile names of the buttons of an Xbox 360 pad, in the order of the rows. The two
        /// lists below name the same buttons for display, one per emulation type.
        /// </summary>
        private static readonly string[] button_keys = { "a", "b", "x", "y", "back", "start", "guide", "lb", "rb", "lt", "rt", "ls", "rs" };
        private static readonly string[] button_desc_x360 = { "A", "B", "X", "Y", "Back", "Start", "Guide", "LB", "RB", "LT", "RT", "LS", "RS" };
        private static readonly string[] button_desc_ds4 = { "Cross", "Circle", "Square", "Triangle", "Share", "Options", "PS", "L1", "R1", "L2", "R2", "L3", "R3" };

        public UCConfigButtons()
        {
            InitializeComponent();

            Disposed += new EventHandler(UCConfigButtons_Disposed);

            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void UCConfigButtons_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            BackColor = MForm.cm_background[MForm.colorMode];

            for (int i = 0; i < button_keys.Length; i++)
            {
                lb_buttons[i].ForeColor = MForm.cm_foreground[MForm.colorMode];
                K2XColor.SetColor_BindButton(MForm, ref bt_edit_keys[i]);
                K2XColor.SetColor_UnBindButton(MForm, ref bt_unbinds[i]);
            }
            K2XColor.SetColor_NavButton(MForm, ref bt_lt_strength);
            K2XColor.SetColor_NavButton(MForm, ref bt_rt_strength);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            foreach (Label lb in lb_buttons)
            {
                lb.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            }

            info_tooltip.RemoveAll();
            info_tooltip.SetToolTip(bt_lt_strength, MForm.K2XLang.ConfigButtonsText.tooltip_strength);
            info_tooltip.SetToolTip(bt_rt_strength, MForm.K2XLang.ConfigButtonsText.tooltip_strength);
        }

        /// <summary>
        /// Each key button's Tag holds the key as a byte (0 unbound) and each strength button's
        /// Tag the strength as a uint, as ApplyFieldsToIni unboxes them.
        /// </summary>
        public override void ReSetUIFields()
        {
            // As on the dpad tab, 0 is Xbox 360 and any other value the other pad.
            bool isEmulatingXb360 = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0);
            string[] desc = isEmulatingXb360 ? button_desc_x360 : button_desc_ds4;

            for (int i = 0; i < button_keys.Length; i++)
            {
                lb_buttons[i].Text = desc[i];
                SetKey(bt_edit_keys[i], (byte)IniHelpers.GetUInt32Ini(ref local_profile, "buttons", button_keys[i] + "_key", 0));
            }

            SetStrength(bt_lt_strength, IniHelpers.GetUInt32Ini(ref local_profile, "buttons", "lt_strength", DEFAULT_TRIGGER_STRENGTH));
            SetStrength(bt_rt_strength, IniHelpers.GetUInt32Ini(ref local_profile, "buttons", "rt_strength", DEFAULT_TRIGGER_STRENGTH));
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        /// <summary>
        /// Fields are written into local_profile only when something changed, before the base class
        /// merges it into the main profile.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                ApplyFieldsToIni();
            }

            return base.MergeChanges(ref profile_main);
        }

        private static void SetKey(Button bt, byte key)
        {
            bt.Tag = key;
            bt.Text = K2XCommon.GetKeyDescription(key);
        }

        /// <summary>
        /// Values past 255 are shown and kept as 255, the strongest the dialog offers.
        /// </summary>
        private static void SetStrength(Button bt, uint strength)
        {
            strength = Math.Min(strength, DEFAULT_TRIGGER_STRENGTH);
            bt.Tag = strength;
            bt.Text = (strength * 100 / 255) + "%";
        }

        private void ApplyFieldsToIni()
        {
            for (int i = 0; i < button_keys.Length; i++)
            {
                IniHelpers.SetUInt32Ini(ref local_profile, "buttons", button_keys[i] + "_key", (byte)bt_edit_keys[i].Tag, true);
            }
            IniHelpers.SetUInt32Ini(ref local_profile, "buttons", "lt_strength", (uint)bt_lt_strength.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "buttons", "rt_strength", (uint)bt_rt_strength.Tag, true);
        }

        #region events

        /// <summary>
        /// Shared click handler for every key button, as on the dpad tab.
        /// </summary>
        void bt_edit_key_Click(object sender, System.EventArgs e)
        {
            using (DialogChangeBind NewDialog = new DialogChangeBind())
            {
                NewDialog.MForm = MForm;
                if (NewDialog.ShowDialog(this) != DialogResult.Cancel)
                {
                    (sender as Button).Text = NewDialog.newKeyString;
                    (sender as Button).Tag = NewDialog.newKey;

                    bHasChanges = true;
                    SetButtons();
                }
            }
        }

        /// <summary>
        /// The unbind button's Tag is the row of the key it clears.
        /// </summary>
        private void bt_unbind_Click(object sender, EventArgs e)
        {
            SetKey(bt_edit_keys[(int)(sender as Button).Tag], 0);

            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// The dialog opens on the trigger's current strength; only OK takes its new value.
        /// </summary>
        private void bt_strength_Click(object sender, EventArgs e)
        {
            using (DialogTriggerStrength NewDialog = new DialogTriggerStrength())
            {
                NewDialog.MForm = MForm;
                NewDialog.SetTriggerValue((uint)(sender as Button).Tag);
                if (NewDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetStrength(sender as Button, NewDialog.GetTriggerValue());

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
        /// One row per button (label, key, unbind) in two columns; the triggers' rows add their
        /// strength button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_buttons = new System.Windows.Forms.Label[button_keys.Length];
            this.bt_edit_keys = new keys2xinput_gui.RoundButton[button_keys.Length];
            this.bt_unbinds = new keys2xinput_gui.RoundButton[button_keys.Length];
            this.SuspendLayout();
            for (int i = 0; i < button_keys.Length; i++)
            {
                int x = i < ROWS_LEFT ? 20 : 330;
                int y = 20 + (i % ROWS_LEFT) * 40;
                this.lb_buttons[i] = new System.Windows.Forms.Label();
                this.lb_buttons[i].Location = new System.Drawing.Point(x, y);
                this.lb_buttons[i].Name = "lb_" + button_keys[i];
                this.lb_buttons[i].Size = new System.Drawing.Size(80, 30);
                this.lb_buttons[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.bt_edit_keys[i] = NewButton("bt_edit_" + button_keys[i] + "_key", x + 85, y, 98, "...", this.bt_edit_key_Click);
                this.bt_unbinds[i] = NewButton("bt_" + button_keys[i] + "_unbind", x + 188, y, 30, "X", this.bt_unbind_Click);
                this.bt_unbinds[i].Tag = i;
                this.Controls.Add(this.lb_buttons[i]);
                this.Controls.Add(this.bt_edit_keys[i]);
                this.Controls.Add(this.bt_unbinds[i]);
            }
            int lt = Array.IndexOf(button_keys, "lt");
            int rt = Array.IndexOf(button_keys, "rt");
            this.bt_lt_strength = NewButton("bt_lt_strength", this.bt_unbinds[lt].Right + 5, this.bt_unbinds[lt].Top, 60, "100%", this.bt_strength_Click);
            this.bt_rt_strength = NewButton("bt_rt_strength", this.bt_unbinds[rt].Right + 5, this.bt_unbinds[rt].Top, 60, "100%", this.bt_strength_Click);
            this.Controls.Add(this.bt_lt_strength);
            this.Controls.Add(this.bt_rt_strength);
            // 
            // UCConfigButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UCConfigButtons";
            this.ResumeLayout(false);
        }

        private static keys2xinput_gui.RoundButton NewButton(string name, int x, int y, int width, string text, System.EventHandler click)
        {
            keys2xinput_gui.RoundButton bt = new keys2xinput_gui.RoundButton();
            bt.BackColor = System.Drawing.Color.Transparent;
            bt.Cursor = System.Windows.Forms.Cursors.Hand;
            bt.FlatAppearance.BorderSize = 0;
            bt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bt.ForeColor = System.Drawing.Color.White;
            bt.Location = new System.Drawing.Point(x, y);
            bt.Name = name;
            bt.Size = new System.Drawing.Size(width, 30);
            bt.Text = text;
            bt.UseVisualStyleBackColor = false;
            bt.Click += click;
            return bt;
        }
        #endregion
        private System.Windows.Forms.Label[] lb_buttons;
        private keys2xinput_gui.RoundButton[] bt_edit_keys;
        private keys2xinput_gui.RoundButton[] bt_unbinds;
        private keys2xinput_gui.RoundButton bt_lt_strength;
        private keys2xinput_gui.RoundButton bt_rt_strength;
    }
}
