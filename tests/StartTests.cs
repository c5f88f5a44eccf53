/*
 * Checks what a new user's first start and a later start read from the bundled profiles and the
 * registry. The first test asserts that the k2x profile is written to disk and selected, with its
 * tabs, a key and an angle shown. The second stores a profile path and a colour mode through
 * K2XRegistry between two starts and expects the window to pick up both.
 */
using System.IO;
using System.Windows.Forms;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    [Collection("GUI")]
    public class StartTests
    {
        [Fact]
        public void FirstStartLoadsTheBundledProfileAndShowsItsTabs()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            try
            {
                // core_config must name an existing k2x file, so the first start wrote the bundled
                // profile to disk.
                Assert.Equal("k2x", Path.GetFileNameWithoutExtension(mf.core_config));
                Assert.True(File.Exists(mf.core_config));
                Assert.Equal("k2x", mf.ProfileText);
                // FORTNITE_BASIC: left stick and options only.
                Assert.True(Harness.Get<Button>(mf, "bt_left_stick").Visible);
                Assert.True(Harness.Get<Button>(mf, "bt_options").Visible);
                Assert.False(Harness.Get<Button>(mf, "bt_dpad").Visible);
                Assert.False(Harness.Get<Button>(mf, "bt_expert").Visible);
                UCConfigStick tab = Assert.IsType<UCConfigStick>(Harness.Tab(mf));
                Assert.Equal("W", Harness.Get<Button>(tab, "bt_edit_up_key").Text);
                Assert.Equal("63.00", Harness.Get<TextBox>(tab, "tb_diag_up").Text);
                // The status must begin with the core-disabled text, so a first start leaves the
                // core off.
                Assert.StartsWith(mf.K2XLang.mainformText.lb_core_disabled, Harness.Get<Label>(mf, "lb_status").Text);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void SecondStartKeepsLanguageColourAndProfileFromTheRegistry()
        {
            Harness.NewUser();
            MainForm first = Harness.Start();
            // The generic profile is taken from the folder the first start filled. The first
            // window is disposed before the registry is changed, so the next start reads the new
            // values.
            string profile = Path.Combine(Path.GetDirectoryName(first.core_config), "generic.ini");
            first.Dispose();
            K2XRegistry.SetCurrentConfigLocation(profile);
            K2XRegistry.SetColorMode(CM.Dark);

            MainForm mf = Harness.Start();
            try
            {
                Assert.Equal(profile, mf.core_config);
                Assert.Equal(CM.Dark, mf.colorMode);
                Assert.Equal(mf.cm_background[CM.Dark], mf.BackColor);
                // The language stays English, since nothing set another one.
                Assert.Equal("en", mf.K2XLang.ISO_639_1);
                // GENERIC_USE adds the right stick.
                Assert.True(Harness.Get<Button>(mf, "bt_right_stick").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }
    }
}
