/*
 * Covers the buttons, options and expert tabs: each is edited through its controls, and after
 * Apply the profile is read back with StickDpadTests.Read and checked. Dialogs opened by a click
 * are answered by callbacks registered beforehand with Harness.Answer or AnswerBind. The expert
 * test closes its error box from a timer instead, because that box blocks the click that opens it.
 */
using System.Windows.Forms;
using IniParser.Model;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    [Collection("GUI")]
    public class TabsTests
    {
        [Fact]
        public void ButtonsTabWritesKeysAndTriggerStrength()
        {
            MainForm mf = StickDpadTests.StartWith("k2x_advanced.ini");
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_buttons"));
                UCBase tab = Assert.IsType<UCConfigButtons>(Harness.Tab(mf));
                // bt_edit_keys is an array of RoundButton fetched as one field, and its first
                // entry pairs with the first label, A.
                Button[] keys = Harness.Get<RoundButton[]>(tab, "bt_edit_keys");
                Button lt = Harness.Get<Button>(tab, "bt_lt_strength");
                Button rt = Harness.Get<Button>(tab, "bt_rt_strength");
                Assert.Equal("A", Harness.Get<Label[]>(tab, "lb_buttons")[0].Text);
                Assert.Equal("100%", lt.Text);

                // Space is stored as 32, its Keys value, while b_key is expected to read 0 without
                // being touched.
                Harness.AnswerBind(Keys.Space);
                Harness.Click(keys[0]);
                Assert.Equal("Space", keys[0].Text);
                Harness.Answer<DialogTriggerStrength>(dlg =>
                {
                    // 128 of 255 shows as 50%, since 128 / 255 is about 50.2 percent, and is
                    // stored as lt_strength 128.
                    dlg.SetTriggerValue(128);
                    Harness.Get<Button>(dlg, "bt_next").PerformClick();
                });
                Harness.Click(lt);
                Assert.Equal("50%", lt.Text);
                Harness.Answer<DialogTriggerStrength>(dlg =>
                {
                    // The right trigger dialog is cancelled after 0 is set, so rt keeps 255 and
                    // 100%.
                    dlg.SetTriggerValue(0);
                    Harness.Get<Button>(dlg, "bt_cancel").PerformClick();
                });
                Harness.Click(rt);
                Assert.Equal("100%", rt.Text);
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));

                KeyDataCollection buttons = StickDpadTests.Read(mf.core_config)["buttons"];
                Assert.Equal("32", buttons["a_key"]);
                Assert.Equal("0", buttons["b_key"]);
                Assert.Equal("128", buttons["lt_strength"]);
                Assert.Equal("255", buttons["rt_strength"]);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void OptionsTabSwitchesTheGuiTypeAndKeepsTheConfineOptions()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_options"));
                UCBase tab = Assert.IsType<UCConfigOptions>(Harness.Tab(mf));
                ComboBox gui_type = Harness.Get<ComboBox>(tab, "cb_gui_type");
                // Four GUI types are offered, and a new user's profile starts at type 0 with
                // emulate at index 0.
                Assert.Equal(4, gui_type.Items.Count);
                Assert.Equal(0, gui_type.SelectedIndex);
                Assert.Equal(0, Harness.Get<ComboBox>(tab, "cb_emulate").SelectedIndex);

                // Turning confine on makes confine_mouse 1 once applied.
                Harness.Get<CheckBox>(tab, "ts_confine").Checked = true;
                // OK and Cancel show once something changed; the cancelled bit 4 must not reach OK's.
                Harness.Answer<DialogConfineMouse>(dlg =>
                {
                    Harness.Get<CheckBox>(dlg, "ts_use_client_rect").Checked = true;
                    Harness.Get<Button>(dlg, "bt_cancel").PerformClick();
                });
                Harness.Click(Harness.Get<Button>(tab, "bt_confine"));
                // The dialog accepted with OK sets padding with a left of -5 only, so confine_opt
                // must be 8 and only confine_pad_left is written, with no top key.
                Harness.Answer<DialogConfineMouse>(dlg =>
                {
                    Harness.Get<CheckBox>(dlg, "ts_use_padding").Checked = true;
                    Harness.Get<NumericUpDown>(dlg, "nud_left").Value = -5;
                    Harness.Get<Button>(dlg, "bt_ok").PerformClick();
                });
                Harness.Click(Harness.Get<Button>(tab, "bt_confine"));
                // Changing the GUI type needs no restart, and after Apply the buttons tab appears;
                // changing emulate, below, does need a restart.
                gui_type.SelectedIndex = 1;
                Assert.False(tab.NeedRestart());
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));

                KeyDataCollection settings = StickDpadTests.Read(mf.core_config)["settings"];
                Assert.Equal("1", settings["gui_type"]);
                Assert.Equal("1", settings["confine_mouse"]);
                Assert.Equal("8", settings["confine_opt"]);
                Assert.Equal("-5", settings["confine_pad_left"]);
                Assert.Null(settings["confine_pad_top"]);
                Assert.True(Harness.Get<Button>(mf, "bt_buttons").Visible);

                Harness.Get<ComboBox>(tab, "cb_emulate").SelectedIndex = 1;
                Assert.True(tab.NeedRestart());
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void ExpertTabAppliesTheTextAndRefusesTextThatDoesNotParse()
        {
            MainForm mf = StickDpadTests.StartWith("generic.ini", data => data["settings"]["gui_type"] = "3");
            try
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_expert"));
                UCBase tab = Assert.IsType<UCConfigExpert>(Harness.Tab(mf));
                TextBox text = Harness.Get<TextBox>(tab, "tb_profile");
                // The tab shows the profile as text, and changing thread_priority from 0 to 2 and
                // applying writes 2 to the file.
                Assert.Contains("thread_priority = 0", text.Text);
                text.Text = text.Text.Replace("thread_priority = 0", "thread_priority = 2");
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));
                Assert.Equal("2", StickDpadTests.Read(mf.core_config)["settings"]["thread_priority"]);

                // The error box is answered as a user would, and its title kept.
                string shown = null;
                // The click below blocks while the error box is open, but this 50 ms timer still
                // ticks in that box's message loop. Each tick looks for a visible form other than
                // the main window, keeps its title and closes it. On the first hit the timer
                // disposes itself, so only one form is closed.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f != mf && f.Visible)
                        {
                            timer.Dispose();
                            shown = f.Text;
                            f.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                // The unclosed section header makes the text fail to parse, so the file must keep
                // 2, and Apply must stay visible because the edit is still pending.
                text.Text = text.Text.Replace("thread_priority = 2", "thread_priority = 3\r\n[dpad");
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));
                Assert.Equal(mf.K2XLang.genericText.Error, shown);
                Assert.Equal("2", StickDpadTests.Read(mf.core_config)["settings"]["thread_priority"]);
                Assert.True(Harness.Get<Button>(tab, "bt_apply").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }
    }
}
