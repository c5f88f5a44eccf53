/*
 * Drives the settings, hotkey, information and appearance dialogs of a started main window and
 * checks that each change shows at once and, where tested, survives a second start. Each test
 * begins with Harness.NewUser and starts a MainForm. It opens a dialog non-modally through Open
 * and acts on controls looked up by name. It then closes the dialog and disposes the window before
 * starting a fresh one, which must read the stored values back. Dialogs that the code opens
 * modally are handled by callbacks registered with Harness.Answer before the click that opens
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    [Collection("GUI")]
    public class SettingsTests
    {
        /// <summary>
        /// Shows a dialog of the main window without blocking, as the title buttons show it modally.
        /// </summary>
        private static T Open<T>(MainForm mf) where T : DialogBase, new()
        {
            // MForm is set in the initializer, so the main window is attached before Show runs the
            // dialog's load, and Pump then lets the pending messages run before the test reads any
            // control.
            T dlg = new T { MForm = mf };
            dlg.Show();
            Harness.Pump();
            return dlg;
        }

        [Fact]
        public void SwitchesKeepTheirValuesAcrossARestart()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            // The test expects ts_start_admin to mirror core_as_admin, so the flag is set before
            // the dialog is opened.
            mf.core_as_admin = true;
            DialogAppliSettings dlg = Open<DialogAppliSettings>(mf);
            Assert.True(Harness.Get<CheckBox>(dlg, "ts_start_admin").Checked);
            // Each click flips a switch from its new-user state, and the second start expects both
            // switches off.
            Harness.Click(Harness.Get<CheckBox>(dlg, "ts_hotkey_sound_enabled"));
            Harness.Click(Harness.Get<CheckBox>(dlg, "ts_auto_update"));
            // The dialog is closed and the window disposed before the restart, so the second
            // Harness.Start sees only what was stored.
            dlg.Close();
            mf.Dispose();

            mf = Harness.Start();
            dlg = Open<DialogAppliSettings>(mf);
            try
            {
                // auto_update is checked on the window as well as on the switch, so the stored
                // value must reach the window itself and not just the dialog.
                Assert.False(mf.auto_update);
                Assert.False(Harness.Get<CheckBox>(dlg, "ts_hotkey_sound_enabled").Checked);
                Assert.False(Harness.Get<CheckBox>(dlg, "ts_auto_update").Checked);
            }
            finally
            {
                dlg.Close();
                mf.Dispose();
            }
        }

        [Fact]
        public void CtrlShiftHotkeyIsShownAndKeptButTheLastModifierStays()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            DialogAppliSettings dlg = Open<DialogAppliSettings>(mf);
            string shown = null, lastOnly = null;
            // AnswerFailure is cleared first, so a failure recorded while the callback runs inside
            // the modal dialog is seen by the assertion below.
            Harness.AnswerFailure = null;
            Harness.Answer<DialogChangeHotKey>(hk =>
            {
                // This is registered before bt_hotkey is clicked, so the nested bind dialog is
                // answered with 'A' and OK as soon as it opens.
                Harness.Answer<DialogChangeBind>(b => { b.newKey = (byte)'A'; b.DialogResult = DialogResult.OK; });
                Harness.Click(Harness.Get<Button>(hk, "bt_hotkey"));
                CheckBox alt = Harness.Get<CheckBox>(hk, "ts_alt"), ctrl = Harness.Get<CheckBox>(hk, "ts_ctrl"), shift = Harness.Get<CheckBox>(hk, "ts_shift");
                Label text = Harness.Get<Label>(hk, "lb_complete_hotkey");
                // Ctrl and then Shift are turned on, and the third modifier, Alt, is expected not
                // to take, so the label reads CTRL + SHIFT + 'A'.
                Harness.Click(ctrl);
                Harness.Click(shift);
                Harness.Click(alt);
                shown = text.Text;
                // Turning Ctrl and then Shift off is expected to leave Shift on, giving SHIFT +
                // 'A', because the last modifier can't be cleared. Ctrl is then added back before
                // saving.
                Harness.Click(ctrl);
                Harness.Click(shift);
                lastOnly = text.Text;
                Harness.Click(ctrl);
                Harness.Click(Harness.Get<Button>(hk, "bt_save"));
            });
            Harness.Click(Harness.Get<Button>(dlg, "bt_change_hotkey"));
            dlg.Close();
            mf.Dispose();
            // The callback fills shown and lastOnly, and they are checked only here, after the
            // modal dialogs have returned.
            Assert.Null(Harness.AnswerFailure);
            Assert.Equal("CTRL + SHIFT + 'A'", shown);
            Assert.Equal("SHIFT + 'A'", lastOnly);

            mf = Harness.Start();
            // On a fresh start the hotkey dialog must show CTRL + SHIFT + 'A', so saving kept both
            // modifiers.
            DialogChangeHotKey again = Open<DialogChangeHotKey>(mf);
            try
            {
                Assert.Equal("CTRL + SHIFT + 'A'", Harness.Get<Label>(again, "lb_complete_hotkey").Text);
            }
            finally
            {
                again.Close();
                mf.Dispose();
            }
        }

        [Fact]
        public void SpanishRelabelsTheWindowAndTheOpenDialogAndIsKept()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            DialogAppliSettings dlg = Open<DialogAppliSettings>(mf);
            // The index is taken from the supported-language list, so it follows that list's
            // order; setting SelectedIndex raises the change with no click.
            Harness.Get<ComboBox>(dlg, "cb_language").SelectedIndex = mf.K2XLangSupported.IndexOf("es");
            Harness.Pump();
            // The main window and the dialog that is still open are both relabelled without being
            // reopened.
            Assert.Equal("Stick izq.", Harness.Get<Button>(mf, "bt_left_stick").Text);
            Assert.Equal("Ajustes generales", dlg.Text);
            Assert.Equal("Idioma", Harness.Get<Label>(dlg, "lb_language").Text);
            dlg.Close();
            mf.Dispose();

            mf = Harness.Start();
            try
            {
                // The language code is read back on a fresh start, so the choice was stored and
                // not only applied.
                Assert.Equal("es", mf.K2XLang.ISO_639_1);
                Assert.Equal("Stick izq.", Harness.Get<Button>(mf, "bt_left_stick").Text);
            }
            finally
            {
                mf.Dispose();
            }
        }

        /// <summary>
        /// An xdg-open of the test's own records what the desktop is asked to open.
        /// </summary>
        [Fact]
        public void InformationShowsTheVersionAndOpensTheReadme()
        {
            // The folder has a GUID name under the temp path, so an opened file left by an earlier
            // run can't satisfy this one.
            string bin = Path.Combine(Path.GetTempPath(), "k2x-xdg-" + Guid.NewGuid().ToString("N"));
            string opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            // The script writes its first argument to the opened file. It is made executable and
            // put first on PATH, so a call to xdg-open finds it before the desktop's own.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);

            Harness.NewUser();
            MainForm mf = Harness.Start();
            DialogAppliInfo dlg = Open<DialogAppliInfo>(mf);
            try
            {
                Version v = typeof(MainForm).Assembly.GetName().Version;
                Assert.EndsWith(" v" + v.Major + "." + v.Minor + "." + v.Build, Harness.Get<Label>(dlg, "lb_keys_info").Text);
                Harness.Click(Harness.Get<Button>(dlg, "bt_readme"));
                // Another process opens the readme, so the test polls up to 50 times with 100 ms
                // pumps, about five seconds, until the script has written its file.
                for (int i = 0; i < 50 && !File.Exists(opened); i++)
                    Harness.Pump(100);
                string readme = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "readme.txt");
                // Trim drops the newline that echo adds. The path must be readme.txt beside the
                // program's assembly, and that file must exist.
                Assert.Equal(readme, File.ReadAllText(opened).Trim());
                Assert.True(File.Exists(readme));
            }
            finally
            {
                // PATH is restored before the folder is deleted, so later tests find the normal
                // xdg-open again.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
                dlg.Close();
                mf.Dispose();
            }
        }

        [Fact]
        public void ColourBrightnessAndFontReachTheOpenDialogAndTheTab()
        {
            Harness.NewUser();
            MainForm mf = Harness.Start();
            DialogAppliInfo dlg = Open<DialogAppliInfo>(mf);
            // The current tab is fetched before the wheel messages are sent, so the same control
            // is checked after them.
            UCBase tab = Harness.Tab(mf);
            System.Drawing.Color light = mf.BackColor;
            float font = dlg.Font.Size;
            // One wheel notch up with Shift (MK_SHIFT 4), then with Ctrl (MK_CONTROL 8).
            Harness.Call(mf, "WndProc", Message.Create(mf.Handle, K2XCommon.WM_MOUSEWHEEL, (IntPtr)((120 << 16) | 4), IntPtr.Zero));
            Harness.Call(mf, "WndProc", Message.Create(mf.Handle, K2XCommon.WM_MOUSEWHEEL, (IntPtr)((120 << 16) | 8), IntPtr.Zero));
            // The open dialog and the tab must both take the window's new colour. One notch must
            // also grow both fonts by 0.25, for example from 9 to 9.25.
            Assert.NotEqual(light, mf.BackColor);
            Assert.Equal(mf.BackColor, dlg.BackColor);
            Assert.Equal(mf.BackColor, tab.BackColor);
            Assert.Equal(font + 0.25f, dlg.Font.Size);
            Assert.Equal(font + 0.25f, tab.Font.Size);

            // The colour mode button switches to dark mode. The dialog and the tab must take the
            // dark entry of cm_background, and the next start must restore CM.Dark.
            Harness.Click(Harness.Get<Button>(mf, "bt_color_mode"));
            Assert.Equal(mf.cm_background[CM.Dark], dlg.BackColor);
            Assert.Equal(mf.cm_background[CM.Dark], tab.BackColor);
            dlg.Close();
            mf.Dispose();

            mf = Harness.Start();
            try
            {
                Assert.Equal(CM.Dark, mf.colorMode);
            }
            finally
            {
                mf.Dispose();
            }
        }
    }
}
