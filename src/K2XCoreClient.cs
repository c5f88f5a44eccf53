using System;

namespace keys2xinput_gui
{
    /// <summary>
    /// Talks to the core program through its window. (Placeholder until the core job is done.)
    /// </summary>
    public static class K2XCoreClient
    {
        public static void CheckForV1Running(MainForm mf) { }
        public static IntPtr GetCoreWindowHandle() { return IntPtr.Zero; }
        public static bool StartCoreFromGUI(MainForm mf) { return true; }
        public static int GetCoreStatus(IntPtr hWnd) { return 0xFFFF; }
        public static bool GetCoreEnabled(IntPtr hWnd) { return false; }
        public static void SetCoreUpdateConfig(IntPtr hWnd) { }
        public static IntPtr ReLoadProfileWithReloadingCore(IntPtr hWnd, bool asAdmin) { return hWnd; }
        public static void CloseCore(IntPtr hWnd) { }
    }
}
