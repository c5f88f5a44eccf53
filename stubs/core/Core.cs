/*
 * Stand-in for the core program (keys2xinput_core.exe), which can't be had here. The GUI starts
 * it from beside its own executable and drives it through its window, which lives in the Windows
 * API stand-in (stubs/winapi). It answers the status and enabled queries from its own state,
 * rereads the current profile when asked and prints what it read, and ends when asked to close.
 * It sets up no keyboard hook and no virtual controller, so remapping stays disabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using IniParser;
using IniParser.Model;
using Microsoft.Win32;

namespace keys2xinput_core
{
    static class Core
    {
        // The messages of K2XCoreClient.
        const uint WM_USER = 0x0400;
        const uint WM_CORE_GET_STATUS = WM_USER + 1;
        const uint WM_CORE_GET_ENABLED = WM_USER + 2;
        const uint WM_CORE_UPDATE_CONFIG = WM_USER + 3;
        const uint WM_CORE_CLOSE = WM_USER + 4;
        const int STATUS_OK = 0;
        const int STATUS_PROFILE_UNREADABLE = 3;

        delegate IntPtr WndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct WNDCLASS
        {
            public uint style;
            public WndProc lpfnWndProc;
            public int cbClsExtra, cbWndExtra;
            public IntPtr hInstance, hIcon, hCursor, hbrBackground;
            public string lpszMenuName, lpszClassName;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct MSG
        {
            public IntPtr hwnd;
            public uint message;
            public IntPtr wParam, lParam;
            public uint time;
            public int x, y, lPrivate;
        }

        const string WinAPI = "libk2xwinapi.so";
        [DllImport(WinAPI, CharSet = CharSet.Unicode)] static extern ushort RegisterClassW(ref WNDCLASS wc);
        [DllImport(WinAPI, CharSet = CharSet.Unicode)] static extern IntPtr CreateWindowExW(uint exStyle, string cls, string title, uint style, int x, int y, int w, int h, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);
        [DllImport(WinAPI)] static extern int GetMessageW(out MSG msg, IntPtr hWnd, uint min, uint max);
        [DllImport(WinAPI)] static extern IntPtr DispatchMessageW(ref MSG msg);
        [DllImport(WinAPI)] static extern void PostQuitMessage(int code);
        [DllImport(WinAPI)] static extern bool DestroyWindow(IntPtr hWnd);

        static int status = STATUS_PROFILE_UNREADABLE;
        static bool enabled = false;

        static int Main()
        {
            WNDCLASS wc = new WNDCLASS { lpfnWndProc = OnMessage, lpszClassName = "K2X_Core_V2" };
            ReadProfile();
            RegisterClassW(ref wc);
            IntPtr hWnd = CreateWindowExW(0, wc.lpszClassName, "Keys2XInput Core", 0, 0, 0, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            if (hWnd == IntPtr.Zero)
                return 1;
            while (GetMessageW(out MSG msg, IntPtr.Zero, 0, 0) > 0)
                DispatchMessageW(ref msg);
            DestroyWindow(hWnd);
            GC.KeepAlive(wc.lpfnWndProc);
            return 0;
        }

        static IntPtr OnMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            switch (msg)
            {
                case WM_CORE_GET_STATUS:
                    return (IntPtr)status;
                case WM_CORE_GET_ENABLED:
                    return (IntPtr)(enabled ? 1 : 0);
                case WM_CORE_UPDATE_CONFIG:
                    ReadProfile();
                    return (IntPtr)1;
                case WM_CORE_CLOSE:
                    PostQuitMessage(0);
                    return (IntPtr)1;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Reads the profile that the GUI names in the registry and prints every value of it.
        /// </summary>
        static void ReadProfile()
        {
            string path = null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Keys2XInput"))
                    path = key?.GetValue("current_config") as string;
                IniData profile = new FileIniDataParser().ReadFile(path, Encoding.ASCII);
                Console.WriteLine("core: profile " + path);
                foreach (SectionData section in profile.Sections)
                    foreach (KeyData value in section.Keys)
                        Console.WriteLine("core: " + section.SectionName + "." + value.KeyName + "=" + value.Value);
                status = STATUS_OK;
            }
            catch (Exception e)
            {
                Console.WriteLine("core: profile " + path + " not read: " + e.Message);
                status = STATUS_PROFILE_UNREADABLE;
            }
        }
    }
}
