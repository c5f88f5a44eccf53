/*
 * Reads and writes the program's settings as named values under one current-user registry key,
 * through private helpers that open the key anew on every call. Integers and flags are stored as
 * DWORDs and text as strings. Reads fall back to a default when a value is absent or can't be
 * converted. Several getters take ref parameters and use the incoming value as that default, so
 * callers set their defaults before calling.
 */
using System;
using Microsoft.Win32;

namespace keys2xinput_gui
{
    /// <summary>
    /// The program's settings, kept under HKEY_CURRENT_USER\Software\Keys2XInput. The core
    /// program reads the same key (current_config, the hotkey values, hotkey_sound).
    /// </summary>
    public static class K2XRegistry
    {
        public const string KEY_PATH = @"Software\Keys2XInput";

        private static object GetValue(string name, object defaultValue)
        {
            // CreateSubKey opens the key or creates it, so reads on a first start find an empty
            // key instead of failing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
            {
                return key.GetValue(name, defaultValue) ?? defaultValue;
            }
        }

        private static void SetValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
            {
                // Every non-string value is written as a DWORD, which holds 32 bits, so a long
                // beyond that range can't go through here as a number; SetLastUpdateCheck stores
                // its long as text for that reason.
                key.SetValue(name, value, value is string ? RegistryValueKind.String : RegistryValueKind.DWord);
            }
        }

        private static int GetInt(string name, int defaultValue)
        {
            // A stored string that isn't a number, such as one edited by hand, makes the
            // conversion throw and yields the default; a string such as "5" converts to 5.
            try { return Convert.ToInt32(GetValue(name, defaultValue)); }
            catch (Exception) { return defaultValue; }
        }

        private static string GetString(string name, string defaultValue)
        {
            // A DWORD read here comes back as its decimal text.
            return GetValue(name, defaultValue).ToString();
        }

        /// <summary>
        /// Leaves language as it is when none is stored.
        /// </summary>
        public static void GetLanguage(ref string language)
        {
            language = GetString("language", language);
        }

        public static void SetLanguage(string language)
        {
            SetValue("language", language);
        }

        public static bool GetRunAsAdminValue()
        {
            return GetInt("run_as_admin", 0) != 0;
        }

        public static void SetRunAsAdminValue(bool asAdmin)
        {
            SetValue("run_as_admin", asAdmin ? 1 : 0);
        }

        /// <summary>
        /// Reads the current profile location. bIsFirstGUITypeUpgrade_2_2_0 turns true once, when
        /// a profile was set by an earlier version that had no GUI types.
        /// </summary>
        public static void Setup(ref string core_config, ref bool bIsFirstGUITypeUpgrade_2_2_0)
        {
            core_config = GetString("current_config", "");
            // True only when a profile is already stored and the marker is still 0. Because the
            // marker is set to 1 on every call, the next start reads false. A first start with no
            // profile reads false and sets the marker, so it never turns true later.
            bIsFirstGUITypeUpgrade_2_2_0 = core_config != "" && GetInt("gui_type_upgrade_2_2_0", 0) == 0;
            SetValue("gui_type_upgrade_2_2_0", 1);
        }

        public static void SetCurrentConfigLocation(string core_config)
        {
            SetValue("current_config", core_config);
        }

        public static void SetGuiClassName(string className)
        {
            SetValue("gui_class_name", className);
        }

        public static int GetColorMode()
        {
            // Any stored value other than CM.Dark, including one that can't be read as a number,
            // comes back as CM.Light.
            return GetInt("color_mode", CM.Light) == CM.Dark ? CM.Dark : CM.Light;
        }

        public static void SetColorMode(int colorMode)
        {
            SetValue("color_mode", colorMode);
        }

        public static bool GetHotKeySound()
        {
            // Absent means on.
            return GetInt("hotkey_sound", 1) != 0;
        }

        public static void SetHotKeySound(bool enabled)
        {
            SetValue("hotkey_sound", enabled ? 1 : 0);
        }

        /// <summary>
        /// Leaves the values as they are when none is stored.
        /// </summary>
        public static void GetHotKeyValues(ref int hotkeyMod, ref int hotkey)
        {
            // Each value falls back on its own, so a stored modifier with no stored key keeps the
            // caller's key.
            hotkeyMod = GetInt("hotkey_mod", hotkeyMod);
            hotkey = GetInt("hotkey_key", hotkey);
        }

        public static void SetHotKeyValues(int hotkeyMod, int hotkey)
        {
            SetValue("hotkey_mod", hotkeyMod);
            SetValue("hotkey_key", hotkey);
        }

        public static void SetAutoUpdate(bool autoUpdate)
        {
            SetValue("auto_update", autoUpdate ? 1 : 0);
        }

        /// <summary>
        /// A new installation gets its UUID here, on its first start.
        /// </summary>
        public static void GetUpdateVars(ref string uuid, ref bool autoUpdate, ref long lastUpdateCheck, ref int updateInterval, ref string uinstVersion)
        {
            // The new UUID is written back at once, so later calls and later starts return the
            // same one.
            uuid = GetString("uuid", "");
            if (uuid == "")
            {
                uuid = Guid.NewGuid().ToString();
                SetValue("uuid", uuid);
            }
            autoUpdate = GetInt("auto_update", autoUpdate ? 1 : 0) != 0;
            // Stored as text by SetLastUpdateCheck; text that does not parse as a long reads as 0.
            lastUpdateCheck = long.TryParse(GetString("last_update_check", "0"), out long last) ? last : 0;
            updateInterval = GetInt("update_interval", updateInterval);
            uinstVersion = GetString("uinst_version", uinstVersion);
        }

        public static void SetLastUpdateCheck(long lastUpdateCheck)
        {
            SetValue("last_update_check", lastUpdateCheck.ToString());
        }

        /// <summary>
        /// The update server's address: the maker's, unless update_server names another.
        /// </summary>
        public static string GetUpdateServer()
        {
            // A value named update_server in the key replaces the built-in address.
            return GetString("update_server", "https://update.keys2xinput.example/");
        }
    }
}
