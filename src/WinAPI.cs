/*
 * Declares native gdi32 and user32 functions for building rounded regions and for finding,
 * checking and messaging other windows by handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace keys2xinput_gui
{
    /// <summary>
    /// Windows API functions. Away from Windows, App.config maps user32.dll and gdi32.dll to the
    /// stand-in library built from stubs/winapi.
    /// </summary>
    public static class WinAPI
    {
        /// <summary>
        /// The returned region handle must be freed with DeleteObject once no window owns it.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// With CharSet.Unicode the W export is bound; nMaxCount counts characters including the
        /// terminating null.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// SendMessage blocks until the target window handles the message; PostMessage only queues
        /// it and returns.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool IsWindow(IntPtr hWnd);
    }
}
