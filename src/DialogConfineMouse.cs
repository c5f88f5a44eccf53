/*
 * Edits mouse-confinement settings: four toggle switches stand for bits 1, 2, 4 and 8 of a packed
 * option word, and four numeric boxes hold left, right, top and bottom padding. A caller loads the
 * current settings with SetValues, shows the dialog, then reads the edited settings back with
 * GetValues. Any change the user makes sets a shared flag, and SetButtons uses that flag to show
 * or hide Ok and Cancel. SetButtons also shows the padding panel only while the padding switch is
 * on. Colours, fonts and texts come from MForm through the base-class overrides.
 */
using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
public class DialogConfineMouse : DialogBase
{
    /// <summary>
    /// Set to true on the first user edit and never cleared here, so Ok and Cancel stay hidden
    /// until something changes and then stay visible.
    /// </summary>
    bool bHasChanges = false;

    private System.ComponentModel.IContainer components = null;
    private Label lb_client;
    private Label lb_padding;
    private ToggleSwitch ts_subtract_resize;
    private ToggleSwitch ts_use_point_window;
    private Label lb_root;
    private ToggleSwitch ts_use_client_rect;
    private Label lb_border;
    private ToggleSwitch ts_use_padding;
    private RoundButton bt_cancel;
    private RoundButton bt_ok;
    private NumericUpDown nud_top;
    private NumericUpDown nud_left;
    private NumericUpDown nud_right;
    private NumericUpDown nud_bottom;
    private Panel pn_padding;
    private Label lb_bottom;
    private Label lb_top;
    private Label lb_right;
    private Label lb_left;

    public DialogConfineMouse()
    {
        InitializeComponent();

        // Runs after InitializeComponent because the switches only exist from that point on.
        ts_subtract_resize.checkedKnobColor = System.Drawing.Color.Coral;
        ts_use_client_rect.checkedKnobColor = System.Drawing.Color.Coral;
        ts_use_point_window.checkedKnobColor= System.Drawing.Color.Coral;
        ts_use_padding.checkedKnobColor     = System.Drawing.Color.Coral;
    }

