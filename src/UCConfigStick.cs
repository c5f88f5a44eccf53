/*
 * Drives the settings page for one thumb stick, loading its keys, switches and angle sliders from
 * the ini section that bIsLeftThumbStick selects in local_profile, and writing them back in
 * ApplyFieldsToIni when MergeChanges finds bHasChanges set. LoadGUIFromIni fills every control
 * with its change handlers detached. User edits then go through handlers that set bHasChanges and
 * call SetButtons. The rd_default and rd_modifier tabs switch the sliders between two value sets
 * in the profile, saving the shown set before loading the other. pn_angles paints a preview of the
 * three angles and the speed, and three timers animate the sliding binds panel, the modifier tab
 * flash and the download banner.
 */
using ColorSlider;
using IniParser.Model;
using keys2xinput_gui.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class UCConfigStick : UCBase
    {
        /// <summary>
        /// One balloon tooltip instance serves every info icon. SetLanguageMode clears and refills
        /// it, and the Disposed handler releases it.
        /// </summary>
        private ToolTip info_tooltip = new ToolTip();
        /// <summary>
        /// Phase of the modifier tab flash, cycling 0 to 3 on each 400 ms tick. Steps 0 and 1 flash
        /// rd_modifier; steps 2 and 3 flash rd_default.
        /// </summary>
        private int rd_modifier_anim_step = 0;
        /// <summary>
        /// State of the download banner: 0 waits for the first tick, 1 slides up, 2 holds, 3 slides
        /// down, and -1 is final because no branch leaves it.
        /// </summary>
        private int pn_download_anim_seq = 0;
        /// <summary>
        /// Milliseconds the banner stays up. Besides being used as an interval,
        /// on_download_MouseHover compares the interval with it to tell the hold phase from the 40
        /// ms sliding phases.
        /// </summary>
        private const int pn_download_stayup_time = 10000;
        /// <summary>
        /// Point size of the Binds tab text at the default app font size. SetFontMode adds the
        /// user's offset to it.
        /// </summary>
        private const float DEFAULT_FONT_SIZE_BINDS_BUTTON = 9.25F;

        /// <summary>
        /// Cached copy of the model resource that is drawn under the left stick preview, with its
        /// pixel size. All three are read once in the constructor.
        /// </summary>
        private Bitmap model_image;
        private int model_image_width;
        private int model_image_height;

        /// <summary>
        /// Drawing tools for pn_angles, rebuilt on every SetColorMode call. They stay null until
        /// the first call, which is why the paint code and the Disposed handler check for null.
        /// </summary>
        private Pen circlePen;
        private Pen crossPen;
        private SolidBrush strafesBrush;
        private SolidBrush diagUpBrush;
        private SolidBrush diagDownBrush;

        /// <summary>
        /// Chooses the ini section, left_thumb_stick or right_thumb_stick. It also gates the model
        /// image and the download banner, which only the left stick instance shows.
        /// </summary>
        public bool bIsLeftThumbStick = true;

        public UCConfigStick()
        {
            InitializeComponent();

            // Cleanup is hooked to the Disposed event because Dispose(bool) is already overridden
            // in the designer part of this class.
            Disposed += UCConfigStick_Disposed;

            // Checked switches show a coral knob.
            ts_enabled.checkedKnobColor = Color.Coral;
            ts_enable_modifier.checkedKnobColor = Color.Coral;
            ts_modifier_toggle.checkedKnobColor = Color.Coral;

            // Panel keeps DoubleBuffered protected, so reflection sets it on pn_angles. The
            // preview is invalidated on every slider move, and drawing to a back buffer avoids
            // flicker.
            typeof(Panel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(pn_angles, true, null);

            // Tooltips appear 200 ms after the pointer rests on an info icon, and again 200 ms
            // after it moves to another icon.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;

            // The Binds button is a vertical tab with square right corners, so it reads as the
            // edge of the panel that slides out to its right.
            bt_binds.topRightRound = false;
            bt_binds.BottomRightRound = false;
            bt_binds.borderThickness = 1.0F;
            bt_binds.verticalText = true;

            // SetChildIndex with -1 moves a control to the end of the collection, which is the
            // back of the z-order. Each later call goes behind the earlier ones, so pn_thumbstick
            // ends up rearmost. Controls not moved here, such as bt_binds and the radio tabs, stay
            // in front.
            Controls.SetChildIndex(gb_binds, -1);
            Controls.SetChildIndex(pn_angles, -1);
            Controls.SetChildIndex(ts_circle, -1);
            Controls.SetChildIndex(lb_gate, -1);
            Controls.SetChildIndex(lb_gate_square, -1);
            Controls.SetChildIndex(lb_gate_circle, -1);
            Controls.SetChildIndex(lb_info_gate_type, -1);

            // The binds panel starts closed: flush right of bt_binds, with Enabled false. Enabled
            // is the open/closed flag that bt_binds_Click, timer_binds_animation_Tick and the
            // slider and tab handlers read.
            gb_binds.Location = new Point(bt_binds.Location.X + bt_binds.Width, bt_binds.Location.Y);
            gb_binds.Enabled = false;

            Controls.SetChildIndex(pn_thumbstick, -1);

            // The banner label and icon start at the bottom edge, out of view, until the download
            // timer slides them up.
            lb_download.Location = new Point(lb_download.Location.X, Height);
            pb_download.Location = new Point(pb_download.Location.X, Height);

            // The image and its size are cached once so the preview paint does not load the
            // resource on every frame.
            model_image = Resources.model;
            model_image_width = model_image.Width;
            model_image_height = model_image.Height;
        }

        /// <summary>
        /// Releases what this part of the class created: the tooltip, the cached image, and the
        /// pens and brushes from SetColorMode. Those may still be null if SetColorMode never ran.
        /// </summary>
        private void UCConfigStick_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
            model_image.Dispose();

            if (circlePen != null)
            {
                circlePen.Dispose();
            }
            if (crossPen != null)
            {
                crossPen.Dispose();
            }
            if (strafesBrush != null)
            {
                strafesBrush.Dispose();
            }
            if (diagUpBrush != null)
            {
                diagUpBrush.Dispose();
            }
            if (diagDownBrush != null)
            {
                diagDownBrush.Dispose();
            }
        }

        private void UCConfigStick_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reapplies colors from MForm's palettes, which are indexed by colorMode. Using 1 -
        /// colorMode picks the other mode's entry, so the Binds tab and the reset button get
        /// inverted colors. The method ends by rebuilding the preview's pens and brushes.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();

            // The download icon has one image per color mode, chosen by comparing with CM.Light.
            pb_download.Image = MForm.colorMode == CM.Light ? Resources.icons8_download_lmode_32 : Resources.icons8_download_dmode_32;
            BackColor = MForm.cm_background[MForm.colorMode];
            lb_enable_stick.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_TabRadioButton(MForm, ref rd_default);
            K2XColor.SetColor_TabRadioButton(MForm, ref rd_modifier);

            tb_diag_up.BackColor = MForm.cm_background[MForm.colorMode];
            tb_strafes.BackColor = MForm.cm_background[MForm.colorMode];
            tb_diag_down.BackColor = MForm.cm_background[MForm.colorMode];
            tb_speed.BackColor = MForm.cm_background[MForm.colorMode];
            tb_diag_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_diag_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_speed.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_diagup_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_strafes_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diagdown_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_speed_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_diagup.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_diagdown.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_speed.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_ColorSlider(MForm, ref sl_diag_up);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_strafes);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_diag_down);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_speed);

            lb_gate.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_gate_square.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_gate_circle.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_enable_mod.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_modifier_toggle.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_left.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_socd.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_socd_neutral.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_socd_sip.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_download.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_mod_key);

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

            K2XColor.SetColor_NavButton(MForm, ref bt_binds);
            bt_binds.backColor = MForm.cm_bind_buttons_background[1 - MForm.colorMode];
            bt_binds.hoverColor = MForm.cm_bind_buttons_hover[1 - MForm.colorMode];
            bt_binds.ForeColor = MForm.cm_foreground[MForm.colorMode];
            bt_binds.borderColor = MForm.cm_foreground[MForm.colorMode];
            bt_binds.cornerRadius = bt_binds.Width * 1.00f;

            bt_reset_angles_default.backColor = MForm.cm_background[1 - MForm.colorMode];
            bt_reset_angles_default.ForeColor = MForm.cm_foreground[1 - MForm.colorMode];

            // Pens and brushes
            if (circlePen != null)
            {
                // The previous pens and brushes are disposed before new ones are made, so repeated
                // mode switches don't pile up GDI objects.
                circlePen.Dispose();
            }
            if (crossPen != null)
            {
                crossPen.Dispose();
            }
            if (strafesBrush != null)
            {
                strafesBrush.Dispose();
            }
            if (diagUpBrush != null)
            {
                diagUpBrush.Dispose();
            }
            if (diagDownBrush != null)
            {
                diagDownBrush.Dispose();
            }

            circlePen = new Pen(MForm.cm_foreground[MForm.colorMode]);
            circlePen.Width = 1.5F;
            circlePen.Alignment = PenAlignment.Center;
            crossPen = new Pen(MForm.cm_foreground_non_selected[MForm.colorMode]);
            // The preview dots use each slider's thumb color at alpha 224, so every angle in
            // pn_angles matches its slider thumb.
            strafesBrush = new SolidBrush(Color.FromArgb(224, sl_strafes.ThumbInnerColor));
            diagUpBrush = new SolidBrush(Color.FromArgb(224, sl_diag_up.ThumbInnerColor));
            diagDownBrush = new SolidBrush(Color.FromArgb(224, sl_diag_down.ThumbInnerColor));
        }

        /// <summary>
        /// Shifts the Binds tab font by the user's offset from the app default. With customFontSize
        /// one point above DEFAULT_FONT_SIZE_APP, the tab gets 10.25 points. Family, style and unit
        /// come from rd_default's font.
        /// </summary>
        public override void SetFontMode()
        {
            base.SetFontMode();

            float fontsize = MForm.customFontSize - MainForm.DEFAULT_FONT_SIZE_APP;
            bt_binds.Font = new Font(rd_default.Font.FontFamily, DEFAULT_FONT_SIZE_BINDS_BUTTON + fontsize, rd_default.Font.Style, rd_default.Font.Unit, 0);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            // RemoveAll drops the previous language's texts before the eight info icons are
            // registered again.
            info_tooltip.RemoveAll();
            info_tooltip.SetToolTip(lb_info_strafes, MForm.K2XLang.ConfigStickText.tooltip_strafes);
            info_tooltip.SetToolTip(lb_info_diagup, MForm.K2XLang.ConfigStickText.tooltip_diagup);
            info_tooltip.SetToolTip(lb_info_diagdown, MForm.K2XLang.ConfigStickText.tooltip_diagdown);
            info_tooltip.SetToolTip(lb_info_modifier, MForm.K2XLang.ConfigStickText.tooltip_modifier);
            info_tooltip.SetToolTip(lb_info_modifier_toggle, MForm.K2XLang.ConfigStickText.tooltip_modifier_toggle);
            info_tooltip.SetToolTip(lb_info_speed, MForm.K2XLang.ConfigStickText.tooltip_speed);
            info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigStickText.tooltip_socd);
            info_tooltip.SetToolTip(lb_info_gate_type, MForm.K2XLang.ConfigStickText.tooltip_gate_type);

            // Every translated control takes RightToLeft from the language's RTL flag, so
            // switching between a left-to-right and a right-to-left language updates both
            // directions.
            lb_info_strafes.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_diagup.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_diagdown.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_modifier.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_modifier_toggle.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_speed.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_socd.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_info_gate_type.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_txt_diagup.Text = MForm.K2XLang.genericText.Diag_up;
            lb_txt_diagup.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_txt_strafes.Text = MForm.K2XLang.ConfigStickText.lb_strafes;
            lb_txt_strafes.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_txt_diagdown.Text = MForm.K2XLang.genericText.Diag_down;
            lb_txt_diagdown.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_txt_speed.Text = MForm.K2XLang.ConfigStickText.lb_speed;
            lb_txt_speed.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_enable_stick.Text = MForm.K2XLang.ConfigStickText.lb_enable;
            lb_enable_stick.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            rd_default.Text = MForm.K2XLang.ConfigStickText.lb_normal;
            rd_default.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            rd_modifier.Text = MForm.K2XLang.ConfigStickText.lb_modifier;
            rd_modifier.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_reset_angles_default.Text = MForm.K2XLang.ConfigStickText.lb_recommended;
            bt_reset_angles_default.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_fortnite_config.Text = MForm.K2XLang.ConfigStickText.lb_fortnite;
            lb_fortnite_config.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_binds.Text = MForm.K2XLang.ConfigStickText.lb_binds;
            bt_binds.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_gate.Text = MForm.K2XLang.ConfigStickText.lb_gate;
            lb_gate.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_gate_square.Text = MForm.K2XLang.ConfigStickText.lb_gate_square;
            lb_gate_square.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_gate_circle.Text = MForm.K2XLang.ConfigStickText.lb_gate_circle;
            lb_gate_circle.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_up.Text = MForm.K2XLang.genericText.Up;
            lb_up.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_down.Text = MForm.K2XLang.genericText.Down;
            lb_down.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_left.Text = MForm.K2XLang.genericText.Left;
            lb_left.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_right.Text = MForm.K2XLang.genericText.Right;
            lb_right.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_enable_mod.Text = MForm.K2XLang.ConfigStickText.lb_dir_mod;
            lb_enable_mod.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_modifier_toggle.Text = MForm.K2XLang.ConfigStickText.lb_toggle;
            lb_modifier_toggle.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_download.Text = MForm.K2XLang.ConfigStickText.lb_download;
            lb_download.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        public override void ReSetUIFields()
        {
            // Rebuilds every field from local_profile, which drops edits that were never merged.
            LoadGUIFromIni();
        }

        /// <summary>
        /// Sets the angle slider ranges from an IniHelpers table. With emulate 0 it uses the circle
        /// or square table by gate shape; otherwise it uses THUMB_DS4_slider_minmax whatever the
        /// shape. Each table is indexed [gui type, row, 0 low / 1 high], with row 0 diagonal up, 1
        /// strafes and 2 diagonal down, in degrees later scaled by 100. The speed slider is not
        /// touched.
        /// </summary>
        private void SetGUITypeSliderMinMax(GUI_TYPE gui_type, uint emulate_type, bool b_circle)
        {
            // Expert mode keeps the ranges the sliders already have, which at first are the
            // designer's 45..90 and 90..180 degrees.
            if (gui_type == GUI_TYPE.CONFIG_EXPERT)
            {
                return;
            }
            float[,,] limits;
            if (emulate_type == 0)
            {
                if (b_circle)
                {
                    limits = IniHelpers.THUMB_X360_CIRCLE_slider_minmax;
                }
                else
                {
                    limits = IniHelpers.THUMB_X360_SQUARE_slider_minmax;
                }
            }
            else
            {
                limits = IniHelpers.THUMB_DS4_slider_minmax;
            }
            float strafes_limit_lo = limits[(int)gui_type, 1, 0];
            float strafes_limit_hi = limits[(int)gui_type, 1, 1];
            float diag_up_limit_lo = limits[(int)gui_type, 0, 0];
            float diag_up_limit_hi = limits[(int)gui_type, 0, 1];
            float diag_down_limit_lo = limits[(int)gui_type, 2, 0];
            float diag_down_limit_hi = limits[(int)gui_type, 2, 1];
            sl_diag_up.Minimum = (decimal)(diag_up_limit_lo * 100.0F);
            sl_diag_up.Maximum = (decimal)(diag_up_limit_hi * 100.0F);
            sl_strafes.Minimum = (decimal)(strafes_limit_lo * 100.0F);
            sl_strafes.Maximum = (decimal)(strafes_limit_hi * 100.0F);
            sl_diag_down.Minimum = (decimal)(diag_down_limit_lo * 100.0F);
            sl_diag_down.Maximum = (decimal)(diag_down_limit_hi * 100.0F);
            // One wheel partition per 5 units, which is 0.05 degrees. A 45..90 degree range gives
            // (9000 - 4500) / 5 = 900, the same as the designer value.
            sl_diag_up.MouseWheelBarPartitions = (int)((sl_diag_up.Maximum - sl_diag_up.Minimum) / 5);
            sl_strafes.MouseWheelBarPartitions = (int)((sl_strafes.Maximum - sl_strafes.Minimum) / 5);
            sl_diag_down.MouseWheelBarPartitions = (int)((sl_diag_down.Maximum - sl_diag_down.Minimum) / 5);
        }

        /// <summary>
        /// Adjusts the layout to gui_type from the profile's settings section. The ValueChanged
        /// handlers are detached while the ranges change, so a value forced by the new limits
        /// doesn't flag a change or toggle the binds panel.
        /// </summary>
        public override void SetGUIType()
        {
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged -= sl_speed_ValueChanged;

            uint gui_type_id = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", 0);
            // Ids at or beyond GUI_TYPE_OUTOF_INDEX fall back to CONFIG_EXPERT.
            // ConfigureEnabledState and ts_circle_CheckedChanged repeat the same check.
            GUI_TYPE gui_type = gui_type_id < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type_id : GUI_TYPE.CONFIG_EXPERT;
            uint x360emulate_lstick_only = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);
            string section_name = bIsLeftThumbStick ? "left_thumb_stick" : "right_thumb_stick";
            // The gate shape here comes from the saved profile, not from ts_circle;
            // ts_circle_CheckedChanged uses the switch instead.
            bool bcircle = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "circle", 0) != 0;

            SetGUITypeSliderMinMax(gui_type, x360emulate_lstick_only, bcircle);

            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged += sl_speed_ValueChanged;

            bool bEnabled = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "enabled", 0) != 0;

            // This simplified type hides the speed, gate, SOCD and modifier rows and moves the
            // slider panel and preview down. The reset button and the setup hint take their place.
            if (gui_type == GUI_TYPE.FORTNITE_BASIC)
            {
                lb_info_speed.Visible = false;
                lb_txt_speed.Visible = false;
                tb_speed.Visible = false;
                lb_speed_perc.Visible = false;
                sl_speed.Visible = false;

                lb_info_gate_type.Visible = false;
                lb_gate.Visible = false;
                lb_gate_square.Visible = false;
                lb_gate_circle.Visible = false;
                ts_circle.Visible = false;

                lb_info_socd.Visible = false;
                lb_socd.Visible = false;
                lb_socd_neutral.Visible = false;
                lb_socd_sip.Visible = false;
                ts_socd.Visible = false;

                lb_info_modifier.Visible = false;
                lb_enable_mod.Visible = false;
                ts_enable_modifier.Visible = false;

                pn_thumbstick.Location = new Point(3, 27);
                pn_angles.Location = new Point(pn_angles.Location.X, 8);

                bt_reset_angles_default.Visible = true;
                lb_fortnite_config.Visible = true;
            }
            else
            {
                lb_info_speed.Visible = true;
                lb_txt_speed.Visible = true;
                tb_speed.Visible = true;
                lb_speed_perc.Visible = true;
                sl_speed.Visible = true;

                // In the other types the gate row also depends on the saved enabled flag.
                // ConfigureEnabledState recomputes it whenever the switch changes.
                lb_info_gate_type.Visible = bEnabled;
                lb_gate.Visible = bEnabled;
                lb_gate_square.Visible = bEnabled;
                lb_gate_circle.Visible = bEnabled;
                ts_circle.Visible = bEnabled;

                lb_info_socd.Visible = true;
                lb_socd.Visible = true;
                lb_socd_neutral.Visible = true;
                lb_socd_sip.Visible = true;
                ts_socd.Visible = true;

                lb_info_modifier.Visible = true;
                lb_enable_mod.Visible = true;
                ts_enable_modifier.Visible = true;

                pn_thumbstick.Location = new Point(3, 3);
                pn_angles.Location = new Point(pn_angles.Location.X, 34);

                bt_reset_angles_default.Visible = false;
                lb_fortnite_config.Visible = false;
            }

            // Enable Stick shown on expert only
            if (gui_type != GUI_TYPE.CONFIG_EXPERT)
            {
                lb_enable_stick.Visible = false;
                ts_enabled.Visible = false;
            }
            else
            {
                lb_enable_stick.Visible = true;
                ts_enabled.Visible = true;
            }
        }

        /// <summary>
        /// After the base work, pushes the unchecked tab to the back. The tabs overlap: rd_default
        /// spans x 193..261 and rd_modifier starts at 256, so the checked tab in front covers the
        /// shared 5 pixels. The download banner hides whenever the apply button shows.
        /// </summary>
        protected override void SetButtons()
        {
            base.SetButtons();
            if (!rd_default.Checked)
            {
                Controls.SetChildIndex(rd_default, -1);
            }
            if (!rd_modifier.Checked)
            {
                Controls.SetChildIndex(rd_modifier, -1);
            }

            lb_download.Visible = !bt_apply.Visible;
            pb_download.Visible = !bt_apply.Visible;
        }

        /// <summary>
        /// Copies the controls into local_profile only when something was edited, before the base
        /// merge uses the profile.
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
        /// Fills every control from the stick's ini section. Key ids are kept in each bind button's
        /// Tag as a byte, with 0 meaning unbound and shown as "...". Switch handlers are detached
        /// around each programmatic Checked change. Otherwise ts_enable_modifier_CheckedChanged
        /// would open the bind dialog, and the other handlers would flag a change.
        /// </summary>
        private void LoadGUIFromIni()
        {
            uint keyId = 0;

            string section_name = bIsLeftThumbStick ? "left_thumb_stick" : "right_thumb_stick";

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "mod_select_key", 0);
            bt_edit_mod_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_mod_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_mod_key.Text = "...";
            ts_enable_modifier.CheckedChanged -= ts_enable_modifier_CheckedChanged;
            ts_enable_modifier.Checked = keyId != 0; // if a key is assigned to a direction modifier
            ts_enable_modifier.CheckedChanged += ts_enable_modifier_CheckedChanged;

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "mod_use_toggle", 0);
            ts_modifier_toggle.CheckedChanged -= ts_modifier_toggle_CheckedChanged;
            ts_modifier_toggle.Checked = keyId != 0; // if a key is toggled to a direction modifier
            ts_modifier_toggle.CheckedChanged += ts_modifier_toggle_CheckedChanged;

            // Every load starts on the default tab. SetSliders below reads rd_default.Checked to
            // choose which value set to load, so this step must come first.
            rd_default.CheckedChanged -= rd_CheckedChanged;
            rd_default.Checked = true;
            rd_default.CheckedChanged += rd_CheckedChanged;

            // Gives the modifier tab the unselected color directly, as rd_CheckedChanged does for
            // an unchecked tab.
            rd_modifier.ForeColor = MForm.cm_foreground_non_selected[MForm.colorMode];

            // The modifier controls and both tabs show only while a modifier key is assigned.
            // ConfigureEnabledState later also takes the enabled switch into account for the tabs.
            ts_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_info_modifier_toggle.Visible = ts_enable_modifier.Checked;
            bt_edit_mod_key.Visible = ts_enable_modifier.Checked;
            rd_modifier.Visible = ts_enable_modifier.Checked;
            rd_default.Visible = ts_enable_modifier.Checked;

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "left_key", 0);
            bt_edit_left_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_left_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_left_key.Text = "...";
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "left_key2", 0);
            bt_edit_left2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_left2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_left2_key.Text = "...";

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "right_key", 0);
            bt_edit_right_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_right_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_right_key.Text = "...";
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "right_key2", 0);
            bt_edit_right2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_right2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_right2_key.Text = "...";

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "up_key", 0);
            bt_edit_up_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_up_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_up_key.Text = "...";
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "up_key2", 0);
            bt_edit_up2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_up2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_up2_key.Text = "...";

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "down_key", 0);
            bt_edit_down_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_down_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_down_key.Text = "...";
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "down_key2", 0);
            bt_edit_down2_key.Tag = (byte)keyId;
            if ((byte)keyId != 0)
                bt_edit_down2_key.Text = K2XCommon.GetKeyDescription((byte)keyId);
            else
                bt_edit_down2_key.Text = "...";

            // socd is stored inverted: 1 leaves the switch off and any other value turns it on.
            // ApplyFieldsToIni writes 0 for on and 1 for off, so a stored 2 is saved back as 0.
            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "socd", 0);
            ts_socd.CheckedChanged -= ts_socd_CheckedChanged;
            ts_socd.Checked = keyId != 1;
            ts_socd.CheckedChanged += ts_socd_CheckedChanged;

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "circle", 0);
            ts_circle.CheckedChanged -= ts_circle_CheckedChanged;
            ts_circle.Checked = keyId != 0;
            ts_circle.CheckedChanged += ts_circle_CheckedChanged;

            // Slider values load after the tab choice above. Their ranges come from the last
            // SetGUIType or ts_circle_CheckedChanged call, and SetSliders clamps into those
            // ranges.
            SetSliders();

            keyId = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "enabled", 0);
            ts_enabled.CheckedChanged -= ts_enabled_CheckedChanged;
            ts_enabled.Checked = keyId != 0;
            ts_enabled.CheckedChanged += ts_enabled_CheckedChanged;

            // Runs last so it sees the final enabled and modifier switch states.
            ConfigureEnabledState();
        }

        /// <summary>
        /// Shows or hides the stick's controls according to ts_enabled. When the switch is off, the
        /// slider panel, the binds panel and its tab, the preview and the gate row all hide. The
        /// tabs also need the modifier switch on, and the gate row stays hidden in the simplified
        /// type. The modifier toggle row follows only the modifier switch.
        /// </summary>
        private void ConfigureEnabledState()
        {
            bool is_disabled = !ts_enabled.Checked;

            pn_thumbstick.Visible = !is_disabled;
            gb_binds.Visible = !is_disabled;
            bt_binds.Visible = !is_disabled;

            rd_modifier.Visible = !is_disabled && ts_enable_modifier.Checked;
            rd_default.Visible = !is_disabled && ts_enable_modifier.Checked;

            pn_angles.Visible = !is_disabled;

            uint gui_type_id = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", 0);
            GUI_TYPE gui_type = gui_type_id < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type_id : GUI_TYPE.CONFIG_EXPERT;

            lb_gate.Visible = !is_disabled && gui_type != GUI_TYPE.FORTNITE_BASIC;
            lb_gate_square.Visible = !is_disabled && gui_type != GUI_TYPE.FORTNITE_BASIC;
            lb_gate_circle.Visible = !is_disabled && gui_type != GUI_TYPE.FORTNITE_BASIC;
            lb_info_gate_type.Visible = !is_disabled && gui_type != GUI_TYPE.FORTNITE_BASIC;
            ts_circle.Visible = !is_disabled && gui_type != GUI_TYPE.FORTNITE_BASIC;

            ts_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_info_modifier_toggle.Visible = ts_enable_modifier.Checked;
        }

        /// <summary>
        /// Loads one value set into the sliders: the modifier set when rd_default is unchecked.
        /// Each value is clamped to its slider's range, and any clamping sets bHasChanges so the
        /// corrected value is offered for saving. For example, a stored strafes angle of 95 gives
        /// 9500, above a 9000 maximum, so the slider and text box show 90.00. Handlers are detached
        /// while the values are set.
        /// </summary>
        private void SetSliders()
        {
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged -= sl_speed_ValueChanged;

            IniHelpers.GetThumbStickValues(ref local_profile, bIsLeftThumbStick, !rd_default.Checked, out float strafes_sens, out float diag_up_sens, out float diag_down_sens, out float speed);

            if ((decimal)(strafes_sens * 100.0f) < sl_strafes.Minimum)
            {
                bHasChanges = true;
                strafes_sens = (float)(sl_strafes.Minimum / 100.0M);
            }
            else if ((decimal)(strafes_sens * 100.0f) > sl_strafes.Maximum)
            {
                bHasChanges = true;
                strafes_sens = (float)(sl_strafes.Maximum / 100.0M);
            }
            sl_strafes.Value = (decimal)(strafes_sens * 100.0f);
            if ((decimal)(diag_up_sens * 100.0f) < sl_diag_up.Minimum)
            {
                bHasChanges = true;
                diag_up_sens = (float)(sl_diag_up.Minimum / 100.0M);
            }
            else if ((decimal)(diag_up_sens * 100.0f) > sl_diag_up.Maximum)
            {
                bHasChanges = true;
                diag_up_sens = (float)(sl_diag_up.Maximum / 100.0M);
            }
            sl_diag_up.Value = (decimal)(diag_up_sens * 100.0f);
            if ((decimal)(diag_down_sens * 100.0f) < sl_diag_down.Minimum)
            {
                bHasChanges = true;
                diag_down_sens = (float)(sl_diag_down.Minimum / 100.0M);
            }
            else if ((decimal)(diag_down_sens * 100.0f) > sl_diag_down.Maximum)
            {
                bHasChanges = true;
                diag_down_sens = (float)(sl_diag_down.Maximum / 100.0M);
            }
            sl_diag_down.Value = (decimal)(diag_down_sens * 100.0f);
            if ((decimal)(speed * 100.0f) < sl_speed.Minimum)
            {
                bHasChanges = true;
                speed = (float)(sl_speed.Minimum / 100.0M);
            }
            else if ((decimal)(speed * 100.0f) > sl_speed.Maximum)
            {
                bHasChanges = true;
                speed = (float)(sl_speed.Maximum / 100.0M);
            }
            sl_speed.Value = (decimal)(speed * 100.0f);

            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged += sl_speed_ValueChanged;

            // Text boxes use en-US formatting, so the decimal separator is always '.', matching
            // the invariant parse in parse_angle_tb_and_set_slider.
            tb_strafes.Text = strafes_sens.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            tb_diag_up.Text = diag_up_sens.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            tb_diag_down.Text = diag_down_sens.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            tb_speed.Text = speed.ToString("0.00", new CultureInfo("en-US").NumberFormat);
        }

        /// <summary>
        /// Writes every control back to the stick's section. The casts assume each bind button's
        /// Tag holds a boxed byte; any other type there would throw InvalidCastException, so any
        /// code that sets Tag must keep storing bytes.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            string section_name = bIsLeftThumbStick ? "left_thumb_stick" : "right_thumb_stick";

            // Switches are stored as 1 for on and 0 for off, except socd, which is inverted.
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "enabled", ts_enabled.Checked ? 1U : 0U, false);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "socd", ts_socd.Checked ? 0U : 1U, false);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "circle", ts_circle.Checked ? 1U : 0U, false);

            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "mod_select_key", (byte)bt_edit_mod_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "mod_use_toggle", ts_modifier_toggle.Checked ? 1U : 0U, false);

            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "left_key", (byte)bt_edit_left_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "right_key", (byte)bt_edit_right_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "up_key", (byte)bt_edit_up_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "down_key", (byte)bt_edit_down_key.Tag, true);

            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "left_key2", (byte)bt_edit_left2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "right_key2", (byte)bt_edit_right2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "up_key2", (byte)bt_edit_up2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "down_key2", (byte)bt_edit_down2_key.Tag, true);

            // Slider values are divided by 100 back to degrees and percent. The flag
            // !rd_default.Checked is true on the modifier tab, which writes the modifier set, as
            // in SetSliders.
            IniHelpers.SetThumbStickValues(ref local_profile, bIsLeftThumbStick, !rd_default.Checked, (float)sl_strafes.Value / 100.0F, (float)sl_diag_up.Value / 100.0F, (float)sl_diag_down.Value / 100.0F, (float)sl_speed.Value / 100.0F);
        }

        /// <summary>
        /// Turning the modifier on asks for its key at once. If the button's Tag is still 0 after
        /// the dialog, for example after Cancel, the switch is turned back off with its handler
        /// detached so this method doesn't run again, and no change is flagged. A chosen key starts
        /// the tab flash. Turning the modifier off returns to the default tab and clears the key.
        /// </summary>
        private void ts_enable_modifier_CheckedChanged(object sender, EventArgs e)
        {
            if (ts_enable_modifier.Checked)
            {
                bt_edit_key_Click(bt_edit_mod_key, EventArgs.Empty);
                if ((byte)bt_edit_mod_key.Tag == 0)
                {
                    ts_enable_modifier.CheckedChanged -= ts_enable_modifier_CheckedChanged;
                    ts_enable_modifier.Checked = false;
                    ts_enable_modifier.CheckedChanged += ts_enable_modifier_CheckedChanged;
                    return;
                }
                else
                {
                    rd_modifier_anim_step = 0;
                    timer_modifier_animation.Enabled = true;
                }
            }
            else
            {
                // Checking rd_default runs rd_CheckedChanged, which may save the shown modifier
                // values and then loads the default set.
                rd_default.Checked = true;
                bt_edit_mod_key.Text = "...";
                bt_edit_mod_key.Tag = (byte)0;
            }

            ts_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_modifier_toggle.Visible = ts_enable_modifier.Checked;
            lb_info_modifier_toggle.Visible = ts_enable_modifier.Checked;
            bt_edit_mod_key.Visible = ts_enable_modifier.Checked;
            rd_modifier.Visible = ts_enable_modifier.Checked;
            rd_default.Visible = ts_enable_modifier.Checked;

            bHasChanges = true;
            SetButtons();

            Invalidate();
        }

        /// <summary>
        /// Flashes one tab at a time by drawing it with the palette entry at index step &amp; 1, so
        /// the two color modes alternate. Steps 0 and 1 flash rd_modifier and steps 2 and 3 flash
        /// rd_default, while the other tab keeps its normal colors. At 400 ms per tick a full cycle
        /// takes 1.6 s, and it runs until rd_CheckedChanged stops it.
        /// </summary>
        private void timer_modifier_animation_Tick(object sender, EventArgs e)
        {
            if (rd_modifier_anim_step < 2)
            {
                rd_default.ForeGroundColorChecked = MForm.cm_foreground[MForm.colorMode];
                rd_default.ForeGroundColorUnChecked = MForm.cm_foreground[MForm.colorMode];
                rd_default.BackColor = Color.Transparent;

                rd_modifier.ForeGroundColorChecked = MForm.cm_foreground[rd_modifier_anim_step & 1];
                rd_modifier.ForeGroundColorUnChecked = MForm.cm_foreground[rd_modifier_anim_step & 1];
                rd_modifier.BackColor = MForm.cm_background[rd_modifier_anim_step & 1];
            }
            else
            {
                rd_default.ForeGroundColorChecked = MForm.cm_foreground[rd_modifier_anim_step & 1];
                rd_default.ForeGroundColorUnChecked = MForm.cm_foreground[rd_modifier_anim_step & 1];
                rd_default.BackColor = MForm.cm_background[rd_modifier_anim_step & 1];

                rd_modifier.ForeGroundColorChecked = MForm.cm_foreground[MForm.colorMode];
                rd_modifier.ForeGroundColorUnChecked = MForm.cm_foreground[MForm.colorMode];
                rd_modifier.BackColor = Color.Transparent;
            }
            ++rd_modifier_anim_step;
            if (rd_modifier_anim_step == 4)
            {
                rd_modifier_anim_step = 0;
            }
        }

        /// <summary>
        /// A changed toggle mode only flags the page; its value is read in ApplyFieldsToIni.
        /// </summary>
        private void ts_modifier_toggle_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Shared by all nine bind buttons; sender tells which one gets the new key. Cancel leaves
        /// the button's text and Tag untouched and flags nothing. The key id is stored as a byte,
        /// which ApplyFieldsToIni and the unbind handlers unbox.
        /// </summary>
        private void bt_edit_key_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dlg = new DialogChangeBind())
            {
                dlg.MForm = MForm;
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                byte new_keyid = dlg.newKey;
                ((Button)sender).Text = dlg.newKeyString;
                ((Button)sender).Tag = new_keyid;
            }
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Clears both keys of a direction at once. A change is flagged only if at least one key
        /// was bound, so clicking on an empty row leaves the apply buttons alone. The right, up and
        /// down handlers below work the same way.
        /// </summary>
        private void bt_left_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_left_key.Tag != 0 || (byte)bt_edit_left2_key.Tag != 0)
            {
                bt_edit_left_key.Text = "...";
                bt_edit_left_key.Tag = (byte)0;
                bt_edit_left2_key.Text = "...";
                bt_edit_left2_key.Tag = (byte)0;
                bHasChanges = true;
                SetButtons();
            }
        }

        private void bt_right_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_right_key.Tag != 0 || (byte)bt_edit_right2_key.Tag != 0)
            {
                bt_edit_right_key.Text = "...";
                bt_edit_right_key.Tag = (byte)0;
                bt_edit_right2_key.Text = "...";
                bt_edit_right2_key.Tag = (byte)0;
                bHasChanges = true;
                SetButtons();
            }
        }

        private void bt_up_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_up_key.Tag != 0 || (byte)bt_edit_up2_key.Tag != 0)
            {
                bt_edit_up_key.Text = "...";
                bt_edit_up_key.Tag = (byte)0;
                bt_edit_up2_key.Text = "...";
                bt_edit_up2_key.Tag = (byte)0;
                bHasChanges = true;
                SetButtons();
            }
        }

        private void bt_down_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_down_key.Tag != 0 || (byte)bt_edit_down2_key.Tag != 0)
            {
                bt_edit_down_key.Text = "...";
                bt_edit_down_key.Tag = (byte)0;
                bt_edit_down2_key.Text = "...";
                bt_edit_down2_key.Tag = (byte)0;
                bHasChanges = true;
                SetButtons();
            }
        }

        /// <summary>
        /// Runs for both tabs. An unchecked tab gets the dimmed color and goes to the back of the
        /// z-order. For the newly checked tab, any running flash is stopped and both tabs are
        /// recolored, so the flash can't leave a tab in its flash colors.
        /// </summary>
        private void rd_CheckedChanged(object sender, EventArgs e)
        {
            ((RadioButton)sender).ForeColor = ((RadioButton)sender).Checked ? MForm.cm_foreground[MForm.colorMode] : MForm.cm_foreground_non_selected[MForm.colorMode];
            if (!((RadioButton)sender).Checked)
            {
                Controls.SetChildIndex((RadioButton)sender, -1);
            }
            if (((RadioButton)sender).Checked)
            {
                // interrupt modifier animation if it's still on to prevent the other radio button to be altered
                if (timer_modifier_animation.Enabled)
                {
                    timer_modifier_animation.Enabled = false;

                    K2XColor.SetColor_TabRadioButton(MForm, ref rd_default);
                    K2XColor.SetColor_TabRadioButton(MForm, ref rd_modifier);
                }

                // The sliders still show the tab just left. The flag !rd_modifier.Checked names
                // that old set: when rd_modifier has just been checked it is false, the default
                // set. So unapplied edits are kept in local_profile before SetSliders loads the
                // new tab's set. This happens only while bt_apply is enabled.
                if (bt_apply.Enabled)
                {
                    IniHelpers.SetThumbStickValues(ref local_profile, bIsLeftThumbStick, !rd_modifier.Checked, (float)sl_strafes.Value / 100.0F, (float)sl_diag_up.Value / 100.0F, (float)sl_diag_down.Value / 100.0F, (float)sl_speed.Value / 100.0F);
                }

                SetSliders();
                pn_angles.Invalidate();

                // An open binds panel lies over the preview, so it is slid closed to show the new
                // angles.
                if (gb_binds.Enabled)
                {
                    bt_binds_Click(bt_binds, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// While the tabs show and the stick is enabled, draws two 80-pixel lines along the tabs'
        /// top edge. One leads left from rd_default's left corner and the other right from
        /// rd_modifier's right corner. Each fades from half-transparent background at its outer end
        /// to opaque foreground at the tab, with the gradient starting 1 pixel beyond the outer
        /// end.
        /// </summary>
        private void UCConfigStick_Paint(object sender, PaintEventArgs e)
        {
            if (rd_default.Visible && ts_enabled.Checked)
            {
                int marginx = 80;

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                PointF leftPoint = new PointF(rd_default.Location.X - marginx, rd_default.Location.Y);
                PointF rightPoint = new PointF(rd_default.Location.X, rd_default.Location.Y);
                LinearGradientBrush linear_brush = new LinearGradientBrush(new PointF(rd_default.Location.X - marginx - 1, rd_default.Location.Y), rightPoint, Color.FromArgb(128, MForm.cm_background[MForm.colorMode]), Color.FromArgb(255, MForm.cm_foreground[MForm.colorMode]));

                Pen pen = new Pen(linear_brush);
                pen.Width = 1.5f;
                pen.Alignment = PenAlignment.Center;

                e.Graphics.DrawLine(pen, leftPoint, rightPoint);
                pen.Dispose();
                linear_brush.Dispose();

                leftPoint = new PointF(rd_modifier.Location.X + rd_modifier.Width - 1 + marginx, rd_modifier.Location.Y);
                rightPoint = new PointF(rd_modifier.Location.X + rd_modifier.Width - 1, rd_modifier.Location.Y);
                LinearGradientBrush linear_brush2 = new LinearGradientBrush(new PointF(rd_modifier.Location.X + rd_modifier.Width - 1 + marginx + 1, rd_modifier.Location.Y), rightPoint, Color.FromArgb(128, MForm.cm_background[MForm.colorMode]), Color.FromArgb(255, MForm.cm_foreground[MForm.colorMode]));

                pen = new Pen(linear_brush2);
                pen.Width = 1.5f;
                pen.Alignment = PenAlignment.Center;

                e.Graphics.DrawLine(pen, leftPoint, rightPoint);
                pen.Dispose();
                linear_brush2.Dispose();
            }
        }

        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox box = sender as GroupBox;

            // The box's border is drawn in the dimmed foreground color of the current mode.
            DrawGroupBox(box, e.Graphics, MForm.cm_foreground_non_selected[MForm.colorMode], MForm.cm_foreground_non_selected[MForm.colorMode]);
        }

        /// <summary>
        /// Replaces the group box's own look. The whole area is cleared with this control's
        /// BackColor, so no caption appears, and then a 1-pixel border is drawn. Width and height
        /// are cut by 1 so the right and bottom edges fall inside the client area.
        /// </summary>
        private void DrawGroupBox(GroupBox box, Graphics g, Color textColor, Color borderColor)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(BackColor);

            Rectangle rect = new Rectangle(box.ClientRectangle.X, box.ClientRectangle.Y, box.ClientRectangle.Width - 1, box.ClientRectangle.Height - 1);
            Pen borderPen = new Pen(borderColor);
            g.DrawRectangle(borderPen, rect);

            borderPen.Dispose();
        }

        /// <summary>
        /// Draws one direction: a 3.5-pixel line from the center to endLine and a 12-pixel dot
        /// centered on endLine. The gradient runs from gradientStart, the point opposite endLine
        /// through the center, so the line shows only the half from mid-gradient to color c. At
        /// speed 0 no line is drawn, but the dot still is once the brushes exist.
        /// </summary>
        private void pn_angles_draw_direction(PaintEventArgs e, float speed, Brush b, PointF gradientStart, PointF centerPoint, PointF endLine, Color c)
        {
            if (speed > 0)
            {
                LinearGradientBrush lbrush = new LinearGradientBrush(gradientStart, endLine, Color.FromArgb(128, MForm.cm_background[MForm.colorMode]), c);
                Pen pen = new Pen(lbrush);
                pen.Width = 3.5F;
                pen.Alignment = PenAlignment.Center;
                e.Graphics.DrawLine(pen, centerPoint.X, centerPoint.Y, endLine.X, endLine.Y);
                pen.Dispose();
                lbrush.Dispose();
            }
            if (strafesBrush != null)
            {
                e.Graphics.FillEllipse(b, endLine.X - 6, endLine.Y - 6, 12, 12);
            }
        }

        /// <summary>
        /// Draws the gate outline, a cross, each angle as a pair of directions mirrored across the
        /// vertical axis, and, for the left stick, the model image. The drawing area is the panel
        /// inset by 8 pixels: for 262 x 262 that is 246 x 246 from (8,8), with center (131,131) and
        /// bounds of ±123 passed to TransformDirection.
        /// </summary>
        private void pn_angles_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            float rectPadding = 8;
            RectangleF rect = new RectangleF(0, 0, pn_angles.Width, pn_angles.Height);
            rect.Inflate(-rectPadding, -rectPadding);

            PointF centerPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            if (circlePen != null)
            {
                GraphicsPath gp = new GraphicsPath();
                // With the circle switch on, an ellipse is drawn in the square area; otherwise a
                // rectangle is drawn.
                if (ts_circle.Checked)
                    gp.AddEllipse(rect);
                else
                    gp.AddRectangle(rect);
                gp.CloseFigure();

                e.Graphics.DrawPath(circlePen, gp);
                gp.Dispose();
            }

            if (crossPen != null)
            {
                e.Graphics.DrawLine(crossPen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);
                e.Graphics.DrawLine(crossPen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
            }

            // Slider values are hundredths, so 10000 becomes speed 100 and a strafes value of 7500
            // becomes an angle of 75.
            float speed = (float)(sl_speed.Value / 100);

            int lowb = -(int)rect.Width / 2;
            int upb = (int)rect.Width / 2;

            IniHelpers.TransformDirection((float)(sl_strafes.Value / 100), speed, ts_circle.Checked, lowb, upb, out float valueX, out float valueY);
            // Screen y grows downward, so subtracting valueY draws upward. The second call mirrors
            // x for the left-hand direction, and each gradient starts at the reflection of its end
            // point through the center.
            pn_angles_draw_direction(e, speed, strafesBrush, new PointF(centerPoint.X - valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X + valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_strafes.ThumbInnerColor));
            pn_angles_draw_direction(e, speed, strafesBrush, new PointF(centerPoint.X + valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X - valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_strafes.ThumbInnerColor));

            IniHelpers.TransformDirection((float)(sl_diag_up.Value / 100), speed, ts_circle.Checked, lowb, upb, out valueX, out valueY);
            pn_angles_draw_direction(e, speed, diagUpBrush, new PointF(centerPoint.X - valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X + valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_diag_up.ThumbInnerColor));
            pn_angles_draw_direction(e, speed, diagUpBrush, new PointF(centerPoint.X + valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X - valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_diag_up.ThumbInnerColor));

            IniHelpers.TransformDirection((float)(sl_diag_down.Value / 100), speed, ts_circle.Checked, lowb, upb, out valueX, out valueY);
            pn_angles_draw_direction(e, speed, diagDownBrush, new PointF(centerPoint.X - valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X + valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_diag_down.ThumbInnerColor));
            pn_angles_draw_direction(e, speed, diagDownBrush, new PointF(centerPoint.X + valueX, centerPoint.Y + valueY), centerPoint, new PointF(centerPoint.X - valueX, centerPoint.Y - valueY), Color.FromArgb(128, sl_diag_down.ThumbInnerColor));

            // Opacity starts at 0.75. Below 6500 it is scaled by value / 6500, with a floor of
            // 0.1. For example, 3250 gives a factor of 0.5 and an alpha of 0.375, while 300 gives
            // 0.046, which is raised to 0.1 for an alpha of 0.075.
            if (bIsLeftThumbStick)
            {
                // the model fades out below a speed of 6500
                float tr = 0.75f;
                float speed_factor = 1.0f;
                if (sl_speed.Value < 6500)
                {
                    speed_factor = (float)sl_speed.Value / 65.0f / 100.0f;
                    if (speed_factor < 0.1f)
                    {
                        speed_factor = 0.1f;
                    }
                }
                tr *= speed_factor;
                // Matrix33 is the alpha scale of the color matrix. The image is centered
                // horizontally, with 75 percent of its height above the center point.
                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = tr;
                ImageAttributes ia = new ImageAttributes();
                ia.SetColorMatrix(cm);
                Rectangle dest = new Rectangle((int)(centerPoint.X - model_image_width * 0.5f), (int)(centerPoint.Y - model_image_height * 0.75f), model_image_width, model_image_height);
                e.Graphics.DrawImage(model_image, dest, 0, 0, model_image_width, model_image_height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
            }
        }

        /// <summary>
        /// Copies the slider into its text box rounded to two places: adding 0.005 and truncating
        /// through uint turns 63.456 into 63.46 and 63.004 into 63.00. It then repaints the
        /// preview, flags the change and closes an open binds panel. The three angle handlers below
        /// work the same way.
        /// </summary>
        private void sl_speed_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)sl_speed.Value / 100.0f;
            val = (float)((uint)((val + 0.005f) * 100.0f) / 100.0f);
            tb_speed.Text = val.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();
            if (gb_binds.Enabled)
            {
                bt_binds_Click(bt_binds, EventArgs.Empty);
            }
        }

        private void sl_strafes_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)sl_strafes.Value / 100.0f;
            val = (float)((uint)((val + 0.005f) * 100.0f) / 100.0f);
            tb_strafes.Text = val.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();
            if (gb_binds.Enabled)
            {
                bt_binds_Click(bt_binds, EventArgs.Empty);
            }
        }

        private void sl_diag_up_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)sl_diag_up.Value / 100.0f;
            val = (float)((uint)((val + 0.005f) * 100.0f) / 100.0f);
            tb_diag_up.Text = val.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();
            if (gb_binds.Enabled)
            {
                bt_binds_Click(bt_binds, EventArgs.Empty);
            }
        }

        private void sl_diag_down_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)sl_diag_down.Value / 100.0f;
            val = (float)((uint)((val + 0.005f) * 100.0f) / 100.0f);
            tb_diag_down.Text = val.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();
            if (gb_binds.Enabled)
            {
                bt_binds_Click(bt_binds, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Applies a typed value to its slider. The text is parsed with the invariant culture, so
        /// "63.5" is accepted but "63,5" is not. An out-of-range number is clamped to the nearest
        /// limit: 95 on a 45..90 slider sets 9000. After clamping or a failed parse, the text box
        /// is rewritten from the slider's value; valid in-range input keeps the text as typed. A
        /// failed parse changes nothing else.
        /// </summary>
        private void parse_angle_tb_and_set_slider(ref TextBox tb, ref ColorSlider.ColorSlider cs)
        {
            bool isFloat = float.TryParse(tb.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out float val);
            if (isFloat)
            {
                decimal newSliderValue = (decimal)val;
                if (newSliderValue * 100.0M < cs.Minimum)
                {
                    isFloat = false;
                    newSliderValue = cs.Minimum / 100.0M;
                }
                else if (newSliderValue * 100.0M > cs.Maximum)
                {
                    isFloat = false;
                    newSliderValue = cs.Maximum / 100.0M;
                }
                cs.Value = newSliderValue * 100.0M;
                pn_angles.Invalidate();
                bHasChanges = true;
                SetButtons();
            }

            if (!isFloat)
            {
                float newSliderValue = (float)cs.Value / 100.0F + 0.005F;
                newSliderValue = (float)((uint)(newSliderValue * 100.0F) / 100.0F);
                tb.Text = newSliderValue.ToString("0.00", new CultureInfo("en-US").NumberFormat);
            }
        }

        /// <summary>
        /// The slider handler is detached because the parser repaints and flags the change itself.
        /// Left attached, the handler would also overwrite the typed text and close the binds
        /// panel.
        /// </summary>
        private void tb_diag_up_Leave(object sender, EventArgs e)
        {
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_diag_up, ref sl_diag_up);
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
        }

        /// <summary>
        /// Enter commits the value as leaving the box would. SuppressKeyPress keeps the key from
        /// reaching the box, and clearing ActiveControl takes the focus away. The strafes, diagonal
        /// down and speed boxes below work the same way.
        /// </summary>
        private void tb_diag_up_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_diag_up_Leave(tb_diag_up, EventArgs.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
                ActiveControl = null;
            }
        }

        private void tb_strafes_Leave(object sender, EventArgs e)
        {
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_strafes, ref sl_strafes);
            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
        }

        private void tb_strafes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_strafes_Leave(tb_strafes, EventArgs.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
                ActiveControl = null;
            }
        }

        private void tb_diag_down_Leave(object sender, EventArgs e)
        {
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_diag_down, ref sl_diag_down);
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
        }

        private void tb_diag_down_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_diag_down_Leave(tb_diag_down, EventArgs.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
                ActiveControl = null;
            }
        }

        private void tb_speed_Leave(object sender, EventArgs e)
        {
            sl_speed.ValueChanged -= sl_speed_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_speed, ref sl_speed);
            sl_speed.ValueChanged += sl_speed_ValueChanged;
        }

        private void tb_speed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_speed_Leave(tb_speed, EventArgs.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
                ActiveControl = null;
            }
        }

        /// <summary>
        /// The SOCD choice is only flagged here; ApplyFieldsToIni stores it inverted.
        /// </summary>
        private void ts_socd_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// ConfigureEnabledState redoes the visibility, and repainting this control makes the tab
        /// lines from UCConfigStick_Paint appear or vanish with the switch.
        /// </summary>
        private void ts_enabled_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
            ConfigureEnabledState();
            Invalidate(); // redraw group controls
        }

        /// <summary>
        /// The gate shape chooses the slider range table, so the ranges are recomputed from the
        /// switch state, which is not yet saved in the profile. Handlers are detached as in
        /// SetGUIType. Stored values are not reloaded; the preview is repainted with the new
        /// outline.
        /// </summary>
        private void ts_circle_CheckedChanged(object sender, EventArgs e)
        {
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged -= sl_speed_ValueChanged;

            uint gui_type_id = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", 0);
            GUI_TYPE gui_type = gui_type_id < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type_id : GUI_TYPE.CONFIG_EXPERT;
            uint x360emulate_lstick_only = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);
            bool bcircle = ts_circle.Checked;

            SetGUITypeSliderMinMax(gui_type, x360emulate_lstick_only, bcircle);

            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged += sl_speed_ValueChanged;

            bHasChanges = true;
            SetButtons();
            pn_angles.Invalidate();
        }

        /// <summary>
        /// Sets the recommended angles of 63, 90 and 135 degrees. Assigning Value runs each
        /// slider's ValueChanged handler, which updates the text boxes and the preview. Speed is
        /// left as it is.
        /// </summary>
        private void bt_reset_angles_default_Click(object sender, EventArgs e)
        {
            if (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0)
            {
                sl_diag_up.Value = 6300M;
            }
            else
            {
                sl_diag_up.Value = 6300M;
            }

            sl_strafes.Value = 9000M;
            sl_diag_down.Value = 13500M;

            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Flips gb_binds.Enabled, the open/closed flag, and starts the slide. Calling it during a
        /// slide reverses direction from the current position.
        /// </summary>
        private void bt_binds_Click(object sender, EventArgs e)
        {
            if (gb_binds.Enabled)
            {
                gb_binds.Enabled = false;
            }
            else
            {
                gb_binds.Enabled = true;
            }
            timer_binds_animation.Enabled = true;
        }

        /// <summary>
        /// Every 16 ms, slides bt_binds toward x 304 when open or 616 when closed, carrying
        /// gb_binds just right of it. Each step is 40 percent of the remaining distance, at least
        /// 1: opening from 616 moves 124, then 75, 45, 27 and so on, with the last few pixels one
        /// at a time. A step never exceeds the distance left, so the button lands exactly on the
        /// target, which stops the timer.
        /// </summary>
        private void timer_binds_animation_Tick(object sender, EventArgs e)
        {
            int new_x, upperbound, lowerbound;
            if (gb_binds.Enabled) // open
            {
                new_x = 304;
                lowerbound = 616 - new_x;
                upperbound = 616 - bt_binds.Location.X;
            }
            else // close
            {
                new_x = 616;
                lowerbound = new_x - 304;
                upperbound = bt_binds.Location.X - 304;
            }
            if (bt_binds.Location.X != new_x)
            {
                int animstep = (int)((lowerbound - upperbound) * 0.4F);
                if (animstep < 1)
                {
                    animstep = 1;
                }
                int direction = gb_binds.Enabled ? -1 : 1;
                gb_binds.Location = new Point((bt_binds.Location.X + bt_binds.Width) + animstep * direction - 1, bt_binds.Location.Y + 2);
                bt_binds.Location = new Point(bt_binds.Location.X + animstep * direction, bt_binds.Location.Y);
            }
            if (bt_binds.Location.X == new_x)
            {
                timer_binds_animation.Enabled = false;
                // Refresh repaints the panel once it has settled in the open position.
                if (gb_binds.Enabled)
                {
                    gb_binds.Refresh();
                }
            }
        }

        /// <summary>
        /// Passes a fixed address to K2XCommon.LaunchWebsite. The label and the icon share this
        /// handler.
        /// </summary>
        private void on_download_MouseClick(object sender, MouseEventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.vendor-site.example/keys2xinput/profiles/?utm_source=application&utm_medium=profiles");
        }

        /// <summary>
        /// The interval equals the stay-up time only in the hold phase. Re-enabling the timer
        /// restarts its countdown, so hovering keeps the banner up for another 10 seconds.
        /// </summary>
        private void on_download_MouseHover(object sender, EventArgs e)
        {
            if (timer_download_pro_settings_animation.Interval == pn_download_stayup_time)
            {
                timer_download_pro_settings_animation.Enabled = false;
                timer_download_pro_settings_animation.Interval = pn_download_stayup_time;
                timer_download_pro_settings_animation.Enabled = true;
            }
        }

        /// <summary>
        /// Advances the banner state. The right stick instance stops the timer on its first tick.
        /// State 0 switches to 40 ms ticks and starts sliding up; state 2, reached after the 10 s
        /// hold, does the same and starts sliding down. While bt_apply shows, ticks return right
        /// after these state changes, which pauses the slide.
        /// </summary>
        private void timer_download_pro_settings_animation_Tick(object sender, EventArgs e)
        {
            if (!bIsLeftThumbStick)
            {
                timer_download_pro_settings_animation.Enabled = false;
                return;
            }

            if (pn_download_anim_seq == 0)
            {
                timer_download_pro_settings_animation.Interval = 40;
                pn_download_anim_seq = 1;
            }
            if (pn_download_anim_seq == 2)
            {
                timer_download_pro_settings_animation.Interval = 40;
                // pb_download.Enabled acts as the direction flag. Disabled means slide down, as
                // direction reads below.
                pb_download.Enabled = false;
                pn_download_anim_seq = 3;
            }
            if (bt_apply.Visible)
            {
                return;
            }

            int lowerbound, new_y, upperbound;
            // Sliding up targets Height - label height - 4 and sliding down targets Height; in
            // both cases lowerbound - upperbound is the distance still to go. Each tick moves 20
            // percent of it, at least 1. With a 32-pixel label, rising from Height covers 36
            // pixels in steps of 7, 5, 4, 4, 3 and so on.
            if (pn_download_anim_seq == 1)
            {
                new_y = Height - lb_download.Height - 4;
                lowerbound = Height - new_y;
                upperbound = Height - lb_download.Location.Y;
            }
            else
            {
                new_y = Height;
                lowerbound = new_y - (Height - lb_download.Height - 4);
                upperbound = lb_download.Location.Y - (Height - lb_download.Height - 4);
            }
            if (lb_download.Location.Y != new_y)
            {
                int animstep = (int)((lowerbound - upperbound) * 0.2F);
                if (animstep < 1)
                {
                    animstep = 1;
                }
                int direction = (!pb_download.Enabled) ? 1 : -1;
                lb_download.Location = new Point(lb_download.Location.X, lb_download.Location.Y + animstep * direction);
                // The icon moves with the label only in the sliding-up phase.
                if (pn_download_anim_seq == 1)
                {
                    pb_download.Location = new Point(pb_download.Location.X, pb_download.Location.Y + animstep * direction);
                }
            }
            if (lb_download.Location.Y == new_y)
            {
                // Arriving at the top starts the hold. Arriving at the bottom stops the timer,
                // restores pb_download.Enabled and sets state -1, so the banner shows once per
                // control.
                if (pn_download_anim_seq == 1)
                {
                    pn_download_anim_seq = 2;
                    timer_download_pro_settings_animation.Interval = pn_download_stayup_time;
                }
                else
                {
                    timer_download_pro_settings_animation.Enabled = false;
                    pb_download.Enabled = true;
                    pn_download_anim_seq = -1;
                }
            }
        }
    }
}
