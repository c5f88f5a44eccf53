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
        private RoundButton bt_close;
        private Font TitleFont;

        public DialogBase()
        {
            pn_container = new Panel();
            bt_close = new RoundButton();
            SuspendLayout();
            pn_container.BackColor = Color.Transparent;
            pn_container.Location = new Point(0, TITLE_HEIGHT);
            pn_container.Name = "pn_container";
            AutoScaleMode = AutoScaleMode.None;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            DoubleBuffered = true;
            // The close button of the title strip, with the main window's close image (index 6).
            bt_close.Name = "bt_close";
            bt_close.Size = new Size(TITLE_HEIGHT - 2, TITLE_HEIGHT - 2);
            bt_close.FlatStyle = FlatStyle.Flat;
            bt_close.FlatAppearance.BorderSize = 0;
            bt_close.ImageIndex = 6;
            bt_close.TabStop = false;
            bt_close.Cursor = Cursors.Hand;
            bt_close.Click += new EventHandler(bt_close_Click);
            Controls.Add(pn_container);
            Controls.Add(bt_close);
            ResumeLayout(false);
        }

        /// <summary>
        /// Closing from the title strip cancels the dialog, modal or not.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            // A dialog shown without an owner is centred on MForm: Mono centres only on an owner.
            if (Owner == null && StartPosition == FormStartPosition.CenterParent)
                Location = new Point(MForm.Left + (MForm.Width - Width) / 2, MForm.Top + (MForm.Height - Height) / 2);
            // Set here, as the dialog's own size is known only now.
            pn_container.Bounds = new Rectangle(0, TITLE_HEIGHT, ClientSize.Width, ClientSize.Height - TITLE_HEIGHT);
            bt_close.Location = new Point(ClientSize.Width - TITLE_HEIGHT + 1, 1);
            SetColorMode();
            SetFontMode();
            SetLanguageMode();
            base.OnLoad(e);
        }

        public virtual void SetColorMode()
        {
            BackColor = MForm.cm_background[MForm.colorMode];
            ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_TitleMenuButton(MForm, ref bt_close);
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
