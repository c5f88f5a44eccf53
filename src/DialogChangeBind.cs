/*
 * Turns the next key press, or a mouse click on the key field, into a bind choice. ProcessCmdKey
 * and lb_key_MouseDown both pass the key to SetCapturedKey, which stores it, shows its description
 * and enables Ok. bt_ok_Click then copies it to the public fields, while the buttons' DialogResult
 * values close the dialog. DialogBase.OnLoad calls the colour and language overrides, so MForm
 * must be set first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Captures the key to bind: the next key pressed is shown and, after Ok, returned as newKey
    /// (its virtual-key code) and newKeyString (its description). With cb_mouse checked, a mouse
    /// button clicked on the key field is taken instead. Cancel returns DialogResult.Cancel and
    /// leaves both as they were.
    /// </summary>
    public class DialogChangeBind : DialogBase
    {
        public byte newKey = 0;
        public string newKeyString = "...";

        private System.ComponentModel.IContainer components = null;
        private Label lb_press;
        private Label lb_key;
        public CheckBox cb_mouse;
        private RoundButton bt_cancel;
        private RoundButton bt_ok;
        /// <summary>
        /// Kept apart from newKey so that a key caught before Cancel never reaches the public
        /// result.
        /// </summary>
        private byte capturedKey = 0;

        public DialogChangeBind()
        {
            InitializeComponent();
        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            lb_press.ForeColor = MForm.cm_foreground[MForm.colorMode];
            // Uses the other mode's palette (1 - colorMode), so the key field stands out inverted
            // against the dialog; this needs colorMode to be 0 or 1.
            lb_key.BackColor = MForm.cm_background[1 - MForm.colorMode];
            lb_key.ForeColor = MForm.cm_foreground[1 - MForm.colorMode];
            cb_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_ok);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            Text = MForm.K2XLang.DialogChangeBindText.lb_title;
            lb_press.Text = MForm.K2XLang.DialogChangeBindText.lb_press;
            lb_press.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            cb_mouse.Text = MForm.K2XLang.DialogChangeBindText.cb_mouse;
            cb_mouse.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_ok.Text = MForm.K2XLang.genericText.Ok;
            bt_ok.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Shows the key and lets Ok return it.
        /// </summary>
        public void SetCapturedKey(byte key)
        {
            capturedKey = key;
            lb_key.Text = K2XCommon.GetKeyDescription(key);
            bt_ok.Enabled = true;
        }

        /// <summary>
        /// Every key, Tab, Enter and Esc included, is taken as the key to bind instead of moving
        /// the focus or pressing a button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Masking removes the modifier flags and keeps the virtual-key code, so Ctrl+A becomes
            // 65, and Shift pressed alone becomes its own code, 16.
            byte key = (byte)(keyData & Keys.KeyCode);
            // keyData with no key part, only modifier bits, falls through to normal handling.
            if (key == 0)
                return base.ProcessCmdKey(ref msg, keyData);
            SetCapturedKey(key);
            return true;
        }

        private void lb_key_MouseDown(object sender, MouseEventArgs e)
        {
            if (!cb_mouse.Checked)
                return;
            // Other buttons leave the captured key unchanged.
            switch (e.Button)
            {
                case MouseButtons.Left: SetCapturedKey((byte)Keys.LButton); break;
                case MouseButtons.Right: SetCapturedKey((byte)Keys.RButton); break;
                case MouseButtons.Middle: SetCapturedKey((byte)Keys.MButton); break;
                case MouseButtons.XButton1: SetCapturedKey((byte)Keys.XButton1); break;
                case MouseButtons.XButton2: SetCapturedKey((byte)Keys.XButton2); break;
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // Ok is enabled only by SetCapturedKey, so capturedKey here is always a key that was
            // captured and never its starting 0.
            newKey = capturedKey;
            newKeyString = K2XCommon.GetKeyDescription(capturedKey);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 177-pixel client height includes the 30-pixel title strip, leaving 147 for
        /// pn_container; the buttons end at 135 (106 + 29).
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_press = new Label();
            this.lb_key = new Label();
            this.cb_mouse = new CheckBox();
            this.bt_cancel = new RoundButton();
            this.bt_ok = new RoundButton();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_press);
            this.pn_container.Controls.Add(this.lb_key);
            this.pn_container.Controls.Add(this.cb_mouse);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_ok);
            // 
            // lb_press
            // 
            this.lb_press.Location = new Point(13, 6);
            this.lb_press.Name = "lb_press";
            this.lb_press.Size = new Size(296, 24);
            this.lb_press.Text = "Press the key to bind";
            this.lb_press.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lb_key
            // 
            this.lb_key.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lb_key.Location = new Point(61, 34);
            this.lb_key.Name = "lb_key";
            this.lb_key.Size = new Size(200, 40);
            this.lb_key.Text = "...";
            this.lb_key.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_key.MouseDown += new MouseEventHandler(this.lb_key_MouseDown);
            // 
            // cb_mouse
            // 
            this.cb_mouse.Cursor = Cursors.Hand;
            this.cb_mouse.Location = new Point(13, 80);
            this.cb_mouse.Name = "cb_mouse";
            this.cb_mouse.Size = new Size(296, 22);
            this.cb_mouse.TabStop = false;
            this.cb_mouse.Text = "Mouse button";
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = Color.Transparent;
            this.bt_cancel.Cursor = Cursors.Hand;
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.FlatAppearance.BorderSize = 0;
            this.bt_cancel.FlatStyle = FlatStyle.Flat;
            this.bt_cancel.Location = new Point(153, 106);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(75, 29);
            this.bt_cancel.TabStop = false;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = false;
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = Color.Transparent;
            this.bt_ok.Cursor = Cursors.Hand;
            this.bt_ok.DialogResult = DialogResult.OK;
            this.bt_ok.Enabled = false;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = FlatStyle.Flat;
            this.bt_ok.Location = new Point(234, 106);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(75, 29);
            this.bt_ok.TabStop = false;
            this.bt_ok.Text = "Ok";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            // 
            // DialogChangeBind
            // 
            this.ClientSize = new Size(322, 177);
            this.Name = "DialogChangeBind";
            this.Text = "Press a key";
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
