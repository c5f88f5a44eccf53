using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IniParser.Model;
using IniParser.Parser;

namespace keys2xinput_gui
{
    /// <summary>
    /// Settings page that shows the whole of local_profile as text to edit; the text is read back
    /// into the profile when it is merged.
    /// </summary>
    public class UCConfigExpert : keys2xinput_gui.UCBase
    {
        /// <summary>
        /// settings/emulate as the profile holds it, to tell whether the core needs a restart.
        /// </summary>
        private uint emulate_loaded = 0;

        public UCConfigExpert()
        {
            InitializeComponent();
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            BackColor = MForm.cm_background[MForm.colorMode];

            tb_profile.BackColor = MForm.cm_background[MForm.colorMode];
            tb_profile.ForeColor = MForm.cm_foreground[MForm.colorMode];
        }

        /// <summary>
        /// The text keeps its fixed-width family and follows the font size.
        /// </summary>
        public override void SetFontMode()
        {
            base.SetFontMode();

            tb_profile.Font = new Font(tb_profile.Font.FontFamily, MForm.customFontSize + 1.0f, tb_profile.Font.Style, tb_profile.Font.Unit, 0);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
        }

        public override void ReSetUIFields()
        {
            // Detached so loading the text does not count as a change.
            tb_profile.TextChanged -= tb_profile_TextChanged;
            emulate_loaded = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);
            tb_profile.Text = local_profile.ToString();
            tb_profile.TextChanged += tb_profile_TextChanged;
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        /// <summary>
        /// The edited text replaces local_profile only when it parses. Otherwise the error is
        /// shown, nothing is merged and the text stays in the page to be mended.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                try
                {
                    local_profile = new IniDataParser().Parse(tb_profile.Text);
                }
                catch (Exception e01)
                {
                    string message = e01.Message.Replace(" - IniParser version: 2.5.2.0", "");
                    MessageBox.Show(this, MForm.K2XLang.ConfigExpertText.msg_err_parse + "\n\n" + message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return base.MergeChanges(ref profile_main);
        }

        /// <summary>
        /// As on the options tab, a change of the emulated controller needs the core restarted.
        /// Text that does not parse changes nothing.
        /// </summary>
        public override bool NeedRestart()
        {
            if (!bHasChanges)
            {
                return false;
            }
            try
            {
                IniData edited = new IniDataParser().Parse(tb_profile.Text);
                return IniHelpers.GetUInt32Ini(ref edited, "settings", "emulate", 0) != emulate_loaded;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region events

        private void tb_profile_TextChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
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
            this.tb_profile = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tb_profile
            // 
            this.tb_profile.AcceptsTab = true;
            this.tb_profile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_profile.Font = new System.Drawing.Font("Courier New", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_profile.Location = new System.Drawing.Point(10, 10);
            this.tb_profile.Multiline = true;
            this.tb_profile.Name = "tb_profile";
            this.tb_profile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_profile.Size = new System.Drawing.Size(620, 286);
            this.tb_profile.TabIndex = 1;
            this.tb_profile.WordWrap = false;
            // 
            // UCConfigExpert
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tb_profile);
            this.Name = "UCConfigExpert";
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.TextBox tb_profile;
    }
}
