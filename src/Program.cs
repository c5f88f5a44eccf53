using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    static class Program
    {
        /// <summary>
        /// A profile given to a second start goes to the window that is already open, which
        /// imports it (MainForm.WndProc); otherwise the program starts and imports it itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && SendProfileToOpenWindow(args[0]))
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Sends the full path as WM_COPYDATA with wParam 1, UTF-16 text with its terminating
        /// zero, as K2XCommon.SendMessageMarshaled_GetCopyProfile reads it. False when no window
        /// of the program is open or the path is not one.
        /// </summary>
        static bool SendProfileToOpenWindow(string profile)
        {
            IntPtr hWnd = WinAPI.FindWindow(null, "Keys2XInput");
            if (hWnd == IntPtr.Zero)
                return false;

            string path;
            try
            {
                // The open window has its own working folder.
                path = Path.GetFullPath(profile);
            }
            catch (Exception)
            {
                return false;
            }

            K2XCommon.COPYDATASTRUCT cds = new K2XCommon.COPYDATASTRUCT
            {
                dwData = IntPtr.Zero,
                cbData = (path.Length + 1) * 2,
                lpData = Marshal.StringToHGlobalUni(path)
            };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, lParam, false);
            WinAPI.SendMessage(hWnd, K2XCommon.WM_COPYDATA, (IntPtr)1, lParam);
            Marshal.FreeHGlobal(lParam);
            Marshal.FreeHGlobal(cds.lpData);
            return true;
        }
    }
}
