using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace keys2xinput_gui
{
    public static class K2XCommon
    {
        public const int WM_COPYDATA = 0x004A;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int WM_NCHITTEST = 0x0084;
        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;

        /// <summary>
        /// The key-state flags in the low word of a mouse message's WParam.
        /// </summary>
        [Flags]
        public enum WM_MBUTTONS
        {
            MK_LBUTTON = 0x0001,
            MK_RBUTTON = 0x0002,
            MK_SHIFT = 0x0004,
            MK_CONTROL = 0x0008,
            MK_MBUTTON = 0x0010,
            MK_XBUTTON1 = 0x0020,
            MK_XBUTTON2 = 0x0040
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public static bool IsElevated()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// When asAdmin is set and this process is not elevated, starts the program again
        /// elevated, with the same arguments, and returns true: the caller then closes. Otherwise
        /// false. showError tells whether a refused elevation is reported. A copy started this way
        /// that still is not elevated (runas elevates nothing away from Windows) runs as it is,
        /// instead of starting yet another.
        /// </summary>
        public static bool CheckForAdminPrivileges(bool asAdmin, bool showError)
        {
            const string ELEVATION_ASKED = "KEYS2XINPUT_ELEVATION_ASKED";
            if (!asAdmin || IsElevated() || Environment.GetEnvironmentVariable(ELEVATION_ASKED) != null)
                return false;
            try
            {
                string[] args = Environment.GetCommandLineArgs();
                ProcessStartInfo info = new ProcessStartInfo(Application.ExecutablePath)
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    Arguments = args.Length > 1 ? "\"" + args[1] + "\"" : ""
                };
                Environment.SetEnvironmentVariable(ELEVATION_ASKED, "1");
                Process.Start(info);
                return true;
            }
            catch (Exception e)
            {
                if (showError)
                    MessageBox.Show(e.Message, "Keys2XInput", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Windows 10 and later report CurrentMajorVersionNumber; earlier versions and other
        /// systems don't.
        /// </summary>
        public static bool IsWindows10OrHigher()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            try
            {
                object major = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMajorVersionNumber", 0);
                return major != null && Convert.ToInt32(major) >= 10;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The path carried by a WM_COPYDATA message: UTF-16 text of cbData bytes.
        /// </summary>
        public static string SendMessageMarshaled_GetCopyProfile(IntPtr lParam)
        {
            COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
            return Marshal.PtrToStringUni(cds.lpData, cds.cbData / 2).TrimEnd('\0');
        }

        /// <summary>
        /// Opens an address or a file in the program the desktop gives it. Away from Windows
        /// xdg-open is run directly: Mono's shell execute stops before its own xdg-open step.
        /// </summary>
        public static void LaunchWebsite(string url)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
                else
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception) { /*No browser*/ }
        }

        /// <summary>
        /// A readable name for a virtual-key code, as bind buttons show it.
        /// </summary>
        public static string GetKeyDescription(byte key)
        {
            switch (key)
            {
                case 0x00: return "...";
                case 0x01: return "Mouse Left";
                case 0x02: return "Mouse Right";
                case 0x04: return "Mouse Middle";
                case 0x05: return "Mouse X1";
                case 0x06: return "Mouse X2";
                case 0x08: return "Backspace";
                case 0x09: return "Tab";
                case 0x0D: return "Enter";
                case 0x10: return "Shift";
                case 0x11: return "Ctrl";
                case 0x12: return "Alt";
                case 0x13: return "Pause";
                case 0x14: return "Caps Lock";
                case 0x1B: return "Esc";
                case 0x20: return "Space";
                case 0x21: return "Page Up";
                case 0x22: return "Page Down";
                case 0x23: return "End";
                case 0x24: return "Home";
                case 0x25: return "Left";
                case 0x26: return "Up";
                case 0x27: return "Right";
                case 0x28: return "Down";
                case 0x2C: return "Print Screen";
                case 0x2D: return "Insert";
                case 0x2E: return "Delete";
                case 0x5B: return "Left Win";
                case 0x5C: return "Right Win";
                case 0x5D: return "Menu";
                case 0x6A: return "Num *";
                case 0x6B: return "Num +";
                case 0x6D: return "Num -";
                case 0x6E: return "Num .";
                case 0x6F: return "Num /";
                case 0x90: return "Num Lock";
                case 0x91: return "Scroll Lock";
                case 0xA0: return "Left Shift";
                case 0xA1: return "Right Shift";
                case 0xA2: return "Left Ctrl";
                case 0xA3: return "Right Ctrl";
                case 0xA4: return "Left Alt";
                case 0xA5: return "Right Alt";
                case 0xBA: return ";";
                case 0xBB: return "=";
                case 0xBC: return ",";
                case 0xBD: return "-";
                case 0xBE: return ".";
                case 0xBF: return "/";
                case 0xC0: return "`";
                case 0xDB: return "[";
                case 0xDC: return "\\";
                case 0xDD: return "]";
                case 0xDE: return "'";
            }
            if ((key >= 0x30 && key <= 0x39) || (key >= 0x41 && key <= 0x5A))
                return ((char)key).ToString();
            if (key >= 0x60 && key <= 0x69)
                return "Num " + (key - 0x60);
            if (key >= 0x70 && key <= 0x87)
                return "F" + (key - 0x6F);
            return "Key 0x" + key.ToString("X2");
        }
    }
}
