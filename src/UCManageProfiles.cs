using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using IniParser;
using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// Profile manager page: lists the .ini and .k2x files of the profiles folder with the active
    /// one marked, activates the selected one, creates new ones from the presets of
    /// DialogNewProfile and imports profile files. It edits no profile, so apply and undo stay
    /// hidden.
    /// </summary>
    public class UCManageProfiles : keys2xinput_gui.UCBase
    {
        /// <summary>
        /// Left stick angles of presets 0 to 3 of DialogNewProfile, in degrees clockwise from up:
        /// strafes, diagonal up, diagonal down. All lie inside the FORTNITE_BASIC slider ranges of
        /// the bundled profile they are written into.
        /// </summary>
        private static readonly float[,] preset_angles = new float[,]
        {
            { 90.0f, 63.0f, 135.0f }, // No run delay
            { 87.0f, 67.0f, 130.0f }, // Medium
            { 84.0f, 72.0f, 125.0f }, // Strong
            { 80.0f, 63.0f, 135.0f }, // Single key strafes
        };

        public UCManageProfiles()
        {
            InitializeComponent();
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            BackColor = MForm.cm_background[MForm.colorMode];

            // The selection is a shade away from the background; the radio image marks the active one.
            pbox_profiles.selected_background_color = SimpleColorTransforms.TransformBrightness(MForm.cm_background[MForm.colorMode],
                SimpleColorTransforms.ColorTransformMode.Clamped, (MForm.colorMode == CM.Light) ? 0.85f : 3.0f);
            pbox_profiles.BackColor = MForm.cm_background[MForm.colorMode];
            pbox_profiles.ForeColor = MForm.cm_foreground[MForm.colorMode];
            pbox_profiles.bmp_activated_profile = (MForm.colorMode == CM.Light)
                                                    ? Properties.Resources.icons8_radioON_lmode_16
                                                    : Properties.Resources.icons8_radioON_dmode_16;
            pbox_profiles.bmp_non_activated_profile = (MForm.colorMode == CM.Light)
                                                    ? Properties.Resources.icons8_radioOFF_lmode_16
                                                    : Properties.Resources.icons8_radioOFF_dmode_16;
            pbox_profiles.Invalidate();
            lb_new_name.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_new_name.BackColor = MForm.cm_background[MForm.colorMode];
            tb_new_name.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_NavButton(MForm, ref bt_activate);
            K2XColor.SetColor_NavButton(MForm, ref bt_import);
            K2XColor.SetColor_NavButton(MForm, ref bt_new);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            bt_activate.Text = MForm.K2XLang.ManageProfilesText.bt_activate;
            bt_activate.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_import.Text = MForm.K2XLang.ManageProfilesText.bt_import;
            bt_import.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_new.Text = MForm.K2XLang.ManageProfilesText.bt_new;
            bt_new.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_new_name.Text = MForm.K2XLang.ManageProfilesText.lb_new_name;
            lb_new_name.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            pbox_profiles.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Runs again after every profile load (MainForm cancels pending edits first), so the
        /// list follows the folder and the active profile.
        /// </summary>
        public override void ReSetUIFields()
        {
            FillProfileList(pbox_profiles.SelectedItem as string);
        }

        /// <summary>
        /// Lists the profile files by file name and selects the one named select, or the active
        /// one when select is null. Only a file of the profiles folder can be marked active.
        /// </summary>
        private void FillProfileList(string select)
        {
            string folder = K2XFolder.GetProfilesFolder();
            List<string> names = new List<string>();
            foreach (string pattern in new string[] { "*.ini", "*.k2x" })
            {
                foreach (string file in Directory.GetFiles(folder, pattern))
                {
                    names.Add(Path.GetFileName(file));
                }
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);

            string active = Path.GetFileName(MForm.core_config);
            pbox_profiles.activated_profile = SamePath(Path.Combine(folder, active), MForm.core_config) ? active : "";
            pbox_profiles.Items.Clear();
            pbox_profiles.Items.AddRange(names.ToArray());
            pbox_profiles.SelectedIndex = pbox_profiles.Items.IndexOf(select ?? pbox_profiles.activated_profile);
            pbox_profiles.Invalidate();
        }

        private static bool SamePath(string a, string b)
        {
            try
            {
                return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Makes the selected profile the active one; MainForm keeps this page open and shows
        /// the profile's name in the title.
        /// </summary>
        public void SetupActivateSelected()
        {
            string name = pbox_profiles.SelectedItem as string;
            if (name == null)
                return;

            if (MForm.LoadNewProfile(Path.Combine(K2XFolder.GetProfilesFolder(), name)))
            {
                FillProfileList(name);
            }
        }

        /// <summary>
        /// Copies a profile file into the profiles folder, replacing a file of the same name, and
        /// selects it. False, with a message, when it can't be read as a profile or copied.
        /// </summary>
        public bool SetupImportProfile(string path)
        {
            try
            {
                new FileIniDataParser().ReadFile(path, Encoding.ASCII);
                string name = Path.GetFileName(path);
                string dest = Path.Combine(K2XFolder.GetProfilesFolder(), name);
                // A file of the profiles folder is only selected; copying it onto itself throws.
                if (!SamePath(path, dest))
                {
                    File.Copy(path, dest, true);
                }
                FillProfileList(name);
            }
            catch (Exception e01)
            {
                string text = MForm.K2XLang.ManageProfilesText.lb_err_import + ":\n" + path + "\n\n" + e01.Message;
                MessageBox.Show(this, text, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new profile's name must be a file name that no profile of the folder has yet; false,
        /// with a message, otherwise.
        /// </summary>
        private bool CheckNewName(string name)
        {
            string folder = K2XFolder.GetProfilesFolder();
            string text = null;
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                text = MForm.K2XLang.ManageProfilesText.lb_err_name;
            }
            else if (File.Exists(Path.Combine(folder, name + ".ini")) || File.Exists(Path.Combine(folder, name + ".k2x")))
            {
                text = MForm.K2XLang.ManageProfilesText.lb_err_name_taken;
            }

            if (text != null)
            {
                MessageBox.Show(this, text, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes name.ini into the profiles folder: the bundled k2x profile with the left stick
        /// angles of the preset the dialog picked, or of the V1 values it was given, and selects
        /// it. False, with a message, when it can't be written.
        /// </summary>
        public bool SetupNewProfile(string name, DialogNewProfile dialog)
        {
            string path = Path.Combine(K2XFolder.GetProfilesFolder(), name + ".ini");
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                string shipped = Path.Combine(K2XFolder.GetShippedProfilesFolder(), K2XFolder.DEFAULT_PROFILE + ".ini");
                IniData profile = parser.ReadFile(shipped, Encoding.ASCII);

                int index = dialog.GetResultSelectedIndex();
                float strafes, diag_up, diag_down;
                if (index == 4)
                {
                    // V1 kept each direction's y deflection (up positive) with x at full: angle = atan2(32767, y).
                    strafes = V1Angle((float)dialog.nup_strafes.Value);
                    diag_up = V1Angle((float)dialog.nup_diag_up.Value);
                    diag_down = V1Angle(-(float)dialog.nup_diag_down.Value);
                    // The advanced sliders hold the angles of V1's default values.
                    IniHelpers.SetUInt32Ini(ref profile, "settings", "gui_type", (uint)GUI_TYPE.FORTNITE_ADVANCED);
                }
                else
                {
                    index = Math.Max(index, 0);
                    strafes = preset_angles[index, 0];
                    diag_up = preset_angles[index, 1];
                    diag_down = preset_angles[index, 2];
                }
                IniHelpers.SetThumbStickValues(ref profile, true, false, strafes, diag_up, diag_down, 100.0f);
                parser.WriteFile(path, profile, Encoding.ASCII);
            }
            catch (Exception e01)
            {
                MessageBox.Show(this, e01.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            tb_new_name.Text = "";
            FillProfileList(Path.GetFileName(path));
            return true;
        }

        /// <summary>
        /// The angle, in degrees clockwise from up, of a V1 stick position.
        /// </summary>
        private static float V1Angle(float y)
        {
            return (float)(Math.Atan2(32767.0, y) * 180.0 / Math.PI);
        }

        #region events

        private void bt_activate_Click(object sender, EventArgs e)
        {
            SetupActivateSelected();
        }

        /// <summary>
        /// The name is checked before the dialog opens, so a refused name costs no choices.
        /// </summary>
        private void bt_new_Click(object sender, EventArgs e)
        {
            string name = tb_new_name.Text.Trim();
            if (!CheckNewName(name))
                return;

            using (DialogNewProfile NewDialog = new DialogNewProfile())
            {
                NewDialog.MForm = MForm;
                if (NewDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetupNewProfile(name, NewDialog);
                }
            }
        }

        /// <summary>
        /// An imported profile becomes the active one, as one dropped on the window does.
        /// </summary>
        private void bt_import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = MForm.K2XLang.ManageProfilesText.lb_profile_files + " (*.ini, *.k2x)|*.ini;*.k2x";
                if (ofd.ShowDialog(this) == DialogResult.OK && SetupImportProfile(ofd.FileName))
                {
                    SetupActivateSelected();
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

        private void InitializeComponent()
        {
            this.pbox_profiles = new keys2xinput_gui.ProfileListBox();
            this.bt_activate = new keys2xinput_gui.RoundButton();
            this.bt_import = new keys2xinput_gui.RoundButton();
            this.lb_new_name = new System.Windows.Forms.Label();
            this.tb_new_name = new System.Windows.Forms.TextBox();
            this.bt_new = new keys2xinput_gui.RoundButton();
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
            // pbox_profiles
            // 
            this.pbox_profiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pbox_profiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pbox_profiles.FormattingEnabled = true;
            this.pbox_profiles.IntegralHeight = false;
            this.pbox_profiles.ItemHeight = 25;
            this.pbox_profiles.Location = new System.Drawing.Point(24, 16);
            this.pbox_profiles.Name = "pbox_profiles";
            this.pbox_profiles.Size = new System.Drawing.Size(390, 308);
            this.pbox_profiles.TabIndex = 0;
            this.pbox_profiles.bmp_offset = 4;
            // 
            // bt_activate
            // 
            this.bt_activate.BackColor = System.Drawing.Color.Transparent;
            this.bt_activate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_activate.FlatAppearance.BorderSize = 0;
            this.bt_activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_activate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_activate.Location = new System.Drawing.Point(440, 16);
            this.bt_activate.Name = "bt_activate";
            this.bt_activate.Size = new System.Drawing.Size(176, 32);
            this.bt_activate.TabIndex = 1;
            this.bt_activate.Text = "Activate";
            this.bt_activate.UseVisualStyleBackColor = false;
            this.bt_activate.Click += new System.EventHandler(this.bt_activate_Click);
            // 
            // bt_import
            // 
            this.bt_import.BackColor = System.Drawing.Color.Transparent;
            this.bt_import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_import.FlatAppearance.BorderSize = 0;
            this.bt_import.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_import.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_import.Location = new System.Drawing.Point(440, 58);
            this.bt_import.Name = "bt_import";
            this.bt_import.Size = new System.Drawing.Size(176, 32);
            this.bt_import.TabIndex = 2;
            this.bt_import.Text = "Import...";
            this.bt_import.UseVisualStyleBackColor = false;
            this.bt_import.Click += new System.EventHandler(this.bt_import_Click);
            // 
            // lb_new_name
            // 
            this.lb_new_name.Location = new System.Drawing.Point(440, 236);
            this.lb_new_name.Name = "lb_new_name";
            this.lb_new_name.Size = new System.Drawing.Size(176, 20);
            this.lb_new_name.TabIndex = 3;
            this.lb_new_name.Text = "Name of the new profile:";
            this.lb_new_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_new_name
            // 
            this.tb_new_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_new_name.Location = new System.Drawing.Point(440, 258);
            this.tb_new_name.MaxLength = 64;
            this.tb_new_name.Name = "tb_new_name";
            this.tb_new_name.Size = new System.Drawing.Size(176, 20);
            this.tb_new_name.TabIndex = 4;
            // 
            // bt_new
            // 
            this.bt_new.BackColor = System.Drawing.Color.Transparent;
            this.bt_new.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_new.FlatAppearance.BorderSize = 0;
            this.bt_new.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_new.Location = new System.Drawing.Point(440, 288);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(176, 32);
            this.bt_new.TabIndex = 5;
            this.bt_new.Text = "New...";
            this.bt_new.UseVisualStyleBackColor = false;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // UCManageProfiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbox_profiles);
            this.Controls.Add(this.bt_activate);
            this.Controls.Add(this.bt_import);
            this.Controls.Add(this.lb_new_name);
            this.Controls.Add(this.tb_new_name);
            this.Controls.Add(this.bt_new);
            this.Name = "UCManageProfiles";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private ProfileListBox pbox_profiles;
        private RoundButton bt_activate;
        private RoundButton bt_import;
        private System.Windows.Forms.Label lb_new_name;
        private System.Windows.Forms.TextBox tb_new_name;
        private RoundButton bt_new;
    }
}
