using System;
using System.Drawing;

namespace keys2xinput_gui
{
    public static class SimpleColorTransforms
    {
        public enum ColorTransformMode
        {
            /// <summary>Each channel is scaled and cut to 0..255.</summary>
            Clamped
        }

        /// <summary>
        /// Scales the red, green and blue channels by factor; alpha stays.
        /// </summary>
        public static Color TransformBrightness(Color c, ColorTransformMode mode, float factor)
        {
            return Color.FromArgb(c.A, Scale(c.R, factor), Scale(c.G, factor), Scale(c.B, factor));
        }

        private static int Scale(byte channel, float factor)
        {
            return Math.Max(0, Math.Min(255, (int)Math.Round(channel * factor)));
        }
    }
}
