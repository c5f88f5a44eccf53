// Stand-in for the ColorSlider control (ColorSlider.ColorSlider), which no package registry
// serves here: a working horizontal slider with the members the program's designer files use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ColorSlider
{
    /// <summary>
    /// Horizontal slider: a rounded bar, the elapsed part up to the thumb, optional scale ticks
    /// below the bar, and a round thumb. Mouse, wheel and keys move Value within
    /// Minimum..Maximum; ValueChanged is raised only when Value changes.
    /// </summary>
    public class ColorSlider : Control
    {
        private decimal _value = 30, _minimum = 0, _maximum = 100;
        private bool bDragging = false;

        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        public decimal Minimum { get => _minimum; set { _minimum = value; if (_maximum < value) _maximum = value; Value = _value; Invalidate(); } }
        public decimal Maximum { get => _maximum; set { _maximum = value; if (_minimum > value) _minimum = value; Value = _value; Invalidate(); } }
        public decimal Value
        {
            get => _value;
            set
            {
                // This stub clamps a value outside Minimum..Maximum into that range, unlike the
                // ColorSlider control, which throws ArgumentOutOfRangeException for it.
                decimal v = Math.Max(_minimum, Math.Min(_maximum, value));
                if (v == _value) return;
                _value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public decimal SmallChange { get; set; } = 1;
        public decimal LargeChange { get; set; } = 5;
        public int MouseWheelBarPartitions { get; set; } = 10;
        public decimal ScaleDivisions { get; set; } = 10;
        public decimal ScaleSubDivisions { get; set; } = 5;
        public bool ShowDivisionsText { get; set; }
        public bool ShowSmallScale { get; set; }
        public float TickAdd { get; set; }
        public float TickDivide { get; set; }
        public Color TickColor { get; set; } = Color.White;
        public Color BarPenColorTop { get; set; } = Color.FromArgb(55, 60, 74);
        public Color BarPenColorBottom { get; set; } = Color.FromArgb(87, 94, 110);
        public Color ElapsedInnerColor { get; set; } = Color.FromArgb(21, 56, 152);
        public Color ElapsedPenColorTop { get; set; } = Color.FromArgb(95, 140, 180);
        public Color ElapsedPenColorBottom { get; set; } = Color.FromArgb(99, 130, 208);
        public Color ThumbInnerColor { get; set; } = Color.FromArgb(21, 56, 152);
        public Color ThumbOuterColor { get; set; } = Color.White;
        public Color ThumbPenColor { get; set; } = Color.FromArgb(21, 56, 152);
        public Size ThumbSize { get; set; } = new Size(16, 16);
        public Size ThumbRoundRectSize { get; set; } = new Size(16, 16);
        public Size BorderRoundRectSize { get; set; } = new Size(8, 8);

        /// <summary>
        /// Left end and length of the thumb centre's travel.
        /// </summary>
        private float TrackStart => ThumbSize.Width / 2f;
        private float TrackLength => Math.Max(1, Width - ThumbSize.Width);

        private float ValueToX(decimal v)
        {
            decimal range = _maximum - _minimum;
            return TrackStart + (range == 0 ? 0 : (float)((v - _minimum) / range) * TrackLength);
        }

        private static GraphicsPath RoundRect(RectangleF r, Size corner)
        {
            float dx = Math.Min(corner.Width, r.Width), dy = Math.Min(corner.Height, r.Height);
            GraphicsPath path = new GraphicsPath();
            if (dx <= 0 || dy <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, dx, dy, 180, 90);
            path.AddArc(r.Right - dx, r.Y, dx, dy, 270, 90);
            path.AddArc(r.Right - dx, r.Bottom - dy, dx, dy, 0, 90);
            path.AddArc(r.X, r.Bottom - dy, dx, dy, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Fills a rounded rectangle, then outlines it with a pen fading from top to bottom.
        /// </summary>
        private static void DrawPart(Graphics g, RectangleF r, Size corner, Brush fill, Color top, Color bottom)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (GraphicsPath path = RoundRect(r, corner))
            using (LinearGradientBrush edge = new LinearGradientBrush(new RectangleF(r.X, r.Y - 1, r.Width, r.Height + 2), top, bottom, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(edge))
            {
                g.FillPath(fill, path);
                g.DrawPath(pen, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            bool bTicks = ScaleDivisions > 0 && (ShowSmallScale || ShowDivisionsText);
            // With a scale the bar moves up a little to leave room for the ticks under it.
            float cy = bTicks ? Math.Max(ThumbSize.Height / 2f, Height / 2f - 2) : Height / 2f;
            RectangleF bar = new RectangleF(TrackStart - 3, cy - 3, TrackLength + 6, 6);
            float x = ValueToX(_value);

            if (bTicks)
            {
                DrawScale(g, cy + 5);
            }
            // The bar has no fill colour of its own: it is filled with its pens' gradient.
            using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(bar.X, bar.Y - 1, bar.Width, bar.Height + 2),
                BarPenColorTop, BarPenColorBottom, LinearGradientMode.Vertical))
            {
                DrawPart(g, bar, BorderRoundRectSize, brush, BarPenColorTop, BarPenColorBottom);
            }
            using (SolidBrush brush = new SolidBrush(ElapsedInnerColor))
            {
                DrawPart(g, new RectangleF(bar.X, bar.Y, x - bar.X, bar.Height), BorderRoundRectSize, brush, ElapsedPenColorTop, ElapsedPenColorBottom);
            }

            RectangleF thumb = new RectangleF(x - ThumbSize.Width / 2f, cy - ThumbSize.Height / 2f, ThumbSize.Width - 1, ThumbSize.Height - 1);
            using (GraphicsPath path = RoundRect(thumb, ThumbRoundRectSize))
            using (SolidBrush outer = new SolidBrush(ThumbOuterColor))
            using (Pen pen = new Pen(ThumbPenColor))
            {
                g.FillPath(outer, path);
                g.DrawPath(pen, path);
            }
            thumb.Inflate(-3, -3);
            using (GraphicsPath path = RoundRect(thumb, new Size(ThumbRoundRectSize.Width - 6, ThumbRoundRectSize.Height - 6)))
            using (SolidBrush inner = new SolidBrush(Enabled ? ThumbInnerColor : Color.Gray))
            {
                g.FillPath(inner, path);
            }
        }

        /// <summary>
        /// Division ticks (ScaleDivisions intervals), shorter sub-division ticks when
        /// ShowSmallScale, and each division's value when ShowDivisionsText (plus TickAdd, divided
        /// by TickDivide when that is not 0).
        /// </summary>
        private void DrawScale(Graphics g, float y)
        {
            int divisions = (int)ScaleDivisions;
            int sub = ShowSmallScale ? Math.Max(1, (int)ScaleSubDivisions) : 1;
            using (Pen pen = new Pen(TickColor))
            using (SolidBrush brush = new SolidBrush(TickColor))
            {
                for (int i = 0; i <= divisions * sub; i++)
                {
                    float tx = TrackStart + TrackLength * i / (divisions * sub);
                    bool bMajor = i % sub == 0;
                    g.DrawLine(pen, tx, y, tx, y + (bMajor ? 4 : 2));
                    if (bMajor && ShowDivisionsText)
                    {
                        float v = (float)(_minimum + (_maximum - _minimum) * i / (divisions * sub)) + TickAdd;
                        string s = (TickDivide != 0 ? v / TickDivide : v).ToString("0.##");
                        SizeF size = g.MeasureString(s, Font);
                        g.DrawString(s, Font, brush, tx - size.Width / 2, y + 4);
                    }
                }
            }
        }

        private void SetValueFromX(int x)
        {
            decimal f = (decimal)Math.Max(0, Math.Min(1, (x - TrackStart) / TrackLength));
            Value = Math.Round(_minimum + f * (_maximum - _minimum));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                bDragging = true;
                Capture = true;
                SetValueFromX(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bDragging)
            {
                SetValueFromX(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bDragging = false;
            Capture = false;
        }

        /// <summary>
        /// One notch moves by (Maximum - Minimum) / MouseWheelBarPartitions, up increasing.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelBarPartitions > 0)
            {
                Value += (_maximum - _minimum) / MouseWheelBarPartitions * e.Delta / 120;
            }
            if (e is HandledMouseEventArgs he)
            {
                he.Handled = true;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Up:
                    Value += SmallChange;
                    break;
                case Keys.Left:
                case Keys.Down:
                    Value -= SmallChange;
                    break;
                case Keys.PageUp:
                    Value += LargeChange;
                    break;
                case Keys.PageDown:
                    Value -= LargeChange;
                    break;
                case Keys.Home:
                    Value = _minimum;
                    break;
                case Keys.End:
                    Value = _maximum;
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }
    }
}
