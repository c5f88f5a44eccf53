using System;
using System.Drawing;
using System.Windows.Forms;
using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// A settings tab. MainForm calls OnInitOnce once, then OnSetProfile with its edit copy of
    /// the profile; the tab edits local_profile and flags bHasChanges. Apply and undo go back to
    /// MainForm.SettingsApplyChange and SettingsCancelChange, which call MergeChanges and
    /// OnSetProfile again.
    /// </summary>
    public class UCBase : UserControl
    {
        public MainForm MForm;
        public IniData local_profile;
        protected bool bHasChanges = false;
        protected RoundButton bt_apply;
        protected RoundButton bt_undo;

        public UCBase()
        {
            bt_apply = new RoundButton();
            bt_undo = new RoundButton();
            SuspendLayout();
            foreach (RoundButton bt in new RoundButton[] { bt_undo, bt_apply })
            {
                bt.BackColor = Color.Transparent;
                bt.Cursor = Cursors.Hand;
                bt.FlatStyle = FlatStyle.Flat;
                bt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                bt.Size = new Size(100, 32);
                bt.UseVisualStyleBackColor = false;
                bt.Visible = false;
                bt.Enabled = false;
            }
            bt_undo.Name = "bt_undo";
            bt_undo.Text = "Undo";
            bt_undo.Location = new Point(424, 302);
            bt_undo.Click += new EventHandler(bt_undo_Click);
            bt_apply.Name = "bt_apply";
            bt_apply.Text = "Apply";
            bt_apply.Location = new Point(530, 302);
            bt_apply.Click += new EventHandler(bt_apply_Click);
            AutoScaleMode = AutoScaleMode.Inherit;
            Size = new Size(640, 340);
            Controls.Add(bt_undo);
            Controls.Add(bt_apply);
            ResumeLayout(false);
        }

        /// <summary>
        /// SetChildIndex(control, -1) moves the control to the end, as the tabs expect; Mono's
        /// own collection refuses -1.
        /// </summary>
        private class UCControlCollection : ControlCollection
        {
            public UCControlCollection(Control owner) : base(owner) { }

            public override void SetChildIndex(Control child, int newIndex)
            {
                base.SetChildIndex(child, newIndex < 0 ? Count - 1 : newIndex);
            }
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new UCControlCollection(this);
        }

        public virtual void OnInitOnce(MainForm mf)
        {
            MForm = mf;
            SetColorMode();
            SetFontMode();
            SetLanguageMode();
        }

        /// <summary>
        /// Takes a copy of the profile, so edits stay in the tab until they are merged.
        /// </summary>
        public virtual void OnSetProfile(ref IniData profile)
        {
            local_profile = (IniData)profile.Clone();
            bHasChanges = false;
            SetGUIType();
            ReSetUIFields();
            SetButtons();
        }

        /// <summary>
        /// Hands the tab's copy back when it holds changes; returns whether it did.
        /// </summary>
        public virtual bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                profile_main = (IniData)local_profile.Clone();
            }
            return bHasChanges;
        }

        public virtual bool NeedRestart()
        {
            return false;
        }

        public virtual void UnLoad()
        {
        }

        public virtual void ReSetUIFields()
        {
        }

        public virtual void SetGUIType()
        {
        }

        /// <summary>
        /// Apply and undo are shown, and usable, only while there are changes.
        /// </summary>
        protected virtual void SetButtons()
        {
            bt_apply.Visible = bHasChanges;
            bt_apply.Enabled = bHasChanges;
            bt_undo.Visible = bHasChanges;
            bt_undo.Enabled = bHasChanges;
            if (bHasChanges)
            {
                Controls.SetChildIndex(bt_apply, 0);
                Controls.SetChildIndex(bt_undo, 0);
            }
        }

        public virtual void SetColorMode()
        {
            BackColor = MForm.cm_background[MForm.colorMode];
            ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_apply);
            K2XColor.SetColor_NavButton(MForm, ref bt_undo);
        }

        public virtual void SetFontMode()
        {
            Font = new Font(Font.FontFamily, MForm.customFontSize, Font.Style, Font.Unit, 0);
        }

        public virtual void SetLanguageMode()
        {
            bt_apply.Text = MForm.K2XLang.genericText.Apply;
            bt_apply.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_undo.Text = MForm.K2XLang.genericText.Undo;
            bt_undo.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        private void bt_apply_Click(object sender, EventArgs e)
        {
            MForm.SettingsApplyChange();
        }

        private void bt_undo_Click(object sender, EventArgs e)
        {
            MForm.SettingsCancelChange();
        }
    }
}
