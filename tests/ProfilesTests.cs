using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    [Collection("GUI")]
    public class ProfilesTests
    {
        static string ProfilesFolder => K2XFolder.GetProfilesFolder();

        static UCManageProfiles OpenTab(MainForm mf)
        {
            Harness.Click(Harness.Get<Button>(mf, "bt_profiles"));
            return Assert.IsType<UCManageProfiles>(Harness.Tab(mf));
        }

        /// <summary>
        /// A copy of the bundled advanced profile outside the profiles folder.
        /// </summary>
        static string OutsideProfile(string fileName)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "outside");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, fileName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles", "k2x_advanced.ini"), path, true);
            return path;
        }

        /// <summary>
        /// Runs action, closing every window it opens over mf; returns their titles.
        /// </summary>
        static List<string> Closing(MainForm mf, Action action)
        {
            List<string> titles = new List<string>();
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != mf).ToArray())
                    {
                        titles.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return titles;
        }

        static void Run(Action<MainForm> test)
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            try
            {
                test(mf);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void TabListsTheBundledProfilesWithTheActiveOneMarked() => Run(mf =>
        {
            ProfileListBox list = Harness.Get<ProfileListBox>(OpenTab(mf), "pbox_profiles");
            Assert.Equal(new[] { "generic.ini", "k2x.ini", "k2x_advanced.ini" }, list.Items.Cast<string>());
            Assert.Equal("k2x.ini", list.activated_profile);
            Assert.NotNull(list.bmp_activated_profile);
        });

        [Fact]
        public void ActivatingAnotherProfileReloadsTheTabsAndTheTitle() => Run(mf =>
        {
            UCManageProfiles tab = OpenTab(mf);
            ProfileListBox list = Harness.Get<ProfileListBox>(tab, "pbox_profiles");
            list.SelectedItem = "generic.ini";
            Harness.Click(Harness.Get<Button>(tab, "bt_activate"));

            Assert.Same(tab, Harness.Tab(mf));
            Assert.Equal(Path.Combine(ProfilesFolder, "generic.ini"), mf.core_config);
            Assert.Equal("generic", mf.ProfileText);
            Assert.Equal("generic.ini", list.activated_profile);
            Assert.True(Harness.Get<Button>(mf, "bt_right_stick").Visible);
        });

        [Fact]
        public void EachPresetAndTheV1ConversionWriteOtherAnglesAndAnEmptyNameIsRefused() => Run(mf =>
        {
            UCManageProfiles tab = OpenTab(mf);
            Assert.Equal(new[] { mf.K2XLang.genericText.Error }, Closing(mf, () => Harness.Click(Harness.Get<Button>(tab, "bt_new"))));

            HashSet<string> angles = new HashSet<string>();
            string[] v1 = null;
            for (int i = 0; i < 5; i++)
            {
                using (DialogNewProfile dialog = new DialogNewProfile { MForm = mf })
                {
                    dialog.Show();
                    Harness.Get<ProfileListBox>(dialog, "pbox_choices").SelectedIndex = i;
                    Assert.True(tab.SetupNewProfile("preset" + i, dialog));
                }
                IniData p = new FileIniDataParser().ReadFile(Path.Combine(ProfilesFolder, "preset" + i + ".ini"));
                v1 = new[] { "right", "right_up", "right_down" }.Select(k => p["left_thumb_stick"][k]).ToArray();
                angles.Add(string.Join(" ", v1));
            }
            Assert.Equal(5, angles.Count);
            // V1's defaults 8192, 24576 and 32767.
            Assert.Equal(new[] { "75.96", "53.13", "135.00" }, v1);
            Assert.Equal(Enumerable.Range(0, 5).Select(i => "preset" + i + ".ini"),
                Harness.Get<ProfileListBox>(tab, "pbox_profiles").Items.Cast<string>().Where(n => n.StartsWith("preset")));
        });

        [Fact]
        public void ImportingAProfileAddsAndActivatesItAndAMissingFileIsRefused() => Run(mf =>
        {
            UCManageProfiles tab = OpenTab(mf);
            Assert.True(tab.SetupImportProfile(OutsideProfile("imported.ini")));
            tab.SetupActivateSelected();
            Assert.Equal(Path.Combine(ProfilesFolder, "imported.ini"), mf.core_config);

            bool ok = true;
            Assert.Single(Closing(mf, () => ok = tab.SetupImportProfile(Path.Combine(ProfilesFolder, "missing.ini"))));
            Assert.False(ok);
        });

        [Fact]
        public void AProfileGivenToTheFirstOrASecondStartIsImportedAndActivated() => Run(mf =>
        {
            // The first start passes args[1] on, as timer_oneshot_onshown_Tick does.
            Harness.Call(mf, "LoadProfileFromFileAssociation", OutsideProfile("argument.k2x"));
            Assert.IsType<UCManageProfiles>(Harness.Tab(mf));
            Assert.Equal(Path.Combine(ProfilesFolder, "argument.k2x"), mf.core_config);

            // A second start hands its argument over as Program.Main sends it.
            string path = OutsideProfile("handed.k2x");
            K2XCommon.COPYDATASTRUCT cds = new K2XCommon.COPYDATASTRUCT { cbData = (path.Length + 1) * 2, lpData = Marshal.StringToHGlobalUni(path) };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, lParam, false);
            Harness.Call(mf, "WndProc", Message.Create(mf.Handle, K2XCommon.WM_COPYDATA, (IntPtr)1, lParam));
            Marshal.FreeHGlobal(lParam);
            Marshal.FreeHGlobal(cds.lpData);
            Assert.Equal(Path.Combine(ProfilesFolder, "handed.k2x"), mf.core_config);
            Assert.Equal("handed", mf.ProfileText);
        });

        [Fact]
        public void DroppingAProfileImportsAndActivatesItWhileATextFileIsIgnored() => Run(mf =>
        {
            string before = mf.core_config;
            Drop(mf, OutsideProfile("notes.txt"));
            Assert.Equal(before, mf.core_config);
            Assert.IsNotType<UCManageProfiles>(Harness.Tab(mf));
            Assert.False(File.Exists(Path.Combine(ProfilesFolder, "notes.txt")));

            Drop(mf, OutsideProfile("dropped.ini"));
            Assert.Equal(Path.Combine(ProfilesFolder, "dropped.ini"), mf.core_config);
            Assert.Equal("dropped.ini", Harness.Get<ProfileListBox>(Harness.Tab(mf), "pbox_profiles").activated_profile);
        });

        static void Drop(MainForm mf, string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Harness.Call(mf, "MainForm_DragDrop", mf, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }
    }
}
