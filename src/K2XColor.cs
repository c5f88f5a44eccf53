using System.Drawing;

namespace keys2xinput_gui
{
    /// <summary>
    /// Applies the current colour mode of MainForm (cm_* palettes indexed by colorMode) to the
    /// program's controls.
    /// </summary>
    public static class K2XColor
    {
        /// <summary>
        /// Opaque colour the given part of the way from a to b (an alpha fill would leave dark
        /// anti-aliased edges under Mono).
        /// </summary>
        private static Color Mix(Color a, Color b, float part)
        {
            return Color.FromArgb((int)(a.R + (b.R - a.R) * part), (int)(a.G + (b.G - a.G) * part), (int)(a.B + (b.B - a.B) * part));
        }

        /// <summary>
        /// Title bar icon buttons: no fill, icons of the mode. Hover swaps in the other mode's
        /// icons (MainForm.bt_title_bar_MouseEnter), so the hover fill is the foreground colour.
        /// </summary>
        public static void SetColor_TitleMenuButton(MainForm mf, ref RoundButton bt)
        {
            bt.backColor = mf.cm_background[mf.colorMode];
            bt.hoverColor = mf.cm_foreground[mf.colorMode];
            bt.borderColor = Color.Transparent;
            bt.ImageList = mf.colorMode == CM.Light ? mf.image_list_lmode : mf.image_list_dmode;
            bt.Invalidate();
        }

        /// <summary>
        /// Tab buttons: the open tab (disabled) in the foreground colour, the others greyed; hover
        /// is a faint tint of the foreground, so the grey text stays readable.
        /// </summary>
        public static void SetColor_MainMenuButton(MainForm mf, ref RoundButton bt)
        {
            bt.backColor = mf.cm_background[mf.colorMode];
            bt.hoverColor = Mix(mf.cm_background[mf.colorMode], mf.cm_foreground[mf.colorMode], 0.15f);
            bt.ForeColor = bt.Enabled ? mf.cm_foreground_non_selected[mf.colorMode] : mf.cm_foreground[mf.colorMode];
            bt.Invalidate();
        }

        /// <summary>
        /// Nav and bind buttons: the text takes the background colour, which reads on the button
        /// fill in both modes (white would fade on the light dark-mode fill).
        /// </summary>
        public static void SetColor_NavButton(MainForm mf, ref RoundButton bt)
        {
            bt.backColor = mf.cm_bind_buttons_background[mf.colorMode];
            bt.hoverColor = mf.cm_bind_buttons_hover[mf.colorMode];
            bt.ForeColor = mf.cm_background[mf.colorMode];
            bt.Invalidate();
        }

        public static void SetColor_BindButton(MainForm mf, ref RoundButton bt)
        {
            bt.backColor = mf.cm_bind_buttons_background[mf.colorMode];
            bt.hoverColor = mf.cm_bind_buttons_hover[mf.colorMode];
            bt.ForeColor = mf.cm_background[mf.colorMode];
            bt.Invalidate();
        }

        public static void SetColor_UnBindButton(MainForm mf, ref RoundButton bt)
        {
            bt.backColor = Color.IndianRed;
            bt.hoverColor = Color.Firebrick;
            bt.ForeColor = Color.White;
            bt.Invalidate();
        }

        public static void SetColor_TabRadioButton(MainForm mf, ref RadioTab rd)
        {
            rd.ForeGroundColorChecked = mf.cm_foreground[mf.colorMode];
            rd.ForeGroundColorUnChecked = mf.cm_foreground_non_selected[mf.colorMode];
            rd.BackColor = Color.Transparent;
            rd.Invalidate();
        }

        public static void SetColor_ComboBox(MainForm mf, ref FlatCombo cb)
        {
            cb.BackColor = mf.cm_background[mf.colorMode];
            cb.ForeColor = mf.cm_foreground[mf.colorMode];
            cb.BorderColor = mf.cm_foreground_non_selected[mf.colorMode];
            cb.Invalidate();
        }

        public static void SetColor_ColorSlider(MainForm mf, ref ColorSlider.ColorSlider sl)
        {
            sl.BackColor = mf.cm_background[mf.colorMode];
            sl.ForeColor = mf.cm_foreground[mf.colorMode];
            sl.TickColor = mf.cm_foreground_non_selected[mf.colorMode];
            sl.BarPenColorTop = mf.cm_bind_buttons_hover[mf.colorMode];
            sl.BarPenColorBottom = mf.cm_bind_buttons_background[mf.colorMode];
            // The elapsed part takes the thumb's colour, which the preview's dots share.
            sl.ElapsedInnerColor = sl.ThumbInnerColor;
            sl.ElapsedPenColorTop = sl.ThumbInnerColor;
            sl.ElapsedPenColorBottom = sl.ThumbInnerColor;
            sl.ThumbOuterColor = mf.cm_background[mf.colorMode];
            sl.ThumbPenColor = mf.cm_foreground_non_selected[mf.colorMode];
            sl.Invalidate();
        }
    }
}
