using System;
using System.IO;

namespace keys2xinput_gui
{
    /// <summary>
    /// The user's profiles folder, Documents\Keys2XInput\Profiles, and the profiles that ship in
    /// the profiles folder beside the executable.
    /// </summary>
    public static class K2XFolder
    {
        public const string DEFAULT_PROFILE = "k2x";

        public static string GetProfilesFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Keys2XInput", "Profiles");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The profiles that ship with the program, beside the executable.
        /// </summary>
        public static string GetShippedProfilesFolder()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles");
        }

        /// <summary>
        /// Writes every shipped profile into the profiles folder, replacing files of the same
        /// name, and returns the path of the 'k2x' profile.
        /// </summary>
        public static string DumpAllProfiles()
        {
            string folder = GetProfilesFolder();
            foreach (string file in Directory.GetFiles(GetShippedProfilesFolder(), "*.ini"))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
            return Path.Combine(folder, DEFAULT_PROFILE + ".ini");
        }
    }
}
