using System;
using System.Globalization;
using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// Reads and writes profile values, and decides which GUI types can show a profile.
    /// </summary>
    public static class IniHelpers
    {
        /// <summary>
        /// Slider ranges in degrees for the stick tab, [GUI type, direction (0 diagonal up,
        /// 1 strafes, 2 diagonal down), bound (0 low, 1 high)], for the GUI types below
        /// CONFIG_EXPERT. Every range holds the recommended 63, 90 and 135.
        /// </summary>
        public static readonly float[,,] THUMB_X360_CIRCLE_slider_minmax = new float[,,]
        {
            { { 55.0f, 75.0f }, { 80.0f, 90.0f }, { 120.0f, 150.0f } }, // FORTNITE_BASIC
            { { 50.0f, 80.0f }, { 70.0f, 90.0f }, { 110.0f, 160.0f } }, // FORTNITE_ADVANCED
            { { 45.0f, 90.0f }, { 45.0f, 90.0f }, {  90.0f, 180.0f } }, // GENERIC_USE
        };
        public static readonly float[,,] THUMB_X360_SQUARE_slider_minmax = new float[,,]
        {
            { { 58.0f, 72.0f }, { 84.0f, 90.0f }, { 125.0f, 145.0f } },
            { { 52.0f, 78.0f }, { 75.0f, 90.0f }, { 115.0f, 155.0f } },
            { { 45.0f, 90.0f }, { 45.0f, 90.0f }, {  90.0f, 180.0f } },
        };
        public static readonly float[,,] THUMB_DS4_slider_minmax = new float[,,]
        {
            { { 60.0f, 70.0f }, { 85.0f, 90.0f }, { 128.0f, 142.0f } },
            { { 55.0f, 75.0f }, { 80.0f, 90.0f }, { 120.0f, 150.0f } },
            { { 45.0f, 90.0f }, { 45.0f, 90.0f }, {  90.0f, 180.0f } },
        };

        private static string GetRaw(ref IniData profile, string section, string key)
        {
            return profile.Sections.ContainsSection(section) ? profile[section][key] : null;
        }

        private static void SetRaw(ref IniData profile, string section, string key, string text)
        {
            if (!profile.Sections.ContainsSection(section))
                profile.Sections.AddSection(section);
            profile[section][key] = text;
        }

        /// <summary>
        /// The value as an unsigned number (decimal, or hexadecimal with 0x); defaultValue when
        /// the key is missing or is not such a number.
        /// </summary>
        public static uint GetUInt32Ini(ref IniData profile, string section, string key, uint defaultValue)
        {
            string text = GetRaw(ref profile, section, key);
            if (text == null)
                return defaultValue;
            text = text.Trim();
            bool ok = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value)
                : uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return ok ? value : defaultValue;
        }

        /// <summary>
        /// Writes the value. With overrideValue false, a missing key that would read as 0 is not
        /// added for a 0; any value that changes what the profile reads is always written.
        /// </summary>
        public static void SetUInt32Ini(ref IniData profile, string section, string key, uint value, bool overrideValue = true)
        {
            if (!overrideValue && value == 0 && GetRaw(ref profile, section, key) == null)
                return;
            SetRaw(ref profile, section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A signed decimal value, for keys that may be negative (the confine paddings);
        /// defaultValue when the key is missing or is not such a number.
        /// </summary>
        public static int GetInt32Ini(ref IniData profile, string section, string key, int defaultValue)
        {
            string text = GetRaw(ref profile, section, key);
            return text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        /// <summary>
        /// Writes the value as signed text; as SetUInt32Ini with overrideValue false, a missing key
        /// is not added for a 0.
        /// </summary>
        public static void SetInt32Ini(ref IniData profile, string section, string key, int value)
        {
            if (value == 0 && GetRaw(ref profile, section, key) == null)
                return;
            SetRaw(ref profile, section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        private static float GetFloatIni(ref IniData profile, string section, string key, float defaultValue)
        {
            string text = GetRaw(ref profile, section, key);
            return text != null && float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }

        private static void SetFloatIni(ref IniData profile, string section, string key, float value)
        {
            SetRaw(ref profile, section, key, value.ToString("0.00", CultureInfo.InvariantCulture));
        }

        private static string StickSection(bool bIsLeftThumbStick)
        {
            return bIsLeftThumbStick ? "left_thumb_stick" : "right_thumb_stick";
        }

        /// <summary>
        /// The stick's eight directions as the profile keeps them (the modifier layer's keys start
        /// with mod_), with ThumbStick's defaults for missing keys.
        /// </summary>
        private static ThumbStick GetThumbStick(ref IniData profile, bool bIsLeftThumbStick, bool bModifier)
        {
            string s = StickSection(bIsLeftThumbStick);
            string p = bModifier ? "mod_" : "";
            ThumbStick d = new ThumbStick();
            return new ThumbStick
            {
                up = GetFloatIni(ref profile, s, p + "up", d.up),
                left = GetFloatIni(ref profile, s, p + "left", d.left),
                right = GetFloatIni(ref profile, s, p + "right", d.right),
                down = GetFloatIni(ref profile, s, p + "down", d.down),
                left_up = GetFloatIni(ref profile, s, p + "left_up", d.left_up),
                right_up = GetFloatIni(ref profile, s, p + "right_up", d.right_up),
                left_down = GetFloatIni(ref profile, s, p + "left_down", d.left_down),
                right_down = GetFloatIni(ref profile, s, p + "right_down", d.right_down),
                speed_left = GetFloatIni(ref profile, s, p + "speed_left", d.speed_left),
                speed_right = GetFloatIni(ref profile, s, p + "speed_right", d.speed_right),
                speed_up = GetFloatIni(ref profile, s, p + "speed_up", d.speed_up),
                speed_down = GetFloatIni(ref profile, s, p + "speed_down", d.speed_down),
                speed_left_up = GetFloatIni(ref profile, s, p + "speed_left_up", d.speed_left_up),
                speed_right_up = GetFloatIni(ref profile, s, p + "speed_right_up", d.speed_right_up),
                speed_left_down = GetFloatIni(ref profile, s, p + "speed_left_down", d.speed_left_down),
                speed_right_down = GetFloatIni(ref profile, s, p + "speed_right_down", d.speed_right_down),
            };
        }

        /// <summary>
        /// The tab's three angles are those of the right-hand side; the speed is the strafe's.
        /// </summary>
        public static void GetThumbStickValues(ref IniData profile, bool bIsLeftThumbStick, bool bModifier, out float strafes, out float diag_up, out float diag_down, out float speed)
        {
            ThumbStick t = GetThumbStick(ref profile, bIsLeftThumbStick, bModifier);
            strafes = t.right;
            diag_up = t.right_up;
            diag_down = t.right_down;
            speed = t.speed_right;
        }

        /// <summary>
        /// Writes the right-hand angles, their mirror on the left-hand side, and the speed of
        /// every direction.
        /// </summary>
        public static void SetThumbStickValues(ref IniData profile, bool bIsLeftThumbStick, bool bModifier, float strafes, float diag_up, float diag_down, float speed)
        {
            string s = StickSection(bIsLeftThumbStick);
            string p = bModifier ? "mod_" : "";
            SetFloatIni(ref profile, s, p + "right", strafes);
            SetFloatIni(ref profile, s, p + "left", 360.0f - strafes);
            SetFloatIni(ref profile, s, p + "right_up", diag_up);
            SetFloatIni(ref profile, s, p + "left_up", 360.0f - diag_up);
            SetFloatIni(ref profile, s, p + "right_down", diag_down);
            SetFloatIni(ref profile, s, p + "left_down", 360.0f - diag_down);
            foreach (string dir in new string[] { "up", "down", "left", "right", "left_up", "right_up", "left_down", "right_down" })
            {
                SetFloatIni(ref profile, s, p + "speed_" + dir, speed);
            }
        }

        /// <summary>
        /// The stick position for an angle (degrees clockwise from up) on a circular or square
        /// gate, scaled by speed (percent) and mapped into low..high; y grows upwards.
        /// </summary>
        public static void TransformDirection(float angle, float speed, bool circle, int low, int high, out float x, out float y)
        {
            double rad = angle * Math.PI / 180.0;
            double dx = Math.Sin(rad);
            double dy = Math.Cos(rad);
            if (!circle)
            {
                double m = Math.Max(Math.Abs(dx), Math.Abs(dy));
                dx /= m;
                dy /= m;
            }
            double half = (high - low) / 2.0;
            double center = (high + low) / 2.0;
            double scale = speed / 100.0;
            x = (float)Math.Max(low, Math.Min(high, center + dx * scale * half));
            y = (float)Math.Max(low, Math.Min(high, center + dy * scale * half));
        }

        /// <summary>
        /// The process and thread priorities can only be edited as text, in the expert tab.
        /// </summary>
        private static bool HasDefaultPriorities(ref IniData profile)
        {
            return GetUInt32Ini(ref profile, "settings", "process_priority_class", 0x00000020) == 0x00000020
                && GetUInt32Ini(ref profile, "settings", "thread_priority", 0) == 0;
        }

        private static bool IsEnabled(ref IniData profile, string section)
        {
            return GetUInt32Ini(ref profile, section, "enabled", 0) != 0;
        }

        private static bool Near(float a, float b)
        {
            return Math.Abs(a - b) < 0.01f;
        }

        /// <summary>
        /// The stick tab edits three angles mirrored on both sides, with up at 0 and down at 180,
        /// and one speed for every direction.
        /// </summary>
        private static bool IsLayerShownByStickTab(ref IniData profile, bool bIsLeftThumbStick, bool bModifier)
        {
            ThumbStick t = GetThumbStick(ref profile, bIsLeftThumbStick, bModifier);
            float[] speeds = { t.speed_up, t.speed_down, t.speed_left, t.speed_left_up, t.speed_right_up, t.speed_left_down, t.speed_right_down };
            return Near(t.up % 360.0f, 0) && Near(t.down, 180.0f) && Near(t.left, 360.0f - t.right)
                && Near(t.left_up, 360.0f - t.right_up) && Near(t.left_down, 360.0f - t.right_down)
                && Array.TrueForAll(speeds, sp => Near(sp, t.speed_right));
        }

        private static bool IsStickShownByStickTab(ref IniData profile, bool bIsLeftThumbStick)
        {
            return IsEnabled(ref profile, StickSection(bIsLeftThumbStick))
                && IsLayerShownByStickTab(ref profile, bIsLeftThumbStick, false)
                && (GetUInt32Ini(ref profile, StickSection(bIsLeftThumbStick), "mod_select_key", 0) == 0
                    || IsLayerShownByStickTab(ref profile, bIsLeftThumbStick, true));
        }

        /// <summary>
        /// FORTNITE_ADVANCED shows the left stick tab (without its enable switch), the dpad,
        /// buttons and options tabs; the right stick stays off. allowLabelSetupOverride leaves out
        /// the priorities, which the caller then sets to their defaults.
        /// </summary>
        public static bool GetIniGUIType__is_fortnite_advanced(ref IniData profile, bool allowLabelSetupOverride = false)
        {
            return (allowLabelSetupOverride || HasDefaultPriorities(ref profile))
                && IsStickShownByStickTab(ref profile, true)
                && !IsEnabled(ref profile, "right_thumb_stick");
        }

        /// <summary>
        /// FORTNITE_BASIC shows the left stick tab without speed, gate, SOCD and modifier, and the
        /// options tab: no dpad and no button binds.
        /// </summary>
        public static bool GetIniGUIType__is_fortnite_simple(ref IniData profile, bool allowLabelSetupOverride = false)
        {
            if (!GetIniGUIType__is_fortnite_advanced(ref profile, allowLabelSetupOverride))
                return false;
            GetThumbStickValues(ref profile, true, false, out _, out _, out _, out float speed);
            if (!Near(speed, 100.0f)
                || GetUInt32Ini(ref profile, "left_thumb_stick", "mod_select_key", 0) != 0
                || GetUInt32Ini(ref profile, "left_thumb_stick", "circle", 0) != 0
                || GetUInt32Ini(ref profile, "left_thumb_stick", "socd", 0) == 1
                || IsEnabled(ref profile, "dpad"))
                return false;
            foreach (KeyData key in profile.Sections.ContainsSection("buttons") ? profile["buttons"] : new KeyDataCollection())
            {
                if (key.KeyName.Contains("_key") && GetUInt32Ini(ref profile, "buttons", key.KeyName, 0) != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The first GUI type, in the order they grow, whose tabs can show every value of the
        /// profile.
        /// </summary>
        public static GUI_TYPE GetIniGUITypeMinimal(ref IniData profile)
        {
            if (GetIniGUIType__is_fortnite_simple(ref profile))
                return GUI_TYPE.FORTNITE_BASIC;
            if (GetIniGUIType__is_fortnite_advanced(ref profile))
                return GUI_TYPE.FORTNITE_ADVANCED;
            if (HasDefaultPriorities(ref profile) && IsStickShownByStickTab(ref profile, true) && IsStickShownByStickTab(ref profile, false))
                return GUI_TYPE.GENERIC_USE;
            return GUI_TYPE.CONFIG_EXPERT;
        }

        /// <summary>
        /// Whether the profile's gui_type can show it; values past the last type mean expert.
        /// </summary>
        public static bool IsIniGUITypeCorrect(ref IniData profile)
        {
            uint gui_type = GetUInt32Ini(ref profile, "settings", "gui_type", (uint)GUI_TYPE.CONFIG_EXPERT);
            GUI_TYPE guiType = gui_type < (uint)GUI_TYPE.GUI_TYPE_OUTOF_INDEX ? (GUI_TYPE)gui_type : GUI_TYPE.CONFIG_EXPERT;
            return GetIniGUITypeMinimal(ref profile) <= guiType;
        }
    }
}
