using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Talks to the core program through its window: queries are answered by SendMessage results.
    /// The core's own notifications arrive in MainForm.WndProc.
    /// </summary>
    public static class K2XCoreClient
    {
        /// <summary>
        /// The core ships beside the GUI's executable.
        /// </summary>
        public const string CORE_EXE = "keys2xinput_core.exe";
        public const string CORE_WINDOW_CLASS = "K2X_Core_V2";
        /// <summary>
        /// The window class of the first version's core, which this version replaces.
        /// </summary>
        private const string V1_WINDOW_CLASS = "K2X_Core";

        private const int WM_CLOSE = 0x0010;
        public const int WM_USER = 0x0400;
        private const int WM_CORE_GET_STATUS = WM_USER + 1;
        private const int WM_CORE_GET_ENABLED = WM_USER + 2;
        private const int WM_CORE_UPDATE_CONFIG = WM_USER + 3;
        private const int WM_CORE_CLOSE = WM_USER + 4;

        /// <summary>
        /// A first-version core would remap the keyboard alongside the new one, so it is asked to
        /// close; the user is told when it stays.
        /// </summary>
        public static void CheckForV1Running(MainForm mf)
        {
            IntPtr hWnd = WinAPI.FindWindow(V1_WINDOW_CLASS, null);
            if (hWnd == IntPtr.Zero)
                return;
            WinAPI.PostMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            if (!WaitForWindowGone(hWnd))
                MessageBox.Show(mf, mf.K2XLang.mainformText.msg_v1_running, mf.K2XLang.genericText.Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static IntPtr GetCoreWindowHandle()
        {
            return WinAPI.FindWindow(CORE_WINDOW_CLASS, null);
        }

        /// <summary>
        /// Starts the core (elevated when mf.core_as_admin), waits for its window and reads its
        /// state into mf. False when there is no core executable or its window did not appear.
        /// </summary>
        public static bool StartCoreFromGUI(MainForm mf)
        {
            mf.core_hWnd = StartCore(mf.core_as_admin);
            if (mf.core_hWnd == IntPtr.Zero)
                return false;
            mf.core_status = GetCoreStatus(mf.core_hWnd);
            mf.core_remap_enabled = GetCoreEnabled(mf.core_hWnd);
            return true;
        }

        private static IntPtr StartCore(bool asAdmin)
        {
            string core = Path.Combine(Path.GetDirectoryName(typeof(K2XCoreClient).Assembly.Location), CORE_EXE);
            IntPtr hWnd = IntPtr.Zero;
            if (!File.Exists(core))
                return hWnd;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(core)
                {
                    UseShellExecute = true,
                    Verb = asAdmin ? "runas" : "",
                    WorkingDirectory = Path.GetDirectoryName(core)
                };
                using (Process process = Process.Start(info))
                {
                    // The core shows its window once it has read the profile; 10 s at most.
                    for (int i = 0; i < 200 && hWnd == IntPtr.Zero && !process.HasExited; i++)
                    {
                        Thread.Sleep(50);
                        hWnd = GetCoreWindowHandle();
                    }
                }
            }
            catch (Exception) { /*Elevation refused or not startable*/ }
            return hWnd;
        }

        /// <summary>
        /// 0xFFFF when the window is gone.
        /// </summary>
        public static int GetCoreStatus(IntPtr hWnd)
        {
            if (!WinAPI.IsWindow(hWnd))
                return 0xFFFF;
            return (int)WinAPI.SendMessage(hWnd, WM_CORE_GET_STATUS, IntPtr.Zero, IntPtr.Zero);
        }

        public static bool GetCoreEnabled(IntPtr hWnd)
        {
            return WinAPI.SendMessage(hWnd, WM_CORE_GET_ENABLED, IntPtr.Zero, IntPtr.Zero) != IntPtr.Zero;
        }

        /// <summary>
        /// The core rereads the profile and settings named in the registry; the caller gives it
        /// time to.
        /// </summary>
        public static void SetCoreUpdateConfig(IntPtr hWnd)
        {
            WinAPI.PostMessage(hWnd, WM_CORE_UPDATE_CONFIG, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// For changes that the core takes only when it starts. Returns the new core's window.
        /// </summary>
        public static IntPtr ReLoadProfileWithReloadingCore(IntPtr hWnd, bool asAdmin)
        {
            CloseCore(hWnd);
            return StartCore(asAdmin);
        }

        /// <summary>
        /// Returns once the core's window is gone, so a new core can start.
        /// </summary>
        public static void CloseCore(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return;
            WinAPI.SendMessage(hWnd, WM_CORE_CLOSE, IntPtr.Zero, IntPtr.Zero);
            WaitForWindowGone(hWnd);
        }

        /// <summary>
        /// Waits up to 5 s; false when the window is still there.
        /// </summary>
        private static bool WaitForWindowGone(IntPtr hWnd)
        {
            for (int i = 0; i < 100 && WinAPI.IsWindow(hWnd); i++)
                Thread.Sleep(50);
            return !WinAPI.IsWindow(hWnd);
        }
    }
}
