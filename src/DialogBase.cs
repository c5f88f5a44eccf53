using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Borderless dialog with a title strip drawn from Text and a pn_container below it that
    /// holds the dialog's controls. MForm must be set before the dialog is shown: the colour,
    /// font and language modes are applied from it when the dialog loads.
    /// </summary>
    public class DialogBase : Form
    {
        public const int TITLE_HEIGHT = 30;

        public MainForm MForm;
        public Panel pn_container;
        private Font TitleFont;

        public DialogBase()
        {
            pn_container = new Panel();
            SuspendLayout();
            pn_container.BackColor = Color.Transparent;
            pn_container.Dock = DockStyle.Fill;
            pn_container.Name = "pn_container";
            Padding = new Padding(0, TITLE_HEIGHT, 0, 0);
            AutoScaleMode = AutoScaleMode.None;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            DoubleBuffered = true;
            Controls.Add(pn_container);
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            SetColorMode();
            SetFontMode();
            SetLanguageMode();
            base.OnLoad(e);
        }

        public virtual void SetColorMode()
        {
            BackColor = MForm.cm_background[MForm.colorMode];
            ForeColor = MForm.cm_foreground[MForm.colorMode];
            Invalidate();
        }

        public virtual void SetFontMode()
        {
            Font = new Font(Font.FontFamily, MForm.customFontSize, Font.Style, Font.Unit, 0);
            TitleFont = new Font(Font.FontFamily, MForm.customFontSize + 3.0f, FontStyle.Bold, Font.Unit, 0);
            InvalidateTitle();
        }

        public virtual void SetLanguageMode()
        {
            RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            InvalidateTitle();
        }

        public void InvalidateTitle()
        {
            Invalidate(new Rectangle(0, 0, ClientSize.Width, TITLE_HEIGHT));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            InvalidateTitle();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (MForm == null || TitleFont == null)
                return;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            using (SolidBrush brush = new SolidBrush(MForm.cm_foreground[MForm.colorMode]))
            using (Pen pen = new Pen(MForm.cm_foreground_non_selected[MForm.colorMode]))
            {
                StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };
                if (MForm.K2XLang.RTL)
                    format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                e.Graphics.DrawString(Text, TitleFont, brush, new RectangleF(8, 0, ClientSize.Width - 16, TITLE_HEIGHT), format);
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        /// <summary>
        /// The title strip drags the dialog, as the strip above the tabs drags the main window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == K2XCommon.WM_NCHITTEST && (int)m.Result == K2XCommon.HTCLIENT)
            {
                int lParam = (IntPtr.Size == 8) ? (int)(uint)m.LParam.ToInt64() : m.LParam.ToInt32();
                Point p = PointToClient(new Point((short)lParam, (short)(lParam >> 16)));
                if (p.Y < TITLE_HEIGHT)
                    m.Result = (IntPtr)K2XCommon.HTCAPTION;
            }
        }
    }
}