    /// <summary>
    /// Calls SetButtons on load so that values set earlier through SetValues are shown correctly:
    /// the buttons are still hidden and the padding panel follows the padding switch.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        DialogConfineMouse_Load2();
    }
    private void DialogConfineMouse_Load(object sender, EventArgs e)
    {
    }

    private void DialogConfineMouse_Load2()
    {
        SetButtons();
    }

    public override void SetColorMode()
    {
        base.SetColorMode();

        // Every label takes its foreground from the same MForm.cm_foreground table, indexed by the
        // current MForm.colorMode.
        lb_client    .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_padding   .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_root      .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_border    .ForeColor = MForm.cm_foreground[MForm.colorMode];

        lb_bottom    .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_top       .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_right     .ForeColor = MForm.cm_foreground[MForm.colorMode];
        lb_left      .ForeColor = MForm.cm_foreground[MForm.colorMode];

        K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
        K2XColor.SetColor_NavButton(MForm, ref bt_ok);
    }

    public override void SetFontMode()
    {
        base.SetFontMode();
    }

    public override void SetLanguageMode()
    {
        base.SetLanguageMode();

        Text = MForm.K2XLang.DialogConfineMouseText.lb_title;

        bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
        // Each control repeats the same pattern: the language's RTL flag decides the RightToLeft
        // setting.
        bt_cancel.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        bt_ok.Text = MForm.K2XLang.genericText.Ok;
        bt_ok.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_border.Text = MForm.K2XLang.DialogConfineMouseText.lb_border;
        lb_border.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_root.Text = MForm.K2XLang.DialogConfineMouseText.lb_root;
        lb_root.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_client.Text = MForm.K2XLang.DialogConfineMouseText.lb_client;
        lb_client.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_padding.Text = MForm.K2XLang.DialogConfineMouseText.lb_padding;
        lb_padding.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_left.Text = MForm.K2XLang.genericText.Left;
        lb_left.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_right.Text = MForm.K2XLang.genericText.Right;
        lb_right.RightToLeft= MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_top.Text = MForm.K2XLang.DialogConfineMouseText.lb_top;
        lb_top.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

        lb_bottom.Text = MForm.K2XLang.DialogConfineMouseText.lb_bottom;
        lb_bottom.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
    }

    /// <summary>
    /// Shared by the load path and both change handlers, so visibility is always worked out from
    /// the current flag and switch state.
    /// </summary>
    void SetButtons()
    {
        bt_ok.Visible = this.bHasChanges;
        bt_cancel.Visible = this.bHasChanges;

        pn_padding.Visible = ts_use_padding.Checked;
    }
    /// <summary>
    /// Shared by all four switches. Toggling the padding switch shows or hides pn_padding at once
    /// through SetButtons.
    /// </summary>
    private void ts_CheckedChanged(object sender, EventArgs e)
    {
        this.bHasChanges = true;
        SetButtons();
    }

    /// <summary>
    /// Shared by all four padding boxes.
    /// </summary>
    private void nud_ValueChanged(object sender, EventArgs e)
    {
        this.bHasChanges = true;
        SetButtons();
    }

    public void SetValues(UInt32 confine_opt, int pad_left, int pad_right, int pad_top, int pad_bottom)
    {
        // Detaches the handlers while values are loaded, so that loading alone neither marks the
        // dialog as changed nor shows Ok and Cancel. InitializeComponent already attached one
        // handler per control, and the re-attach at the end restores exactly one.
        ts_subtract_resize.CheckedChanged -= new EventHandler(ts_CheckedChanged);
        ts_use_point_window.CheckedChanged-= new EventHandler(ts_CheckedChanged);
        ts_use_client_rect.CheckedChanged -= new EventHandler(ts_CheckedChanged);
        ts_use_padding.CheckedChanged     -= new EventHandler(ts_CheckedChanged);

        nud_left    .ValueChanged -= new EventHandler(nud_ValueChanged);
        nud_right   .ValueChanged -= new EventHandler(nud_ValueChanged);
        nud_top     .ValueChanged -= new EventHandler(nud_ValueChanged);
        nud_bottom  .ValueChanged -= new EventHandler(nud_ValueChanged);

        // Each switch reads one bit, and all other bits are ignored. For example, 9 (8 + 1) turns
        // on subtract-resize and padding and leaves the other two switches off.
        ts_subtract_resize.Checked = ((confine_opt & 1u) == 1u);
        ts_use_point_window.Checked= ((confine_opt & 2u) == 2u);
        ts_use_client_rect.Checked = ((confine_opt & 4u) == 4u);
        ts_use_padding.Checked     = ((confine_opt & 8u) == 8u);

        // Clamps to the box's range first, because NumericUpDown.Value throws when set outside
        // Minimum..Maximum. With the designer range of -65535..65535, a value of 70000 becomes
        // 65535 and -70000 becomes -65535.
        if(pad_left < (int)nud_left.Minimum)
        {
            pad_left = (int)nud_left.Minimum;
        }
        else if(pad_left > (int)nud_left.Maximum)
        {
            pad_left = (int)nud_left.Maximum;
        }
        nud_left.Value = pad_left;

        if(pad_right < (int)nud_right.Minimum)
        {
            pad_right = (int)nud_right.Minimum;
        }
        else if(pad_right > (int)nud_right.Maximum)
        {
            pad_right = (int)nud_right.Maximum;
        }
        nud_right.Value = pad_right;

        if(pad_top < (int)nud_top.Minimum)
        {
            pad_top = (int)nud_top.Minimum;
        }
        else if(pad_top > (int)nud_top.Maximum)
        {
            pad_top = (int)nud_top.Maximum;
        }
        nud_top.Value = pad_top;

        if(pad_bottom < (int)nud_bottom.Minimum)
        {
            pad_bottom = (int)nud_bottom.Minimum;
        }
        else if(pad_bottom > (int)nud_bottom.Maximum)
        {
            pad_bottom = (int)nud_bottom.Maximum;
        }
        nud_bottom.Value = pad_bottom;

        ts_subtract_resize.CheckedChanged += new EventHandler(ts_CheckedChanged);
        ts_use_point_window.CheckedChanged+= new EventHandler(ts_CheckedChanged);
        ts_use_client_rect.CheckedChanged += new EventHandler(ts_CheckedChanged);
        ts_use_padding.CheckedChanged     += new EventHandler(ts_CheckedChanged);

        nud_left    .ValueChanged += new EventHandler(nud_ValueChanged);
        nud_right   .ValueChanged += new EventHandler(nud_ValueChanged);
        nud_top     .ValueChanged += new EventHandler(nud_ValueChanged);
        nud_bottom  .ValueChanged += new EventHandler(nud_ValueChanged);
    }

    /// <summary>
    /// Rebuilds the word from zero, so it only ever holds bits 1, 2, 4 and 8. For example,
    /// SetValues(19), which is 16 + 2 + 1, followed by GetValues with no edits returns 3.
    /// </summary>
    public void GetValues(ref UInt32 confine_opt, ref int pad_left, ref int pad_right, ref int pad_top, ref int pad_bottom)
    {
        confine_opt = 0;
        if(ts_subtract_resize.Checked)
        {
            confine_opt |= 1u;
        }
        if(ts_use_point_window.Checked)
        {
            confine_opt |= 2u;
        }
        if(ts_use_client_rect.Checked)
        {
            confine_opt |= 4u;
        }
        if(ts_use_padding.Checked)
        {
            confine_opt |= 8u;
        }

        // Casts the decimal box values back to int to match the parameters of SetValues.
        pad_left    = (int)nud_left.Value;
        pad_right   = (int)nud_right.Value;
        pad_top     = (int)nud_top.Value;
        pad_bottom  = (int)nud_bottom.Value;
    }

    protected override void Dispose(bool disposing)
    {
        // Only disposes the designer container on an explicit dispose; the base class handles the
        // rest.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and places the four padding boxes and their labels inside pn_padding,
    /// which is why hiding that panel hides them all together. The change-handler subscriptions
    /// made here are the ones SetValues removes and restores.
    /// </summary>
    private void InitializeComponent()
    {
        this.lb_client = new Label();
        this.lb_padding = new Label();
        this.ts_subtract_resize = new ToggleSwitch();
        this.ts_use_point_window = new ToggleSwitch();
        this.lb_root = new Label();
        this.ts_use_client_rect = new ToggleSwitch();
        this.lb_border = new Label();
        this.ts_use_padding = new ToggleSwitch();
        this.bt_cancel = new RoundButton();
        this.bt_ok = new RoundButton();
        this.nud_top = new NumericUpDown();
        this.nud_left = new NumericUpDown();
        this.nud_right = new NumericUpDown();
        this.nud_bottom = new NumericUpDown();
        this.pn_padding = new Panel();
        this.lb_bottom = new Label();
        this.lb_top = new Label();
        this.lb_right = new Label();
        this.lb_left = new Label();
        this.pn_container.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nud_top)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_left)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_right)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_bottom)).BeginInit();
        this.pn_padding.SuspendLayout();
        this.SuspendLayout();
        // 
        // pn_container
        // 
        this.pn_container.Controls.Add(this.pn_padding);
        this.pn_container.Controls.Add(this.bt_cancel);
        this.pn_container.Controls.Add(this.bt_ok);
        this.pn_container.Controls.Add(this.lb_client);
        this.pn_container.Controls.Add(this.lb_padding);
        this.pn_container.Controls.Add(this.ts_subtract_resize);
        this.pn_container.Controls.Add(this.ts_use_point_window);
        this.pn_container.Controls.Add(this.lb_root);
        this.pn_container.Controls.Add(this.ts_use_client_rect);
        this.pn_container.Controls.Add(this.lb_border);
        this.pn_container.Controls.Add(this.ts_use_padding);
        this.pn_container.Size = new System.Drawing.Size(399, 202);
        // 
        // lb_client
        // 
        this.lb_client.Location = new System.Drawing.Point(15, 88);
        this.lb_client.Name = "lb_client";
        this.lb_client.Size = new System.Drawing.Size(148, 36);
        this.lb_client.TabIndex = 76;
        this.lb_client.Text = "Use client rectangle";
        this.lb_client.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lb_padding
        // 
        this.lb_padding.Location = new System.Drawing.Point(15, 127);
        this.lb_padding.Name = "lb_padding";
        this.lb_padding.Size = new System.Drawing.Size(148, 36);
        this.lb_padding.TabIndex = 77;
        this.lb_padding.Text = "Use padding";
        this.lb_padding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ts_subtract_resize
        // 
        this.ts_subtract_resize.BackColor = System.Drawing.Color.Transparent;
        this.ts_subtract_resize.Cursor = Cursors.Hand;
        this.ts_subtract_resize.FlatStyle = FlatStyle.Flat;
        this.ts_subtract_resize.Location = new System.Drawing.Point(163, 18);
        this.ts_subtract_resize.Name = "ts_subtract_resize";
        this.ts_subtract_resize.Size = new System.Drawing.Size(52, 21);
        this.ts_subtract_resize.TabIndex = 70;
        this.ts_subtract_resize.Text = "toggleSwitch4";
        this.ts_subtract_resize.UseVisualStyleBackColor = false;
        this.ts_subtract_resize.CheckedChanged += new EventHandler(this.ts_CheckedChanged);
        // 
        // ts_use_point_window
        // 
        this.ts_use_point_window.BackColor = System.Drawing.Color.Transparent;
        this.ts_use_point_window.Cursor = Cursors.Hand;
        this.ts_use_point_window.FlatStyle = FlatStyle.Flat;
        this.ts_use_point_window.Location = new System.Drawing.Point(163, 57);
        this.ts_use_point_window.Name = "ts_use_point_window";
        this.ts_use_point_window.Size = new System.Drawing.Size(52, 21);
        this.ts_use_point_window.TabIndex = 71;
        this.ts_use_point_window.Text = "toggleSwitch4";
        this.ts_use_point_window.UseVisualStyleBackColor = false;
        this.ts_use_point_window.CheckedChanged += new EventHandler(this.ts_CheckedChanged);
        // 
        // lb_root
        // 
        this.lb_root.Location = new System.Drawing.Point(15, 49);
        this.lb_root.Name = "lb_root";
        this.lb_root.Size = new System.Drawing.Size(148, 36);
        this.lb_root.TabIndex = 75;
        this.lb_root.Text = "Don't use root window";
        this.lb_root.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ts_use_client_rect
        // 
        this.ts_use_client_rect.BackColor = System.Drawing.Color.Transparent;
        this.ts_use_client_rect.Cursor = Cursors.Hand;
        this.ts_use_client_rect.FlatStyle = FlatStyle.Flat;
        this.ts_use_client_rect.Location = new System.Drawing.Point(163, 96);
        this.ts_use_client_rect.Name = "ts_use_client_rect";
        this.ts_use_client_rect.Size = new System.Drawing.Size(52, 21);
        this.ts_use_client_rect.TabIndex = 72;
        this.ts_use_client_rect.Text = "toggleSwitch4";
        this.ts_use_client_rect.UseVisualStyleBackColor = false;
        this.ts_use_client_rect.CheckedChanged += new EventHandler(this.ts_CheckedChanged);
        // 
        // lb_border
        // 
        this.lb_border.Location = new System.Drawing.Point(15, 10);
        this.lb_border.Name = "lb_border";
        this.lb_border.Size = new System.Drawing.Size(148, 36);
        this.lb_border.TabIndex = 74;
        this.lb_border.Text = "Subtract border";
        this.lb_border.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ts_use_padding
        // 
        this.ts_use_padding.BackColor = System.Drawing.Color.Transparent;
        this.ts_use_padding.Cursor = Cursors.Hand;
        this.ts_use_padding.FlatStyle = FlatStyle.Flat;
        this.ts_use_padding.Location = new System.Drawing.Point(163, 134);
        this.ts_use_padding.Name = "ts_use_padding";
        this.ts_use_padding.Size = new System.Drawing.Size(52, 21);
        this.ts_use_padding.TabIndex = 73;
        this.ts_use_padding.Text = "toggleSwitch4";
        this.ts_use_padding.UseVisualStyleBackColor = false;
        this.ts_use_padding.CheckedChanged += new EventHandler(this.ts_CheckedChanged);
        // 
        // bt_cancel
        // 
        this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
        this.bt_cancel.Cursor = Cursors.Hand;
        this.bt_cancel.DialogResult = DialogResult.Cancel;
        this.bt_cancel.FlatAppearance.BorderSize = 0;
        this.bt_cancel.FlatStyle = FlatStyle.Flat;
        this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.bt_cancel.Location = new System.Drawing.Point(231, 166);
        this.bt_cancel.Name = "bt_cancel";
        this.bt_cancel.Size = new System.Drawing.Size(75, 25);
        this.bt_cancel.TabIndex = 79;
        this.bt_cancel.Text = "Cancel";
        this.bt_cancel.UseVisualStyleBackColor = false;
        // 
        // bt_ok
        // 
        this.bt_ok.BackColor = System.Drawing.Color.Transparent;
        this.bt_ok.Cursor = Cursors.Hand;
        this.bt_ok.DialogResult = DialogResult.OK;
        this.bt_ok.FlatAppearance.BorderSize = 0;
        this.bt_ok.FlatStyle = FlatStyle.Flat;
        this.bt_ok.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.bt_ok.Location = new System.Drawing.Point(312, 166);
        this.bt_ok.Name = "bt_ok";
        this.bt_ok.Size = new System.Drawing.Size(75, 25);
        this.bt_ok.TabIndex = 78;
        this.bt_ok.Text = "Ok";
        this.bt_ok.UseVisualStyleBackColor = false;
        // 
        // nud_top
        // 
        this.nud_top.Location = new System.Drawing.Point(61, 61);
        this.nud_top.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.nud_top.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
        this.nud_top.Name = "nud_top";
        this.nud_top.Size = new System.Drawing.Size(72, 20);
        this.nud_top.TabIndex = 80;
        this.nud_top.ValueChanged += new EventHandler(this.nud_ValueChanged);
        // 
        // nud_left
        // 
        this.nud_left.Location = new System.Drawing.Point(61, 7);
        this.nud_left.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.nud_left.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
        this.nud_left.Name = "nud_left";
        this.nud_left.Size = new System.Drawing.Size(72, 20);
        this.nud_left.TabIndex = 81;
        this.nud_left.ValueChanged += new EventHandler(this.nud_ValueChanged);
        // 
        // nud_right
        // 
        this.nud_right.Location = new System.Drawing.Point(61, 34);
        this.nud_right.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.nud_right.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
        this.nud_right.Name = "nud_right";
        this.nud_right.Size = new System.Drawing.Size(72, 20);
        this.nud_right.TabIndex = 82;
        this.nud_right.ValueChanged += new EventHandler(this.nud_ValueChanged);
        // 
        // nud_bottom
        // 
        this.nud_bottom.Location = new System.Drawing.Point(61, 88);
        this.nud_bottom.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.nud_bottom.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
        this.nud_bottom.Name = "nud_bottom";
        this.nud_bottom.Size = new System.Drawing.Size(72, 20);
        this.nud_bottom.TabIndex = 83;
        this.nud_bottom.ValueChanged += new EventHandler(this.nud_ValueChanged);
        // 
        // pn_padding
        // 
        this.pn_padding.Controls.Add(this.lb_bottom);
        this.pn_padding.Controls.Add(this.lb_top);
        this.pn_padding.Controls.Add(this.lb_right);
        this.pn_padding.Controls.Add(this.lb_left);
        this.pn_padding.Controls.Add(this.nud_top);
        this.pn_padding.Controls.Add(this.nud_bottom);
        this.pn_padding.Controls.Add(this.nud_left);
        this.pn_padding.Controls.Add(this.nud_right);
        this.pn_padding.Location = new System.Drawing.Point(245, 20);
        this.pn_padding.Name = "pn_padding";
        this.pn_padding.Size = new System.Drawing.Size(142, 116);
        this.pn_padding.TabIndex = 84;
        // 
        // lb_bottom
        // 
        this.lb_bottom.Location = new System.Drawing.Point(3, 88);
        this.lb_bottom.Name = "lb_bottom";
        this.lb_bottom.Size = new System.Drawing.Size(56, 20);
        this.lb_bottom.TabIndex = 87;
        this.lb_bottom.Text = "bottom";
        this.lb_bottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lb_top
        // 
        this.lb_top.Location = new System.Drawing.Point(3, 61);
        this.lb_top.Name = "lb_top";
        this.lb_top.Size = new System.Drawing.Size(59, 20);
        this.lb_top.TabIndex = 86;
        this.lb_top.Text = "top";
        this.lb_top.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lb_right
        // 
        this.lb_right.Location = new System.Drawing.Point(3, 34);
        this.lb_right.Name = "lb_right";
        this.lb_right.Size = new System.Drawing.Size(59, 20);
        this.lb_right.TabIndex = 85;
        this.lb_right.Text = "right";
        this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lb_left
        // 
        this.lb_left.Location = new System.Drawing.Point(3, 7);
        this.lb_left.Name = "lb_left";
        this.lb_left.Size = new System.Drawing.Size(59, 20);
        this.lb_left.TabIndex = 84;
        this.lb_left.Text = "left";
        this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // DialogConfineMouse
        // 
        this.AutoScaleMode = AutoScaleMode.Inherit;
        this.ClientSize = new System.Drawing.Size(399, 232);
        this.Name = "DialogConfineMouse";
        this.Text = "Confine Mouse Settings";
        this.Load += new EventHandler(this.DialogConfineMouse_Load);
        this.pn_container.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.nud_top)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_left)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_right)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nud_bottom)).EndInit();
        this.pn_padding.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
}
