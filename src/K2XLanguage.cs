/*
 * Loads the program's texts for one language from JSON files in a lang folder beside the
 * executable, and lists which languages ship there. K2XLanguage is the root object that
 * System.Text.Json fills; its fields are groups of texts, one class per screen or dialog, each a
 * flat set of string fields. K2XLangSupport.GetLanguage builds the list of shipped codes, then
 * loads the language asked for, falls back to English, and falls back last to an empty
 * K2XLanguage, so the caller always gets an object. Nothing is cached: each call reads the folder
 * and the file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace keys2xinput_gui
{
    /// <summary>
    /// Every text of the program in one language, read from lang/&lt;ISO 639-1 code&gt;.json
    /// beside the executable. A text missing from a file keeps its English default.
    /// </summary>
    public class K2XLanguage
    {
        /// <summary>
        /// Load overwrites this with the code it was asked for, so it always matches the file name
        /// and not whatever the JSON says; a K2XLanguage made without Load keeps "en".
        /// </summary>
        public string ISO_639_1 = "en";
        public bool RTL = false;
        public string translation_by;

        /// <summary>
        /// Each group starts as an empty instance, so a JSON file that leaves out a whole group
        /// still yields a non-null group whose texts are null. A group the file does include
        /// replaces this instance. JSON names must match these field names exactly, case included,
        /// because the serializer options keep the default case-sensitive matching.
        /// </summary>
        public GenericText genericText = new GenericText();
        public MainformText mainformText = new MainformText();
        public StatusesText statusesText = new StatusesText();
        public UpdateText updateText = new UpdateText();
        public DialogSettingsText DialogSettingsText = new DialogSettingsText();
        public DialogHotKeyText DialogHotKeyText = new DialogHotKeyText();
        public DialogInfoText DialogInfoText = new DialogInfoText();
        public DialogNewProfileText DialogNewProfileText = new DialogNewProfileText();
        public DialogTriggerText DialogTriggerText = new DialogTriggerText();
        public DialogConfineMouseText DialogConfineMouseText = new DialogConfineMouseText();
        public DialogChangeBindText DialogChangeBindText = new DialogChangeBindText();
        public ConfigStickText ConfigStickText = new ConfigStickText();
        public ConfigDpadText ConfigDpadText = new ConfigDpadText();
        public ConfigButtonsText ConfigButtonsText = new ConfigButtonsText();
        public ConfigOptionsText ConfigOptionsText = new ConfigOptionsText();
        public ConfigExpertText ConfigExpertText = new ConfigExpertText();
        public ManageProfilesText ManageProfilesText = new ManageProfilesText();
    }

    /// <summary>
    /// Texts shared by several dialogs, such as button captions and direction names.
    /// </summary>
    public class GenericText
    {
        public string Ok;
        public string Cancel;
        public string Save;
        public string Next;
        public string Apply;
        public string Undo;
        public string Details;
        public string Error;
        public string Information;
        public string Up;
        public string Down;
        public string Left;
        public string Right;
        public string Diag_up;
        public string Diag_down;
    }

    public class MainformText
    {
        public string bt_left_stick;
        public string bt_right_stick;
        public string bt_dpad_hat;
        public string bt_buttons;
        public string bt_options;
        public string bt_expert;
        public string lb_status;
        public string lb_profile;
        public string lb_core_disabled;
        public string lb_err_core;
        public string lb_err_find_profile;
        public string tooltip_minimize;
        public string msg_v1_running;
    }

    /// <summary>
    /// Status texts; a name such as status_4_5_7_8 is one text for several status values.
    /// </summary>
    public class StatusesText
    {
        public string status_1;
        public string status_2;
        public string status_3;
        public string status_4_5_7_8;
        public string status_6;
        public string status_9;
        public string status_FFFF;
    }

    public class UpdateText
    {
        public string bt_install;
        public string lb_available;
        public string lb_visit;
        public string lb_downloading;
        public string lb_dl_error;
        public string lb_dl_success;
        public string lb_err_signature;
        public string lb_err_install;
    }

    public class DialogSettingsText
    {
        public string lb_title;
        public string lb_admin;
        public string lb_sound;
        public string lb_updates;
        public string lb_language;
        public string bt_hotkey;
        public string bt_check;
        public string tooltip_start_as_admin;
        public string tooltip_hotkey;
        public string msg_admin_drop;
    }

    public class DialogHotKeyText
    {
        public string lb_title;
    }

    public class DialogInfoText
    {
        public string lb_title;
        public string lb_desc;
        public string bt_readme;
        public string ln_visit_us;
        public string ln_support_us;
        public string lb_powered_by;
    }

    public class DialogNewProfileText
    {
        public string lb_title;
        public string lb_title_v1;
        public string choice_0;
        public string choice_1;
        public string choice_2;
        public string choice_3;
        public string choice_4;
        public string lb_strafes;
        public string lb_v1;
    }

    public class DialogTriggerText
    {
        public string lb_title;
    }

    public class DialogConfineMouseText
    {
        public string lb_title;
        public string lb_border;
        public string lb_root;
        public string lb_client;
        public string lb_padding;
        public string lb_top;
        public string lb_bottom;
    }

    public class DialogChangeBindText
    {
        public string lb_title;
        public string lb_press;
        public string cb_mouse;
    }

    public class ConfigStickText
    {
        public string lb_strafes;
        public string lb_speed;
        public string lb_enable;
        public string lb_normal;
        public string lb_modifier;
        public string lb_recommended;
        public string lb_fortnite;
        public string lb_binds;
        public string lb_gate;
        public string lb_gate_square;
        public string lb_gate_circle;
        public string lb_dir_mod;
        public string lb_toggle;
        public string lb_download;
        public string tooltip_strafes;
        public string tooltip_diagup;
        public string tooltip_diagdown;
        public string tooltip_modifier;
        public string tooltip_modifier_toggle;
        public string tooltip_speed;
        public string tooltip_socd;
        public string tooltip_gate_type;
    }

    public class ConfigDpadText
    {
        public string lb_enable_dpad;
        public string lb_enable_hat;
        public string tooltip_socd_dpad;
        public string tooltip_socd_hat;
    }

    public class ConfigButtonsText
    {
        public string tooltip_strength;
    }

    public class ConfigOptionsText
    {
        public string lb_emulate;
        public string lb_gui_type;
        public string lb_confine;
        public string bt_confine;
        public string gui_fortnite_basic;
        public string gui_fortnite_advanced;
        public string gui_generic;
        public string gui_expert;
    }

    public class ConfigExpertText
    {
        public string msg_err_parse;
    }

    public class ManageProfilesText
    {
        public string bt_activate;
        public string bt_import;
        public string bt_new;
        public string lb_new_name;
        public string lb_profile_files;
        public string lb_err_name;
        public string lb_err_name_taken;
        public string lb_err_import;
    }

    public static class K2XLangSupport
    {
        public static string LangFolder()
        {
            // BaseDirectory rather than the working directory, so the files are found wherever the
            // program is started from.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang");
        }

        /// <summary>
        /// Fills supported with the codes of the language files that ship, English first, and
        /// returns the language asked for, or English when it does not ship or can't be read.
        /// </summary>
        public static K2XLanguage GetLanguage(string ISO_639_1, ref List<string> supported)
        {
            // Clearing first lets the caller reuse one list across calls without piling up
            // duplicates. English is listed first even when no en.json exists, because the final
            // fallback still gives an object.
            supported.Clear();
            supported.Add("en");
            try
            {
                List<string> others = new List<string>();
                // A missing lang folder makes GetFiles throw, and the catch below leaves the list
                // as just English.
                foreach (string file in Directory.GetFiles(LangFolder(), "*.json"))
                {
                    // Codes are lowercased and English is skipped here, so an EN.json file neither
                    // adds a second English entry nor reorders it. Example: fr.json, de.json and
                    // en.json give en, de, fr.
                    string code = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
                    if (code != "en")
                        others.Add(code);
                }
                // Ordinal sorting keeps the order the same whatever the current culture.
                others.Sort(StringComparer.Ordinal);
                supported.AddRange(others);
            }
            catch (Exception) { /*No folder: English only*/ }

            // The code asked for is used as given, not lowercased as in the list above.
            K2XLanguage lang = Load(ISO_639_1);
            // English is retried only when another language failed; when English itself failed, a
            // second try would read the same file again.
            if (lang == null && ISO_639_1 != "en")
                lang = Load("en");
            // With no readable file at all, every text is null and only the code and RTL keep
            // their defaults.
            return lang ?? new K2XLanguage();
        }

        private static K2XLanguage Load(string ISO_639_1)
        {
            try
            {
                string json = File.ReadAllText(Path.Combine(LangFolder(), ISO_639_1 + ".json"));
                // IncludeFields is needed because these classes hold public fields, not
                // properties; without it the serializer would fill nothing and every text would
                // stay null.
                K2XLanguage lang = JsonSerializer.Deserialize<K2XLanguage>(json, new JsonSerializerOptions { IncludeFields = true });
                // A file holding just the JSON null makes Deserialize return null. This line then
                // throws, and the catch turns that into a failed load like a missing or malformed
                // file.
                lang.ISO_639_1 = ISO_639_1;
                return lang;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
