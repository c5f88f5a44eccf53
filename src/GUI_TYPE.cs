namespace keys2xinput_gui
{
    /// <summary>
    /// The GUI types in the order MainForm.SetGUIType lists them: each one shows the tabs of the
    /// one before it and more. Stored as settings/gui_type.
    /// </summary>
    public enum GUI_TYPE
    {
        FORTNITE_BASIC = 0,
        FORTNITE_ADVANCED = 1,
        GENERIC_USE = 2,
        CONFIG_EXPERT = 3,
        GUI_TYPE_OUTOF_INDEX = 4
    }

    /// <summary>
    /// The values of MainForm.colorMode.
    /// </summary>
    public static class CM
    {
        public const int Light = 0;
        public const int Dark = 1;
    }

    /// <summary>
    /// The hotkey modifier flags kept with the hotkey, as RegisterHotKey takes them.
    /// </summary>
    public static class FSPlugin
    {
        public const int MOD_ALT = 0x0001;
        public const int MOD_CONTROL = 0x0002;
        public const int MOD_SHIFT = 0x0004;
    }
}
