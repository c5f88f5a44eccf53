/*
 * Exercises the stick and direction-pad tabs, and the profile checks made at start, against
 * bundled profiles edited on disk. StartWith prepares a new user, writes out the bundled profiles,
 * optionally edits one through IniParser and registers it as current before starting the window.
 * Edits go through the controls, through Leave for text boxes and through Harness.AnswerBind for
 * the bind dialog. Most tests then reload the profile with Read, so the assertions check what
 * Apply wrote to the left_thumb_stick, right_thumb_stick, dpad or settings sections rather than
 * what the controls show. The last test calls IniHelpers.TransformDirection directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    [Collection("GUI")]
    public class StickDpadTests
    {
        /// <summary>
        /// Starts with a bundled profile, after edit (if given) has changed its file.
        /// </summary>
        internal static MainForm StartWith(string profile, Action<IniData> edit = null)
        {
            Harness.NewUser();
            // The program has run once, so the profile set below is this version's choice.
            string none = "";
            bool upgrade = false;
            K2XRegistry.Setup(ref none, ref upgrade);
            // The path is built before DumpAllProfiles fills the folder, and the edit is applied
            // afterwards, so the edit changes the copy that was written out.
            string path = Path.Combine(K2XFolder.GetProfilesFolder(), profile);
            K2XFolder.DumpAllProfiles();
            if (edit != null)
            {
                IniData data = Read(path);
                edit(data);
                // The file is written back as ASCII, the same encoding Read uses.
                new FileIniDataParser().WriteFile(path, data, Encoding.ASCII);
            }
            // The path is registered only after the edit, so the start reads the edited file.
            K2XRegistry.SetCurrentConfigLocation(path);
            return Harness.Start();
        }

        internal static IniData Read(string path)
        {
            return new FileIniDataParser().ReadFile(path, Encoding.ASCII);
        }

        /// <summary>
        /// Sets a box's text, then calls the tab's handler named after the box plus _Leave, because
        /// focus never leaves the box in a test; the assertions show that the handler is what keeps
        /// or rejects the text.
        /// </summary>
        private static void Leave(UCBase tab, string box, string text)
        {
            Harness.Get<TextBox>(tab, box).Text = text;
            Harness.Call(tab, box + "_Leave", tab, EventArgs.Empty);
        }

        [Fact]
        public void LeftStickEditsAreWrittenByApplyAndShownAgain()
        {
            MainForm mf = StartWith("generic.ini");
            try
            {
                UCConfigStick tab = Assert.IsType<UCConfigStick>(Harness.Tab(mf));
                // AnswerBind makes the next bind dialog return Q, so clicking the left2 button
                // binds it, and the file later holds 81, the Keys value of Q.
                Harness.AnswerBind(Keys.Q);
                Harness.Click(Harness.Get<Button>(tab, "bt_edit_left2_key"));
                Assert.Equal("Q", Harness.Get<Button>(tab, "bt_edit_left2_key").Text);
                Harness.Click(Harness.Get<Button>(tab, "bt_up_unbind"));
                // Slider values are hundredths: 8000 is written as 80.00 in speed_left_down.
                Harness.Get<ColorSlider.ColorSlider>(tab, "sl_speed").Value = 8000M;
                // An up diagonal of 70.5 is written as right_up 70.50 and mirrored as left_up
                // 289.50, which is 360 minus 70.5.
                Leave(tab, "tb_diag_up", "70.5");
                // Text that is out of range or unparsable is not kept: 500 comes back as 90.00,
                // and abc gives back the 135.00 already there.
                Leave(tab, "tb_strafes", "500");
                Leave(tab, "tb_diag_down", "abc");
                Assert.Equal("90.00", Harness.Get<TextBox>(tab, "tb_strafes").Text);
                Assert.Equal("135.00", Harness.Get<TextBox>(tab, "tb_diag_down").Text);
                Harness.Get<CheckBox>(tab, "ts_circle").Checked = true;
                Harness.Get<CheckBox>(tab, "ts_socd").Checked = false;
                Harness.AnswerBind(Keys.E);
                // E is answered before the modifier switch is turned on, because turning it on
                // asks for the modifier key; the file later holds 69, the Keys value of E.
                Harness.Get<CheckBox>(tab, "ts_enable_modifier").Checked = true;
                // With the modifier selected, the speed slider edits the modifier speeds: 5000
                // reaches mod_speed_up as 50.00, while speed_left_down keeps 80.00.
                Harness.Get<RadioButton>(tab, "rd_modifier").Checked = true;
                Harness.Get<ColorSlider.ColorSlider>(tab, "sl_speed").Value = 5000M;
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));

                IniData file = Read(mf.core_config);
                var stick = file["left_thumb_stick"];
                Assert.Equal("81", stick["left_key2"]);
                // Unbinding up clears both the first and the second key to 0.
                Assert.Equal("0", stick["up_key"]);
                Assert.Equal("0", stick["up_key2"]);
                Assert.Equal("70.50", stick["right_up"]);
                Assert.Equal("289.50", stick["left_up"]);
                Assert.Equal("90.00", stick["right"]);
                Assert.Equal("80.00", stick["speed_left_down"]);
                Assert.Equal("1", stick["circle"]);
                Assert.Equal("1", stick["socd"]);
                Assert.Equal("69", stick["mod_select_key"]);
                Assert.Equal("50.00", stick["mod_speed_up"]);

                // Switching to the dpad tab and back fetches the stick tab again, and its values
                // must match what Apply wrote.
                Harness.Click(Harness.Get<Button>(mf, "bt_dpad"));
                Harness.Click(Harness.Get<Button>(mf, "bt_left_stick"));
                tab = Assert.IsType<UCConfigStick>(Harness.Tab(mf));
                Assert.Equal("Q", Harness.Get<Button>(tab, "bt_edit_left2_key").Text);
                Assert.Equal("70.50", Harness.Get<TextBox>(tab, "tb_diag_up").Text);
                Assert.Equal("80.00", Harness.Get<TextBox>(tab, "tb_speed").Text);
                Assert.True(Harness.Get<CheckBox>(tab, "ts_enable_modifier").Checked);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void LeftStickPreviewRepaintsKeepNoImages()
        {
            MainForm mf = StartWith("k2x.ini");
            try
            {
                Panel preview = Harness.Get<Panel>(Harness.Tab(mf), "pn_angles");
                // Collecting and finalizing first keeps garbage left over from the start out of
                // the baseline.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                long before = Process.GetCurrentProcess().WorkingSet64;
                // Two thousand forced repaints must grow the working set by less than 10 MB (10 <<
                // 20 bytes), and the long.MinValue lower bound lets a fall pass.
                for (int i = 0; i < 2000; i++)
                    preview.Refresh();
                // A model image loaded by each repaint and never freed grew the process by some 36 MB.
                Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 10L << 20);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void UndoBringsBackTheFileValues()
        {
            MainForm mf = StartWith("generic.ini");
            try
            {
                UCBase tab = Harness.Tab(mf);
                // The slider change and the unbind touch only the controls. Undo must restore 4500
                // (45.00 in the file) and the A binding, and hide Apply because nothing is
                // pending.
                Harness.Get<ColorSlider.ColorSlider>(tab, "sl_diag_up").Value = 8000M;
                Harness.Click(Harness.Get<Button>(tab, "bt_left_unbind"));
                Harness.Click(Harness.Get<Button>(tab, "bt_undo"));
                Assert.Equal(4500M, Harness.Get<ColorSlider.ColorSlider>(tab, "sl_diag_up").Value);
                Assert.Equal("A", Harness.Get<Button>(tab, "bt_edit_left_key").Text);
                Assert.False(Harness.Get<Button>(tab, "bt_apply").Visible);
                // The file still holds 45.00, so nothing was written before Undo.
                Assert.Equal("45.00", Read(mf.core_config)["left_thumb_stick"]["right_up"]);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void RightStickTabWritesTheRightStick()
        {
            MainForm mf = StartWith("generic.ini");
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_right_stick"));
                UCBase tab = Harness.Tab(mf);
                Assert.Equal("I", Harness.Get<Button>(tab, "bt_edit_up_key").Text);
                // 15000 is written as right_down 150.00 and as left_down 210.00 (360 minus 150),
                // in right_thumb_stick only, and the left stick's 135.00 stays.
                Harness.Get<ColorSlider.ColorSlider>(tab, "sl_diag_down").Value = 15000M;
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));
                IniData file = Read(mf.core_config);
                Assert.Equal("150.00", file["right_thumb_stick"]["right_down"]);
                Assert.Equal("210.00", file["right_thumb_stick"]["left_down"]);
                Assert.Equal("135.00", file["left_thumb_stick"]["right_down"]);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void DpadTabWritesTheDpadSection()
        {
            MainForm mf = StartWith("generic.ini");
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_dpad"));
                UCBase tab = Harness.Tab(mf);
                ComboBox socd = Harness.Get<ComboBox>(tab, "cb_socd");
                // Three SOCD choices are offered with the emulate setting as generic.ini has it.
                Assert.Equal(3, socd.Items.Count);
                Harness.AnswerBind(Keys.NumPad8);
                Harness.Click(Harness.Get<Button>(tab, "bt_edit_up2_key"));
                Harness.Click(Harness.Get<Button>(tab, "bt_left_unbind"));
                socd.SelectedIndex = 2;
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));
                var dpad = Read(mf.core_config)["dpad"];
                // NumPad8 is stored as 104 and the cleared left key as 0. up_key keeps 38, the
                // Keys value of Up, so editing the second key leaves the first alone.
                Assert.Equal("104", dpad["up_key2"]);
                Assert.Equal("0", dpad["left_key"]);
                Assert.Equal("2", dpad["socd"]);
                Assert.Equal("38", dpad["up_key"]);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void HatOffersTwoSocdChoicesAndClampsAStoredThird()
        {
            MainForm mf = StartWith("generic.ini", data =>
            {
                // emulate 1 gives the hat form of the dpad with two choices, so a stored socd of 2
                // is out of range and must be shown as index 1, the last choice.
                data["settings"]["emulate"] = "1";
                data["dpad"]["socd"] = "2";
            });
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_dpad"));
                UCBase tab = Harness.Tab(mf);
                ComboBox socd = Harness.Get<ComboBox>(tab, "cb_socd");
                Assert.Equal(2, socd.Items.Count);
                Assert.Equal(1, socd.SelectedIndex);
                // The enable label switches to the hat wording as well.
                Assert.Equal(mf.K2XLang.ConfigDpadText.lb_enable_hat, Harness.Get<Label>(tab, "lb_enable").Text);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void BindDialogCancelChangesNothing()
        {
            MainForm mf = StartWith("k2x.ini");
            try
            {
                UCBase tab = Harness.Tab(mf);
                // The bind dialog is answered with Cancel, so the W binding stays and Apply stays
                // hidden.
                Harness.Answer<DialogChangeBind>(dlg => Harness.Get<Button>(dlg, "bt_cancel").PerformClick());
                Harness.Click(Harness.Get<Button>(tab, "bt_edit_up_key"));
                Assert.Equal("W", Harness.Get<Button>(tab, "bt_edit_up_key").Text);
                Assert.False(Harness.Get<Button>(tab, "bt_apply").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void ProfileWithoutGuiTypeGetsTheSmallestTypeThatShowsIt()
        {
            // With gui_type removed, the start must write 0, the smallest type, and must turn a
            // priority class of 128 into 32. The dpad button stays hidden under type 0.
            MainForm mf = StartWith("k2x.ini", data =>
            {
                data["settings"].RemoveKey("gui_type");
                data["settings"]["process_priority_class"] = "128";
            });
            try
            {
                IniData file = Read(mf.core_config);
                Assert.Equal("0", file["settings"]["gui_type"]);
                Assert.Equal("32", file["settings"]["process_priority_class"]);
                Assert.False(Harness.Get<Button>(mf, "bt_dpad").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void ProfileWhoseGuiTypeCannotShowItFallsBackToTheMinimalType()
        {
            // generic.ini needs the right stick, which type 0 can't show, so the start must
            // rewrite gui_type to 2 and show the right stick button.
            MainForm mf = StartWith("generic.ini", data => data["settings"]["gui_type"] = "0");
            try
            {
                Assert.Equal("2", Read(mf.core_config)["settings"]["gui_type"]);
                Assert.True(Harness.Get<Button>(mf, "bt_right_stick").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void SquareGateReachesTheCornerWhereTheCircleDoesNot()
        {
            // With false as the fourth argument, the square gate at 45 degrees and 100 reaches the
            // corner (50, 50) of the -50 to 50 range.
            IniHelpers.TransformDirection(45.0f, 100.0f, false, -50, 50, out float x, out float y);
            Assert.Equal(50.0f, x, 3);
            Assert.Equal(50.0f, y, 3);
            // With the circle, 50 at 45 degrees gives x as 50 percent of 50 times cos 45, that is
            // 25 × 0.7071 = 17.678, and 180 degrees at 100 points straight down to y = -50.
            IniHelpers.TransformDirection(45.0f, 50.0f, true, -50, 50, out x, out y);
            Assert.Equal(17.678f, x, 2);
            IniHelpers.TransformDirection(180.0f, 100.0f, true, -50, 50, out x, out y);
            Assert.Equal(-50.0f, y, 3);
        }
    }
}
