// Stand-in for the ColorSlider control (ColorSlider.ColorSlider), which no package registry
// serves here: a working horizontal slider with the members the program's designer files use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : Control
    {
        private decimal _value = 30, _minimum = 0, _maximum = 100;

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
    }
}
